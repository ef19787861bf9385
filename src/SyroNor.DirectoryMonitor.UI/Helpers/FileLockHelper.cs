using System;
using System.IO;
using System.Threading;

namespace SyroNor.DirectoryMonitor.UI.Helpers
{
    public static class FileLockHelper
    {
        /// <summary>Waits until no other process holds the file open, at most the given seconds; true when it is free.</summary>
        public static bool WaitForFileLock(string path, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                try
                {
                    using (new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                        return true;
                }
                catch (IOException)
                {
                    if (DateTime.Now >= end)
                        return false;
                    Thread.Sleep(100);
                }
            }
        }
    }
}
