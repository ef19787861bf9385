/*
 * Main window of a directory-monitoring application that also hosts plugins. The constructor
 * creates the path helper, events manager, monitor manager and control host, subscribes global
 * exception, session and log handlers, and sets up the Sparkle updater. LoadApplication must run
 * after construction: it applies branding icons, starts the background loading chains in
 * StartLoading, and works out the trial state. Plugins report events through the
 * MonitoringEventArgs overload of Y, which stores each event through the events manager and hands
 * follow-up work to a task. All background tasks share one cancellation token, and the static tray
 * icons may be replaced during loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using NetSparkle;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using TreeListColumn = CG.Controls.Grid.Data.TreeListColumn;

namespace SyroNor.DirectoryMonitor
{
    public sealed partial class BKP : Form, IMonitoringPluginHost
    {
        private static string pendingMessage;
        private static string pendingPath;
        private static int pendingCount;
        /// <summary>
        /// Assigned inside the constructor's try block, so it stays null if building the updater
        /// throws; CheckForUpdates tests for null before using it.
        /// </summary>
        private readonly Sparkle sparkle;
        /// <summary>
        /// MEF fills this with every exported IMonitoringPluginUI part when composition runs
        /// against this instance.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> plugins;
        /// <summary>
        /// Both lists start empty in the constructor; ClearEvents walks views and gives each one an
        /// empty event list.
        /// </summary>
        private ICollection<IMonitoringPluginUI> pluginCollection;
        private ICollection<IView> views;
        /// <summary>
        /// The token below is taken from this source once in the constructor, so cancelling the
        /// source stops every task chain and continuation that received it.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        /// <summary>
        /// SynchronizedCollection locks each operation, so background tasks and the UI thread can
        /// share this list; ClearEvents empties it.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> monitoringEvents;
        private readonly PathHelper pathHelper;
        private readonly MonitorManager monitorManager;
        private readonly EventsManager eventsManager;
        private readonly MonitoringControlHost monitoringControlHost;
        private bool isLoaded;
        private bool isClosing;
        private bool isExiting;
        private bool isHiding;
        /// <summary>
        /// Set in LoadApplication only when trial mode is enabled, no remaining trial time is
        /// found, and Config.E is false.
        /// </summary>
        private bool trialState;
        private bool isBusy;
        private long eventCounter;
        private long lastEventCount;
        private long lastRefreshTicks;

        #region Controls

        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private Label label1;
        private Button button1;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip1;
        private ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private SplitContainer splitContainer;
        private Button button2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripMenuItem updatesMenuItem;
        private ToolStripMenuItem checkForUpdatesMenuItem;
        private Panel panel;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.Timer timer2;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        private TabControl tabControl;
        private System.Windows.Forms.Timer timer3;
        private SaveFileDialog saveFileDialog;
        private TreeListView treeListView;
        private TreeListImageColumn imageColumn;
        private TreeListColumn directoryColumn;
        private TreeListColumn eventsColumn;
        private BoolImageColumn subdirectoriesColumn;
        private BoolImageColumn propertiesColumn;
        private BoolImageColumn detectUsersColumn;
        private TreeListColumn includePatternsColumn;
        private TreeListColumn excludePatternsColumn;
        private MenuStrip menuStrip;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem27;
        private TreeListColumn snapshotsColumn;
        private ToolStripMenuItem toolStripMenuItem28;
        private HelpProvider helpProvider;
        private ToolStripMenuItem toolStripMenuItem29;
        private ToolStripMenuItem toolStripMenuItem30;
        private ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.Timer updateTimer;
        private ToolStripMenuItem toolStripMenuItem32;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private TabPage tabPage;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private RichTextBox richTextBox;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem34;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem35;
        private ToolStripMenuItem toolStripMenuItem36;
        private ToolStripSeparator toolStripSeparator10;
        private TreeListColumn typesColumn;
        private ToolStripMenuItem toolStripMenuItem37;
        private ToolStripMenuItem toolStripMenuItem38;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem clearMenuItem;
        private System.Windows.Forms.Timer keyCheckTimer;
        private ToolStripMenuItem toolStripMenuItem39;
        private ToolStripMenuItem toolStripMenuItem40;
        private ToolStripMenuItem toolStripMenuItem41;
        private ToolStripMenuItem toolStripMenuItem42;
        private ImageList imageList2;
        private System.Windows.Forms.Timer timer4;
        private ToolStripStatusLabel statusImageLabel;
        private TreeListColumn descriptionColumn;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem toolStripMenuItem43;
        private ToolStripMenuItem toolStripMenuItem44;

        #endregion Controls

        /// <summary>
        /// Static, so a replacement made in LoadApplication applies to every later use; each icon
        /// is built from a resource bitmap through GetHicon.
        /// </summary>
        private static Icon defaultIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
        private static Icon alternateIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
        private static Icon blankIcon = Icon.FromHandle(Resources.blank.GetHicon());

        #region Form Events

        /// <summary>
        /// Builds the managers in a fixed order: the token and pathHelper come first because the
        /// events and monitor managers need pathHelper, and the control host needs the monitor
        /// manager.
        /// </summary>
        public BKP()
        {
            #region Initialize components

            // monitoringEvents is readonly, so it can only be assigned here; the collections exist
            // before E() is called.
            this.pluginCollection = new List<IMonitoringPluginUI>();
            this.views = new List<IView>();
            this.cancellationTokenSource = new CancellationTokenSource();
            this.monitoringEvents = new SynchronizedCollection<MonitoringEventArgs>();

            this.E();

            this.statusImageLabel.Image = KLP.Y;
            this.statusImageLabel.Text = string.Empty;
            this.statusLabel.Text = Resources.LOADING;

            // Provisional title showing the loading text; LoadApplication replaces it with the
            // final title.
            Text = string.Format(CultureInfo.CurrentCulture, YWP.Y(35811), ProductInfo.ProductName, Application.ProductVersion, Resources.LOADING);
            this.notifyIcon.Text = Resources.LOADING;

            Log.Info(YWP.Y(35838), OXP.b_);

            // UpdateProgress returns at once when the percentage is zero, so some stages may not
            // move the splash screen.
            UpdateProgress(CWP.Y(6864), Resources.SPLASH_START, CWP.Y(6868) != 0);

            #endregion Initialize components

            #region Setup exception handlers

            // The same method name Y is attached to several events; the compiler picks the
            // overload whose parameters match each event's delegate type.
            Application.ThreadException += this.Y;
            AppDomain.CurrentDomain.UnhandledException += this.Y;
            TaskScheduler.UnobservedTaskException += this.Y;

            SystemEvents.SessionEnding += this.Y;
            Log.LogEvent += this.Y;

            #endregion Setup exception handlers

            this.cancellationToken = this.cancellationTokenSource.Token;
            this.pathHelper = new PathHelper(OXP.b_);

            // The local database kind comes from an integer cast to LocalDatabaseType.
            this.eventsManager = new EventsManager(this.pathHelper, (LocalDatabaseType)CWP.Y(6872));
            // Members A and J of this form are passed to the monitor manager as callbacks.
            this.monitorManager = new MonitorManager(this.pathHelper, this.A, J);
            // The host name is the concatenation of a fixed string and the user name that UserName
            // also returns.
            this.monitoringControlHost = new MonitoringControlHost(YWP.Y(35887) + OXP.b_, this.monitorManager);

            UpdateProgress(CWP.Y(6876), Resources.SPLASH_START, CWP.Y(6880) != 0);

            this.LocalizeColumns();

            #region Setup tree view

            this.treeListView.CustomizeMenuEnabled = CWP.Y(6884) != 0;

            #endregion Setup tree view

            #region Setup updater

            // Any exception while loading branding images or creating Sparkle is logged and
            // disables the update menu items instead of stopping construction.
            try
            {
                Bitmap background = Resources.folder_view_big;
                Icon appIcon = Icon.FromHandle(Resources.folder_view.GetHicon());

                // When Config.Z is set, a background bitmap and an icon found in a folder under
                // the startup path override the built-in resources; a missing file keeps the
                // default.
                if (Config.Z)
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(7248))))
                    {
                        background = new Bitmap(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(7248)));
                    }

                    if (File.Exists(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150))))
                    {
                        appIcon = new Icon(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150)));
                        // The form gets its own Icon instance, opened from the same file a second
                        // time.
                        this.Icon = new Icon(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150)));
                    }
                }

                // The current tick count is appended to the appcast URL, so each request goes to a
                // distinct address; CheckForUpdates rebuilds it the same way.
                this.sparkle = new Sparkle(string.Concat(ProductInfo.UpdateUrl, YWP.Y(20470), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)), background, appIcon);
                this.sparkle.DoLaunchAfterUpdate = CWP.Y(6888) != 0;
                this.sparkle.CustomInstallerArguments = YWP.Y(35894);
                // Sparkle invokes S when it needs the application to close.
                this.sparkle.CloseApplication = new Action(S);
            }
            catch (Exception ex)
            {
                // CheckForUpdates does nothing unless both of these items are enabled.
                this.updatesMenuItem.Enabled = CWP.Y(6892) != 0;
                this.checkForUpdatesMenuItem.Enabled = CWP.Y(6896) != 0;
                // The argument array is empty, with its length taken from CWP.
                Log.Error(ex, YWP.Y(35997), new object[CWP.Y(6900)]);
            }

            #endregion Setup updater

            #region Setup service and local tray icon

            if (Config.D)
            {
                I();
            }

            #endregion Setup service and local tray icon
        }
        #endregion Form Events

        /// <summary>
        /// Final startup stage, run after the constructor; it reports splash progress at each step
        /// and logs the total load time at the end.
        /// </summary>
        internal void LoadApplication()
        {
            // Replaces the provisional loading title with one that includes OXP.b_ in place of the
            // loading text.
            Text = string.Format(
                    CultureInfo.CurrentCulture,
                    YWP.Y(20123),
                    ProductInfo.ProductName,
                    Application.ProductVersion,
                    OXP.b_);
            notifyIcon.Text = ProductInfo.ProductName;

            // The elapsed time is logged in seconds, rounded to the number of digits given by CWP.
            Stopwatch sw = Stopwatch.StartNew();
            {
                UpdateProgress(CWP.Y(2320), Resources.SPLASH_INIT, CWP.Y(2324) != 0);

                if (Config.Z)
                {
                    // The ?? keeps the current help namespace when no support URL is configured.
                    this.helpProvider.HelpNamespace = ProductInfo.SupportUrl ?? this.helpProvider.HelpNamespace;

                    string path = Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150));
                    {
                        // The static icons are replaced only when the branded icon file exists;
                        // the blank and alternate icons fall back to that same icon when their own
                        // files are missing.
                        if (File.Exists(path))
                        {
                            Icon icon = new Icon(path);
                            this.Icon = icon;

                            defaultIcon = icon;

                            string blank = Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20167));
                            {
                                blankIcon = File.Exists(blank) ? new Icon(blank) : icon;
                            }

                            string alternate = Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20186));
                            {
                                alternateIcon = File.Exists(alternate) ? new Icon(alternate) : icon;
                            }
                        }
                    }
                }

                this.W(CWP.Y(2328) != 0);
                this.C(CWP.Y(2332) != 0);

                this.Y(CWP.Y(2336));
                this.C(CWP.Y(2340));
                // Starts the background loading chains; it captures the UI scheduler, so this call
                // has to happen on the UI thread.
                this.StartLoading();

                UpdateProgress(CWP.Y(2344), string.Empty, CWP.Y(2348) != 0);

                // TrialHelper returns TimeSpan.MinValue when no trial time applies.
                if (Config.O)
                {
                    UpdateProgress(CWP.Y(2352), Resources.SPLASH_TRIAL, CWP.Y(2356) != 0);

                    // Trial

                    TimeSpan timeSpan = TrialHelper.Y(PathHelper.UnlockKeysFile);

                    if (timeSpan != TimeSpan.MinValue)  // trial mode so display days remaining
                    {
                        // The expiry date is today plus the remaining days; for example, 14 days
                        // left on the 1st gives the 15th in the title.
                        Text = string.Format(CultureInfo.CurrentCulture, YWP.Y(20209), this.Text, Resources.TRIAL, (DateTime.Today.AddDays(timeSpan.TotalDays)).ToShortDateString());
                        this.Y(string.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, timeSpan.TotalDays), Resources.INFORMATION, HostMessageType.Information, CWP.Y(2388) != 0);
                        // Periodic key checks run only while a trial is active.
                        keyCheckTimer.Start();   // KeyCheck
                    }
                    else if (!Config.E)
                    {
                        this.trialState = CWP.Y(2392) != 0;
                    }
                }

                UpdateProgress(CWP.Y(2396), Resources.SPLASH_COMPLETE, CWP.Y(2400) != 0);

                if (Config.D)
                {
                    UpdateProgress(CWP.Y(2404), string.Empty, CWP.Y(2408) != 0);
                    Progress.C();
                }

                // The log line records load seconds, user name, version, 32- or 64-bit process,
                // whether the process is elevated, and the OS version.
                Log.Info(YWP.Y(20236),
                      YWP.Y(20394), Math.Round(sw.Elapsed.TotalSeconds, CWP.Y(2424)),
                      OXP.b_,
                      Application.ProductVersion,
                      Environment.Is64BitProcess ? YWP.Y(20408) : YWP.Y(20401),
                      UacHelper.IsProcessElevated() ? string.Concat(YWP.Y(20415), Resources.ADMIN, YWP.Y(20420)) : string.Empty,
                      Environment.OSVersion.VersionString,
                      Environment.NewLine);

                // The configured log level is applied only here, so messages written earlier in
                // loading use the previous level; old logs in the activity log's folder are then
                // cleaned up.
                Log.LogEventLevel = Config.Y;
                {
                    Log.Cleanup(Path.GetDirectoryName(PathHelper.ActivityLog));
                }
            }
        }

        #region Con

        /// <summary>
        /// Starts two task chains and returns without waiting for them. The first runs T on the
        /// thread pool, and its continuations alternate between the UI scheduler and the default
        /// scheduler. The second starts U on the UI scheduler and then continues on the pool. Every
        /// task and continuation receives cancellationToken. Each task option is an integer cast to
        /// the option enum, and the two final continuations use no options.
        /// </summary>
        private void StartLoading()
        {
            // XKP carries this form and the Y method group, so its continuation methods can call
            // back into the form.
            XKP state = new XKP();
            state.nc = this;
            state.nb = Y;

            this.treeListView.StartBusyWait();

            // FromCurrentSynchronizationContext throws InvalidOperationException when the calling
            // thread has no synchronization context, which is why this must run on the UI thread.
            TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            {
                Task.Factory.StartNew(new Action(T), this.cancellationToken, (TaskCreationOptions)CWP.Y(2452), TaskScheduler.Default)
                    .ContinueWith(new Action<Task>(state.V), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2456), taskScheduler)
                    .ContinueWith(new Action<Task>(state.W), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2460), TaskScheduler.Default)
                    .ContinueWith(new Action<Task>(state.D), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2464), TaskScheduler.Default)
                    .ContinueWith(new Action<Task>(state.C), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2468), taskScheduler)
                    .ContinueWith(new Action<Task>(state.Y), this.cancellationToken);

                Task.Factory.StartNew(new Action(U), this.cancellationToken, (TaskCreationOptions)CWP.Y(2472), taskScheduler)
                    .ContinueWith(new Action<Task>(state.N), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2476), TaskScheduler.Default)
                    .ContinueWith(new Action<Task>(this.Y), this.cancellationToken, (TaskContinuationOptions)CWP.Y(2480), TaskScheduler.Default)
                    .ContinueWith(new Action<Task>(state.L), this.cancellationToken);
            }
        }
        #endregion Con

        /// <summary>
        /// Does nothing when the updater failed to build or either update menu item is disabled.
        /// The check itself, GetUpdateStatus, runs synchronously on the calling thread. When an
        /// update exists, the splash progress is closed before Sparkle shows its dialog. Otherwise
        /// a "no updates" message appears only for a check the user started. updateTimer is
        /// switched while the check runs and then set back to Config.C.
        /// </summary>
        private void CheckForUpdates(bool userInitiated)
        {
            if (this.sparkle != null)
            {
                Log.Info(YWP.Y(20423));

                // A fresh tick suffix is added on every check, as in the constructor.
                this.sparkle.AppcastUrl = string.Concat(ProductInfo.UpdateUrl, YWP.Y(20470), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));

                if (this.updatesMenuItem.Enabled)
                {
                    if (this.checkForUpdatesMenuItem.Enabled)
                    {
                        this.updateTimer.Enabled = CWP.Y(2484) != 0;
                        this.statusLabel.Text = Resources.VERSION_CHECK;

                        NetSparkleAppCastItem latestVersion;

                        if (this.sparkle.GetUpdateStatus(this.sparkle.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
                        {
                            Log.Info(YWP.Y(20479));

                            UpdateProgress(CWP.Y(2488), string.Empty, CWP.Y(2492) != 0);
                            Progress.C();

                            this.sparkle.ShowUpdateNeededUI(latestVersion, CWP.Y(2496) != 0);
                        }
                        else
                        {
                            Log.Info(YWP.Y(20524));

                            if (userInitiated)
                            {
                                DialogResult dialogResult = this.Y(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Information, CWP.Y(2504) != 0);
                            }
                        }

                        this.updateTimer.Enabled = Config.C;
                        this.O();
                    }
                }
            }
        }

        #region PluginProxy

        /// <summary>
        /// Delegates to pathHelper, which the constructor created from the user name.
        /// </summary>
        public string UserSettingsPath { get { return this.pathHelper.SettingsDirectory; } }

        public string UserName { get { return OXP.b_; } }

        /// <summary>
        /// Ignores a null sender, null arguments or a null Error. The name shown is the sender's
        /// type name, or the plugin's PluginName when the sender implements IPlugin.
        /// </summary>
        public void Y(object sender, PluginErrorEventArgs e)
        {
            if (sender != null && e != null)
            {
                if (e.Error != null)
                {
                    string name = sender.GetType().Name;
                    {
                        IPlugin plugin = sender as IPlugin;
                        if (plugin != null)
                        {
                            name = plugin.PluginName;
                        }
                    }

                    this.Y(string.Format(CultureInfo.CurrentCulture, Resources.MSG_PLUGIN_ERROR, name, e.Error.Message), Resources.PLUGIN_ERROR, HostMessageType.Exclamation, CWP.Y(2524) != 0);
                }
            }
        }

        /// <summary>
        /// Handles an event raised by a plugin. Cancel is set by comparing HandleUniqueEvent's
        /// result, taken as 1 or 0, with a value from CWP. Follow-up work runs only when Save
        /// reports success. StartNew is given no scheduler, so it uses TaskScheduler.Current, and
        /// its continuation calls the Task overload of WKP.Y.
        /// </summary>
        public void Y(object sender, MonitoringEventArgs e)
        {
            // WKP holds the event and this host so the background delegates can reach both.
            WKP state = new WKP();
            state.nf = e;
            state.ne = this;

            if (state.nf != null)
            {
                state.nf.Cancel = (this.eventsManager.HandleUniqueEvent(state.nf) ? 1 : 0) == CWP.Y(2528);

                if (this.eventsManager.Save(state.nf))
                {
                    Task.Factory.StartNew(new Action(state.Y), this.cancellationToken).ContinueWith(new Action<Task>(state.Y), this.cancellationToken);
                }
            }
        }

        /// <summary>
        /// Only reorders the arguments: modal moves from first place to last.
        /// </summary>
        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType) => this.Y(message, title, messageType, modal);

        #endregion PluginProxy

        #region Ext

        /// <summary>
        /// Clicks clearMenuItem first, which raises its Click handlers. A failure while clearing
        /// the stored events shows an error but does not stop the rest. The in-memory list and
        /// every view are cleared regardless, though the loop stops early once cancellation is
        /// requested.
        /// </summary>
        public void ClearEvents()
        {
            this.clearMenuItem.PerformClick();

            try
            {
                this.eventsManager.Clear(CWP.Y(2532) != 0);
            }
            catch (Exception)
            {
                DialogResult result = ShowMessage(CWP.Y(2536) != 0, Resources.ERROR_CLEAR_LOG, Resources.ERROR, HostMessageType.CriticalError);
            }
            this.monitoringEvents.Clear();

            foreach (IView view in this.views)
            {
                if (this.cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // Each view receives its own new empty list along with the shared token.
                view.RestoreEvents(new List<MonitoringEventArgs>(), this.cancellationToken);
            }
        }
        #endregion Ext

        /// <summary>
        /// Restores topmost state, size and location from Config, then the splitter position.
        /// </summary>
        private void RestoreWindowLayout()
        {
            TopMost = Config.V;
            Size = Config.Y(Size);

            Location = Config.Y();

            try
            {
                // The stored splitter distance is applied only when it is above a threshold from
                // CWP; otherwise the designer value stays.
                if (Config.D > CWP.Y(2544))
                {
                    this.splitContainer.SplitterDistance = Config.D;
                }
            }
            catch (InvalidOperationException ex) // The splitter might be invalid if scaling is enabled, so just reset it
            {
                // The splitter is reset only when the window is not in the state given by CWP.
                if (WindowState != (FormWindowState)CWP.Y(2548))
                {
                    Log.Warn(ex, YWP.Y(20577), new object[CWP.Y(2552)]);
                    this.splitContainer.SplitterDistance = CWP.Y(2556);
                }
            }
        }

        /// <summary>
        /// Runs in the constructor after E(), so the columns already exist; it also sets the tree's
        /// busy-wait text.
        /// </summary>
        private void LocalizeColumns()
        {
            this.treeListView.BusyWaitText = Resources.LOADING;

            // Tree list columns

            this.directoryColumn.Text = Resources.GRID_DIRECTORY;
            this.eventsColumn.Text = Resources.GRID_EVENTS;
            this.subdirectoriesColumn.Text = Resources.GRID_SUBDIRECTORIES;
            this.propertiesColumn.Text = Resources.GRID_PROPERTIES;
            this.detectUsersColumn.Text = Resources.GRID_DETECT_USERS;
            this.snapshotsColumn.Text = Resources.GRID_SNAPSHOTS;
            this.includePatternsColumn.Text = Resources.GRID_INCLUDE_PATTERNS;
            this.excludePatternsColumn.Text = Resources.GRID_EXCLUDE_PATTERNS;
            this.typesColumn.Text = Resources.GRID_TYPES;
            this.descriptionColumn.Text = Resources.GRID_DESCRIPTION;
        }

        #region Pro
        /// <summary>
        /// Returns at once for zero. When the splash bar is behind the target, it moves forward by
        /// one step; if the remaining gap still reaches a threshold, it moves forward again. That
        /// value is reported, and when indeterminate is true the bar then jumps straight to the
        /// target. Every step size and threshold comes from CWP.
        /// </summary>
        private static void UpdateProgress(int progressPercentage, string message, bool indeterminate)
        {
            if (progressPercentage == 0)
            {
                return;
            }

            int current = Progress.ProgressPercentage;
            if (current < progressPercentage)
            {
                current += CWP.Y(2560);
            }
            if (progressPercentage - current >= CWP.Y(2564))
            {
                current += CWP.Y(2568);
            }

            Progress.Y(current, message);

            if (indeterminate)
            {
                Progress.Y(progressPercentage, message);
            }
        }
        #endregion Pro

        #region Mon

        /// <summary>
        /// Maps one event type to its localized title and throws InvalidOperationException for any
        /// value not listed, including any combination of listed values.
        /// </summary>
        private static string GetEventTypeTitle(MonitoringEventTypes monitoringEventTypes)
        {
            switch (monitoringEventTypes)
            {
                case MonitoringEventTypes.New:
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

        #endregion Mon
    }
}
