/*
 * Provides one static access point to the application's persisted settings, backed by the
 * generated settings store (Properties.Settings.Default) plus files in a per-user data folder. The
 * static constructor runs once, before any member is first used. It fixes every file path, creates
 * the folder, upgrades settings after a version change and saves them. Directory monitor rows are
 * held twice: as an XML string inside the settings and, optionally, as a separate file. The Record
 * methods write values and then save them through SaveProperties. The getters read values back,
 * turning -1 and other non-positive values into defaults or "disabled".
 */
namespace SyroNor.Utils.DirectoryMonitor.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Security.AccessControl;
    using System.ServiceProcess;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using SyroNor.Utils.DirectoryMonitor.Core;
    using Microsoft.Win32;

    /// <summary>
    /// Provides access to the settings of this application.
    /// </summary>
    internal static class Config
    {
        // Stores the path of the application data directory
        public static readonly string UserAppDataPath;

        // Stores the path of the configuration file
        public static readonly string ConfigPath;

        // Stores the path of the directory settings file
        public static readonly string DirectorySettingsPath;

        // Stores the path of the log file
        public static readonly string LogPath;

        // Stores the path of the notification sound file
        public static readonly string SoundPath;

        static Config()
        {
            // Every other path is combined onto this folder, so it must be set first. GeneratePath
            // builds on it too.
            Config.UserAppDataPath = Path.Combine(
              Environment.GetFolderPath(
              Environment.SpecialFolder.ApplicationData),
              Application.Constants.DataFolderName);

            // Set the initial values of the key file storage locations
            Config.DirectorySettingsPath = Path.Combine(Config.UserAppDataPath, Application.Constants.DirectorySettingsFileName);
            Config.LogPath = Path.Combine(Config.UserAppDataPath, Application.Constants.LogFileName);
            Config.SoundPath = Path.Combine(Config.UserAppDataPath, Application.Constants.NotificationSoundFileName);
            Config.ConfigPath = Path.Combine(Config.UserAppDataPath, Application.Constants.ConfigurationFileName);

            // Ensure the data directory exists.
            if (!Directory.Exists(Config.UserAppDataPath))
                Directory.CreateDirectory(Config.UserAppDataPath);

            // The UpdateSettings flag is set only in the stored settings. After Upgrade copies
            // values over from the previous version's settings, the flag is cleared, so the
            // upgrade runs once per version.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;

                // UserInteractive is false when running as a Windows service, so the file move is
                // attempted only from a desktop session.
                if (Environment.UserInteractive)
                {
                    // We may need to migrate
                    string oldAppData = Path.Combine(
                      Environment.GetFolderPath(
                      Environment.SpecialFolder.ApplicationData),
                      Application.Constants.DataFolderName);
                    string oldPath = Path.Combine(
                      oldAppData,
                      Application.Constants.DirectorySettingsFileNameOld);

                    // An existing settings file is never overwritten; the old file is moved only
                    // when the new one is absent.
                    if (!File.Exists(DirectorySettingsPath) && File.Exists(oldPath))
                        File.Move(oldPath, DirectorySettingsPath);
                }
            }

            // The settings are saved even when no upgrade happened. Only ArgumentException is
            // logged; any other save failure propagates out of the type initializer.
            try
            {
                Properties.Settings.Default.Save();
            }
            catch (ArgumentException ex)
            {
                // There was an error.
                Log.Instance().ErrorException(Messages.Error_Reported_By, ex);
            }
        }

        /// <summary>
        /// Serializes the rows as a List of DirectoryMonitorItem into indented XML without a
        /// declaration. GetDirectorySettings depends on that missing declaration, because it treats
        /// the first node as the root element.
        /// </summary>
        public static string ConvertDirectorySettingsToXML(
          IEnumerable<DirectoryMonitorItem> rows)
        {
            XmlSerializer serializer;
            StringBuilder builder = new StringBuilder();

            try
            {
                serializer = new XmlSerializer(typeof(List<DirectoryMonitorItem>));
                using (XmlWriter writer = XmlWriter.Create(
                  builder,
                  new XmlWriterSettings()
                  {
                      OmitXmlDeclaration = true,
                      Indent = true,
                      NewLineChars = Environment.NewLine,
                      IndentChars = "    "
                  }))
                    serializer.Serialize(writer, rows);
            }
            catch (InvalidOperationException ex)
            {
                // On a serialization failure the error is logged and whatever text was written so
                // far is returned. That text may be empty or truncated.
                Log.Instance().Error<InvalidOperationException>(
                  Messages.Error_Invalid_Settings, ex);
                return builder.ToString();
            }

            return builder.ToString();
        }

        /// <summary>
        /// Generates a valid path within the application's shared storage location.
        /// </summary>
        /// <returns>It returns a valid path within the app directory.</returns>
        public static string GeneratePath(string fileName)
        {
            // An empty string is rejected with ArgumentNullException as well as null.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            return Path.Combine(Config.UserAppDataPath, fileName);
        }

        /// <summary>
        /// Writes or appends a log message only while BackupLogFile is on. Appending adds a newline
        /// after the message, while overwriting writes the message as it is. When logging is off,
        /// an existing file at the path is deleted instead.
        /// </summary>
        public static void LogMessage(
          string path,
          string message,
          bool append)
        {
            if (Config.BackupLogFile)
            {
                // IO and access failures are swallowed, so a locked log file never interrupts the
                // caller.
                try
                {
                    if (append)
                        File.AppendAllText(
                          path,
                          message + Environment.NewLine);
                    else
                        File.WriteAllText(
                          path,
                          message);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                    // Do not rethrow
                }
            }
            else if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Stores the rows as XML in the settings every time. When saveToDisk is true, it also
        /// writes the same XML to DirectorySettingsPath, then saves the settings.
        /// </summary>
        public static void RecordSettings(
          bool saveToDisk,
          IEnumerable<DirectoryMonitorItem> rows)
        {
            Properties.Settings.Default.DirectorySettings =
              Config.ConvertDirectorySettingsToXML(rows);

            if (saveToDisk)
            {
                try
                {
                    // Failures writing the file are ignored, but the in-memory setting set above
                    // is still saved by SaveProperties.
                    File.WriteAllText(
                      Config.DirectorySettingsPath,
                      Config.ConvertDirectorySettingsToXML(rows));
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                    // Do not rethrow
                }
            }

            SaveProperties();
        }

        /// <summary>
        /// Captures window geometry and column widths in one batch, followed by a single save.
        /// </summary>
        public static void RecordFormSettings(
          Point formLocation,
          Size formSize,
          int splitDistance,
          int colWidthDir,
          int colWidthEvent,
          int colWidthExecute)
        {
            // Distance between panels
            Properties.Settings.Default.SplitDistance = splitDistance;

            // Record the size and location of the window
            Properties.Settings.Default.X = formLocation.X;
            Properties.Settings.Default.Y = formLocation.Y;
            Properties.Settings.Default.Height = formSize.Height;
            Properties.Settings.Default.Width = formSize.Width;

            // Record the column sizes
            Properties.Settings.Default.DirectoryColumnWidth = colWidthDir;
            Properties.Settings.Default.EventColumnWidth = colWidthEvent;
            Properties.Settings.Default.ExecuteColumnWidth = colWidthExecute;

            SaveProperties();
        }

        public static void RecordFormSettings(
          bool startMinimized,
          bool loadOnStartup,
          bool alwaysOnTop,
          bool balloonTooltips,
          int balloonTimeout,
          bool notificationSound,
          int pollInterval,
          bool globalEvents,
          int globalAutoUpdate,
          bool logFile,
          bool toolTips,
          bool confirmActions,
          bool cleanupLogFile,
          string globalExcludePatterns,
          string globalIncludePatterns,
          bool directorySpecificLogFiles,
          bool useFullLinks,
          int maxLogSize,
          bool runAsService,
          bool flashTrayIcon)
        {
            // Add automatic cleanup of log file
            Properties.Settings.Default.CleanupLogFile = cleanupLogFile;
            // BackupLogFile governs both LogMessage and LoadLogFile.
            Properties.Settings.Default.BackupLogFile = logFile;

            Properties.Settings.Default.ShowToolTips = toolTips;
            Properties.Settings.Default.ConfirmActions = confirmActions;
            Properties.Settings.Default.GlobalExcludePatterns = globalExcludePatterns;
            Properties.Settings.Default.GlobalIncludePatterns = globalIncludePatterns;
            Properties.Settings.Default.StartMinimized = startMinimized;
            Properties.Settings.Default.LoadOnStartup = loadOnStartup;
            Properties.Settings.Default.AlwaysOnTop = alwaysOnTop;

            Properties.Settings.Default.DirectorySpecificLogFiles = directorySpecificLogFiles;
            Properties.Settings.Default.UseFullLinks = useFullLinks;
            Properties.Settings.Default.MaxLogSize = maxLogSize;
            // RunAsService can only be stored as true when the license validates at this moment;
            // otherwise false is stored whatever was requested.
            Properties.Settings.Default.RunAsService = Config.IsValidLicense ? runAsService : false;
            Properties.Settings.Default.FlashTrayIcon = flashTrayIcon;

            // Disabled options are recorded as -1 rather than a separate flag. The millisecond
            // getters then turn -1 into a negative value, which the Log* properties read as off.
            if (balloonTooltips)
            {
                Properties.Settings.Default.BalloonTimeoutSeconds = balloonTimeout;
                Log.Instance().Info(Messages.Info_Balloon_Tooltips_Disabled);
                // When balloon tooltips are on, the per-user Explorer policy value
                // EnableBalloonTips is set to 1 in HKEY_CURRENT_USER.
                using (RegistryKey explorerKey = Registry.CurrentUser.CreateSubKey(
                  @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer"))
                    explorerKey.SetValue("EnableBalloonTips", 1);
            }
            else
                Properties.Settings.Default.BalloonTimeoutSeconds = -1;

            // The notificationSound flag decides whether pollInterval is stored or replaced with
            // -1.
            if (notificationSound)
                Properties.Settings.Default.PollIntervalSeconds =
                  pollInterval;
            else
                Properties.Settings.Default.PollIntervalSeconds = -1;

            // With globalEvents off, AutoUpdateHours becomes -1, which makes LogAutoUpdates false.
            if (globalEvents)
                Properties.Settings.Default.AutoUpdateHours =
                  globalAutoUpdate;
            else
                Properties.Settings.Default.AutoUpdateHours = -1;

            SaveProperties();
        }

        /// <summary>
        /// Nothing is stored or saved when the email is null or empty. The email is lowercased and
        /// trimmed; the key is kept exactly as given.
        /// </summary>
        public static void RecordLicenseInformation(string email, string key)
        {
            if (!String.IsNullOrEmpty(email))
            {
                Properties.Settings.Default.LicenseEmail = email.ToLowerInvariant().Trim();
                Properties.Settings.Default.LicenseKey = key;
                SaveProperties();
            }
        }

        /// <summary>
        /// Reload discards unsaved in-memory changes and re-reads the stored settings. If the
        /// settings file exists, its rows are parsed and re-serialized into the DirectorySettings
        /// setting. This step does not save.
        /// </summary>
        public static void ResetApplicationSettings()
        {
            try
            {
                Properties.Settings.Default.Reload();
                if (File.Exists(DirectorySettingsPath))
                    Properties.Settings.Default.DirectorySettings =
                      Config.ConvertDirectorySettingsToXML(
                      Config.GetDirectorySettings(
                      File.ReadAllText(DirectorySettingsPath)));
            }
            catch (ArgumentException ex)
            {
                Log.Instance().ErrorException(Messages.Error_Reported_By, ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                Log.Instance().ErrorException(Messages.Error_Reload_Config, ex);
            }
        }

        /// <summary>
        /// The single save path for the Record methods. IO, argument and configuration errors are
        /// logged and swallowed, so callers never see a failed save.
        /// </summary>
        private static void SaveProperties()
        {
            try
            {
                Properties.Settings.Default.Save();
            }
            catch (IOException ex)
            {
                Log.Instance().ErrorException(Messages.Error_Reported_By, ex);
            }
            catch (ArgumentException ex)
            {
                Log.Instance().ErrorException(Messages.Error_Reported_By, ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                Log.Instance().ErrorException(Messages.Error_Reload_Config, ex);
            }
        }

        /// <summary>
        /// A non-positive stored width or height is replaced with the caller's size, both in the
        /// result and in the in-memory settings. For example, a stored size of 0x600 with a passed
        /// 800x500 returns 800x600.
        /// </summary>
        public static Size CheckFormSize(Size size)
        {
            if (Properties.Settings.Default.Width <= 0)
                Properties.Settings.Default.Width = size.Width;

            if (Properties.Settings.Default.Height <= 0)
                Properties.Settings.Default.Height = size.Height;

            return new Size(
              Properties.Settings.Default.Width,
              Properties.Settings.Default.Height);
        }

        /// <summary>
        /// Returns the stored position with each negative coordinate clamped to zero. For example,
        /// a stored (-8, 120) becomes (0, 120).
        /// </summary>
        public static Point CheckFormLocation(Point location)
        {
            Point formLocation = new Point(
              Properties.Settings.Default.X,
              Properties.Settings.Default.Y);

            if (formLocation.X < 0)
                formLocation.X = 0;
            if (formLocation.Y < 0)
                formLocation.Y = 0;

            return formLocation;
        }

        public static int ParentSplitDistance
        {
            get
            {
                return Properties.Settings.Default.SplitDistance;
            }
        }

        public static int DirectoryColumnWidth
        {
            get
            {
                int colDirWidth = Properties.Settings.Default.DirectoryColumnWidth;

                // Widths below 1 count as unset and fall back to fixed defaults: 280 here, 190 for
                // events and 150 for execute.
                if (colDirWidth < 1)
                    return 280;
                else
                    return colDirWidth;
            }
        }

        public static int EventColumnWidth
        {
            get
            {
                int colEventWidth = Properties.Settings.Default.EventColumnWidth;

                if (colEventWidth < 1)
                    return 190;
                else
                    return colEventWidth;
            }
        }

        public static int ExecuteColumnWidth
        {
            get
            {
                int colExecWidth = Properties.Settings.Default.ExecuteColumnWidth;

                if (colExecWidth < 1)
                    return 150;
                else
                    return colExecWidth;
            }
        }

        /// <summary>
        /// Returns the log text only when logging is enabled and the file exists, otherwise an
        /// empty string.
        /// </summary>
        public static string LoadLogFile()
        {
            if (Config.BackupLogFile)
            {
                if (File.Exists(Config.LogPath))
                    return File.ReadAllText(Config.LogPath);
            }

            return string.Empty;
        }

        /// <summary>
        /// Parses the XML that ConvertDirectorySettingsToXML produces, deserializing each child of
        /// the first node as one DirectoryMonitorItem. Null or empty input returns an empty list.
        /// </summary>
        public static IEnumerable<DirectoryMonitorItem> GetDirectorySettings(string xml)
        {
            int attempt = 0;
            List<DirectoryMonitorItem> rows = new List<DirectoryMonitorItem>();

            if (string.IsNullOrEmpty(xml))
                return rows;

            while (attempt < 3)
            {
                // Clearing at the start of each attempt stops a retry from duplicating items added
                // by an earlier, failed attempt.
                rows.Clear();
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DirectoryMonitorItem));
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops LoadXml from fetching external DTDs or entities
                    // referenced by the XML.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(xml);

                    foreach (XmlNode node in xmlDoc.FirstChild.ChildNodes)
                        using (StringReader reader = new StringReader(node.OuterXml))
                            rows.Add((DirectoryMonitorItem)serializer.Deserialize(reader));

                    return rows;
                }
                catch (XmlException)
                {
                    // Malformed XML or a failed deserialization ends the loop at once without
                    // logging. Items added before the failure stay in the returned list.
                    attempt = 3;
                }
                catch (InvalidOperationException)
                {
                    attempt = 3;
                }
                catch (ConfigurationErrorsException ex)
                {
                    Log.Instance().ErrorException(Messages.Error_Reload_Settings, ex);
                    // Configuration and missing-directory errors are logged and retried, up to
                    // three attempts in total. After the third, the last partial list is returned.
                    attempt++;
                }
                catch (DirectoryNotFoundException ex)
                {
                    Log.Instance().ErrorException(Messages.Error_Reload_Settings, ex);
                    attempt++;
                }
            }

            return rows;
        }

        public static void SetServiceBehavior(bool runNow)
        {
            // The controller is null when the service is not installed.
            ServiceController controller = Common.GetDirectoryMonitorService();
            try
            {
                if (RunAsDirectoryMonitorService)
                {
                    // Install the service if necessary
                    if (controller == null)
                    {
                        // After installing, the controller is looked up again. ChangeStartMode and
                        // Start below use this refreshed value.
                        Common.InstallService();
                        controller = Common.GetDirectoryMonitorService();
                    }

                    // Set the service startup type to automatic.
                    ServiceHelper.ChangeStartMode(controller, ServiceStartMode.Automatic);

                    // A paused service is resumed; any other state gets Start.
                    // ServiceController.Start throws if the service is already running, and that
                    // exception reaches the catch below.
                    if (runNow)
                    {
                        if (controller.Status == ServiceControllerStatus.Paused)
                            controller.Continue();
                        else
                            controller.Start();
                    }
                }
                else
                {
                    // When service mode is off, an installed service is stopped unless already
                    // stopped, then disabled so it cannot start automatically.
                    if (controller != null)
                    {
                        if (controller.Status != ServiceControllerStatus.Stopped)
                            controller.Stop();

                        // Set the service startup type to disabled
                        ServiceHelper.ChangeStartMode(controller, ServiceStartMode.Disabled);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure turns RunAsService off in memory only, without saving, and the
                // exception is rethrown to the caller.
                Properties.Settings.Default.RunAsService = false;
                throw;
            }
        }

        /// <summary>
        /// Prefers the XML held in the settings. If that is empty, it reads the settings file and
        /// copies its rows into the settings with saveToDisk false, so the file is not rewritten.
        /// It never returns null.
        /// </summary>
        public static IEnumerable<DirectoryMonitorItem> LoadDirectorySettings()
        {
            IEnumerable<DirectoryMonitorItem> rows = null;

            if (!string.IsNullOrEmpty(Properties.Settings.Default.DirectorySettings))
                rows = Config.GetDirectorySettings(Properties.Settings.Default.DirectorySettings);
            else if (File.Exists(Config.DirectorySettingsPath))
            {
                rows = Config.GetDirectorySettings(
                  File.ReadAllText(Config.DirectorySettingsPath));

                Config.RecordSettings(false, rows);
            }

            return rows == null ? new List<DirectoryMonitorItem>() : rows;
        }

        /// <summary>
        /// True only for a positive timeout; the -1 sentinel gives -1000 ms and so reads as off.
        /// </summary>
        public static bool LogBalloonTooltips
        {
            get { return Config.BalloonTimeout > 0; }
        }

        public static bool LogNotificationSounds
        {
            get { return Config.PollInterval > 0; }
        }

        public static bool LogAutoUpdates
        {
            get { return Config.AutoUpdateInterval > 0; }
        }

        /// <summary>
        /// Converts the stored seconds to milliseconds, so 5 gives 5000. If the conversion throws
        /// InvalidCastException, 2000 ms is used.
        /// </summary>
        public static int BalloonTimeout
        {
            get
            {
                int timeout;
                try
                {
                    TimeSpan span = TimeSpan.FromSeconds(
                      (double)Properties.Settings.Default.BalloonTimeoutSeconds);

                    timeout = (int)span.TotalMilliseconds;
                }
                catch (InvalidCastException)
                {
                    timeout = (int)TimeSpan.FromSeconds(2).TotalMilliseconds;
                }

                return timeout;
            }
        }

        /// <summary>
        /// Stored seconds become milliseconds: 180 gives 180000, and the fallback on
        /// InvalidCastException is also 180 seconds.
        /// </summary>
        public static int PollInterval
        {
            get
            {
                int interval;
                try
                {
                    TimeSpan span = TimeSpan.FromSeconds(
                      (double)Properties.Settings.Default.PollIntervalSeconds);
                    interval = (int)span.TotalMilliseconds;
                }
                catch (InvalidCastException)
                {
                    interval = (int)TimeSpan.FromSeconds(180).TotalMilliseconds;
                }

                return interval;
            }
        }

        /// <summary>
        /// Stored hours become milliseconds: 24 gives 86400000, which is also the fallback.
        /// </summary>
        public static int AutoUpdateInterval
        {
            get
            {
                int interval;
                try
                {
                    TimeSpan span = TimeSpan.FromHours(
                      (double)Properties.Settings.Default.AutoUpdateHours);
                    interval = (int)span.TotalMilliseconds;
                }
                catch (InvalidCastException)
                {
                    interval = (int)TimeSpan.FromHours(24).TotalMilliseconds;
                }

                return interval;
            }
        }

        public static bool CleanupLogFile
        {
            get { return Properties.Settings.Default.CleanupLogFile; }
        }

        public static bool BackupLogFile
        {
            get { return Properties.Settings.Default.BackupLogFile; }
        }

        public static bool ShowToolTips
        {
            get { return Properties.Settings.Default.ShowToolTips; }
        }

        public static bool ConfirmActions
        {
            get { return Properties.Settings.Default.ConfirmActions; }
        }

        public static IEnumerable<string> GlobalExcludePatterns
        {
            get
            {
                // Splits on Environment.NewLine and drops empty entries. For example, "*.tmp" and
                // "*.log" separated by a blank line yield two patterns.
                return new List<string>(
                  GlobalExcludePatternsString.Trim().Split(
                  new string[] { Environment.NewLine },
                  StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public static IEnumerable<string> GlobalIncludePatterns
        {
            get
            {
                return new List<string>(
                  GlobalIncludePatternsString.Trim().Split(
                  new string[] { Environment.NewLine },
                  StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public static string GlobalExcludePatternsString
        {
            // Trimming here and again in the list getter removes leading and trailing whitespace
            // and blank lines before splitting.
            get { return Properties.Settings.Default.GlobalExcludePatterns.Trim(); }
        }

        public static string GlobalIncludePatternsString
        {
            get { return Properties.Settings.Default.GlobalIncludePatterns.Trim(); }
        }

        public static bool StartMinimized
        {
            get { return Properties.Settings.Default.StartMinimized; }
        }

        public static bool LoadOnStartup
        {
            get { return Properties.Settings.Default.LoadOnStartup; }
        }

        public static bool AlwaysOnTop
        {
            get { return Properties.Settings.Default.AlwaysOnTop; }
        }

        public static int MaxLogFileSize
        {
            get
            {
                int maxlogsize = Properties.Settings.Default.MaxLogSize;
                // A value below 1 means unset and yields 1000.
                if (maxlogsize < 1)
                    return 1000;
                else
                    return Properties.Settings.Default.MaxLogSize;
            }
        }

        public static bool DirectorySpecificLogFiles
        {
            get { return Properties.Settings.Default.DirectorySpecificLogFiles; }
        }

        public static string LicenseEmail
        {
            get { return Properties.Settings.Default.LicenseEmail; }
        }

        public static string LicenseKey
        {
            get { return Properties.Settings.Default.LicenseKey; }
        }

        /// <summary>
        /// Gets a value indicating whether full links are used.
        /// </summary>
        public static bool UseFullLinks
        {
            get { return Properties.Settings.Default.UseFullLinks; }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to run as a service.
        /// </summary>
        public static bool RunAsDirectoryMonitorService
        {
            // Both the stored flag and a currently valid license are required. The license is
            // revalidated on every read.
            get { return Properties.Settings.Default.RunAsService && Config.IsValidLicense; }
        }

        /// <summary>
        /// Gets a value indicating whether a valid license exists.
        /// </summary>
        internal static bool IsValidLicense
        {
            get
            {
                // Validation runs on each access, with the stored email and key passed as they
                // are.
                return LicenseValidator.ValidateLicense(Config.LicenseEmail, Config.LicenseKey);
            }
        }

        /// <summary>
        /// Gets a value indicating whether a valid trial exists.
        /// </summary>
        internal static bool HaveStarterLicense
        {
            get
            {
                // A starter license requires a non-empty email and a key equal to a fixed marker
                // string, compared without regard to case.
                return !string.IsNullOrEmpty(Config.LicenseEmail) && "demomodestarter".Equals(Config.LicenseKey, System.StringComparison.OrdinalIgnoreCase);
            }
        }
        /// <summary>
        /// Read directly from the stored settings; RecordFormSettings writes it without any
        /// condition.
        /// </summary>
        internal static bool FlashTrayIcon
        {
            get { return Properties.Settings.Default.FlashTrayIcon; }
        }
    }
}
