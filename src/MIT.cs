/*
 * Main window of a directory-monitoring desktop application that hosts monitoring plugins and
 * shows the events they report. The constructor builds the shared helpers (path, events, monitors,
 * remote control) and the update checker, and OnLoad then finishes start-up and calls
 * LoadMonitors, which loads stored events, monitors, plugins and views on chained tasks split
 * between the thread pool and the UI thread. Plugins report back through OnMonitoringEvent and
 * OnPluginError, and the events they send are filtered, stored and forwarded. Every task observes
 * one cancellation token taken from a single source, and plugins come from the ImportMany field,
 * which LoadMonitors enumerates.
 */
namespace A
{
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Common.Communication;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.Utility;
    using Exceptionless;
    using Microsoft.Win32;
    using NetSparkle;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using HelpProvider = System.Windows.Forms.HelpProvider;
    using CancellationTokenSource = System.Threading.CancellationTokenSource;

    public sealed partial class MIT : Form, IMonitoringPluginHost
    {
        #region Constructor
        /// <summary>
        /// Builds the form in a fixed order. The designer controls come first, then the placeholder
        /// status texts, the global exception, session and log hooks, the path, event, monitor and
        /// remote-control helpers, and finally the update checker. Splash progress is moved towards
        /// 10 and then 20 between these stages, and the security lock is applied last, once every
        /// control and helper exists.
        /// </summary>
        public MIT()
        {

            // Must run before anything else because every following line writes to
            // designer-created controls such as tsslEvents, tsslStatus and niIconMonitor.
            this.InitComponent();
            this.tsslEvents.Image = StatusIcons.Idle;
            this.tsslEvents.Text = String.Empty;

            this.tsslStatus.Text = Resources.LOADING;

            // The title reads "product version: loading text" until OnLoad replaces the last part
            // with the user name.
            this.Text = string.Format(
                CultureInfo.CurrentCulture,
                "{0} {1}: {2}",
                ProductInfo.ProductName,
                Application.ProductVersion,
                Resources.LOADING);
            this.niIconMonitor.Text = Resources.LOADING;

            Log.Info("The system reported {0} CPU(s)", Program.UserName);

            ShowSplashScreen(
                10,
                Resources.SPLASH_START,
                false);

            // These are static events, so each one keeps a reference to this form from here on,
            // and each handler runs once per subscription.
            Application.ThreadException += this.OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += this.OnUnhandledException;
            TaskScheduler.UnobservedTaskException += this.OnUnobservedTaskException;
            SystemEvents.SessionEnding += this.OnSessionEnding;
            Log.LogEvent += this.OnLogEvent;

            // The token is cached once so the task chains in LoadMonitors, the forwarding in
            // OnMonitoringEvent and the loop in ClearEvents all observe the same source.
            this.cancellationToken = this.cancellationTokenSource.Token;

            // PathHelper is built first because both managers take it. MonitorManager also
            // receives RefreshMonitorList and AutoSaveConfig as callbacks into this form.
            this.pathHelper = new PathHelper(Program.UserName);
            this.eventsManager = new EventsManager(this.pathHelper, LocalDatabaseType.Sqlite);
            this.monitorManager = new MonitorManager(this.pathHelper, this.RefreshMonitorList, this.AutoSaveConfig);
            // The host name is the fixed prefix followed by the user name, so a user name X gives
            // "MonitoringControl_X".
            this.monitoringControlHost = new MonitoringControlHost(
                "MonitoringControl_" + Program.UserName,
                this.monitorManager);

            ShowSplashScreen(
                20,
                Resources.SPLASH_START,
                false);

            this.RefreshGridColumns();

            this.trlMonitors.CustomizeMenuEnabled = false;

            try
            {
                // Embedded resource icons are the defaults. They are replaced only in a customized
                // install, and only for each file that exists in the "custom" folder under the
                // startup path.
                var sparkleProgressIcon = Resources.folder_view_big;
                var sparkleAppIcon = Icon.FromHandle(Resources.folder_view.GetHicon());

                if (Config.IsCustomized)
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "custom", "sparkle-progress.png")))
                    {
                        sparkleProgressIcon = new Bitmap(Path.Combine(Application.StartupPath, "custom", "sparkle-progress.png"));
                    }

