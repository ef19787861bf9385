using System;
using System.Collections.Generic;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The name under which the Options dialog (A.SettingsDialog) saves the settings.
    /// </summary>
    public static partial class Config
    {
        /// <summary>
        /// The Options dialog's save. The dialog gives the history limit in minutes and the age of the logs in days,
        /// as it shows them (it reads HistoryLimit / 60 and LogsDeleteAfter / 60 / 60 / 24); Config keeps seconds.
        /// A null argument leaves that setting unchanged.
        /// </summary>
        public static void Save(bool? writeSettings, bool? displayBalloon, bool? updateDatabase, bool? historyLimitEnabled, int? historyLimitMinutes,
                                bool? logsDeleteAfterEnabled, int? logsDeleteAfterDays, bool? startAsService, bool? trackChanges, string emailAddress,
                                HashSet<string> excludedExtensions, HashSet<string> excludedDirectories, int? logLevel, DateTime? lastUpdateCheck,
                                bool? trialMode)
            => Set(writeSettings, displayBalloon, updateDatabase, historyLimitEnabled, Seconds(historyLimitMinutes, 60), logsDeleteAfterEnabled,
                   Seconds(logsDeleteAfterDays, 60 * 60 * 24), startAsService, trackChanges, emailAddress, excludedExtensions, excludedDirectories,
                   logLevel, lastUpdateCheck, trialMode);

        private static int? Seconds(int? value, int secondsPerUnit)
        {
            return value.HasValue ? (int)Math.Min((long)value.Value * secondsPerUnit, int.MaxValue) : (int?)null;
        }
    }
}
