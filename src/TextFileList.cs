/*
 * Acts as the main monitoring window and as the host for monitoring plugins. The constructor
 * builds the path helper, events manager, monitor manager and control host in dependency order,
 * hooks process-wide exception, session-ending and log events, and tries to create the Sparkle
 * updater. InitializeMainWindow then drives the splash progress, runs several setup calls and
 * starts LoadDataAsync, which chains thread-pool and UI-thread continuations that share one
 * cancellation token. Plugin events arrive through the MonitoringEventArgs overload of
 * GenerateCondition, are filtered and saved by the events manager, then handed to a background
 * task; ClearEvents resets the events manager, the cached events and the views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Exceptionless;
using NetSparkle;

namespace DirectoryMonitor
{
    /// <summary>
    /// Main form showing a list of changed files.
    /// </summary>
    public sealed partial class TextFileList : Form, IMonitoringPluginHost
    {
        #region Fields

        #region Private Static Fields

        /// <summary>
        /// These cache fields are static, so every instance of the form shares them rather than
        /// each window keeping its own.
        /// </summary>
        private static string cachedTitle;
        private static string cachedStatus;
        private static string cachedMessage;
        private static string cachedCaption;
        private static int cachedCount;

        #endregion

        #region Private Static Readonly Fields

        /// <summary>
        /// The icons are built once from bitmap resources when the type is first used, and every
        /// instance shares them.
        /// </summary>
        private static readonly Icon FolderConfigIcon = Icon.FromHandle(OutlineAttribute.folder_information.GetHicon());
        private static readonly Icon FolderViewIcon = Icon.FromHandle(OutlineAttribute.folder_view.GetHicon());
        private static readonly Icon TrayIcon = Icon.FromHandle(OutlineAttribute.folder.GetHicon());
        private static readonly object padLock = new object();

        #endregion

        #region Private Fields

        /// <summary>
        /// Assigned only inside the constructor's try block, so it stays null when the Sparkle
        /// constructor throws; CheckForUpdates tests for that null before using it.
        /// </summary>
        private readonly Sparkle updater;

        /// <summary>
        /// MEF fills this with every exported IMonitoringPluginUI part when composition runs
        /// against this instance; the constructor does not set it.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> importedPluginUIs;

        /// <summary>
        /// Both collections start as empty lists in the constructor, so they are never null once
        /// construction finishes.
        /// </summary>
        private ICollection<IMonitoringPluginUI> pluginUIs;
        private ICollection<IView> views;
        /// <summary>
        /// The token is read from this source once in the constructor. The startup chain, the
        /// per-event tasks and the ClearEvents loop all observe it, so cancelling the source stops
        /// steps that have not started yet.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        /// <summary>
        /// A SynchronizedCollection locks its own list internally, so background tasks and the UI
        /// thread can add to it and clear it without a separate lock.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> cachedEvents;
        private readonly PathHelper pathHelper;
        private readonly MonitorManager monitorManager;
        private readonly EventsManager eventManager;
        private readonly MonitoringControlHost hostHandler;
        private bool isClosing;
        private bool isHidden;
        private bool isLoaded;
        private bool isPaused;
        private bool startEnabled;
        private long createdCount;
        private long changedCount;
        private long deletedCount;

        #endregion

        #region Controls

        private IContainer components;
        private TextBox filterTextBox;
        private Label filterLabel;
        private Button filterButton;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private ImageList imageList;
        private System.Windows.Forms.Timer refreshTimer;
        private ContextMenuStrip gridMenu;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private SplitContainer splitContainer;
        private Button browseButton;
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
        private ToolStripStatusLabel statusLabel;
        private ToolStripMenuItem checkUpdatesMenuItem;
        private ToolStripMenuItem autoUpdateMenuItem;
        private Panel mainPanel;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private System.Windows.Forms.Timer statusTimer;
        private ToolStripMenuItem menuItem18;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuItem19;
        private ToolStripMenuItem menuItem20;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem22;
        private ToolStripMenuItem menuItem23;
        private ToolStripMenuItem menuItem24;
        private TabControl tabControl;
        private System.Windows.Forms.Timer logTimer;
        private SaveFileDialog saveFileDialog;
        private TreeListView grid;
        private TreeListImageColumn treeListImage;
        private TreeListColumn treeListDirectory;
        private TreeListColumn treeListEvents;
        private BoolImageColumn treeListSubdirectories;
        private BoolImageColumn treeListProperties;
        private BoolImageColumn treeListUsers;
        private TreeListColumn treeListFileIncludePattern;
        private TreeListColumn treeListFileExcludePattern;
        private MenuStrip mainMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuItem25;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuItem26;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem menuItem27;
        private TreeListColumn treeListSnapshots;
        private ToolStripMenuItem menuItem28;
        private HelpProvider helpProvider;
        private ToolStripMenuItem menuItem29;
        private ToolStripMenuItem menuItem30;
        private ToolStripMenuItem menuItem31;
        private System.Windows.Forms.Timer updateCheckTimer;
        private ToolStripMenuItem menuItem32;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel statusLabel2;
        private ToolStripStatusLabel statusLabel3;
        private ToolStripStatusLabel statusLabel4;
        private TabPage logTabPage;
        private ToolStripStatusLabel statusLabel5;
        private RichTextBox logTextBox;
        private ToolStripMenuItem menuItem33;
        private ToolStripMenuItem menuItem34;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem menuItem35;
        private ToolStripMenuItem menuItem36;
        private ToolStripSeparator toolStripSeparator10;
        private TreeListColumn treeListOptions;
        private ToolStripMenuItem menuItem37;
        private ToolStripMenuItem menuItem38;
        private ContextMenuStrip treeListMenu;
        /// <summary>
        /// ClearEvents calls PerformClick on this item, so the item's Click handler runs as part of
        /// clearing.
        /// </summary>
        private ToolStripMenuItem Clear;
        private System.Windows.Forms.Timer outdatedCheckTimer;
        private ToolStripMenuItem menuItem39;
        private ToolStripMenuItem menuItem40;
        private ToolStripMenuItem menuItem41;

        #endregion

        #endregion

        #region C'Tors

        /// <summary>
        /// Initializes a new instance of the <see cref="TextFileList"/> class.
        /// </summary>
        public TextFileList()
        {
            // The collections and the cancellation source are created before ReduceDomain. The
            // next lines use trayIcon and the update menu items, which this constructor never
            // assigns itself, so ReduceDomain must run ahead of them.
            pluginUIs = new List<IMonitoringPluginUI>();
            views = new List<IView>();
            cancellationTokenSource = new CancellationTokenSource();
            cachedEvents = new SynchronizedCollection<MonitoringEventArgs>();
            ReduceDomain();

            // Until InitializeMainWindow sets the final title, the title shows the application
            // name, the product version and a loading marker.
            Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(23266), OutlineAttribute.APP_NAME, Application.ProductVersion, OutlineAttribute.LOADING);
            trayIcon.Text = OutlineAttribute.LOADING;
            Log.Info("Initializing main window {0}", CommandEventArgs.b_);
            // Each UpdateSplash call moves the splash progress toward the given state. The third
            // argument decides whether that state is also reported directly.
            UpdateSplash(DriveManager.GenerateCondition(5952), OutlineAttribute.SPLASH_START, DriveManager.GenerateCondition(5956) != 0);

            // UI-thread exceptions, unhandled AppDomain exceptions, unobserved task exceptions,
            // Windows session ending and log events all go to GenerateCondition overloads, picked
            // by delegate type. These are static events, so they keep a reference to this form
            // until the handlers are removed.
            Application.ThreadException += new ThreadExceptionEventHandler(this.GenerateCondition);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.GenerateCondition);
            TaskScheduler.UnobservedTaskException += new EventHandler<UnobservedTaskExceptionEventArgs>(this.GenerateCondition);
            SystemEvents.SessionEnding += new SessionEndingEventHandler(this.GenerateCondition);
            Log.LogEvent += new EventHandler<LogEventArgs>(this.GenerateCondition);

            cancellationToken = cancellationTokenSource.Token;
            // Order matters here: the events and monitor managers both take pathHelper, and
            // hostHandler takes the finished monitorManager. MonitorManager also gets
            // InsertTemplate and CloneImage as callbacks.
            pathHelper = new PathHelper(CommandEventArgs.b_);
            eventManager = new EventsManager(pathHelper);
            monitorManager = new MonitorManager(pathHelper, new Action(InsertTemplate), new Action(CloneImage));
            hostHandler = new MonitoringControlHost(StoreDesigner.GenerateCondition(AspectOptions.GenerateCondition(23342), CommandEventArgs.b_), monitorManager);
            UpdateSplash(DriveManager.GenerateCondition(5960), OutlineAttribute.SPLASH_START, DriveManager.GenerateCondition(5964) != 0);

            try
            {
                // The appcast address carries the current tick count, so each request uses a
                // different URL. If the Sparkle constructor throws, the catch block sets both
                // update menu items and logs the error, and updater stays null.
                updater = new Sparkle(StoreDesigner.GenerateCondition(AspectOptions.GenerateCondition(11937), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)), OutlineAttribute.folder_view_big, Icon.FromHandle(OutlineAttribute.folder_view.GetHicon()));
                updater.DoLaunchAfterUpdate = DriveManager.GenerateCondition(5968) != 0;
                updater.CustomInstallerArguments = AspectOptions.GenerateCondition(23349);
                // The updater calls QuoteProject through this delegate when it needs the
                // application to close.
                updater.CloseApplication = new Action(QuoteProject);
            }
            catch (Exception ex)
            {
                checkUpdatesMenuItem.Enabled = DriveManager.GenerateCondition(5972) != 0;
                autoUpdateMenuItem.Enabled = DriveManager.GenerateCondition(5976) != 0;
                // The argument array is created with a length read from DriveManager, so its
                // elements are all null.
                Log.Error(ex, AspectOptions.GenerateCondition(23452), new object[DriveManager.GenerateCondition(5980)]);
            }

            // CheckPartition runs at construction only when Config.EnableStream is set;
            // InitializeMainWindow checks the same flag again later.
            if (Config.EnableStream)
            {
                CheckPartition();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the settings directory PathHelper derived from CommandEventArgs.b_ in the
        /// constructor.
        /// </summary>
        public string UserSettingsPath
        {
            get
            {
                return pathHelper.SettingsDirectory;
            }
        }

        #endregion

        #region Methods (private)

        /// <summary>
        /// Runs after construction and finishes startup. It replaces the loading title, runs the
        /// setup calls in a fixed order and starts LoadDataAsync, which returns at once while
        /// loading goes on in the background. The stopwatch times this whole method for the final
        /// log line.
        /// </summary>
        internal void InitializeMainWindow()
        {
            Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(11657), OutlineAttribute.APP_NAME, Application.ProductVersion, CommandEventArgs.b_);
            trayIcon.Text = OutlineAttribute.APP_NAME;

            Stopwatch stopwatch = Stopwatch.StartNew();
            UpdateSplash(DriveManager.GenerateCondition(1932), OutlineAttribute.SPLASH_INIT, DriveManager.GenerateCondition(1936) != 0);

            this.CleanView(DriveManager.GenerateCondition(1940) != 0);
            this.DetachAddin(DriveManager.GenerateCondition(1944) != 0);
            this.GenerateCondition(DriveManager.GenerateCondition(1948), DriveManager.GenerateCondition(1952) != 0);
            this.GenerateCondition(DriveManager.GenerateCondition(1956));
            this.DetachAddin(DriveManager.GenerateCondition(1960));
            // Only the load is started here. Any work that needs the loaded data belongs in the
            // continuation chain, not after this call.
            this.LoadDataAsync();
            UpdateSplash(DriveManager.GenerateCondition(1964), string.Empty, DriveManager.GenerateCondition(1968) != 0);

            // With Config.RemoveMemory set, a trial marker is added to the title and the remaining
            // trial time is read from PathHelper.UnlockKeysFile.
            if (Config.RemoveMemory)
            {
                this.Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(11684), this.Text, OutlineAttribute.TRIAL);
                UpdateSplash(DriveManager.GenerateCondition(1984), OutlineAttribute.SPLASH_TRIAL, DriveManager.GenerateCondition(1988) != 0);

                TimeSpan time = WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile);
                // TimeSpan.MinValue works as the "no time" result. Any other value shows the
                // remaining days and starts outdatedCheckTimer. MinValue with
                // Config.CheckPartition false sets startEnabled from DriveManager instead.
                if (false == time.Equals(TimeSpan.MinValue))
                {
                    // TotalDays is a double, so a remaining time of 36 hours goes into the message
                    // as 1.5. The dialog result is kept in a local that nothing reads.
                    DialogResult expired = this.GenerateCondition(string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_TRIAL_DAYS_REMAINING, time.TotalDays), OutlineAttribute.INFORMATION, (HostMessageType)DriveManager.GenerateCondition(2000), DriveManager.GenerateCondition(2004) != 0);
                    outdatedCheckTimer.Start();
                }
                else if (false == Config.CheckPartition)
                {
                    startEnabled = DriveManager.GenerateCondition(2008) != 0;
                }
            }

            UpdateSplash(DriveManager.GenerateCondition(2012), OutlineAttribute.SPLASH_COMPLETE, DriveManager.GenerateCondition(2016) != 0);

            // When streaming is enabled, the splash gets one last update and
            // DeploymentList.DetachAddin is called.
            if (Config.EnableStream)
            {
                UpdateSplash(DriveManager.GenerateCondition(2020), string.Empty, DriveManager.GenerateCondition(2024) != 0);
                DeploymentList.DetachAddin();
            }

            // The summary line holds the elapsed seconds, process bitness from
            // Environment.Is64BitProcess, an admin marker only when UacHelper reports elevation,
            // and the OS version string.
            Log.Info(AspectOptions.GenerateCondition(11703), AspectOptions.GenerateCondition(11861), stopwatch.Elapsed.TotalSeconds, CommandEventArgs.b_, Application.ProductVersion, Environment.Is64BitProcess ? AspectOptions.GenerateCondition(11875) : AspectOptions.GenerateCondition(11868), UacHelper.IsProcessElevated() ? ServerConverter.GenerateCondition(AspectOptions.GenerateCondition(11882), OutlineAttribute.ADMIN, AspectOptions.GenerateCondition(11887)) : string.Empty, Environment.OSVersion.VersionString, Environment.NewLine);
            // The configured log level is applied only after the startup summary, so that summary
            // is written at the level in force during startup.
            Log.LogEventLevel = Config.GenerateCondition;
        }

        /// <summary>
        /// Starts loading the data in the background.
        /// </summary>
        private void LoadDataAsync()
        {
            // BookmarkOptions carries a reference back to this form plus the GenerateCondition
            // callback, so its continuation methods can act on the form.
            BookmarkOptions initializer = new BookmarkOptions();
            initializer.it = this;
            initializer.timerInitialized = new Action<Task, string>(GenerateCondition);

            // The grid shows its busy indicator while the background chain runs.
            this.grid.StartBusyWait();
            // FromCurrentSynchronizationContext captures the UI context of the calling thread, so
            // this method must be called on the UI thread. Only the fourth step runs on this
            // captured scheduler.
            TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // AttachBitmap runs on the thread pool. The next two steps use TaskScheduler.Current
            // as read here; on the UI thread outside any task that is the default scheduler, so
            // they also run off the UI thread. The continuation options come from DriveManager
            // values and decide which antecedent outcomes each step runs after. Every step takes
            // the shared token, so a step that has not started when the token is cancelled is
            // marked cancelled.
            Task.Factory.StartNew(new Action(this.AttachBitmap), this.cancellationToken)
                .ContinueWith(new Action<Task>(initializer.CleanView), this.cancellationToken, (TaskContinuationOptions)DriveManager.GenerateCondition(2064), TaskScheduler.Current)
                .ContinueWith(new Action<Task>(initializer.EnableStream), this.cancellationToken, (TaskContinuationOptions)DriveManager.GenerateCondition(2068), TaskScheduler.Current)
                .ContinueWith(new Action<Task>(initializer.DetachAddin), this.cancellationToken, (TaskContinuationOptions)DriveManager.GenerateCondition(2072), taskScheduler)
                .ContinueWith(new Action<Task>(this.GenerateCondition), this.cancellationToken, (TaskContinuationOptions)DriveManager.GenerateCondition(2076), TaskScheduler.Current)
                .ContinueWith(new Action<Task>(initializer.GenerateCondition), this.cancellationToken);
        }

        /// <summary>
        /// Checks whether a newer version is available.
        /// </summary>
        /// <param name="argument"><c>true</c> to show a message when no update is available.</param>
        private void CheckForUpdates(bool argument)
        {
            // A null updater means the Sparkle constructor failed, and the check is skipped
            // without any message.
            if (updater != null)
            {
                Log.Info(AspectOptions.GenerateCondition(11890));

                string cacheKey = AspectOptions.GenerateCondition(11937);
                // The appcast URL gets a new tick count on every check, as in the constructor.
                updater.AppcastUrl = StoreDesigner.GenerateCondition(cacheKey, DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));
                // The check runs only while both update menu items are enabled; the constructor's
                // catch block sets both when the updater fails.
                if (checkUpdatesMenuItem.Enabled && autoUpdateMenuItem.Enabled)
                {
                    // The timer is switched while the check runs and restored from
                    // Config.DetachAddin afterwards, whatever the result.
                    updateCheckTimer.Enabled = DriveManager.GenerateCondition(2080) != 0;
                    statusLabel.Text = OutlineAttribute.VERSION_CHECK;
                    NetSparkleAppCastItem update;

                    // GetUpdateStatus is called directly on the calling thread, so the check
                    // finishes before the next line runs.
                    var result = updater.GetUpdateStatus(updater.GetApplicationConfig(), out update);

                    if (result == Sparkle.UpdateStatus.UpdateAvailable)
                    {
                        Log.Info("Found an update. Requesting update...");

                        UpdateSplash(DriveManager.GenerateCondition(2084), string.Empty, DriveManager.GenerateCondition(2088) != 0);
                        DeploymentList.DetachAddin();

                        // Before the update UI is shown, the splash gets a final update and
                        // DeploymentList.DetachAddin is called.
                        updater.ShowUpdateNeededUI(update, DriveManager.GenerateCondition(2092) != 0);
                    }
                    else
                    {
                        Log.Info(AspectOptions.GenerateCondition(12077));
                        // The "no updates" message appears only when argument is true, so a timed
                        // check with nothing new stays silent apart from the log line.
                        if (argument)
                        {
                            this.GenerateCondition(OutlineAttribute.MSG_NO_UPDATES, OutlineAttribute.NO_UPDATES, (HostMessageType)DriveManager.GenerateCondition(2096), DriveManager.GenerateCondition(2100) != 0);
                        }
                    }

                    updateCheckTimer.Enabled = Config.DetachAddin;
                    this.ToggleReference();
                }
            }
        }

        /// <summary>
        /// Log the exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SyroNor.Core.Plugin.PluginErrorEventArgs"/> instance containing the event data.</param>
        public void GenerateCondition(object sender, PluginErrorEventArgs e)
        {
            // A null sender, null event data or a null Error all return without reporting
            // anything.
            if (null == sender)
            {
                return;
            }

            if ((null == e) || (null == e.Error))
            {
                return;
            }

            // The reported name falls back to the sender's runtime type name. A sender of type
            // SampleView that AddinLayout cannot resolve to an IPlugin is reported as SampleView;
            // otherwise PluginName is used.
            string pluginName = sender.GetType().Name;
            IPlugin plugin = AddinLayout.GenerateCondition(sender);
            if (plugin != null)
            {
                pluginName = plugin.PluginName;
            }

            this.GenerateCondition(string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_PLUGIN_ERROR, pluginName, e.Error.Message), OutlineAttribute.PLUGIN_ERROR, (HostMessageType)DriveManager.GenerateCondition(2116), DriveManager.GenerateCondition(2120) != 0);
        }

        /// <summary>
        /// Add new event in the view.
        /// </summary>
        /// <param name="plugin">UI control who raised the event.</param>
        /// <param name="args">The <see cref="SyroNor.Core.Plugin.MonitoringEventArgs"/> instance containing the event data.</param>
        public void GenerateCondition(object plugin, MonitoringEventArgs args)
        {
            // DeviceProvider captures the event data and this form, so the background task and its
            // continuation can reach both.
            var responseProvider = new DeviceProvider();
            responseProvider.iu = args;
            responseProvider.timerInitialized = this;
            // Events that fail the ComponentProvider check against
            // BookmarkEventArgs.timerInitialized are dropped without being saved or dispatched.
            if (ComponentProvider.GenerateCondition(responseProvider.iu, BookmarkEventArgs.timerInitialized))
            {
                // The bool from HandleUniqueEvent becomes 1 or 0 and is compared with a
                // DriveManager value. When HandleUniqueEvent returns true and that value is 1,
                // Cancel becomes true; when it returns false, Cancel becomes false.
                responseProvider.iu.Cancel = (eventManager.HandleUniqueEvent(responseProvider.iu) ? 1 : 0) == DriveManager.GenerateCondition(2124);

                // Only events that the events manager saves go on to the background task.
                if (eventManager.Save(responseProvider.iu))
                {
                    // The work runs on the thread pool. The continuation has no options, so it
                    // runs after the task whether that task succeeds or fails, unless the shared
                    // token is cancelled first.
                    Task task = Task.Factory.StartNew(new Action(responseProvider.GenerateCondition), this.cancellationToken);
                    Task exceptionTask = task.ContinueWith(new Action<Task>(responseProvider.GenerateCondition), this.cancellationToken);
                }
            }
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="modal">if set to <c>true</c> [modal].</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <returns></returns>
        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            // Reorders the arguments for the private overload, which takes modal last.
            return this.GenerateCondition(message, title, messageType, modal);
        }

        /// <summary>
        /// Clears the events.
        /// </summary>
        public void ClearEvents()
        {
            // The Clear item's click handler runs before the events manager and the cache are
            // emptied.
            this.Clear.PerformClick();

            eventManager.Clear(DriveManager.GenerateCondition(2128) != 0);
            this.cachedEvents.Clear();

            // Each view gets its own new empty list. If cancellation is requested partway through,
            // the loop stops, and the views after that point keep their old events.
            foreach (IView view in this.views)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                view.RestoreEvents(new List<MonitoringEventArgs>(), this.cancellationToken);
            }
        }

        /// <summary>
        /// Restores the stored window layout and grid settings.
        /// </summary>
        private void RestoreLayout()
        {
            // TopMost, Size and Location all come from Config before the splitter is adjusted.
            TopMost = Config.IncreaseToolbar;
            Size = Config.GenerateCondition(Size);
            Location = Config.GenerateCondition();

            try
            {
                // The stored divider distance is applied only when it is above the DriveManager
                // threshold; otherwise the designer distance stays.
                if (Config.WindowDividerDistance > DriveManager.GenerateCondition(2132))
                {
                    splitContainer.SplitterDistance = Config.WindowDividerDistance;
                }
            }
            catch (InvalidOperationException)
            {
                // If setting the splitter throws InvalidOperationException, the window shrinks to
                // its minimum size and the splitter gets a fixed distance from DriveManager.
                Size = new Size(MinimumSize.Width, MinimumSize.Height);
                splitContainer.SplitterDistance = DriveManager.GenerateCondition(2136);
            }

            // Column captions are set before the saved grid settings are loaded, so settings that
            // change columns are applied on top of the captioned grid.
            CleanView();

            grid.CustomizeMenuEnabled = DriveManager.GenerateCondition(2140) != 0;
            // Saved grid settings load only when a file is configured. ArgumentException and
            // XmlException are logged as warnings and the layout continues; any other exception
            // reaches the caller.
            if (false == string.IsNullOrEmpty(Config.EventsFormatXmlFile))
            {
                try
                {
                    grid.LoadSettings(Config.EventsFormatXmlFile);
                    grid.DoSort();
                }
                catch (ArgumentException e)
                {
                    Log.Warn(e, AspectOptions.GenerateCondition(12130), new object[DriveManager.GenerateCondition(2144)]);
                }
                catch (XmlException xe)
                {
                    Log.Warn(xe, AspectOptions.GenerateCondition(12209), new object[DriveManager.GenerateCondition(2148)]);
                }
            }
        }

        /// <summary>
        /// Sets the texts of the grid columns.
        /// </summary>
        private void CleanView()
        {
            // Each caption comes from OutlineAttribute. The three BoolImageColumn fields are set
            // through a TreeListColumn cast.
            grid.BusyWaitText = OutlineAttribute.LOADING;
            treeListDirectory.Text = OutlineAttribute.GRID_DIRECTORY;
            treeListEvents.Text = OutlineAttribute.GRID_EVENTS;
            ((TreeListColumn)treeListSubdirectories).Text = OutlineAttribute.GRID_SUBDIRECTORIES;
            ((TreeListColumn)treeListProperties).Text = OutlineAttribute.GRID_PROPERTIES;
            ((TreeListColumn)treeListUsers).Text = OutlineAttribute.GRID_DETECT_USERS;
            treeListSnapshots.Text = OutlineAttribute.GRID_SNAPSHOTS;
            treeListFileIncludePattern.Text = OutlineAttribute.GRID_INCLUDE_PATTERNS;
            treeListFileExcludePattern.Text = OutlineAttribute.GRID_EXCLUDE_PATTERNS;
            treeListOptions.Text = OutlineAttribute.GRID_TYPES;
        }

        /// <summary>
        /// A state of 0 is ignored. Otherwise the current progress moves one step when it is below
        /// state, and a second step when state minus the new progress is still at least the
        /// threshold, so one call advances it by at most two steps.
        /// </summary>
        private static void UpdateSplash(int state, string message, bool isError)
        {
            if (state == 0)
            {
                return;
            }

            var progress = DeploymentList.ProgressPercentage;
            if (progress < state)
            {
                progress += DriveManager.GenerateCondition(2152);
            }

            if (state - progress >= DriveManager.GenerateCondition(2156))
            {
                progress += DriveManager.GenerateCondition(2160);
            }

            // The stepped progress is shown with the message first. When isError is true, a second
            // call then passes state itself with the same message.
            DeploymentList.GenerateCondition(progress, message);

            if (isError)
            {
                DeploymentList.GenerateCondition(state, message);
            }
        }

        /// <summary>
        /// Gets the name of the event.
        /// </summary>
        /// <param name="eventType">Type of the event.</param>
        /// <returns></returns>
        private static string GetEventName(MonitoringEventTypes eventType)
        {
            // Maps the five monitored event types to their captions. Any other value throws
            // InvalidOperationException, so callers may pass only these five.
            switch (eventType)
            {
                case SyroNor.Core.Plugin.MonitoringEventTypes.Created:
                    return OutlineAttribute.NEW_FILES;
                case SyroNor.Core.Plugin.MonitoringEventTypes.Changed:
                    return OutlineAttribute.CHANGED_FILES;
                case SyroNor.Core.Plugin.MonitoringEventTypes.Deleted:
                    return OutlineAttribute.DELETED_FILES;
                case SyroNor.Core.Plugin.MonitoringEventTypes.Renamed:
                    return OutlineAttribute.RENAMED_FILES;
                case SyroNor.Core.Plugin.MonitoringEventTypes.Accessed:
                    return OutlineAttribute.ACCESSED_FILES;
                default:
                    throw new InvalidOperationException();
            }
        }

        #endregion
    }
}