                    if (File.Exists(Path.Combine(Application.StartupPath, "custom", "sparkle-app.ico")))
                    {
                        sparkleAppIcon = new Icon(Path.Combine(Application.StartupPath, "custom", "sparkle-app.ico"));
                        // The window icon is swapped here as well, so the custom icon shows before
                        // OnLoad runs.
                        this.Icon = new Icon(Path.Combine(Application.StartupPath, "custom", "sparkle-app.ico"));
                    }
                }

                // The current tick count is appended as "?v=" in invariant format, so every check
                // asks for a different URL. AutoUpdate rebuilds the URL the same way before each
                // check.
                this.sparkle = new Sparkle(
                    ProductInfo.UpdateUrl + "?v=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture),
                    sparkleProgressIcon,
                    sparkleAppIcon);

                // After an update the installer runs with /UPDATE and the application is launched
                // again. The updater is given CloseApplication so it can shut this form down.
                this.sparkle.DoLaunchAfterUpdate = true;
                this.sparkle.CustomInstallerArguments = "/UPDATE";
                this.sparkle.CloseApplication = this.CloseApplication;
            }
            catch (Exception ex)
            {
                // A failure while loading the icons or building the checker leaves sparkle null
                // and disables both update menu entries. AutoUpdate tests sparkle for null before
                // doing anything.
                this.tsmUpdateCheck.Enabled = false;
                this.tsmUpdateCheckTray.Enabled = false;
                Log.Error(ex, "Failed to enable automatic updates.");
            }

            // The lock is applied only after every helper and control exists.
            if (Config.Security)
            {
                this.LockApplication();
            }
        }
        #endregion Constructor

        /// <summary>
        /// These icons are shared by all instances because they are static. OnLoad overwrites them
        /// in a customized install, which changes them for every later use.
        /// </summary>
        private static Icon bigInfo = Icon.FromHandle(Resources.folder_view.GetHicon());
        private static Icon bigWarning = Icon.FromHandle(Resources.folder_view.GetHicon());
        private static Icon bigExit = Icon.FromHandle(Resources.blank.GetHicon());

        /// <summary>
        /// Points at the settings directory of the path helper built in the constructor for the
        /// current user.
        /// </summary>
        public string UserSettingsPath
        {
            get
            {
                return this.pathHelper.SettingsDirectory;
            }
        }

        public string UserName
        {
            get
            {
                return Program.UserName;
            }
        }

        #region Event handlers
        /// <summary>
        /// Second start-up phase, run after the constructor. It sets the final title, applies
        /// custom help and icons, enables the UI and monitoring, resets the counters, starts the
        /// asynchronous load, handles the trial and logs the start-up time. The splash moves
        /// towards 30, 60, 70 and 90, and is pushed to 100 and closed here only when security is
        /// on.
        /// </summary>
        internal void OnLoad()
        {
            this.Text = string.Format(
                CultureInfo.CurrentCulture,
                "{0} {1} - {2}",
                ProductInfo.ProductName,
                Application.ProductVersion,
                Program.UserName);
            this.niIconMonitor.Text = ProductInfo.ProductName;
            // The stopwatch covers only this method. LoadMonitors returns before its tasks finish,
            // so the logged time excludes the background loading.
            var sw = Stopwatch.StartNew();

            ShowSplashScreen(
                30,
                Resources.SPLASH_INIT,
                false);

            if (Config.IsCustomized)
            {
                // A null support URL keeps the help namespace already set on hpMain.
                this.hpMain.HelpNamespace = ProductInfo.SupportUrl ?? this.hpMain.HelpNamespace;

                if (File.Exists(Path.Combine(Application.StartupPath, "custom", "sparkle-app.ico")))
                {
                    var framework40Icon = new Icon(Path.Combine(Application.StartupPath, "custom", "sparkle-app.ico"));
                    this.Icon = framework40Icon;

                    // The custom application icon also becomes the fallback for the exit and
                    // warning icons when their own files are missing. All three icons change only
                    // if sparkle-app.ico exists.
                    bigInfo = framework40Icon;
                    if (File.Exists(Path.Combine(Application.StartupPath, "custom", "sparkle-exit.ico")))
                    {
                        bigExit = new Icon(Path.Combine(Application.StartupPath, "custom", "sparkle-exit.ico"));
                    }
                    else
                    {
                        bigExit = framework40Icon;
                    }
                    if (File.Exists(Path.Combine(Application.StartupPath, "custom", "sparkle-warning.ico")))
                    {
                        bigWarning = new Icon(Path.Combine(Application.StartupPath, "custom", "sparkle-warning.ico"));
                    }
                    else
                    {
                        bigWarning = framework40Icon;
                    }
                }
            }

            this.EnableUI(true);
            this.EnableMonitoring(true);
            // Both counters start at zero before loading begins, so the status bar never shows
            // stale values.
            this.UpdateEventCounter(0);
            this.UpdateActiveViews(0);
            // Returns at once. The events, monitors, plugins and views are loaded by the tasks it
            // starts.
            this.LoadMonitors();

            ShowSplashScreen(60, string.Empty, false);
            if (Config.TrialVersion)
            {
                ShowSplashScreen(70, Resources.SPLASH_TRIAL, false);

                // TimeSpan.MinValue means no trial time is left. With 5 days left, for example,
                // the title gains "( trial text: the date 5 days from today )", the message shows
                // 5, and the trial timer starts.
                var timeRemaining = Database.GetTrialRemainder(PathHelper.UnlockKeysFile);

                if (timeRemaining != TimeSpan.MinValue)
                {
                    this.Text = string.Format(
                            CultureInfo.CurrentCulture,
                            "{0} ( {1}: {2} )",
                            this.Text,
                            Resources.TRIAL,
                            DateTime.Today.AddDays(timeRemaining.TotalDays).ToShortDateString());

                    this.ShowMessage(
                        String.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, timeRemaining.TotalDays),
                        Resources.INFORMATION,
                        HostMessageType.Information,
                        false);

                    this.tmrTrialLimit.Start();
                }
                else if (!Config.ApplicationMinimized)
                {
                    this.trialExpired = true;
                }
            }

            ShowSplashScreen(90, Resources.SPLASH_COMPLETE, false);

            // Without security the splash is left at the value reached by the step towards 90 and
            // is not closed in this method.
            if (Config.Security)
            {
                ShowSplashScreen(100, string.Empty, true);
                SplashWindow.CloseSplash();
            }

            // Produces a line such as "Startup time:" padded to 19 characters, followed by the
            // seconds rounded to 3 decimals and right-aligned in 13 characters. The administrator
            // suffix is empty when the process is not elevated.
            Log.Info(
                "{0,-19}{1,13}s, {2}, {3}, {4}{5}, {6}{7}",
                "Startup time:",
                Math.Round(sw.Elapsed.TotalSeconds, 3),
                Program.UserName,
                Application.ProductVersion,
                Environment.Is64BitProcess ? "64-bit" : "32-bit",
                UacHelper.IsProcessElevated() ? "( " + Resources.ADMIN + " )" : string.Empty,
                Environment.OSVersion.VersionString,
                Environment.NewLine);

            // The configured log level is applied only after start-up, so the messages above use
            // the level that was already in effect.
            Log.LogEventLevel = Config.LogEventLevel;
            Log.Cleanup(Path.GetDirectoryName(PathHelper.ActivityLog));
        }

        /// <summary>
        /// Loads the folder monitors and plugins.
        /// </summary>
        private void LoadMonitors()
        {
            // Starts two independent task chains. Chain one: LoadEvents runs on a long-running
            // pool thread; the UI thread then shows the loading text; the monitor manager loads
            // monitors on the pool; uninitialized plugins are initialized on the pool; inactive
            // plugins are started and "ready" is shown on the UI thread; a last step logs any
            // fault. Chain two loads the views and later stops the busy indicator.
            Action<Task, string> logError = (task, text) => Log.Exception(task.Exception, text);
            this.trlMonitors.StartBusyWait();
            // Captures the current synchronization context, so this method has to be called on the
            // UI thread. Without a current context this call throws.
            var uiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var load = Task.Factory.StartNew(
                this.LoadEvents,
                this.cancellationToken,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default)
                .ContinueWith(
                    t =>
                    {
                        // A fault from LoadEvents is logged here, and this step then completes
                        // normally. As a result, the next step still loads the monitors after a
                        // failed event load.
                        if (t.IsFaulted)
                        {
                            logError(t, t.Exception.GetAggregateExceptionMessage());
                        }
                        else if (!t.IsCanceled)
                        {
                            this.tsslStatus.Text = Resources.LOADING;
                        }
                    },
                    this.cancellationToken,
                    TaskContinuationOptions.None,
                    uiTaskScheduler)
                .ContinueWith(
                    t =>
                    {
                        // Each step checks only its immediate antecedent. A step that was skipped
                        // still completes normally, so a cancellation or fault is seen only by the
                        // step right after it. If the token is cancelled before a step starts,
                        // that step itself is cancelled.
                        if (!t.IsCanceled && !t.IsFaulted)
                        {
                            this.monitorManager.LoadMonitors(this.cancellationToken);
                        }
                    },
                    this.cancellationToken,
                    TaskContinuationOptions.LongRunning,
                    TaskScheduler.Default)
                .ContinueWith(
                    t2 =>
                    {
                        if (!t2.IsCanceled && !t2.IsFaulted)
                        {
                            // Initialization runs on a pool thread and passes this form as the
                            // plugin host. Plugins that are already initialized are left alone.
                            foreach (var plugin in this.registeredPlugins)
                            {
                                if (!plugin.IsInitialized)
                                {
                                    plugin.Initialize(this);
                                }
                            }
                        }
                    },
                    this.cancellationToken,
                    TaskContinuationOptions.LongRunning,
                    TaskScheduler.Default)
                .ContinueWith(
                    t3 =>
                    {
                        if (!t3.IsCanceled && !t3.IsFaulted)
                        {
                            // Runs on the UI scheduler, so plugin Start calls and the "ready"
                            // status update happen on the UI thread.
                            foreach (var plugin in this.registeredPlugins)
                            {

                                if (!plugin.IsActive)
                                {
                                    plugin.Start();
                                }
                            }

                            this.tsslStatus.Text = Resources.READY;
                        }
                    },
                    this.cancellationToken,
                    TaskContinuationOptions.None,
                    uiTaskScheduler)
                .ContinueWith(
                    t =>
                    {
                        // Logs an exception thrown while starting plugins. Without this step that
                        // fault would not be observed.
                        if (t.IsFaulted)
                        {
                            logError(t, t.Exception.GetAggregateExceptionMessage());
                        }
                    },
                    this.cancellationToken);

            // Runs LoadViews on the UI thread. When it succeeds, the OnlyOnFaulted logging step is
            // cancelled, but OnViewsLoaded still runs because its options accept any completion
            // state. The busy indicator is therefore stopped after the views load, regardless of
            // how far the monitor chain has progressed.
            var handleError = Task.Factory.StartNew(this.LoadViews, this.cancellationToken, TaskCreationOptions.None, uiTaskScheduler)
                .ContinueWith(t =>
                    logError(t, t.Exception.GetAggregateExceptionMessage()),
                    this.cancellationToken,
                    TaskContinuationOptions.LongRunning | TaskContinuationOptions.OnlyOnFaulted,
                    TaskScheduler.Default)
                .ContinueWith(
                    this.OnViewsLoaded,
                    this.cancellationToken,
                    TaskContinuationOptions.None,
                    TaskScheduler.Default)
                .ContinueWith(t =>
                    this.trlMonitors.StopBusyWait(),
                    this.cancellationToken,
                    TaskContinuationOptions.None,
                    uiTaskScheduler);
        }

        /// <summary>
        /// Checks for updates synchronously on the calling thread. The update timer stays enabled
        /// during the check and afterwards follows Config.AutoUpdate. With an update available, the
        /// splash is closed and the update UI is shown; otherwise the result is logged, and a
        /// message is shown only when requested.
        /// </summary>
        private void AutoUpdate(bool showMessageIfNoUpdates)
        {
            if (this.sparkle != null)
            {
                Log.Info("Check for application updates.");

                this.sparkle.AppcastUrl = ProductInfo.UpdateUrl + "?v=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
                this.tmrUpdate.Enabled = true;
                this.tsslStatus.Text = Resources.VERSION_CHECK;
                NetSparkleAppCastItem latestVersion = null;
                // latestVersion is read only when an update is reported available.
                if (this.sparkle.GetUpdateStatus(this.sparkle.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
                {
                    Log.Info("Version {0} is available.", latestVersion.Version);
                    ShowSplashScreen(100, string.Empty, true);
                    SplashWindow.CloseSplash();
                    this.sparkle.ShowUpdateNeededUI(latestVersion, true);
                }
                else
                {
                    Log.Info("There are no updates available.");
                    if (showMessageIfNoUpdates)
                    {
                        this.ShowMessage(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Information, false);
                    }
                }

                this.tmrUpdate.Enabled = Config.AutoUpdate;

                this.UpdateMenuState();
            }
        }

        /// <summary>
        /// Reports a plugin failure to the user in a non-modal message. A sender that is not an
        /// IPlugin is named by its runtime type name. A null sender, argument or error produces no
        /// message at all.
        /// </summary>
        public void OnPluginError(object sender, PluginErrorEventArgs e)
        {
            if (sender != null && e != null && e.Error != null)
            {
                var pluginName = sender.GetType().Name;
                var plugin = sender as IPlugin;
                if (plugin != null)
                {
                    pluginName = plugin.PluginName;
                }
                this.ShowMessage(String.Format(CultureInfo.CurrentCulture, Resources.MSG_PLUGIN_ERROR, pluginName, e.Error.Message), Resources.PLUGIN_ERROR, HostMessageType.AlertExclamation, false);
            }
        }

        /// <summary>
        /// The event is marked cancelled when the events manager rejects it as not unique.
        /// Forwarding to the one-argument overload happens on a pool task only when Save returns
        /// true, and a fault in that task is only logged.
        /// </summary>
        public void OnMonitoringEvent(object sender, MonitoringEventArgs message)
        {
            if (message != null)
            {
                message.Cancel = !this.eventsManager.HandleUniqueEvent(message);
                if (this.eventsManager.Save(message))
                {
                    Task.Factory.StartNew(() => this.OnMonitoringEvent(message), this.cancellationToken)
                        .ContinueWith(
                            t =>
                            {
                                if (t.IsFaulted)
                                {
                                    Log.Exception(t.Exception, t.Exception.GetAggregateExceptionMessage());
                                }
                            },
                            this.cancellationToken);
                }
            }
        }

        /// <summary>
        /// Adapter for callers that pass the modal flag first. It reorders the arguments for the
        /// four-argument overload.
        /// </summary>
        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            return this.ShowMessage(message, title, messageType, modal);
        }

        /// <summary>
        /// Fires the Clear Log menu item's click handler first, then clears stored events. A
        /// failure while clearing shows a non-modal error and the method carries on. The in-memory
        /// list is emptied and each view receives an empty list; cancellation stops the loop early
        /// and leaves the remaining views unchanged.
        /// </summary>
        public void ClearEvents()
        {
            this.tsmClearLog.PerformClick();
            try
            {
                this.eventsManager.Clear(true);
            }
            catch (Exception)
            {
                DialogResult result = this.ShowMessage(
                    false,
                    Resources.ERROR_CLEAR_LOG,
                    Resources.ERROR,
                    HostMessageType.Error);
            }
            this.capturedEvents.Clear();
            foreach (var view in this.loadedViews)
            {
                if (this.cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                view.RestoreEvents(new List<MonitoringEventArgs>(), this.cancellationToken);
            }
        }
        #endregion Event handlers

        #region Private methods

        /// <summary>
        /// Restores the saved window settings.
        /// </summary>
        private void RestoreWindowState()
        {
            this.TopMost = Config.AlwaysOnTop;
            this.Size = Config.GetWindowSize(this.Size);
            this.Location = Config.GetWindowLocation();

            try
            {
                if (Config.SplitterDistance > 0)
                {
                    this.splitContainer1.SplitterDistance = Config.SplitterDistance;
                }
            }
            catch (InvalidOperationException ex)
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Log.Warn(ex, "Failed to restore the splitter position.");
                    this.splitContainer1.SplitterDistance = 200;
                }
            }
        }

        /// <summary>
        /// Updates the grid columns.
        /// </summary>
        private void RefreshGridColumns()
        {
            this.trlMonitors.BusyWaitText = Resources.LOADING;
            this.tlbDetail.Text = Resources.GRID_DIRECTORY;
            this.tlbEvents.Text = Resources.GRID_EVENTS;
            this.boiSubDirectories.Text = Resources.GRID_SUBDIRECTORIES;
            this.boiProperties.Text = Resources.GRID_PROPERTIES;
            this.boiDetectUsers.Text = Resources.GRID_DETECT_USERS;
            this.topObjectListViewColumn7.Text = Resources.GRID_SNAPSHOTS;
            this.topObjectListViewColumn5.Text = Resources.GRID_INCLUDE_PATTERNS;
            this.topObjectListViewColumn6.Text = Resources.GRID_EXCLUDE_PATTERNS;
            this.columnType.Text = Resources.GRID_TYPES;
            this.columnDescription.Text = Resources.GRID_DESCRIPTION;
        }

        /// <summary>
        /// Shows the splash screen.
        /// </summary>
        private static void ShowSplashScreen(int value, string text, bool ignoreCommandLine)
        {
            if (value == 0)
            {
                return;
            }
            var oldValue = SplashWindow.ProgressPercentage;
            if (oldValue < value)
            {
                oldValue += 4;
            }
            if (value - oldValue >= 4)
            {
                oldValue += 4;
            }
            SplashWindow.SetProgress(oldValue, text);
            if (ignoreCommandLine)
            {
                SplashWindow.SetProgress(value, text);
            }
        }

        /// <summary>
        /// Maps a single event type to its resource label. Any other value, including a combination
        /// of types, throws InvalidOperationException.
        /// </summary>
        private static string AddEvents2(MonitoringEventTypes type)
        {
            switch (type)
            {
                case MonitoringEventTypes.Created:
                    return Resources.NEW_FILES;
                case MonitoringEventTypes.Changed:
                    return Resources.CHANGED_FILES;
                case MonitoringEventTypes.Deleted:
                    return Resources.DELETED_FILES;
                case MonitoringEventTypes.Renamed:
                    return Resources.RENAMED_FILES;
                case MonitoringEventTypes.Accessed:
                    return Resources.ACCESSED_FILES;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Same mapping as AddEvents2, but inserts the tooltip text into each type's message
        /// template. Unlisted values throw the same way.
        /// </summary>
        private static string AddEvents(MonitoringEventTypes type, string toolTip)
        {
            switch (type)
            {
                case MonitoringEventTypes.Created:
                    return String.Format(CultureInfo.CurrentCulture, Resources.MSG_NEW_FILES, toolTip);
                case MonitoringEventTypes.Changed:
                    return String.Format(CultureInfo.CurrentCulture, Resources.MSG_CHANGED_FILES, toolTip);
                case MonitoringEventTypes.Deleted:
                    return String.Format(CultureInfo.CurrentCulture, Resources.MSG_DELETED_FILES, toolTip);
                case MonitoringEventTypes.Renamed:
                    return String.Format(CultureInfo.CurrentCulture, Resources.MSG_RENAMED_FILES, toolTip);
                case MonitoringEventTypes.Accessed:
                    return String.Format(CultureInfo.CurrentCulture, Resources.MSG_ACCESSED_FILES, toolTip);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Works on the enum's text, so each listed name found in it is replaced wherever it
        /// occurs. Text that matches none of the names passes through unchanged.
        /// </summary>
        private static string MessageFromType(MonitoringEventTypes type)
        {
            return type.ToString().Replace(MonitoringEventTypes.Created.ToString(), Resources.NEW_FILES).Replace(MonitoringEventTypes.Changed.ToString(), Resources.MODIFICATIONS).Replace(MonitoringEventTypes.Deleted.ToString(), Resources.DELETIONS).Replace(MonitoringEventTypes.Renamed.ToString(), Resources.RENAMES).Replace(MonitoringEventTypes.Accessed.ToString(), Resources.ACCESS_FILES);
        }
        #endregion Private methods
    }

    public sealed partial class MIT
    {
        #region DisplayWindow members
        private static string lastMessage;
        private static string lastTitle;
        private static int messageCount;
        private readonly Sparkle sparkle;
        /// <summary>
        /// Filled by composition with every export of IMonitoringPluginUI. LoadMonitors enumerates
        /// it to initialize and start the plugins.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> registeredPlugins;
        private ICollection<IMonitoringPluginUI> plugins = new List<IMonitoringPluginUI>();
        private ICollection<IView> loadedViews = new List<IView>();
        /// <summary>
        /// One source for the whole form. Its token is cached in the constructor and shared by all
        /// tasks.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private CancellationToken cancellationToken;
        /// <summary>
        /// Thread-safe list, because events can be added from pool tasks while the UI thread clears
        /// it in ClearEvents.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> capturedEvents = new SynchronizedCollection<MonitoringEventArgs>();
        private readonly PathHelper pathHelper;
        private readonly MonitorManager monitorManager;
        private readonly EventsManager eventsManager;
        private readonly MonitoringControlHost monitoringControlHost;
        private bool myMinimized;
        private bool myMinimizedToTray;
        private bool userInitiatedClose;
        private bool myLicensed;
        private bool trialExpired;
        private bool myDisposed;
        private long processorTime;
        private long managedMemory;
        private long unmanagedMemory;
        #endregion DisplayWindow members

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container for the components created by InitComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tvEvents;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.NotifyIcon niIconMonitor;
        private System.Windows.Forms.ContextMenuStrip cmsDisplayWindowIcon;
        private System.Windows.Forms.ImageList ilToolbar;
        private System.Windows.Forms.Timer tmrCheckApplicationState;
        private System.Windows.Forms.ContextMenuStrip cmsDisplayExit;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmExitCancel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnUserConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmChangePassword;
        private System.Windows.Forms.ToolStripMenuItem tsmAbout;
        private System.Windows.Forms.OpenFileDialog ofdOpenDialog;
        private System.Windows.Forms.ToolStripMenuItem tsmFolderAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmFolderRemove;
        private System.Windows.Forms.ToolStripMenuItem tsmFolderEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAllConfigs;
        private System.Windows.Forms.ToolStripMenuItem tsmFolderEnable;
        private System.Windows.Forms.ToolStripMenuItem tsmFolerChangeView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.StatusStrip ssDisplayStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateCheckTray;
        private System.Windows.Forms.Panel pnlDisplayWindowIcon;
        private System.Windows.Forms.ToolStripMenuItem tsmParameters;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateAtExit;
        private System.Windows.Forms.Timer tmrUpdateCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateLog;
        private System.Windows.Forms.ToolStripMenuItem tsmHideInTray;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveFolderList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog sfdBackupSave;
        private CG.Controls.Grid.TreeListView trlMonitors;
        private CG.Controls.Grid.Columns.TreeListImageColumn tlbImgActive;
        private CG.Controls.Grid.Data.TreeListColumn tlbDetail;
        private CG.Controls.Grid.Data.TreeListColumn tlbEvents;
        private CG.Controls.Grid.Columns.BoolImageColumn boiSubDirectories;
        private CG.Controls.Grid.Columns.BoolImageColumn boiProperties;
        private CG.Controls.Grid.Columns.BoolImageColumn boiDetectUsers;
        private CG.Controls.Grid.Data.TreeListColumn topObjectListViewColumn5;
        private CG.Controls.Grid.Data.TreeListColumn topObjectListViewColumn6;
        private System.Windows.Forms.MenuStrip mstMain;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tsmMonitors;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem tsmTutorials;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem tsmForum;
        private CG.Controls.Grid.Data.TreeListColumn topObjectListViewColumn7;
        private System.Windows.Forms.ToolStripMenuItem tsmHelpSupport;
        private System.Windows.Forms.HelpProvider hpMain;
        private System.Windows.Forms.ToolStripMenuItem tsmEnableUI;
        private System.Windows.Forms.ToolStripMenuItem tsmABoutToolTip;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdatesToolTip;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmSecurity;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripStatusLabel tsslTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSpring2;
        private System.Windows.Forms.ToolStripStatusLabel tsslProcessTime;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ToolStripStatusLabel tsslMemory;
        private System.Windows.Forms.RichTextBox rtbActivityLog;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoteControl;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private CG.Controls.Grid.Data.TreeListColumn columnType;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoteControlServer;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoteHide;
        private System.Windows.Forms.ContextMenuStrip cmsNotifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmClearLog;
        private System.Windows.Forms.Timer tmrTrialLimit;
        private System.Windows.Forms.ToolStripMenuItem tsmNotifyIconSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmNotifyIconExit;
        private System.Windows.Forms.ToolStripMenuItem tsmForcedGC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ImageList ilEvents;
        private System.Windows.Forms.Timer tmrResourceCheck;
        private System.Windows.Forms.ToolStripStatusLabel tsslEvents;
        private CG.Controls.Grid.Data.TreeListColumn columnDescription;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem tsmProductPage;
        private System.Windows.Forms.ToolStripMenuItem tsmDonate;
        #endregion
    }
}
