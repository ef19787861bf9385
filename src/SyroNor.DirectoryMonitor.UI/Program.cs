using System.IO;

namespace SyroNor.DirectoryMonitor.UI
{
    public static partial class Program
    {
        /// <summary>File operations of the start.</summary>
        private static class File
        {
            /// <summary>Makes the file writable again (clears its read-only attribute) if it exists.</summary>
            internal static void Unlock(string path)
            {
                if (System.IO.File.Exists(path))
                    System.IO.File.SetAttributes(path, System.IO.File.GetAttributes(path) & ~FileAttributes.ReadOnly);
            }
        }
    }
}
