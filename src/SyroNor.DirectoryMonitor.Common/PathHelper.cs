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
            CreateFiles();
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

        /// <summary>The file whose presence turns on the test mode.</summary>
        public static string TestModeFile
        {
            get { return Path.Combine(ApplicationDirectory, "TestMode"); }
        }

        /// <summary>The folder the plug-ins (*-PlugIn*.dll) are loaded from, next to the program.</summary>
        public static string PluginsDirectory
        {
            get { return Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins")).FullName; }
        }

        public static string DebugLog
        {
            get { return Log.LogFile; }
        }

        public string ProxySettingsFile
        {
            get { return Path.Combine(userDirectory, "ProxySettings.xml"); }
        }

        public string ErrorReport
        {
            get { return Path.Combine(userDirectory, "ErrorReport.txt"); }
        }

        public string WmiDiagnosticsReport
        {
            get { return Path.Combine(userDirectory, "WmiDiagnostics.txt"); }
        }

        /// <summary>The events kept for the views.</summary>
        public string MonitoringEventsFileFast
        {
            get { return Path.Combine(userDirectory, "Events.log"); }
        }

        /// <summary>The settings of the plug-ins, one section per plug-in.</summary>
        public string ExternalPluginSettingsFile
        {
            get { return Path.Combine(userDirectory, "PluginSettings.xml"); }
        }

        public string ExternalPluginSettingsFileFast
        {
            get { return ExternalPluginSettingsFile; }
        }

        /// <summary>Creates the files that are missing (after a corrupt one has been deleted).</summary>
        public void CreateFiles()
        {
            if (!File.Exists(ExternalPluginSettingsFile))
                File.WriteAllText(ExternalPluginSettingsFile, string.Empty);
        }

        /// <summary>The user's list of monitors.</summary>
        public string MonitoringSettingsFile
        {
            get { return Path.Combine(userDirectory, "Monitors.xml"); }
        }
    }
}
