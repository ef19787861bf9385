using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Events;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    /// <summary>
    /// Joins the parts of the main form: each part names the controls, the state and the methods in its own way;
    /// here each of those names points at the one control, field or method that the program has.
    /// </summary>
    public partial class MainForm : IHostController
    {
        #region Controls under the names of the other parts

        // The grid of monitors.
        private TreeListView dgData => listViewMonitored;
        private TreeListView progressIndicator => listViewMonitored;
        private TreeListView _eventsTreeListView => listViewMonitored;
        private TreeListColumn colIncludes => monitoredListTextColumn4;
        private TreeListColumn colExcludes => monitoredListTextColumn5;
        private ImageList serviceStatusImageList => imageListStatus;

        // The add bar.
        private Button addButton => buttonRefresh;

        // Menus.
        private ToolStripMenuItem unlockToolStripMenuItem => toolStripMenuItemUpgrade;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem => toolStripMenuItemStartUpWindows;
        private ToolStripMenuItem _toolStripUpdateNow => contextMenuStripItemMainStartUpWindows;
        private ToolStripMenuItem _toolStripUpdateNotifications => toolStripMenuItemStartUpWindows;
        private ToolStripMenuItem _clearEventsToolStripMenuItem => toolStripMenuItemClearContents;

        // The log.
        private TabControl tabControl => tabControlData;
        private TabPage logListTabPage => tabPageMessages;
        private RichTextBox logRichTextBox => richTextBoxStatusLog;
        private SplitContainer _statusSplitContainer => splitContainerDirectories;

        // The status bar.
        private ToolStripStatusLabel fileBackupLockToolStripStatusLabel => toolStripStatusLabelStatus;
        private ToolStripStatusLabel _infoLabel => toolStripStatusLabelStatus;
        private ToolStripStatusLabel serviceStatusToolStripStatusLabel => toolStripStatusLabelCounts;

        // The tray.
        private NotifyIcon notifyIcon => notifyIcon1;
        private NotifyIcon mTrayIcon => notifyIcon1;
        private NotifyIcon _notifyIcon => notifyIcon1;
        private ToolStripMenuItem hideToolStripMenuItem => contextMenuStripItemMainStart;
        private ToolStripMenuItem showToolStripMenuItem => contextMenuStripItemMainStop;
        private Icon trayIcon => StartIcon;
        private Icon trayIconAlternate => PausedIcon;
        private Icon mMonitoredIcon => trayIcon;
        private Icon mImportedIcon => trayIconAlternate;
        private Icon _ActiveIcon => trayIcon;
        private Icon _IdleIcon => trayIconAlternate;

        // Timers.
        private System.Windows.Forms.Timer mImportTimer => timerStatus;
        private System.Windows.Forms.Timer mBlinkTimer => timerImageSwap;
        private System.Windows.Forms.Timer mTimerKeepAlive => timerFireTask;
        private System.Windows.Forms.Timer mUpdateTimer => _updateTimer;

        // Named by a part that has no place for them in this window: they are not shown.
        private readonly ToolStripMenuItem helpLinkLabel = new ToolStripMenuItem();
        private readonly ToolStripMenuItem showLogToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem pluginsToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _enableMonitoringToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _toggleMonitoringToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _monitorToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _stopToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _pauseToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _trayStopToolStripMenuItem = new ToolStripMenuItem();
        private readonly ToolStripMenuItem _trayPauseToolStripMenuItem = new ToolStripMenuItem();
        private readonly System.Windows.Forms.Timer _updateTimer = new System.Windows.Forms.Timer();
        private readonly System.Windows.Forms.Timer _latestEventsLimiterTimer = new System.Windows.Forms.Timer();

        #endregion

        #region State under the names of the other parts

        private MonitorManager mWatcher => _manager;
        private MonitorManager monitorManager => _manager;
        private MonitorManager _DirectoryService => _manager;
        private PathHelper pathHelper => _pathHelper;
        private PathHelper mPluginSettingsPaths => _pathHelper;
        private PathHelper LocalPathHelper => _pathHelper;
        private EventsManager eventsManager => _eventsManager;
        private ICollection<IMonitoringPluginUI> mPluginUis => _pluginUIs;
        private ICollection<IView> mPluginViews => _views;
        private CancellationToken _CancellationToken => _cancellationToken;
        private ref CancellationTokenSource mMonitor => ref _cancellationTokenSource;
        private SynchronizedCollection<MonitoringEventArgs> mPlugins => _latestEvents;
        private NetSparkle.Sparkle mSparkle => _updater;

        private bool _StartupComplete
        {
            get { return StartupTracker.IsComplete; }
            set { if (value) StartupTracker.Complete(); }
        }

        private ref bool mExiting => ref exitRequested;
        private ref bool _ShuttingDown => ref exitRequested;
        private ref bool _FormsClosing => ref isClosing;

        /// <summary>True while the window is hidden in the notification area.</summary>
        private bool hiddenInTray;

        /// <summary>True while the window layout may be saved.</summary>
        private bool mHandleEvents;

        private bool _StartingUp;
        private bool mExitToUpdate;
        private readonly bool memoryOptimized = false;
        private readonly IDisposable mDirectoryWatcher = null;
        private readonly Icon mUnmonitoredIcon = null;
        private readonly Icon mNaIcon = null;

        #endregion

        #region Handlers that the designer wires, by the job of each item

        // The grid's context menu and the Actions menu (items map by position).
        private void contextMenuStripItemStart_Click(object sender, EventArgs e) => start(sender, e);
        private void contextMenuStripItemStop_Click(object sender, EventArgs e) => stop(sender, e);
        private void contextMenuStripItemRunProgram_Click(object sender, EventArgs e) => add(sender, e);
        private void contextMenuStripItemOpenFolder_Click(object sender, EventArgs e) => edit(sender, e);
        private void contextMenuStripItemCopyToClipboard_Click(object sender, EventArgs e) => remove(sender, e);
        private void contextMenuStripItemDelete_Click(object sender, EventArgs e) => duplicate(sender, e);
        private void contextMenuStripItemEdit_Click(object sender, EventArgs e) => open(sender, e);
        private void contextMenuStripItemClearAll_Click(object sender, EventArgs e) => copy(sender, e);
        private void contextMenuStripItemRefresh_Click(object sender, EventArgs e) => refresh(sender, e);
        private void contextMenuStripItemGoToExcludedInMonitored_Click(object sender, EventArgs e) => import(sender, e);
        private void contextMenuStripItemRemove_Click(object sender, EventArgs e) => export(sender, e);

        // The tray menu.
        private void contextMenuStripItemMainStart_Click(object sender, EventArgs e) => MinimizeToTray();
        private void contextMenuStripItemMainStop_Click(object sender, EventArgs e) => ShowFromTray();
        private void contextMenuStripItemMainStartUpWindows_Click(object sender, EventArgs e) => CheckForUpdates(true);
        private void contextMenuStripItemMainExit_Click(object sender, EventArgs e) => DoExitApplication(false, false);

        // The main menu.
        private void toolStripMenuItemRun_Click(object sender, EventArgs e) => PerformSettings();
        private void toolStripMenuItemOptions_Click(object sender, EventArgs e) => options(sender, e);
        private void toolStripMenuItemImport_Click(object sender, EventArgs e) => import(sender, e);
        private void toolStripMenuItemExport_Click(object sender, EventArgs e) => export(sender, e);
        private void toolStripMenuItemUpgrade_Click(object sender, EventArgs e) => unlock(sender, e);
        private void toolStripMenuItemReset_Click(object sender, EventArgs e) => clearEvents(sender, e);

        /// <summary>Start with Windows: saves the check mark as the setting and writes or removes the start-up shortcut.</summary>
        private void toolStripMenuItemStartup_Click(object sender, EventArgs e)
        {
            Config.RunAutomatically = toolStripMenuItemStartup.Checked;
            CreateStartupShortcut(true);
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            using (var about = new global::DirectoryMonitor.TreeNodeHelper())
                about.ShowDialog(this);
        }

        // The grid, the add bar, the log, the timers and the window.
        private void listViewMonitored_AfterSelectionChange(object sender, TreeListElementEventArgs e) => load(sender, e);
        private void splitContainerDirectories_SplitterMoved(object sender, SplitterEventArgs e) => splitContainer_SplitterMoved(sender, e);
        private void buttonRefresh_Click(object sender, EventArgs e) => other(sender, e);
        private void toolStripStatusLabelMessages_Click(object sender, EventArgs e) => logStatusLabel_Click(sender, e);
        private void timerFireTask_Tick(object sender, EventArgs e) => MonitorStatusChanged(sender, e);
        private void timerStatus_Tick(object sender, EventArgs e) => balloonTimer_Tick(sender, e);
        private void MainForm_LocationChanged(object sender, EventArgs e) => SaveWindowSettings();
        private void SaveWindowLayout() => SaveWindowSettings();
        private void SelectFolder(string path, bool enable) => AddMonitor(path, enable);

        /// <summary>The hourly check: the service status and the trial period.</summary>
        private void ShortStart(bool force)
        {
            serviceStatusTimer_Tick(this, EventArgs.Empty);
            trialTimer_Tick(this, EventArgs.Empty);
        }

        // The handlers of the application's events, as delegates so that removing one removes what was added.
        private ThreadExceptionEventHandler AppThreadException => ThreadexceptionEvent;
        private ThreadExceptionEventHandler Application_ThreadException => ThreadexceptionEvent;
        private UnhandledExceptionEventHandler AppDomainUnhandledException => UnhandledexceptionEvent;
        private UnhandledExceptionEventHandler CurrentDomain_UnhandledException => UnhandledexceptionEvent;
        private EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException => TaskscheduleUnobservedeventHandler;
        private EventHandler<UnobservedTaskExceptionEventArgs> TaskScheduler_UnobservedTaskException => TaskscheduleUnobservedeventHandler;
        private Microsoft.Win32.SessionEndingEventHandler SystemSessionEnding => SystemEvents_SessionEnding;
        private EventHandler<LogEventArgs> LogLogEvent => Log_LogEvent;

        #endregion

        #region Methods under the names of the other parts

        private Guid GetSelectedId() => GetSelectedMonitorId();
        private Guid GetSelectedMonitorIdAsGuid() => GetSelectedMonitorId();
        private bool IsSelectedMonitor(FileSystemMonitor monitor) => CompareMonitorIdWithOption(monitor);
        private void AddTreeListRow(FileSystemMonitor monitor, bool enable) => AddMonitorToGrid(monitor, enable);
        private void StartMonitor(FileSystemMonitor monitor) => StartMonitoring(monitor);
        private void ShowMonitorDialog(Guid monitorId) => PerformMonitorsSettings(monitorId);
        private void DirectoryMonitor_SelectionChanged(object sender, TreeListElementEventArgs e) => load(sender, e);
        private void EnableFunctionality(object sender, EventArgs e) => load(sender, null);
        private void RefreshView(bool checkStatus) => LoadMonitorData(0, checkStatus);
        private void RefreshMonitorGrid() => LoadMonitorData(0, true);
        private void ConnectMonitors(bool checkStatus) => LoadMonitorData(35, checkStatus);
        private void LoadPlugins(int percentCompleted) => AddPlugins(percentCompleted);
        private void StartPlugins(int percentCompleted) => LoadPluginUI(percentCompleted);
        private void RestoreViews(int percentCompleted, bool reload) => LoadPluginUI(percentCompleted);
        private void LoadEvents() => RestoreEvents();
        private void LoadLatestEvents() => RestoreEvents();
        private void RestoreLatestEvents() => RestoreEvents();
        private void OnPluginViewLoaded(object sender, EventArgs e) => RestoreEvents();
        private void Initpaths() => _pathHelper.CreateFiles();
        private void UpdateStatus() => UpdateStatusBar();
        private void UpdateCommandsAndStatus() => UpdateStatusBar();
        private void ResetStatusLabel() => UpdateStatusBar();
        private void UpdateServiceMenuItems() => UpdateStatusBar();
        private void ShowNotifyIcon(bool blinkEvent) => UpdateTrayIcon(blinkEvent);
        private void UpdateNotifyIcon(bool blinkEvent) => UpdateTrayIcon(blinkEvent);
        private void ShowBalloonMessages() => balloonTimer_Tick(this, EventArgs.Empty);
        private void Shutdown(bool appLogoff, bool wasUpdated) => DoExitApplication(appLogoff, wasUpdated);
        private void CmdOpnCloseForm() => MinimizeToTray();
        private void HideSplash() => Splash.CloseSplashScreen();
        private void SaveServiceState() => _manager.Save();
        private bool IsExportShownAsOpen() => ServiceHelper.ServiceExists(Helpers.InstanceHelper.GetInstanceName());

        private void ShowException(Exception ex, string title, string message, MessageBoxIcon icon, bool isFatal) => HandleException(ex, message, title, icon, isFatal);
        private void HandleException(Exception ex, bool suppressPrompt) => ExceptionHandlerCallback(ex, suppressPrompt);
        private DialogResult ShowHostMessage(string message, string title, HostMessageType type, bool allowBalloon) => ShowMessageBox(message, title, type, allowBalloon);
        private DialogResult ShowMessage(string message, string title, HostMessageType type, bool allowBalloon) => ShowMessageBox(message, title, type, allowBalloon);
        private void ShowWarningDialog(string message) => ShowMessageBox(message, Resources.WARNING, HostMessageType.Warning, false);
        public void ShowUnlockDialog(short amount, string pluginName, int featureId) => ShowUnlockDialog(amount, pluginName, (Uri)null);
        void IHostController.ShowUnlockDialog(short amount, string pluginName, UnlockOptions_Result result) => ShowUnlockDialog(amount, pluginName, (Uri)null);

        private void ShowFromTray()
        {
            hiddenInTray = false;
            RestoreFromTray();
        }

        private void ShowHideForm()
        {
            if (Visible)
                MinimizeToTray();
            else
                ShowFromTray();
        }

        private void ShowEvents() => ShowFromTray();

        /// <summary>Shows the progress of the start on the splash screen, and closes it at 100.</summary>
        private void ShowLoadInfoWindow(int percentCompleted, string message, bool refresh)
        {
            Splash.UpdateProgress(percentCompleted, message);
            if (percentCompleted >= 100)
                Splash.CloseSplashScreen();
        }

        /// <summary>Restarts the program, elevated if asked.</summary>
        private void RestartApplication(bool elevated, bool wasUpdated)
        {
            exitRequested = true;
            if (elevated)
            {
                if (Program.restartElevated())
                    Application.Exit();
                else
                    exitRequested = false;
            }
            else
            {
                Program.restart();
            }
        }

        /// <summary>Starts the monitors that were watching when they were saved.</summary>
        private void StartMonitoring(int percentCompleted, bool reload)
        {
            if (reload)
                LoadMonitorData(percentCompleted, false);

            foreach (FileSystemMonitor monitor in _manager.Monitors.Where(m => m.IsMonitoring && !m.Paused))
                monitor.Start();

            MonitorStatusChanged(this, EventArgs.Empty);
        }

        /// <summary>Keeps the monitor the properties dialog gave, shows it in the grid and, with enable, starts it.</summary>
        private void EnableMonitors(FileSystemMonitor monitor, bool enable)
        {
            _manager.Add(monitor, null, null);
            AddMonitorToGrid(monitor, enable);
        }

        /// <summary>Stops watching; the monitors keep their state and start again with the program.</summary>
        private void StopMonitors() => _manager.Dispose();

        /// <summary>Pauses the selected monitor: it keeps its place but drops the events until started again.</summary>
        private void pause(object sender, EventArgs e)
        {
            FileSystemMonitor monitor = _manager.Monitors.FirstOrDefault(IsSelectedMonitor);
            if (monitor != null)
            {
                monitor.PauseMonitoring();
                _manager.Save();
                MonitorStatusChanged(sender, e);
            }
        }

        private string GetEventTypeCaption(MonitoringEventTypes eventType) => TranslateToolTipCaption(eventType);
        private string GetEventTypesDisplayText(MonitoringEventTypes eventTypes) => TranslateToolTipCaption(eventTypes);

        /// <summary>The first line of a balloon: what happened in which folder.</summary>
        private static string GetBalloonHeading(MonitoringEventTypes eventType, string directoryPath)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_NEW_FILES, directoryPath);
                case MonitoringEventTypes.Changed:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_CHANGED_FILES, directoryPath);
                case MonitoringEventTypes.Deleted:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_DELETED_FILES, directoryPath);
                case MonitoringEventTypes.Renamed:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_RENAMED_FILES, directoryPath);
                case MonitoringEventTypes.Opened:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_ACCESSED_FILES, directoryPath);
                default:
                    return TranslateEventName(eventType, directoryPath);
            }
        }

        // The start-up check of the monitored folders (loadViewsTimer_Tick).
        private void ValidateDirectories() => _manager.CheckAvailability(this);
        private void ProcessErrors(Task task) => LogPotentialException(task, "The monitored directories could not be checked.");
        private void UpdateDirectories(Task task) => MonitorStatusChanged(this, EventArgs.Empty);
        private void CompleteStartup() => StartupTracker.Complete();

        // Views that this program does not have.
        private void ShowOpenFiles()
        {
        }

        private void ShowSchedule(bool showAll)
        {
        }

        private void DestroyIconCache()
        {
        }

        #endregion

        /// <summary>Starts a monitor in the background and shows its new state.</summary>
        private sealed class StartMonitorOperation
        {
            public MainForm Owner { get; set; }

            public FileSystemMonitor Monitor { get; set; }

            public bool Run()
            {
                return Monitor.Start();
            }

            public void Complete(Task<bool> task)
            {
                if (task.IsFaulted)
                    Log.Error(task.Exception.Flatten(), "The monitor of {0} could not be started.", Monitor.PathToMonitor);
                else
                    Owner._manager.Save();

                Owner.BeginInvoke(new EventHandler(Owner.MonitorStatusChanged), Owner, EventArgs.Empty);
            }
        }

        /// <summary>Stops a monitor in the background and shows its new state.</summary>
        private sealed class StopMonitorOperation
        {
            public MainForm Owner { get; set; }

            public FileSystemMonitor Monitor { get; set; }

            public bool Run()
            {
                Monitor.StopMonitoring();
                return true;
            }

            public void Complete(Task<bool> task)
            {
                if (task.IsFaulted)
                    Log.Error(task.Exception.Flatten(), "The monitor of {0} could not be stopped.", Monitor.PathToMonitor);
                else
                    Owner._manager.Save();

                Owner.BeginInvoke(new EventHandler(Owner.MonitorStatusChanged), Owner, EventArgs.Empty);
            }
        }
    }
}
