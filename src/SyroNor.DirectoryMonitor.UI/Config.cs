using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The user's settings, kept in the XML file of <see cref="ConfigSettingsProvider"/>.
    /// The parts of the program read some of them under several names.
    /// </summary>
    public static partial class Config
    {
        private static readonly Properties.Settings settings = new Properties.Settings();

        // The window.
        public static bool AlwaysOnTop => settings.AlwaysOnTop;
        public static bool AlwaysOnTopEnabled => settings.AlwaysOnTop;
        public static bool TopMost => settings.AlwaysOnTop;
        public static bool KeepTopMost => settings.AlwaysOnTop;
        public static bool ShowInTray => settings.ShowInTray;
        public static bool ShowProductUI => settings.ShowProductUI;
        public static Point WindowLocation => settings.WindowLocation;
        public static int WindowDividerDistance => settings.WindowDividerDistance;
        public static string EventsFormatXmlFile => settings.GridLayout;
        public static string GetTabToActivate() => settings.SelectedTab;
        public static Size GetWindowSize(Size fallback) => settings.WindowSize.IsEmpty ? fallback : settings.WindowSize;

        // Notifications.
        public static bool DisplayBalloon => settings.DisplayBalloon;
        public static bool GetShowBalloons() => settings.DisplayBalloon;
        public static int GetBalloonTimeout() => settings.BalloonTimeout;
        public static int ToolTipTimeout => settings.ToolTipTimeout;
        public static bool TrayIconBlinkEnabled => settings.TrayIconBlinkEnabled;

        // The service and the start with Windows.
        public static bool AutomaticallyRunWithWindows => settings.AutomaticallyRunWithWindows;
        public static bool RunAutomatically { get { return settings.AutomaticallyRunWithWindows; } set { settings.AutomaticallyRunWithWindows = value; Save(); } }
        public static bool StartAsService => settings.StartAsService;
        public static bool DirectoryMonitoringEnabled => settings.StartAsService;
        public static bool ServiceExpected => settings.StartAsService;
        public static bool IsServiceMode => settings.StartAsService;

        // Updates.
        public static bool CheckForUpdates => settings.CheckForUpdates;
        public static bool CheckForUpdatesOnStart => settings.CheckForUpdates;
        public static bool UpdateCheckEnabled => settings.CheckForUpdates;
        public static bool GetCheckForUpdates() => settings.CheckForUpdates;
        public static int UpdateCheckFrequency => settings.UpdateCheckFrequency;
        public static DateTime GetLastUpdateCheck() => settings.LastUpdateCheck;

        // The licence: the pro features need a valid unlock key.
        public static bool TrialMode => settings.TrialMode;
        public static bool IsTrialVersion => settings.TrialMode;
        public static bool RequestTrialByEmail => settings.RequestTrialByEmail;
        public static string LicenseKey => settings.LicenseKey;
        public static string EmailAddress => settings.EmailAddress;
        public static string ProductId => ProductInfo.ProductName;
        public static bool GetProFeaturesEnabled() => LicenseChecker.VerifyLicenseFile(PathHelper.UnlockKeysFile, ProductInfo.ProductName);
        public static bool GetShowProMenu() => settings.ShowProMenu;

        // Monitoring and logging.
        public static IEnumerable<string> DefaultIncludePatterns => Lines(settings.IncludePatterns);
        public static IEnumerable<string> DefaultExcludePatterns => Lines(settings.ExcludePatterns);
        public static IEnumerable<string> ImportIncludePatterns => Lines(settings.IncludePatterns);
        public static IEnumerable<string> ImportExcludePatterns => Lines(settings.ExcludePatterns);
        public static IEnumerable<string> ExcludedExtensions => Lines(settings.ExcludedExtensions);
        public static IEnumerable<string> ExcludedDirectories => Lines(settings.ExcludedDirectories);
        public static int? HistoryLimit => settings.HistoryLimitEnabled ? settings.HistoryLimit : (int?)null;
        public static int? LogsDeleteAfter => settings.LogsDeleteAfterEnabled ? settings.LogsDeleteAfter : (int?)null;
        public static bool WriteSettings => settings.WriteSettings;
        public static bool UpdateDatabase => settings.UpdateDatabase;
        public static bool TrackChanges => settings.TrackChanges;
        public static bool RestoreEvents => settings.RestoreEvents;
        public static bool UseStrictPluginLoading => settings.UseStrictPluginLoading;
        public static LogLevel LogLevel => (LogLevel)settings.LogLevel;

        /// <summary>Saves the window position and size, the splitter, the grid layout and the selected tab.</summary>
        public static void SaveOptions(Point location, Size size, int splitterDistance, string gridLayout, string selectedTab)
        {
            settings.WindowLocation = location;
            settings.WindowSize = size;
            settings.WindowDividerDistance = splitterDistance;
            settings.GridLayout = gridLayout ?? string.Empty;
            settings.SelectedTab = selectedTab ?? string.Empty;
            Save();
        }

        /// <summary>Saves the settings given; a null argument leaves that setting unchanged.</summary>
        public static void Set(bool? writeSettings, bool? displayBalloon, bool? updateDatabase, bool? historyLimitEnabled, int? historyLimit,
                               bool? logsDeleteAfterEnabled, int? logsDeleteAfter, bool? startAsService, bool? trackChanges, string emailAddress,
                               HashSet<string> excludedExtensions, HashSet<string> excludedDirectories, int? logLevel, DateTime? lastUpdateCheck,
                               bool? trialMode)
        {
            if (writeSettings.HasValue) settings.WriteSettings = writeSettings.Value;
            if (displayBalloon.HasValue) settings.DisplayBalloon = displayBalloon.Value;
            if (updateDatabase.HasValue) settings.UpdateDatabase = updateDatabase.Value;
            if (historyLimitEnabled.HasValue) settings.HistoryLimitEnabled = historyLimitEnabled.Value;
            if (historyLimit.HasValue) settings.HistoryLimit = historyLimit.Value;
            if (logsDeleteAfterEnabled.HasValue) settings.LogsDeleteAfterEnabled = logsDeleteAfterEnabled.Value;
            if (logsDeleteAfter.HasValue) settings.LogsDeleteAfter = logsDeleteAfter.Value;
            if (startAsService.HasValue) settings.StartAsService = startAsService.Value;
            if (trackChanges.HasValue) settings.TrackChanges = trackChanges.Value;
            if (emailAddress != null) settings.EmailAddress = emailAddress;
            if (excludedExtensions != null) settings.ExcludedExtensions = string.Join("\n", excludedExtensions);
            if (excludedDirectories != null) settings.ExcludedDirectories = string.Join("\n", excludedDirectories);
            if (logLevel.HasValue) settings.LogLevel = logLevel.Value;
            if (lastUpdateCheck.HasValue) settings.LastUpdateCheck = lastUpdateCheck.Value;
            if (trialMode.HasValue) settings.TrialMode = trialMode.Value;
            Save();
        }

        // The same save under the other parts' names.
        public static void Update(bool? writeSettings, bool? displayBalloon, bool? updateDatabase, bool? historyLimitEnabled, int? historyLimit,
                                  bool? logsDeleteAfterEnabled, int? logsDeleteAfter, bool? startAsService, bool? trackChanges, string emailAddress,
                                  HashSet<string> excludedExtensions, HashSet<string> excludedDirectories, int? logLevel, DateTime? lastUpdateCheck,
                                  bool? trialMode)
            => Set(writeSettings, displayBalloon, updateDatabase, historyLimitEnabled, historyLimit, logsDeleteAfterEnabled, logsDeleteAfter, startAsService,
                   trackChanges, emailAddress, excludedExtensions, excludedDirectories, logLevel, lastUpdateCheck, trialMode);

        public static void SaveSettings(bool? writeSettings, bool? displayBalloon, bool? updateDatabase, bool? historyLimitEnabled, int? historyLimit,
                                        bool? logsDeleteAfterEnabled, int? logsDeleteAfter, bool? startAsService, bool? trackChanges, string emailAddress,
                                        HashSet<string> excludedExtensions, HashSet<string> excludedDirectories, int? logLevel, DateTime? lastUpdateCheck)
            => Set(writeSettings, displayBalloon, updateDatabase, historyLimitEnabled, historyLimit, logsDeleteAfterEnabled, logsDeleteAfter, startAsService,
                   trackChanges, emailAddress, excludedExtensions, excludedDirectories, logLevel, lastUpdateCheck, null);

        public static void UpdateConfiguration(bool? writeSettings, bool? displayBalloon, bool? updateDatabase, bool? historyLimitEnabled, int? historyLimit,
                                               bool? logsDeleteAfterEnabled, int? logsDeleteAfter, bool? startAsService, bool? trackChanges, string emailAddress,
                                               HashSet<string> excludedExtensions, HashSet<string> excludedDirectories, int? logLevel, DateTime? lastUpdateCheck)
            => Set(writeSettings, displayBalloon, updateDatabase, historyLimitEnabled, historyLimit, logsDeleteAfterEnabled, logsDeleteAfter, startAsService,
                   trackChanges, emailAddress, excludedExtensions, excludedDirectories, logLevel, lastUpdateCheck, null);

        private static IEnumerable<string> Lines(string value)
        {
            return value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        private static void Save()
        {
            Directory.CreateDirectory(new ConfigSettingsProvider().GetConfigDirectory());
            settings.Save();
        }
    }

    namespace Properties
    {
        [SettingsProvider(typeof(ConfigSettingsProvider))]
        internal sealed class Settings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("False")] public bool AutomaticallyRunWithWindows { get { return (bool)this["AutomaticallyRunWithWindows"]; } set { this["AutomaticallyRunWithWindows"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool StartAsService { get { return (bool)this["StartAsService"]; } set { this["StartAsService"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool ShowProductUI { get { return (bool)this["ShowProductUI"]; } set { this["ShowProductUI"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool WriteSettings { get { return (bool)this["WriteSettings"]; } set { this["WriteSettings"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool DisplayBalloon { get { return (bool)this["DisplayBalloon"]; } set { this["DisplayBalloon"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool UpdateDatabase { get { return (bool)this["UpdateDatabase"]; } set { this["UpdateDatabase"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool HistoryLimitEnabled { get { return (bool)this["HistoryLimitEnabled"]; } set { this["HistoryLimitEnabled"] = value; } }
            [UserScopedSetting, DefaultSettingValue("1000")] public int HistoryLimit { get { return (int)this["HistoryLimit"]; } set { this["HistoryLimit"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool LogsDeleteAfterEnabled { get { return (bool)this["LogsDeleteAfterEnabled"]; } set { this["LogsDeleteAfterEnabled"] = value; } }
            [UserScopedSetting, DefaultSettingValue("2592000")] public int LogsDeleteAfter { get { return (int)this["LogsDeleteAfter"]; } set { this["LogsDeleteAfter"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool TrackChanges { get { return (bool)this["TrackChanges"]; } set { this["TrackChanges"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string EmailAddress { get { return (string)this["EmailAddress"]; } set { this["EmailAddress"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string ExcludedExtensions { get { return (string)this["ExcludedExtensions"]; } set { this["ExcludedExtensions"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string ExcludedDirectories { get { return (string)this["ExcludedDirectories"]; } set { this["ExcludedDirectories"] = value; } }
            [UserScopedSetting, DefaultSettingValue("2")] public int LogLevel { get { return (int)this["LogLevel"]; } set { this["LogLevel"] = value; } }
            [UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime LastUpdateCheck { get { return (DateTime)this["LastUpdateCheck"]; } set { this["LastUpdateCheck"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool TrialMode { get { return (bool)this["TrialMode"]; } set { this["TrialMode"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool AlwaysOnTop { get { return (bool)this["AlwaysOnTop"]; } set { this["AlwaysOnTop"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool CheckForUpdates { get { return (bool)this["CheckForUpdates"]; } set { this["CheckForUpdates"] = value; } }
            [UserScopedSetting, DefaultSettingValue("86400000")] public int UpdateCheckFrequency { get { return (int)this["UpdateCheckFrequency"]; } set { this["UpdateCheckFrequency"] = value; } }
            [UserScopedSetting, DefaultSettingValue("5")] public int BalloonTimeout { get { return (int)this["BalloonTimeout"]; } set { this["BalloonTimeout"] = value; } }
            [UserScopedSetting, DefaultSettingValue("5000")] public int ToolTipTimeout { get { return (int)this["ToolTipTimeout"]; } set { this["ToolTipTimeout"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool ShowInTray { get { return (bool)this["ShowInTray"]; } set { this["ShowInTray"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool TrayIconBlinkEnabled { get { return (bool)this["TrayIconBlinkEnabled"]; } set { this["TrayIconBlinkEnabled"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool ShowProMenu { get { return (bool)this["ShowProMenu"]; } set { this["ShowProMenu"] = value; } }
            [UserScopedSetting, DefaultSettingValue("True")] public bool RestoreEvents { get { return (bool)this["RestoreEvents"]; } set { this["RestoreEvents"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool UseStrictPluginLoading { get { return (bool)this["UseStrictPluginLoading"]; } set { this["UseStrictPluginLoading"] = value; } }
            [UserScopedSetting, DefaultSettingValue("False")] public bool RequestTrialByEmail { get { return (bool)this["RequestTrialByEmail"]; } set { this["RequestTrialByEmail"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string LicenseKey { get { return (string)this["LicenseKey"]; } set { this["LicenseKey"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string IncludePatterns { get { return (string)this["IncludePatterns"]; } set { this["IncludePatterns"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string ExcludePatterns { get { return (string)this["ExcludePatterns"]; } set { this["ExcludePatterns"] = value; } }
            [UserScopedSetting, DefaultSettingValue("100, 100")] public Point WindowLocation { get { return (Point)this["WindowLocation"]; } set { this["WindowLocation"] = value; } }
            [UserScopedSetting, DefaultSettingValue("0, 0")] public Size WindowSize { get { return (Size)this["WindowSize"]; } set { this["WindowSize"] = value; } }
            [UserScopedSetting, DefaultSettingValue("0")] public int WindowDividerDistance { get { return (int)this["WindowDividerDistance"]; } set { this["WindowDividerDistance"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string GridLayout { get { return (string)this["GridLayout"]; } set { this["GridLayout"] = value; } }
            [UserScopedSetting, DefaultSettingValue("")] public string SelectedTab { get { return (string)this["SelectedTab"]; } set { this["SelectedTab"] = value; } }
        }
    }
}
