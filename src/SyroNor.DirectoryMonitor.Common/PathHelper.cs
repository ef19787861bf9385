using System;
using System.IO;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// The folders and files of Directory Monitor for one user, under the user's application data.
    /// </summary>
    public class PathHelper
    {
        private readonly string userDirectory;

        public PathHelper(string userName)
        {
            userDirectory = Path.Combine(ApplicationDirectory, userName);
            Directory.CreateDirectory(userDirectory);
        }

        private static string ApplicationDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductInfo.ProductName); }
        }

        /// <summary>The file that holds the unlock keys of the licence.</summary>
        public static string UnlockKeysFile
        {
            get { return Path.Combine(ApplicationDirectory, "UnlockKeys.dat"); }
        }

        public static string DebugLog
        {
            get { return Log.LogFile; }
        }

        public string ProxySettingsFile
        {
            get { return Path.Combine(userDirectory, "ProxySettings.xml"); }
        }

        /// <summary>The user's list of monitors.</summary>
        public string MonitoringSettingsFile
        {
            get { return Path.Combine(userDirectory, "Monitors.xml"); }
        }
    }
}
