/*
 * Hosts monitoring plugins in a Windows Forms window. The constructor hooks global exception and
 * session handlers, builds the path, event and monitor managers, and sets up the update checker;
 * if the update checker cannot be built, the update menus are disabled instead. The monitor
 * manager receives ConnectSolution and EnableAddin as callbacks, and ConnectSolution finishes
 * startup by restoring settings and loading plugins while it reports splash progress. LoadPlugin
 * chains background steps that hand off to the UI thread, and every step is tied to one shared
 * cancellation token. Plugins report back through StoreEvent, which saves each event and then
 * either queues it for the status poll timer or empties the queue, depending on configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.Properties;
using SyroNor.Utility;
using Microsoft.Win32;
using NetSparkle;
using UI = SyroNor.DirectoryMonitor.UI;

namespace DirectoryMonitor
{
    public sealed partial class ComponentStack : Form, IMonitoringPluginHost
    {
        private static string _savedText;
        private static string _savedCaption;
        private static string _savedPath;
        private static string _savedFilter;
        private static int _savedCount;

        private readonly Sparkle _sparkle;
        /// <summary>
        /// MEF fills this field when a composition container composes the form; until that happens
        /// it stays null.
        /// </summary>
        [ImportMany] private IEnumerable<IMonitoringPluginUI> _plugins;
        private ICollection<IMonitoringPluginUI> _initializedPlugins = new List<IMonitoringPluginUI>();
        private ICollection<IView> _views = new List<IView>();
        /// <summary>
        /// The single source whose cancellation stops the LoadPlugin chain and the background work
        /// in StoreEvent, and ends the view loop in ClearEvents early.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// A copy of the source's token, taken in the constructor; it still observes cancellation
        /// of _cancellationTokenSource because tokens are views onto their source.
        /// </summary>
        private CancellationToken _cancellationToken;
        /// <summary>
        /// Shared between StoreEvent and the status poll timer path; StoreEvent locks SyncRoot so
        /// that adding or clearing and switching the timer happen as one step.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> _events = new SynchronizedCollection<MonitoringEventArgs>();
        private readonly PathHelper _pathHelper;
        private readonly MonitorManager _monitorManager;
        private readonly EventsManager _eventManager;
        private readonly MonitoringControlHost _monitoringControlHost;
        private bool _isClosing;
        private bool _solutionCopied;
        private bool _pluginLoaded;
        private bool _hostInitializing;
        private bool _trialExpired;
        private long _requestToken;
        private long _responseType;
        private long _operationWait;

        private IContainer components;
        private TextBox textBox;
        private Label label;
        private Button button1;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu1;
        private ImageList imageList;
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip contextMenu2;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private SplitContainer splitContainer;
        private Button button2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem9;
        private ToolStripMenuItem menuItem10;
        private ToolStripMenuItem menuItem11;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private ToolStripMenuItem menuItem15;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripMenuItem autoMenu;
        private ToolStripMenuItem checkForUpdatesMenu;
        private Panel panel;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private System.Windows.Forms.Timer statusPollTimer;
        private ToolStripMenuItem menuItem18;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem menuItem19;
        private ToolStripMenuItem menuItem20;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem22;
        private ToolStripMenuItem menuItem23;
        private ToolStripMenuItem menuItem24;
        private TabControl tabControl;
        private System.Windows.Forms.Timer timer2;
        private SaveFileDialog saveFileDialog;
        private TreeListView eventsList;
        private TreeListImageColumn imageColumn;
        private TreeListColumn directoryColumn;
        private TreeListColumn eventsColumn;
        private BoolImageColumn subdirectoriesColumn;
        private BoolImageColumn propertiesColumn;
        private BoolImageColumn monitorUsersColumn;
        private TreeListColumn includePatternsColumn;
        private TreeListColumn excludePatternsColumn;
        private MenuStrip menuStrip;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripMenuItem menuItem25;
        private ToolStripSeparator separator4;
        private ToolStripSeparator separator5;
        private ToolStripSeparator separator6;
        private ToolStripMenuItem menuItem26;
        private ToolStripSeparator separator7;
        private ToolStripMenuItem menuItem27;
        private TreeListColumn snapshotsColumn;
        private ToolStripMenuItem menuItem28;
        private HelpProvider helpProvider;
        private ToolStripMenuItem menuItem29;
        private ToolStripMenuItem menuItem30;
        private ToolStripMenuItem menuItem31;
        private System.Windows.Forms.Timer updateCheckTimer;
        private ToolStripMenuItem menuItem32;
        private ToolStripSeparator separator8;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private TabPage tabPage;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private RichTextBox richTextBox;
        private ToolStripMenuItem menuItem33;
        private ToolStripMenuItem menuItem34;
        private ToolStripSeparator separator9;
        private ToolStripMenuItem menuItem35;
        private ToolStripMenuItem menuItem36;
        private ToolStripSeparator separator10;
        private TreeListColumn typeColumn;
        private ToolStripMenuItem menuItem37;
        private ToolStripMenuItem menuItem38;
        private ContextMenuStrip contextMenu3;
        private ToolStripMenuItem clearEventsMenu;

        /// <summary>
        /// Built once for the type from resource bitmaps through GetHicon, so every instance shares
        /// the same icon objects.
        /// </summary>
        private static readonly Icon IconFolder = Icon.FromHandle(Resources.folder_view.GetHicon());
        private static readonly Icon IconError = Icon.FromHandle(Resources.folder_information.GetHicon());
        private static readonly Icon IconFile = Icon.FromHandle(Resources.folder.GetHicon());
        private static readonly object SyncLock = new object();

        public ComponentStack()
        {
            DeleteProcess();

            // The title shows the loading text until ConnectSolution replaces it with the final
            // title.
            Text = string.Format(CultureInfo.CurrentCulture, GroupManager.FindConfig(25898), Resources.APP_NAME,
                                                               Application.ProductVersion,
                                                               Resources.LOADING);
            this.notifyIcon.Text = Resources.LOADING;
            Log.Info(GroupManager.FindConfig(25925), VectorResolver.b_);

            // A progress of 0 makes SetSplashProgress return at once, so this call changes nothing
            // on the splash.
            SetSplashProgress(0, Resources.SPLASH_START, false);
            // Global handlers are registered before any manager is created; SessionEnding and
            // LogEvent are static events, so they keep a reference to this form.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            SystemEvents.SessionEnding += SystemEvents_SessionEnding;
            Log.LogEvent += Log_LogEvent;

            // Must be read before LoadPlugin or StoreEvent start tasks, because both pass this
            // token to their tasks.
            _cancellationToken = _cancellationTokenSource.Token;
            _pathHelper = new PathHelper(VectorResolver.b_);
            _eventManager = new EventsManager(_pathHelper);
            // ConnectSolution and EnableAddin are passed as callbacks; when they run is decided by
            // MonitorManager, not by this constructor.
            _monitorManager = new MonitorManager(_pathHelper, ConnectSolution,
                                                 EnableAddin);
            _monitoringControlHost = new MonitoringControlHost(EmulatorLoader.FindConfig(GroupManager.FindConfig(25974), VectorResolver.b_), _monitorManager);

            SetSplashProgress(25, Resources.SPLASH_START, false);
            // Any failure here leaves _sparkle null and disables both update menus;
            // CheckForUpdates checks for both of these conditions before it does any work.
            try
            {
                // The second argument is the current time in ticks, formatted with the invariant
                // culture, so it differs on every call.
                _sparkle = new Sparkle(EmulatorLoader.FindConfig(GroupManager.FindConfig(11605), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)),
                                       Resources.folder_view_big, Icon.FromHandle(Resources.folder_view.GetHicon()));
                _sparkle.DoLaunchAfterUpdate = true;
                _sparkle.CustomInstallerArguments = GroupManager.FindConfig(25981);
            }
            catch (Exception ex)
            {
                autoMenu.Enabled = false;
                checkForUpdatesMenu.Enabled = false;
                Log.Error(ex, GroupManager.FindConfig(26084));
            }

            // When this setting is on, ToggleCondition runs as the last step of construction,
            // after every manager and the update checker exist.
            if (UI.Config.CopySolution)
            {
                ToggleCondition();
            }
        }

        internal void ConnectSolution()
        {
            // Replaces the loading title set by the constructor.
            Text = string.Format(CultureInfo.CurrentCulture, GroupManager.FindConfig(11325), Resources.APP_NAME,
                                                           Application.ProductVersion,
                                                           VectorResolver.b_);
            notifyIcon.Text = Resources.APP_NAME;
            // Times the whole startup sequence; the elapsed seconds are written to the summary log
            // entry at the end of this method.
            var loadingView = Stopwatch.StartNew();
            // Splash targets rise in order through this method (25, 90, 92, 100);
            // SetSplashProgress moves the bar only a few points toward each target.
            SetSplashProgress(25, Resources.SPLASH_INIT, false);
            CopySolution(false);
            LoadPlugin(false);
            FindConfig(ToolboxType.FindConfig(1780), false);

            // Settings are restored and plugins are loaded in this fixed order before the trial
            // check runs.
            FindConfig(ToolboxType.FindConfig(1788));
            LoadPlugin(ToolboxType.FindConfig(1792));
            LoadPlugin();
            SetSplashProgress(90, string.Empty, false);

            if (UI.Config.ListFile)
            {
                Text = string.Format(CultureInfo.CurrentCulture, GroupManager.FindConfig(11352), Text,
                                                               Resources.TRIAL);
                SetSplashProgress(92, Resources.SPLASH_TRIAL, false);
                // The remaining time is read from the file named by PathHelper.UnlockKeysFile.
                var timeRemaining = ActivityContext.FindConfig(PathHelper.UnlockKeysFile);
                // When the check passes, the whole number of days is formatted into the message;
                // for example, a TimeSpan of 3.5 days shows 3.5. Otherwise _trialExpired is set,
                // but only when ToggleCondition is off.
                if (BitmapScope.FindConfig(timeRemaining, TimeSpan.MinValue))
                {
                    var result = FindConfig(string.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING,
                                          timeRemaining.TotalDays), Resources.INFORMATION, HostMessageType.Information, true);
                }
                else if (!UI.Config.ToggleCondition)
                {
                    _trialExpired = true;
                }
            }
            SetSplashProgress(100, Resources.SPLASH_COMPLETE, false);

            // The same setting that triggered ToggleCondition in the constructor also makes
            // LineManager.LoadPlugin run here once startup is complete.
            if (UI.Config.CopySolution)
            {
                SetSplashProgress(100, string.Empty, false);
                LineManager.LoadPlugin();
            }

            // The startup summary records elapsed seconds, version, process bitness, an
            // administrator marker only when the process is elevated, and the OS version.
            Log.Info(GroupManager.FindConfig(11371),
                                         GroupManager.FindConfig(11529),
                                         loadingView.Elapsed.TotalSeconds,
                                         VectorResolver.b_,
                                         Application.ProductVersion,
                                         Environment.Is64BitProcess
                                                     ? GroupManager.FindConfig(11543)
                                                     : GroupManager.FindConfig(11536),
                                         UacHelper.IsProcessElevated()
                                                     ? StreamStack.FindConfig(GroupManager.FindConfig(11550), Resources.ADMIN, GroupManager.FindConfig(11555))
                                                     : string.Empty,
                                         Environment.OSVersion.VersionString,
                                         Environment.NewLine);

            // The configured log level is applied only after the summary, so the summary is
            // written at the level in force during startup.
            Log.LogEventLevel = UI.Config.Level;
        }

        private void LoadPlugin()
        {
            // The helper gets this form as its host and FindConfig as a delegate, which later
            // steps of the chain call back into.
            var helper = new BuilderHelper()
                             {
                                 ip = this,
                                 names = FindConfig
                             };
            // The grid shows its busy text until the chain reaches a later step.
            eventsList.StartBusyWait();

            // Captured on the calling thread, so this method must be called on the UI thread;
            // FromCurrentSynchronizationContext throws when the thread has no synchronization
            // context.
            var taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // ReplaceAddin runs on the pool. SplitProject runs only if ReplaceAddin succeeded,
            // helper.CopySolution runs after success or a fault, and helper.LoadPlugin runs on the
            // UI thread only after success. The last step uses default options and runs whatever
            // the outcome, unless it is cancelled. TaskScheduler.Current is read once, when the
            // chain is built.
            Task.Factory.StartNew(ReplaceAddin, _cancellationToken)
                .ContinueWith(helper.SplitProject, _cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current)
                .ContinueWith(helper.CopySolution, _cancellationToken, TaskContinuationOptions.NotOnCanceled, TaskScheduler.Current)
                .ContinueWith(helper.LoadPlugin, _cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, taskScheduler)
                .ContinueWith(FindConfig, _cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current)
                .ContinueWith(helper.FindConfig, _cancellationToken);
        }

        private void CheckForUpdates(bool fromUi)
        {
            // A null _sparkle means the constructor failed to create it, so no update check is
            // possible.
            if (_sparkle == null) { return; }
            Log.Info(GroupManager.FindConfig(11558));
            // The appcast address is rebuilt on every check, with a new tick value each time.
            _sparkle.AppcastUrl = EmulatorLoader.FindConfig(GroupManager.FindConfig(11605), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));

            // Returning here leaves updateCheckTimer in its current state.
            if (!autoMenu.Enabled || !checkForUpdatesMenu.Enabled)
                return;

            // The timer is stopped while the synchronous check runs, so that a timer tick cannot
            // start a second check at the same time.
            updateCheckTimer.Enabled = false;
            toolStripStatusLabel6.Text = Resources.VERSION_CHECK;
            NetSparkleAppCastItem updateInfo;
            var status = _sparkle.GetUpdateStatus(_sparkle.GetApplicationConfig(), out updateInfo);
            if (status == NetSparkle.Sparkle.UpdateStatus.UpdateAvailable)
            {
                Log.Info(GroupManager.FindConfig(11702));
                // A progress of 0 is ignored by SetSplashProgress; LineManager.LoadPlugin runs
                // before the update dialog is shown.
                SetSplashProgress(0, string.Empty, false);
                LineManager.LoadPlugin();
                _sparkle.ShowUpdateNeededUI(updateInfo, true);
            }
            else
            {
                Log.Info(GroupManager.FindConfig(11747));
                // Automatic checks stay silent when no update is found; only checks started from
                // the UI show the no-updates message.
                if (fromUi)
                {
                    var result = FindConfig(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Information, true);
                }
            }
            // The timer is re-enabled only when the CheckForUpdates setting is on.
            updateCheckTimer.Enabled = UI.Config.CheckForUpdates;
            AttachPage();
        }

        public void ShowPluginError(object plugin, PluginErrorEventArgs e)
        {
            // Calls with a missing plugin, missing arguments or no error are ignored without
            // showing any message.
            if (plugin == null || e == null || e.Error == null)
                return;

            // Uses the runtime type name unless the sender implements IPlugin, in which case its
            // PluginName is shown instead.
            var pluginName = plugin.GetType().Name;
            var monitoringPlugin = plugin as IPlugin;
            if (monitoringPlugin != null)
            {
                pluginName = monitoringPlugin.PluginName;
            }
            var result = FindConfig(string.Format(CultureInfo.CurrentCulture,
                                                  Resources.MSG_PLUGIN_ERROR, pluginName, e.Error.Message),
                                  Resources.PLUGIN_ERROR, HostMessageType.Error, true);
        }

        public void StoreEvent(object plugin, MonitoringEventArgs e)
        {
            // Wraps the event and this host so that the background step below can reach both.
            var requestToken = new FormQueue
            {
                iq = e,
                names = this
            };

            // Events that fail this check are dropped: they are not saved or queued, and no
            // messages are pumped for them.
            if (PartitionDictionary.FindConfig(requestToken.iq, ActivatorService.names))
            {
                // Cancel is set to the opposite of HandleUniqueEvent, so an event that the manager
                // rejects is marked as cancelled before it is saved.
                requestToken.iq.Cancel = !_eventManager.HandleUniqueEvent(requestToken.iq);

                var stored = _eventManager.Save(requestToken.iq);

                // The following steps run only when Save reports that the event was stored.
                if (stored)
                {
                    // The background step runs on the default scheduler; LoadPlugin follows unless
                    // that step was cancelled.
                    var synchronizationContext = Task.Factory.StartNew(requestToken.FindConfig, _cancellationToken, TaskCreationOptions.None, TaskScheduler.Default)
                        .ContinueWith(LoadPlugin, TaskContinuationOptions.NotOnCanceled);

                    if (!_cancellationToken.IsCancellationRequested)
                    {
                        lock (_events.SyncRoot)
                        {
                            // With Browse on, events pile up and the poll timer runs. With Browse
                            // off, the queue is emptied and the timer is stopped, so events
                            // already queued are discarded.
                            if (UI.Config.Browse)
                            {
                                _events.Add(requestToken.iq);
                                statusPollTimer.Enabled = true;

                                Log.Debug(GroupManager.FindConfig(11800), _events.Count);
                            }
                            else
                            {
                                _events.Clear();
                                statusPollTimer.Enabled = false;

                                // While the window is minimized or hidden, each stored event makes
                                // CopySolution(false) run.
                                if (WindowState == FormWindowState.Minimized || !Visible)
                                {
                                    CopySolution(false);
                                }
                            }
                        }
                    }
                }

                // Pumps pending window messages before returning, so other UI handlers, including
                // another StoreEvent call, can run at this point.
                Application.DoEvents();
            }
        }

        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            // Forwards to FindConfig with the modal flag moved to the last parameter.
            return FindConfig(message, title, messageType, modal);
        }

        public void ClearEvents()
        {
            // Runs the menu item's Click handlers before the data is cleared here.
            clearEventsMenu.PerformClick();
            _eventManager.Clear(true);
            _events.Clear();
            // Each view receives its own new empty list; once cancellation is requested, the views
            // not yet reached keep their old rows.
            foreach (var grid in _views)
            {
                if (_cancellationToken.IsCancellationRequested)
                    break;
                grid.RestoreEvents(new List<MonitoringEventArgs>(), _cancellationToken);
            }
        }

        private void CopySolution()
        {
            // Restores topmost state, size and location from configuration before the splitter,
            // because the valid splitter range depends on the window size.
            TopMost = UI.Config.ReplaceSymbol;
            Size = UI.Config.FindConfig(Size);

            Location = UI.Config.FindConfig();
            try
            {
                // A saved distance of zero or less is ignored, and the designer value is kept.
                if (UI.Config.SplitterDistance > 0)
                {
                    this.splitContainer.SplitterDistance = UI.Config.SplitterDistance;
                }
            }
            catch (InvalidOperationException)
            {
                // If the saved distance is rejected, the window shrinks to its minimum size and
                // the splitter is set to 200.
                Size = new Size(MinimumSize.Width, MinimumSize.Height);
                this.splitContainer.SplitterDistance = 200;
            }

            // Column headers are set before the saved layout is loaded and sorted.
            SplitProject();
            eventsList.CustomizeMenuEnabled = true;

            if (!String.IsNullOrEmpty(UI.Config.LoadPlugin))
            {
                try
                {
                    // A malformed saved layout is logged as a warning and the grid keeps its
                    // defaults; exceptions of any other type propagate.
                    eventsList.LoadSettings(UI.Config.LoadPlugin);
                    eventsList.DoSort();
                }
                catch (ArgumentException ae)
                {
                    Log.Warn(ae, GroupManager.FindConfig(11859));
                }
                catch (XmlException xe)
                {
                    Log.Warn(xe, GroupManager.FindConfig(11938));
                }
            }
        }

        private void SplitProject()
        {
            #region Grid Text
            // Sets only header and busy texts from resources; widths and order come from the saved
            // layout in CopySolution.
            eventsList.BusyWaitText = Resources.LOADING;
            directoryColumn.Text = Resources.GRID_DIRECTORY;
            eventsColumn.Text = Resources.GRID_EVENTS;
            subdirectoriesColumn.Text = Resources.GRID_SUBDIRECTORIES;
            propertiesColumn.Text = Resources.GRID_PROPERTIES;
            monitorUsersColumn.Text = Resources.GRID_DETECT_USERS;
            snapshotsColumn.Text = Resources.GRID_SNAPSHOTS;
            includePatternsColumn.Text = Resources.GRID_INCLUDE_PATTERNS;
            excludePatternsColumn.Text = Resources.GRID_EXCLUDE_PATTERNS;
            typeColumn.Text = Resources.GRID_TYPES;
            #endregion
        }

        private static void SetSplashProgress(int progress, string message, bool force)
        {
            // A target of 0 does nothing, even when force is true.
            if (progress == 0)
                return;

            // Moves the shown value toward the target in small steps, for example current 40 and
            // target 90: 40 is below 90, so it becomes 42, then 90 minus 42 is 48, which is at
            // least 5, so 47 is shown. With force false the value never moves backward; force then
            // jumps straight to the target.
            var tempProgress = LineManager.ProgressPercentage;

            if (tempProgress < progress)
                tempProgress += 2;

            if (progress - tempProgress >= 5)
                tempProgress += 5;

            LineManager.FindConfig(tempProgress, message);
            if (force)
                LineManager.FindConfig(progress, message);
        }

        private static string GetEventTypeText(MonitoringEventTypes type)
        {
            // Maps each of the five event types to its resource text; any other value throws
            // InvalidOperationException.
            switch (type)
            {
                case MonitoringEventTypes.NewFile:
                    return Resources.NEW_FILES;
                case MonitoringEventTypes.ChangedFile:
                    return Resources.CHANGED_FILES;
                case MonitoringEventTypes.RenamedFile:
                    return Resources.RENAMED_FILES;
                case MonitoringEventTypes.DeletedFile:
                    return Resources.DELETED_FILES;
                case MonitoringEventTypes.AccessedFile:
                    return Resources.ACCESSED_FILES;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
