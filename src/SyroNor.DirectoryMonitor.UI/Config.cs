using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The user's settings, kept in the XML file of <see cref="ConfigSettingsProvider"/>.
    /// </summary>
    public static class Config
    {
        private static readonly Settings settings = new Settings();

        public static bool AutomaticallyRunWithWindows
        {
            get { return settings.AutomaticallyRunWithWindows; }
        }

        public static bool StartAsService
        {
            get { return settings.StartAsService; }
        }

        /// <summary>True when the OEM logo and icon (Resources\imgSplash.png, main.ico next to the program) are shown.</summary>
        public static bool ShowProductUI
        {
            get { return settings.ShowProductUI; }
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

            Directory.CreateDirectory(new ConfigSettingsProvider().GetConfigDirectory());
            settings.Save();
        }

        [SettingsProvider(typeof(ConfigSettingsProvider))]
        private sealed class Settings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("False")]
            public bool AutomaticallyRunWithWindows
            {
                get { return (bool)this["AutomaticallyRunWithWindows"]; }
                set { this["AutomaticallyRunWithWindows"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool StartAsService
            {
                get { return (bool)this["StartAsService"]; }
                set { this["StartAsService"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool ShowProductUI
            {
                get { return (bool)this["ShowProductUI"]; }
                set { this["ShowProductUI"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool WriteSettings
            {
                get { return (bool)this["WriteSettings"]; }
                set { this["WriteSettings"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("True")]
            public bool DisplayBalloon
            {
                get { return (bool)this["DisplayBalloon"]; }
                set { this["DisplayBalloon"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool UpdateDatabase
            {
                get { return (bool)this["UpdateDatabase"]; }
                set { this["UpdateDatabase"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool HistoryLimitEnabled
            {
                get { return (bool)this["HistoryLimitEnabled"]; }
                set { this["HistoryLimitEnabled"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("1000")]
            public int HistoryLimit
            {
                get { return (int)this["HistoryLimit"]; }
                set { this["HistoryLimit"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool LogsDeleteAfterEnabled
            {
                get { return (bool)this["LogsDeleteAfterEnabled"]; }
                set { this["LogsDeleteAfterEnabled"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("2592000")]
            public int LogsDeleteAfter
            {
                get { return (int)this["LogsDeleteAfter"]; }
                set { this["LogsDeleteAfter"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool TrackChanges
            {
                get { return (bool)this["TrackChanges"]; }
                set { this["TrackChanges"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("")]
            public string EmailAddress
            {
                get { return (string)this["EmailAddress"]; }
                set { this["EmailAddress"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("")]
            public string ExcludedExtensions
            {
                get { return (string)this["ExcludedExtensions"]; }
                set { this["ExcludedExtensions"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("")]
            public string ExcludedDirectories
            {
                get { return (string)this["ExcludedDirectories"]; }
                set { this["ExcludedDirectories"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("2")]
            public int LogLevel
            {
                get { return (int)this["LogLevel"]; }
                set { this["LogLevel"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("2000-01-01")]
            public DateTime LastUpdateCheck
            {
                get { return (DateTime)this["LastUpdateCheck"]; }
                set { this["LastUpdateCheck"] = value; }
            }

            [UserScopedSetting, DefaultSettingValue("False")]
            public bool TrialMode
            {
                get { return (bool)this["TrialMode"]; }
                set { this["TrialMode"] = value; }
            }
        }
    }
}
