/*
 * Hosts the monitoring plugins and drives the main window's startup. The constructor sets up the
 * shared collections, registers global exception and session handlers, builds the path, event and
 * monitor managers and the control host, composes plugins from the plugins directory, and creates
 * the updater. InitializeApplication then runs the startup steps in a fixed order while reporting
 * taskbar progress. Part of that work is a task chain that loads events off the UI thread and
 * hands results back to it. Plugins report events through HandleMonitoringEvent, which saves each
 * event, forwards it to every view on the thread pool, and buffers it in _latestEvents under that
 * collection's SyncRoot. One cancellation token stops every view-forwarding loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Plugin.Contracts.Views.Models;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.Utility;
using Microsoft.Win32;
using NetSparkle;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    using Resources = SyroNor.DirectoryMonitor.UI;

    public partial class MainForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Stays null when the Sparkle constructor throws in the constructor; CheckForUpdates
        /// returns at once in that case.
        /// </summary>
        private readonly Sparkle _updater;

        /// <summary>
        /// Filled by SatisfyImportsOnce in the constructor. It is left unset when composition fails
        /// with the caught ReflectionTypeLoadException.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> _monitoringPlugins;
        /// <summary>
        /// Built once from resource bitmaps through GetHicon. StartIcon is applied to the window
        /// and the tray when the startup task chain finishes.
        /// </summary>
        private static readonly Icon StartIcon = Icon.FromHandle(Resources.Resources.ProductIcon.GetHicon());
        private static readonly Icon PausedIcon = Icon.FromHandle(Resources.Resources.Paused.GetHicon());
        private static readonly Icon StopIcon = Icon.FromHandle(Resources.Resources.Stop.GetHicon());

        private static readonly object IoOperationsLock = new object();

        private ICollection<IMonitoringPluginUI> _pluginUIs;
        /// <summary>
        /// Read by HandleMonitoringEvent and ClearEvents. Both loops stop early once cancellation
        /// is requested.
        /// </summary>
        private ICollection<IView> _views;
        /// <summary>
        /// The source is created in the constructor, and its token is cached in _cancellationToken.
        /// Cancelling this one source stops the startup task chain and every loop that forwards
        /// events to views.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private CancellationToken _cancellationToken;

        /// <summary>
        /// Buffers received events while Config.RestoreEvents is set. HandleMonitoringEvent holds
        /// its SyncRoot while adding or clearing. The buffer is also emptied at the end of the
        /// startup chain and in ClearEvents.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> _latestEvents;
        private readonly PathHelper _pathHelper;
        private readonly MonitorManager _manager;
        private readonly EventsManager _eventsManager;

        private readonly MonitoringControlHost _controlHost;

        private bool _exitRequested;
        private bool _isPaused;
        private bool _isStopped;
        private bool _isInitialized;
        private long _eventsCount;
        private long _lastMinuteEventsCount;
        private long _totalEventsCount;

        private IContainer components;
        private TextBox _filterTextBox;
        private Label _filterLabel;
        private Button _filterButton;
        private ContextMenuStrip _trayContextMenuStrip;
        private ImageList _imageList;
        private System.Windows.Forms.Timer _refreshTimer;
        private ContextMenuStrip _eventsContextMenuStrip;
        private ToolStripMenuItem _openToolStripMenuItem;
        private ToolStripMenuItem _openFolderToolStripMenuItem;
        private Button _clearFilterButton;
        private ToolStripMenuItem _showToolStripMenuItem;
        private ToolStripMenuItem _exitToolStripMenuItem;
        private ToolStripMenuItem _copyToolStripMenuItem;
        private OpenFileDialog _openFileDialog;
        private ToolStripMenuItem _fileToolStripMenuItem;
        private ToolStripMenuItem _toolsToolStripMenuItem;
        private ToolStripMenuItem _helpToolStripMenuItem;
        private StatusStrip _statusStrip;
        private Panel _topPanel;
        private ToolStripMenuItem _optionsToolStripMenuItem;
        private ToolStripMenuItem _aboutToolStripMenuItem;
        private ToolStripMenuItem _exportToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator1;
        private ToolStripMenuItem _importToolStripMenuItem;
        private ToolStripMenuItem _keepOnTopToolStripMenuItem;
        private ToolStripMenuItem _restoreEventsToolStripMenuItem;
        private ToolStripMenuItem _viewToolStripMenuItem;
        private ToolStripMenuItem _logToolStripMenuItem;
        private ToolStripMenuItem _pluginsToolStripMenuItem;
        private TabControl _tabControl;
        private System.Windows.Forms.Timer _statusTimer;
        private SaveFileDialog _saveFileDialog;
        private TreeListImageColumn _iconTreeListColumn;
        private TreeListColumn _pathTreeListColumn;
        private TreeListColumn _typeTreeListColumn;
        private BoolImageColumn _booleanImageColumnTimestamp;
        private BoolImageColumn _booleanImageColumnTaskCount;
        private BoolImageColumn _booleanImageColumnComputer;
        private TreeListColumn _treeListColumnMonitor;
        private TreeListColumn _treeListColumnUser;
        private MenuStrip _menuStrip;
        private ToolStripSeparator _toolStripSeparator2;
        private ToolStripSeparator _toolStripSeparator3;
        private ToolStripMenuItem _settingsToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator4;
        private ToolStripSeparator _toolStripSeparator5;
        private ToolStripSeparator _toolStripSeparator6;
        private ToolStripMenuItem _documentationToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator7;
        private ToolStripMenuItem _supportToolStripMenuItem;
        private TreeListColumn _treeListColumnSource;
        private ToolStripMenuItem _licenseToolStripMenuItem;
        private HelpProvider _helpProvider;
        private ToolStripMenuItem _trayShowToolStripMenuItem;
        private ToolStripMenuItem _trayExitToolStripMenuItem;
        private ToolStripMenuItem _trayMonitorToolStripMenuItem;
        private ToolStripMenuItem _checkForUpdatesToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator8;
        private ToolStripStatusLabel _eventsCountLabel;
        private ToolStripStatusLabel _lastMinuteLabel;
        private ToolStripStatusLabel _connectionLabel;
        private TabPage _logTabPage;
        private ToolStripStatusLabel _licenseLabel;
        private RichTextBox _logRichTextBox;
        private ToolStripMenuItem _clearLogToolStripMenuItem;
        private ToolStripMenuItem _copyLogToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator9;
        private ToolStripMenuItem _expandAllToolStripMenuItem;
        private ToolStripMenuItem _collapseAllToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator10;
        private TreeListColumn _remainingTreeListColumn;
        private ToolStripMenuItem _saveLogToolStripMenuItem;
        private ToolStripMenuItem _selectAllToolStripMenuItem;
        private ContextMenuStrip _logContextMenuStrip;

        public MainForm()
        {
            // These collections and the token source are created before InitializeComponent and
            // every later step, so they exist whenever those steps run.
            _pluginUIs = new List<IMonitoringPluginUI>();
            _views = new List<IView>();
            _cancellationTokenSource = new CancellationTokenSource();
            _latestEvents = new SynchronizedCollection<MonitoringEventArgs>();

            InitializeComponent();

            // The title shows the connecting text until InitializeApplication replaces it with one
            // that shows the machine name.
            Text = string.Format(CultureInfo.CurrentCulture, Constants.TitleFormat, Resources.Resources.ProductName, Application.ProductVersion, Resources.Resources.Connecting);
            _notifyIcon.Text = Resources.Resources.Connecting;

            Log.Info(@"{0} starting.", Environment.MachineName);

            // Taskbar progress climbs through 10 and 15 here, then through 30 to 100 in
            // InitializeApplication. A value of 0 is ignored by UpdateProgress.
            UpdateProgress(10, Resources.Resources.Initializing);
            // Registers handlers for UI-thread exceptions, unhandled AppDomain exceptions,
            // unobserved task exceptions and Windows session ending, before any plugin or task
            // work starts.
            Application.ThreadException += AppThreadException;
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            TaskScheduler.UnobservedTaskException += UnobservedTaskException;
            SystemEvents.SessionEnding += SystemSessionEnding;
            Shown += MainForm_Shown;

            Log.LogEvent += LogLogEvent;

            _cancellationToken = _cancellationTokenSource.Token;
            _pathHelper = new PathHelper(Program.DefaultUser);
            _eventsManager = new EventsManager(_pathHelper);

            // The manager gets two callbacks. The first restarts monitoring with progress 0, so
            // UpdateProgress changes nothing, and passes true as the second argument. The second
            // runs LoadEvents on the UI thread through Invoke, which blocks the calling thread
            // until LoadEvents returns.
            _manager = new MonitorManager(_pathHelper, 
                () => StartMonitoring(0, true), 
                () => this.Invoke(LoadEvents));

            // The host name is the namespace constant followed directly by the machine name.
            _controlHost = new MonitoringControlHost(Constants.SyroNorNS + Environment.MachineName, _manager);

            UpdateProgress(15, Resources.Resources.Initializing);
            var catalog = default(ComposablePartCatalog);
            // The plain DirectoryCatalog is used when strict loading is off, or when the entry
            // assembly's public key differs from the product key token. Only strict loading with a
            // matching key uses StrongNameCatalog. Both catalogs scan the same directory with the
            // same file pattern.
            if (!Config.UseStrictPluginLoading || !Constants.SyroNorKeyToken.SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKey()))
            {
                catalog = new DirectoryCatalog(PathHelper.PluginsDirectory, @"*-PlugIn*.dll");
            }
            else
            {
                catalog = new StrongNameCatalog(PathHelper.PluginsDirectory, @"*-PlugIn*.dll", Constants.SyroNorKeyToken.ToArray());
            }
            

            try
            {
                // The catalog is set to null right after the container is built. As a result, the
                // finally block disposes it only when the CompositionContainer constructor itself
                // threw.
                using (var container = new CompositionContainer(catalog))
                {
                    catalog = null;
                    // Imports are satisfied once with no recomposition, so plugin DLLs added later
                    // are not picked up.
                    container.SatisfyImportsOnce(this);
                }

                Log.Info(@"Loaded {0} Monitoring plugins.", _monitoringPlugins.Count());
            }
            catch (ReflectionTypeLoadException ex)
            {
                // LoaderExceptions can hold null entries. Those are skipped, and the remaining
                // entries are joined into one log message, one per line.
                var sb = new StringBuilder();

                foreach (var i in ex.LoaderExceptions)
                {
                    if (i != null)
                    {
                        sb.AppendLine(i.ToString());
                    }
                }

                Log.Error(ex, "Unable to load plugins.\r\n{0}", sb.ToString());
                // The user sees a modal error, and construction then continues without the
                // plugins.
                ShowMessage(true, Resources.Resources.InternalErrorNeedSupport, Resources.Resources.InternalError, HostMessageType.Error);
            }
            finally
            {
                if (catalog != null)
                {
                    catalog.Dispose();
                }
            }

            try
            {
                // The current tick count is appended to the appcast URL, so each request uses a
                // different URL. CheckForUpdates sets a fresh one before every check.
                _updater = new Sparkle(Constants.UpdateAppCastUrl + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture), Resources.Resources.UpdateSignature, System.Drawing.Icon.FromHandle(Resources.Resources.ProductIcon.GetHicon()))
                {
                    DoLaunchAfterUpdate = true, 
                    CustomInstallerArguments = @"-f"
                };
            }
            catch (Exception ex)
            {
                // With no updater, both update menu items are disabled. CheckForUpdates also tests
                // these two flags and returns early when either is off.
                _toolStripUpdateNow.Enabled = false;
                _toolStripUpdateNotifications.Enabled = false;

                Log.Error(ex, @"Unable to start auto update service.");
            }

            // When update checks on start are enabled, LoadLatestEvents runs here, synchronously
            // on the constructing thread.
            if (Config.CheckForUpdatesOnStart)
            {
                this.LoadLatestEvents();
            }
        }

        /// <summary>
        /// Must run after construction. Each step depends on the managers and plugins built there,
        /// and the steps run in sequence.
        /// </summary>
        internal void InitializeApplication()
        {
            Text = string.Format(CultureInfo.CurrentCulture, @"{0} {1} - {2}", Resources.Resources.ProductName, Application.ProductVersion, Environment.MachineName);
            _notifyIcon.Text = Resources.Resources.ProductName;

            // Times the whole startup. The elapsed seconds go into the final log line.
            var stopwatch = Stopwatch.StartNew();

            // Order matters: the monitors are connected and started before plugins load and start.
            // TaskMasterMethod only schedules its task chain and returns at once, so the form is
            // enabled while events are still loading. Progress moves through 30, 45, 55, 70 and
            // 80.
            UpdateProgress(30, Resources.Resources.Starting);
            UpdateNotifyIcon(false);
            ConnectMonitors(true);
            StartMonitoring(45, false);
            LoadPlugins(55);
            StartPlugins(70);
            TaskMasterMethod();
            DoEnableForm();
            timerShortStart.Start();
            UpdateProgress(80, string.Empty);

            if (Config.IsTrialVersion)
            {
                Text = string.Format(CultureInfo.CurrentCulture, @"{0} - {1}", Text, LicenseChecker.TrialKey);
                UpdateProgress(85, Resources.Resources.VerifyingLicense);

                // Example of the day count: 30 remaining hours is 1.25 days, which Convert.ToInt16
                // rounds to 1 in the trial message.
                short remainingHours = 0;
                if (LicenseChecker.VerifyLicenseOnline(Config.LicenseKey, out remainingHours) && remainingHours > 0)
                {
                    ShowHostMessage(string.Format(CultureInfo.CurrentCulture, Resources.Resources.TrialDaysRemaining,
                            Convert.ToInt16(TimeSpan.FromHours(remainingHours).TotalDays, CultureInfo.InvariantCulture)),
                        Resources.Resources.License, HostMessageType.Information, false);
                }
                else if (remainingHours < 0)
                {
                    Log.Info(@"License verification failed.");

                    // If the checker recorded an error, it is logged and submitted together with
                    // the product version and the license email from the unlock keys file. The
                    // user then sees the error text; otherwise a generic failure message is shown.
                    var error = LicenseChecker.GetLastError();
                    if (error != null)
                    {
                        Log.Error(error, @"Unable to verify the license.");

                        var version = Assembly.GetEntryAssembly().GetName().Version.ToString();
                        var email = LicenseChecker.GetLicenseEmail(PathHelper.UnlockKeysFile);
                        ExceptionlessHelper.SubmitError(version, email,
                            string.Format(CultureInfo.CurrentCulture, Resources.Resources.LicenseVerificationFailed, error.Message), error);

                        ShowHostMessage(string.Format(CultureInfo.CurrentCulture, Resources.Resources.LicenseVerificationErrorFormat, error.Message),
                            Resources.Resources.License, HostMessageType.Information, false);
                    }
                    else
                    {
                        ShowHostMessage(Resources.Resources.LicenseVerificationFailed, Resources.Resources.License, HostMessageType.Information, false);
                    }
                }
            }

            // Progress reaches 100 and is cleared only when update checks on start are enabled;
            // otherwise it stays at 90 at this point.
            UpdateProgress(90, Resources.Resources.Finishing);
            if (Config.CheckForUpdatesOnStart)
            {
                UpdateProgress(100, string.Empty);
                TaskbarProgressWrapper.ClearProgress();
            }

            // The format has eight placeholders. {5} is empty unless the process is elevated, and
            // {7} ends the entry with a newline.
            Log.Info(@"{0} started in {1} seconds on {2}, version {3} {4}{5}, {6}.{7}",
                @"Application",
                stopwatch.Elapsed.TotalSeconds,
                Environment.MachineName,
                Application.ProductVersion,
                Environment.Is64BitProcess ? @"64-bit" : @"32-bit",
                UacHelper.IsProcessElevated() ? @" (" + Resources.Resources.Administrator + @")" : string.Empty,
                Environment.OSVersion.VersionString,
                Environment.NewLine);

            // The configured log level is applied only after startup, so the messages above are
            // logged under the level in effect before.
            Log.LogEventLevel = Config.LogLevel;
        }

        /// <summary>
        /// Moves the taskbar progress toward the target in two steps. Zero returns without any
        /// change. Example: current 30, target 45. The current value rises to 31 because the target
        /// is higher; the gap of 14 is at least 2, so it becomes 36. The method sets 36 and then,
        /// when blinking, 45. With blinkInTaskBar false, only the intermediate value is shown.
        /// </summary>
        private static void UpdateProgress(int progressValue, string message, bool blinkInTaskBar = true)
        {
            if (progressValue == 0)
            {
                return;
            }

            var currentProgress = TaskbarProgressWrapper.GetProgressValue();

            if (progressValue > currentProgress)
            {
                currentProgress++;
            }

            if ((progressValue - currentProgress) >= 2)
            {
                currentProgress += 5;
            }

            TaskbarProgressWrapper.SetProgress(currentProgress, message);

            if (blinkInTaskBar)
            {
                TaskbarProgressWrapper.SetProgress(progressValue, message);
            }
        }

        private void TaskMasterMethod()
        {
            // The busy indicator stays up until the last continuation stops it on the UI thread.
            _eventsTreeListView.StartBusyWait();

            // Captures the UI context, so this method must be called on the UI thread.
            // FromCurrentSynchronizationContext throws when the thread has no synchronization
            // context.
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Runs path setup, a trace, and loading of the latest events on the scheduler current
            // when the chain is built. Restoring events runs on the UI scheduler, then the control
            // host starts, and finally the UI is updated on the UI scheduler. No continuation
            // filters on the previous outcome, so a failed step does not skip later ones. A
            // cancelled token does skip the remaining steps.
            Task.Factory.StartNew(Initpaths, _cancellationToken)
                .ContinueWith(m => Log.Trace(@"Loading events..."),
                    _cancellationToken, TaskContinuationOptions.AttachedToParent, TaskScheduler.Current)
                .ContinueWith(m => LoadLatestEvents(),
                    _cancellationToken, TaskContinuationOptions.AttachedToParent, TaskScheduler.Current)
                .ContinueWith(m => RestoreLatestEvents(),
                    _cancellationToken, TaskContinuationOptions.AttachedToParent, uiScheduler)
                .ContinueWith(m =>
                                  {
                                      Log.Trace(@"Starting WCF communication...");
                                      _controlHost.StartControlHost();
                                  }, _cancellationToken, 
                    TaskContinuationOptions.AttachedToParent, TaskScheduler.Current)
                .ContinueWith(m =>
                                  {
                                      _eventsTreeListView.StopBusyWait();
                                      _enableMonitoringToolStripMenuItem.Checked = true;
                                      _toggleMonitoringToolStripMenuItem.Checked = true;
                                      _monitorToolStripMenuItem.Checked = true;

                                      _monitorToolStripMenuItem.ToolTipText = _enableMonitoringToolStripMenuItem.Text;

                                      _stopToolStripMenuItem.Checked = false;
                                      _pauseToolStripMenuItem.Checked = false;

                                      _trayStopToolStripMenuItem.Checked = false;
                                      _trayPauseToolStripMenuItem.Checked = false;

                                      _notifyIcon.Icon = StartIcon;
                                      Icon = StartIcon;
                                      _latestEvents.Clear();
                                  }, _cancellationToken, TaskContinuationOptions.AttachedToParent, uiScheduler);
        }

        private void CheckForUpdates(bool userInitiated)
        {
            // With no updater available, the method does nothing, not even a status change.
            if (_updater==null)
            {
                return;
            }

            Log.Info(@"Checking for updates.");
            // The fresh tick-based URL is set before the menu items are checked, so it changes
            // even when the check then returns early.
            _updater.AppcastUrl = Constants.UpdateAppCastUrl + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
            if (!_toolStripUpdateNow.Enabled || !_toolStripUpdateNotifications.Enabled)
            {
                return;
            }

            // The update timer is off while the check runs. Afterwards it is re-enabled only when
            // Config.CheckForUpdates is set.
            _updateTimer.Enabled = false;
            _infoLabel.Text = Resources.Resources.CheckingForUpdates;

            NetSparkleAppCastItem latestVersion = null;
            // GetUpdateStatus runs synchronously on the calling thread. The update UI is shown
            // only when the status is UpdateAvailable.
            if (_updater.GetUpdateStatus(_updater.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
            {
                Log.Info(@"There is an update available.");
                UpdateProgress(100, string.Empty);
                TaskbarProgressWrapper.ClearProgress();
                _updater.ShowUpdateNeededUI(latestVersion, false);
            }
            else
            {
                Log.Info(@"There is NO update available.");
                // The "latest version installed" message appears only for checks the user started,
                // so timer-driven checks stay silent.
                if (userInitiated)
                {
                    ShowHostMessage(Resources.Resources.LatestVersionAlreadyInstalled, Resources.Resources.Success, HostMessageType.Information, false);
                }
            }

            _updateTimer.Enabled = Config.CheckForUpdates;
            ResetStatusLabel();
        }

        #region IMonitoringPluginHost Members

        public void HandlePluginError(object sender, PluginErrorEventArgs ex)
        {
            // Calls with a null sender, null arguments or a null Error are ignored.
            if (sender == null || ex == null || ex.Error == null)
            {
                return;
            }

            // The sender's type name is the fallback. A sender that implements IPlugin supplies
            // its own PluginName instead.
            var pluginName = sender.GetType().Name;
            var plugin = sender as IPlugin;

            if (plugin != null)
            {
                pluginName = plugin.PluginName;
            }

            ShowHostMessage(string.Format(CultureInfo.CurrentCulture, Resources.Resources.PluginFormattedMessage, pluginName, ex.Error.Message),
                Resources.Resources.PluginErrorDetailsTitle, HostMessageType.Error, false);
        }

        public void HandleMonitoringEvent(object sender, MonitoringEventArgs eventArgs)
        {
            if (eventArgs == null)
            {
                return;
            }

            // The event is saved before anything else. A failed save sets Cancel, so the caller
            // sees the rejection, and the event is neither forwarded nor buffered.
            eventArgs.Cancel = !_eventsManager.Save(eventArgs);

            if (eventArgs.Cancel)
            {
                Application.DoEvents();
                return;
            }

            // Views receive the event on the thread pool, so this method does not wait for them.
            // An exception from any view is logged by the OnlyOnFaulted continuation.
            Task.Factory.StartNew(() =>
                              {
                                  foreach (var view in _views)
                                  {
                                      if (_cancellationToken.IsCancellationRequested)
                                      {
                                          break;
                                      }

                                      view.HandleEvent(eventArgs, _cancellationToken);
                                  }
                              }, _cancellationToken, TaskCreationOptions.PreferFairness, TaskScheduler.Default)
               .ContinueWith(task => Log.Error(task.Exception, @"Error forwarding event to plugins."),
                TaskContinuationOptions.OnlyOnFaulted);

            // Nothing is buffered once cancellation is requested. Only the final DoEvents still
            // runs.
            if (!_cancellationToken.IsCancellationRequested)
            {
                var lockTaken = false;
                var syncRoot = _latestEvents.SyncRoot;
                try
                {
                    // The lockTaken form of Monitor.Enter lets the finally block release the lock
                    // only if it was actually acquired.
                    Monitor.Enter(syncRoot, ref lockTaken);

                    if (Config.RestoreEvents)
                    {
                        // While restoring is enabled, every event is kept and the limiter timer is
                        // switched on.
                        _latestEvents.Add(eventArgs);
                        _latestEventsLimiterTimer.Enabled = true;

                        Log.Debug("Received {0} events", _latestEvents.Count);
                    }
                    else
                    {
                        // With restoring off, the buffer is cleared and the limiter timer stopped.
                        // The tray icon changes only when the window is minimized or hidden.
                        _latestEvents.Clear();
                        _latestEventsLimiterTimer.Enabled = false;

                        if (WindowState == FormWindowState.Minimized || !Visible)
                        {
                            UpdateNotifyIcon(true);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(syncRoot);
                    }
                }
            }

            Application.DoEvents();
        }

        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            // Adapts the interface's argument order to ShowHostMessage; modal becomes its last
            // argument.
            return ShowHostMessage(message, title, messageType, modal);
        }

        public void ClearEvents()
        {
            // PerformClick runs the clear menu item's click handlers first. The stored events and
            // the buffer are then cleared directly.
            _clearEventsToolStripMenuItem.PerformClick();
            _eventsManager.Clear(true);
            _latestEvents.Clear();

            // Each view gets an empty list through RestoreEvents, which resets its display. The
            // loop stops at the first view reached after cancellation is requested.
            foreach (var view in _views)
            {
                if (_cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                view.RestoreEvents(new List<MonitoringEventArgs>(), _cancellationToken);
            }
        }

        #endregion

        private void SetMainFormSettings()
        {
            // Window state comes from Config: topmost flag, size with the current size as
            // fallback, and location.
            TopMost = Config.KeepTopMost;
            Size = Config.GetWindowSize(Size);
            Location = Config.WindowLocation;

            try
            {
                // A stored distance of zero or less leaves the designer's splitter position. When
                // setting it throws InvalidOperationException, the window shrinks to its minimum
                // size and the splitter is set to a fixed value.
                if (Config.WindowDividerDistance > 0)
                {
                    _statusSplitContainer.SplitterDistance = Config.WindowDividerDistance;
                }
            }
            catch (InvalidOperationException)
            {
                Size = new Size(MinimumSize.Width, MinimumSize.Height);
                _statusSplitContainer.SplitterDistance = 145;
            }

            // Captions are set after the layout settings and before the grid layout file loads.
            SetLocalizedStrings();

            _eventsTreeListView.CustomizeMenuEnabled = false;

            // The grid layout loads only when a file is configured. A bad format or bad XML is
            // logged as a warning and startup continues.
            if (!string.IsNullOrEmpty(Config.EventsFormatXmlFile))
            {
                try
                {
                    _eventsTreeListView.LoadSettings(Config.EventsFormatXmlFile);
                    _eventsTreeListView.DoSort();
                }
                catch (ArgumentException ex)
                {
                    Log.Warn(ex, @"Token format is invalid.");
                }
                catch (XmlException ex)
                {
                    Log.Warn(ex, @"Token XML file is invalid.");
                }
            }
        }

        private void SetLocalizedStrings()
        {
            // Set before the null check, so the busy text applies even when the window has no
            // event columns.
            _eventsTreeListView.BusyWaitText = Resources.Resources.Connecting;
            if (_pathTreeListColumn == null) return; // no events grid in this window: the monitor grid keeps its captions
            _pathTreeListColumn.Text = Resources.Resources.Path;
            _typeTreeListColumn.Text = Resources.Resources.Type;
            _booleanImageColumnTimestamp.Text = Resources.Resources.Timestamp;
            _booleanImageColumnTaskCount.Text = Resources.Resources.DuringLastMinute;
            _booleanImageColumnComputer.Text = Resources.Resources.Computer;
            _treeListColumnSource.Text = Resources.Resources.Source;
            _treeListColumnMonitor.Text = Resources.Resources.Monitor;
            _treeListColumnUser.Text = Resources.Resources.User;
            _remainingTreeListColumn.Text = Resources.Resources.RemainingDays;
        }

        /// <summary>
        /// Maps each of the five event types to its resource name. Any other value throws
        /// InvalidOperationException.
        /// </summary>
        private static string TranslateEventType(MonitoringEventTypes eventType)
        {
            switch (eventType)
            {
                case (MonitoringEventTypes.DocumentPrinted):
                    return Resources.Resources.PrintEvent;
                case (MonitoringEventTypes.DocumentRead):
                    return Resources.Resources.ReadEvent;
                case (MonitoringEventTypes.DocumentSaved):
                    return Resources.Resources.SaveEvent;
                case (MonitoringEventTypes.DocumentDeleted):
                    return Resources.Resources.DeleteEvent;
                case (MonitoringEventTypes.DocumentSecurityDescriptorChanged):
                    return Resources.Resources.SecurityEvent;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Formats the name into the archive message for each of the five event types. Any other
        /// value throws InvalidOperationException, as TranslateEventType does.
        /// </summary>
        private static string TranslateEventName(MonitoringEventTypes eventType, string name)
        {
            switch (eventType)
            {
                case (MonitoringEventTypes.DocumentPrinted):
                    return string.Format(CultureInfo.CurrentCulture, Resources.Resources.ArchivedAsPrinted, name);
                case (MonitoringEventTypes.DocumentRead):
                    return string.Format(CultureInfo.CurrentCulture, Resources.Resources.ArchivedAsRead, name);
                case (MonitoringEventTypes.DocumentSaved):
                    return string.Format(CultureInfo.CurrentCulture, Resources.Resources.ArchivedAsSaved, name);
                case (MonitoringEventTypes.DocumentDeleted):
                    return string.Format(CultureInfo.CurrentCulture, Resources.Resources.ArchivedAsDeleted, name);
                case (MonitoringEventTypes.DocumentSecurityDescriptorChanged):
                    return string.Format(CultureInfo.CurrentCulture, Resources.Resources.ArchivedAsSecurityDescriptorChanged, name);
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Works on the text of ToString rather than on a switch. For example, DocumentSaved
        /// becomes SaveEventCaption. A value whose text holds several of these names has each one
        /// replaced, and an unmatched value comes back as its own text instead of throwing.
        /// </summary>
        private static string TranslateToolTipCaption(MonitoringEventTypes eventType)
        {
            return eventType.ToString().Replace("DocumentRead",Resources.Resources.ReadEvent)
                                .Replace("DocumentSaved",Resources.Resources.SaveEventCaption)
                                .Replace("DocumentPrinted",Resources.Resources.PrintEventCaption)
                                .Replace("DocumentDeleted",Resources.Resources.DeleteEventCaption)
                                .Replace("DocumentSecurityDescriptorChanged",Resources.Resources.SecurityEventCaption);
        }
    }
}
