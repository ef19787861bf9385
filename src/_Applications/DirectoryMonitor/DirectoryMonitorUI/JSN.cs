using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Core.Plugin.Views.Panels;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI.Views.Controls;
using SyroNor.DirectoryMonitor.UI.Views.Dialogs;
using SyroNor.Utility;
using Microsoft.Win32;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// Directory Monitor user interface.
    /// </summary>
    public sealed partial class JSN : Form, SyroNor.Core.Plugin.Contracts.IMonitoringPluginHost
    {
        #region Members

        private static string er = FSN.D(0);

        private static string es = FSN.D(5);

        private static int et = 0;

        /// <summary>
        /// Private storage of imported add-ins.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> eu;

        /// <summary>
        /// A collection of active add-ins.
        /// </summary>
        private ICollection<IMonitoringPluginUI> ev;

        /// <summary>
        /// A collection of views that support monitoring events.
        /// </summary>
        private ICollection<IView> ew;

        /// <summary>
        /// Manage cancellation of background tasks.
        /// </summary>
        private CancellationTokenSource ex;

        /// <summary>
        /// This cancellation token is passed to all background tasks to allow cancelling when closing.
        /// </summary>
        private CancellationToken ey;

        /// <summary>
        /// Holds unprocessed events.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> ez;

        /// <summary>
        /// Utility members for working with paths.
        /// </summary>
        private readonly PathHelper fa;
    
        /// <summary>
        /// Manages monitoring sessions.
        /// </summary>
        private readonly MonitorManager fb;

        /// <summary>
        /// Handles storage and retrieval of events.
        /// </summary>
        private readonly EventsManager fc;

        /// <summary>
        /// Provides host endpoints for external monitoring control.
        /// </summary>
        private readonly MonitoringControlHost fd;

        /// <summary>
        /// Standard icon.
        /// </summary>
        private Icon fe;

        /// <summary>
        /// Monitoring icon.
        /// </summary>
        private Icon ff;

        /// <summary>
        /// Paused icon.
        /// </summary>
        private Icon fg;

        /// <summary>
        /// Controls whether we are expanding all nodes.
        /// </summary>
        private bool fh;

        /// <summary>
        /// Controls whether first-time load has occurred.
        /// </summary>
        private bool fi;

        /// <summary>
        /// Controls whether first-time load has occurred.
        /// </summary>
        private bool fj;

        /// <summary>
        /// Controls whether the list of attributes needs to be refreshed for a plugin's event panel.
        /// </summary>
        private bool fk;

        /// <summary>
        /// Tracks whether the trial period (unregistered only)/license has expired.
        /// </summary>
        private bool fl;

        /// <summary>
        /// Controls whether monitoring has begun, so that appropriate close handling can occur.
        /// </summary>
        private bool fm;

        /// <summary>
        /// Counts the number of events that have been found.
        /// </summary>
        private long fn;

        /// <summary>
        /// Counts the number of events that have been unique between a threshold.
        /// </summary>
        private long fo;

        /// <summary>
        /// Counts the number of events that have been found at last notification.
        /// </summary>
        private long fp;

        #endregion

        #region Designer Members

        private System.ComponentModel.IContainer fq;
        private TextBox fr;
        private Label fs;
        private Button ft;
        private NotifyIcon fu;
        private ContextMenuStrip fv;
        private ImageList fw;
        private System.Windows.Forms.Timer fx;
        private ContextMenuStrip fy;
        private ToolStripMenuItem fz;
        private ToolStripMenuItem ga;
        private SplitContainer gb;
        private Button gc;
        private ToolStripMenuItem gd;
        private ToolStripMenuItem ge;
        private ToolStripMenuItem gf;
        private OpenFileDialog gg;
        private ToolStripMenuItem gh;
        private ToolStripMenuItem gi;
        private ToolStripMenuItem gj;
        private ToolStripMenuItem gk;
        private ToolStripMenuItem gl;
        private ToolStripMenuItem gm;
        private ToolStripMenuItem gn;
        private ToolStripMenuItem go;
        private ToolStripMenuItem gp;
        private ToolStripMenuItem gq;
        private StatusStrip gr;
        private ToolStripStatusLabel gs;
        private ToolStripMenuItem gt;
        private ToolStripMenuItem gu;
        private Panel gv;
        private ToolStripMenuItem gw;
        private ToolStripMenuItem gx;
        private System.Windows.Forms.Timer gy;
        private ToolStripMenuItem gz;
        private ToolStripSeparator ha;
        private ToolStripMenuItem hb;
        private ToolStripMenuItem hc;
        private ToolStripMenuItem hd;
        private ToolStripMenuItem he;
        private ToolStripMenuItem hf;
        private ToolStripMenuItem hg;
        private TabControl hh;
        private System.Windows.Forms.Timer hi;
        private SaveFileDialog hj;
        private TreeListView hk;
        private TreeListImageColumn hl;
        private TreeListColumn hm;
        private TreeListColumn hn;
        private BoolImageColumn ho;
        private BoolImageColumn hp;
        private BoolImageColumn hq;
        private TreeListColumn hr;
        private TreeListColumn hs;
        private MenuStrip ht;
        private ToolStripSeparator hu;
        private ToolStripSeparator hv;
        private ToolStripMenuItem hw;
        private ToolStripSeparator hx;
        private ToolStripSeparator hy;
        private ToolStripSeparator hz;
        private ToolStripMenuItem ia;
        private ToolStripSeparator ib;
        private ToolStripMenuItem ic;
        private TreeListColumn id;
        private ToolStripMenuItem ie;
        private HelpProvider ig;
        private ToolStripMenuItem ih;
        private ToolStripMenuItem ii;
        private ToolStripMenuItem ij;
        private System.Windows.Forms.Timer ik;
        private ToolStripMenuItem il;
        private ToolStripSeparator im;
        private ToolStripStatusLabel io;
        private ToolStripStatusLabel ip;
        private ToolStripStatusLabel iq;
        private TabPage ir;
        private ToolStripStatusLabel it;
        private RichTextBox iu;
        private ToolStripMenuItem iv;
        private ToolStripMenuItem iw;
        private ToolStripSeparator ix;
        private ToolStripMenuItem iy;
        private ToolStripMenuItem iz;
        private ToolStripSeparator ja;
        private TreeListColumn jb;
        private ToolStripMenuItem jc;
        private ToolStripMenuItem jd;
        private ContextMenuStrip je;
        private ToolStripMenuItem jf;
        private System.Windows.Forms.Timer jg;
        private ToolStripMenuItem jh;
        private ToolStripMenuItem ji;
        private ToolStripMenuItem jj;
        private ToolStripMenuItem jk;
        private ImageList jl;
        private System.Windows.Forms.Timer jm;
        private ToolStripStatusLabel jn;
        private TreeListColumn jo;
        private ToolStripSeparator jp;
        private ToolStripMenuItem DU;
        private ToolStripMenuItem AU;
        private ToolStripMenuItem UU;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JSN"/> class.
        /// </summary>
        public JSN()
        {
            // Collection of add-ins
            this.ev = new List<IMonitoringPluginUI>();
            this.ew = new List<IView>();

            this.ex = new CancellationTokenSource();
            this.ez = new SynchronizedCollection<MonitoringEventArgs>();

            // Create the new standard view icon
            this.fe = Icon.FromHandle(Resources.folder_view.GetHicon());

            this.ff = Icon.FromHandle(Resources.folder_view.GetHicon());

            this.fg = Icon.FromHandle(Resources.blank.GetHicon());

            // Initialize main form components and controls
            this.M();

            this.jn.Image = YZN.D;
            this.jn.Text = string.Empty;

            this.gs.Text = Resources.LOADING;
            this.Text = string.Format(CultureInfo.CurrentCulture, FSN.D(42104), ProductInfo.ProductName, Application.ProductVersion, Resources.LOADING);
            this.fu.Text = Resources.LOADING;

            Log.Info(FSN.D(42131), new object[] { this.UserName});

            D(ESN.D(7416), Resources.SPLASH_START, ESN.D(7420) != 0);

            // Assign default event-handling delegates
            Application.ThreadException += this.D;
            AppDomain.CurrentDomain.UnhandledException += this.D;
            TaskScheduler.UnobservedTaskException += this.D;

            // Handle possible shutdown of the computer to clear settings to allow us to close normally.
            SystemEvents.SessionEnding += this.D;

            // Paint log text when it arrives
            Log.LogEvent += this.D;

            this.ey = this.ex.Token;

            // Initalize the events manager and start working on the background thread
            this.fa = new PathHelper(this.UserName);
            this.fc = new EventsManager(this.fa, LocalDatabaseType.SQLite);
            this.fb = new MonitorManager(this.fa, this.L, this.E);

            // Initialize monitoring event host
            this.fd = new MonitoringControlHost(FSN.D(42180) + this.UserName, this.fb);

            D(ESN.D(7428), Resources.SPLASH_START, ESN.D(7432) != 0);

            this.N();
            this.hk.CustomizeMenuEnabled = true;

            if (Config.U)
            {
                this.R();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the path in which user settings are stored.
        /// </summary>
        public string UserSettingsPath
        {
            get
            {
                return this.fa.SettingsDirectory;
            }
        }

        /// <summary>
        /// Gets the current user's name.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get
            {
                return WTN.b_;
            }
        }

        #endregion

        /// <summary>
        /// Handles the Load event of the MainFrame control.
        /// </summary>
        internal void D()
        {
            this.Text = string.Format(CultureInfo.CurrentCulture, FSN.D(28472), ProductInfo.ProductName, Application.ProductVersion, this.UserName);
            this.fu.Text = ProductInfo.ProductName;

            var timer
                = Stopwatch.StartNew();

            // Display loading info
            D(ESN.D(2836), Resources.SPLASH_INIT, ESN.D(2840) != 0);

            if (Config.S)
            {
                this.ig.HelpNamespace = ProductInfo.SupportUrl ?? this.ig.HelpNamespace;

                // Load icons from the custom configuration directory
                if (File.Exists(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28499))))
                {
                    var customIcon
                        = new Icon(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28499)));

                    this.Icon = customIcon;
                    this.fe = customIcon;

                    if (File.Exists(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28516))))
                    {
                        this.fg = new Icon(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28516)));
                    }
                    else
                    {
                        this.fg = customIcon;
                    }

                    if (File.Exists(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28535))))
                    {
                        this.ff = new Icon(Path.Combine(Application.StartupPath, FSN.D(15571), FSN.D(28535)));
                    }
                    else
                    {
                        this.ff = customIcon;
                    }
                }
            }

            this.N(false);

            this.A(true);

            this.D(ESN.D(2852));
            this.A(ESN.D(2856));

            this.A();

            D(ESN.D(2860), string.Empty, ESN.D(2864) != 0);

            // Display trial
            if (Config.Z)
            {
                D(ESN.D(2868), Resources.SPLASH_TRIAL, ESN.D(2872) != 0);

                var trial
                    = HWU.D(PathHelper.UnlockKeysFile);

                if (trial > TimeSpan.MinValue)
                {
                    this.Text = string.Format(CultureInfo.CurrentCulture, FSN.D(28558), this.Text, Resources.TRIAL, DateTime.Today.AddDays(trial.TotalDays).ToShortDateString());

                    this.D(string.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, trial.TotalDays), Resources.INFORMATION, HostMessageType.Info, true);

                    jg.Start();
                }
                else if (!Config.O)
                {
                    fl = true;
                }
            }

            D(ESN.D(2912), Resources.SPLASH_COMPLETE, ESN.D(2916) != 0);

            if (Config.U)
            {
                D(ESN.D(2920), string.Empty, ESN.D(2924) != 0);
                TSN.A();
            }

            // Calculate the length of time it took to start the application
            timer.Stop();
            Log.Info(FSN.D(28585),
                FSN.D(28743),
                Math.Round(timer.Elapsed.TotalSeconds, 2),
                this.UserName,
                Application.ProductVersion,
                Environment.Is64BitProcess ? FSN.D(28767) : FSN.D(28760),
                UacHelper.IsProcessElevated() ? FSN.D(28774) + Resources.ADMIN + FSN.D(28779) : string.Empty,
                Environment.OSVersion.VersionString,
                Environment.NewLine);

            // Enable logging to the activity log file
            Log.LogEventLevel = Config.D;

            // Cleanup the log directory of old activity log files
            Log.Cleanup(Path.GetDirectoryName(PathHelper.ActivityLog));
        }

        /// <summary>
        /// Launches background tasks to import events from a database and generate
        /// a list of subdirectories.
        /// </summary>
        private void A()
        {
            Action<Task, string> reportFailure
                = (task, message)
                => {
                        if (task.Status != TaskStatus.RanToCompletion)
                        {
                            task.Exception.Handle(error =>
                               {
                                   // A service access error is likely
                                   this.D(error, HostMessageType.Error, FSN.D(566), message, Resources.MSG_ERROR_READ_LOCAL_MONITORS);
                                   return true;
                               });
                        }
                    };

            this.hk.StartBusyWait();

            var scheduler
                = TaskScheduler.FromCurrentSynchronizationContext();

            Task.Factory
                .StartNew(this.C, this.ey, TaskCreationOptions.AttachedToParent, TaskScheduler.Default)
                .ContinueWith(task => reportFailure(task, Resources.MSG_IMPORT_EVENTS), this.ey, TaskContinuationOptions.None, scheduler)
                .ContinueWith(task => reportFailure(task, FSN.D(593)), this.ey, TaskContinuationOptions.None, TaskScheduler.Default)
                .ContinueWith(task => reportFailure(task, FSN.D(610)), this.ey, TaskContinuationOptions.None, TaskScheduler.Default)
                .ContinueWith(task => reportFailure(task, Resources.MSG_IMPORT_LAST_EVENTS), this.ey, TaskContinuationOptions.None, scheduler)
                .ContinueWith(task => reportFailure(task, Resources.MSG_ERROR_UNKNOWN_PROBLEM), this.ey);

            // Start the task that loads the subdirectories and then checks for new updates...
            var task5
                = Task.Factory
                      .StartNew(this.I, this.ey, TaskCreationOptions.AttachedToParent, scheduler)
                      .ContinueWith(task => reportFailure(task, Resources.MSG_IMPORT_SUBDIRS), this.ey, TaskContinuationOptions.None, TaskScheduler.Default)
                      .ContinueWith(this.D, this.ey, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default)
                      .ContinueWith(task => reportFailure(task, Resources.MSG_ERROR_UNKNOWN_PROBLEM), this.ey);
        }

        /// <summary>
        /// Checks for updates.
        /// </summary>
        private void D(bool notifyWhenCurrent)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    // Check for updates
                    Log.Info(FSN.D(28782));

                    // Disable the timer while we are checking
                    ik.Enabled = false;
                    gs.Text = Resources.VERSION_CHECK;

                    string lastVersion = webClient.DownloadString(FSN.D(28829) + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)).Trim();

                    if (new Version(lastVersion) > new Version(Application.ProductVersion))
                    {
                        Log.Info(FSN.D(28956));

                        JSN.D(ESN.D(3004), string.Empty, ESN.D(3008) != 0);
                        TSN.A();

                        if (MessageBox.Show(string.Format(Resources.NEW_VERSION, lastVersion, CultureInfo.CurrentCulture)
                                , Resources.TITLE_PLEASE_UPDATE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string version = lastVersion.Replace(FSN.D(29001), string.Empty);

                            if (version.Length == 3)
                            {
                                version = version.Substring(0, 1) + FSN.D(29004) + version.Substring(1);
                            }

                            ExternalProcessHelper.LaunchUrl(FSN.D(29007) + version);
                        }
                    }
                    else
                    {
                        Log.Info(FSN.D(29163));

                        if (notifyWhenCurrent)
                        {
                            this.D(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Info, ESN.D(3044) != 0);
                        }
                    }

                    // Start the timer back up
                    ik.Interval = Config.UpdateCheckFrequency;
                    ik.Enabled = Config.CheckForUpdates;

                    // Update the last update time
                    this.Z();
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception, FSN.D(29216));
            }
        }

        #region IMonitoringPluginHost Members

        /// <summary>
        /// Handles plugin errors.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SyroNor.Core.Plugin.PluginErrorEventArgs"/> instance containing the event data.</param>
        public void D(object sender, PluginErrorEventArgs e)
        {
            if (sender != null)
            {
            if (e != null)
            {
            if (e.Error != null)
            {
                var pluginName
                    = sender.GetType().Name;

                var plugin
                    = sender as IPlugin;

                if (plugin != null)
                {
                    pluginName = plugin.PluginName;
                }

                this.D(string.Format(CultureInfo.CurrentCulture, Resources.MSG_PLUGIN_ERROR, pluginName, e.Error.Message), Resources.PLUGIN_ERROR, HostMessageType.Error, ESN.D(3068) != 0);
            }
            }
            }
        }

        /// <summary>
        /// Handles incoming monitoring events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SyroNor.Core.Plugin.MonitoringEventArgs"/> instance containing the event data.</param>
        public void D(object sender, MonitoringEventArgs e)
        {
            if (DMN.D(e, VON.D))
            {
                A_Cancel(e);

                if (this.fc.Save(e))
                {
                    Task.Factory
                        .StartNew(() =>
                            {
                                // Highlight existing events
                                this.hk.Invoke((Action<MonitoringEventArgs>)this.A, e);

                                Interlocked.Increment(ref this.fn);
                                Interlocked.Increment(ref this.fo);
                            }, this.ey)
                        .ContinueWith(task => this.Z(Resources.MSG_ERROR_PROCESS_SINGLE_EVENT), this.ey);
                }
            }
        }

        private void A_Cancel(MonitoringEventArgs e)
        {
            e.Cancel = this.fc.HandleUniqueEvent(e);
        }

        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            return this.D(message, title, messageType, modal);
        }

        /// <summary>
        /// Clears all events for the current instance.
        /// </summary>
        public void ClearEvents()
        {
            this.jf.PerformClick();

            try
            {
                // Clear events from database
                this.fc.Clear(false);
            }
            catch (Exception)
            {
                this.ShowMessage(false, Resources.ERROR_CLEAR_LOG, Resources.ERROR, HostMessageType.Error);
            }

            // Clear events from monitor
            this.ez.Clear();

            // Clear events from all views that use events
            foreach (var view in this.ew)
            {
                if (this.ey.IsCancellationRequested)
                {
                    return;
                }

                view.RestoreEvents(new List<MonitoringEventArgs>(0), this.ey);
            }
        }
        #endregion

        #region Settings Management

        /// <summary>
        /// Restores the last user state.
        /// </summary>
        private void U()
        {
            this.TopMost = Config.J;

            this.Size = Config.D(this.Size);
            this.Location = Config.D();

            try
            {
                if (Config.WindowDividerDistance > 0)
                {
                    this.gb.SplitterDistance = Config.WindowDividerDistance;
                }
            }
            catch (InvalidOperationException exception)
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Log.Warn(exception, FSN.D(29257));
                    this.gb.SplitterDistance = 200;
                }
            }
        }
        #endregion

        #region UI Localization

        private void N()
        {
            this.hk.BusyWaitText = Resources.LOADING;
            this.hm.Text = Resources.GRID_DIRECTORY;
            this.hn.Text = Resources.GRID_EVENTS;
            this.ho.Text = Resources.GRID_SUBDIRECTORIES;
            this.hp.Text = Resources.GRID_PROPERTIES;
            this.hq.Text = Resources.GRID_DETECT_USERS;
            this.id.Text = Resources.GRID_SNAPSHOTS;
            this.hr.Text = Resources.GRID_INCLUDE_PATTERNS;
            this.hs.Text = Resources.GRID_EXCLUDE_PATTERNS;
            this.jb.Text = Resources.GRID_TYPES;
            this.jo.Text = Resources.GRID_DESCRIPTION;
        }
        #endregion

        #region Progress Handling

        /// <summary>
        /// Updates the progress indicator with the current step percentage and text.
        /// </summary>
        /// <param name="progressPercentage">The current step percentage.</param>
        /// <param name="text">The current step text.</param>
        /// <param name="updateAll">Whether the update should be sent to the progress screen, whether visible or not, in addition to the main progress bar.</param>
        private static void D(int progressPercentage, string text, bool updateAll)
        {
            if (progressPercentage == 0)
            {
                return;
            }

            var current = TSN.ProgressPercentage;

            if (current < progressPercentage)
            {
                current += 25;
            }

            // advance the start progress
            if (progressPercentage - current >= 10)
            {
                current += 5;
            }

            TSN.D(current, text);

            if (updateAll)
            {
                TSN.D(progressPercentage, text);
            }
        }
        #endregion

        static string D(MonitoringEventTypes eventType)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    {
                        return Resources.NEW_FILES;
                    }
                case MonitoringEventTypes.Changed:
                    {
                        return Resources.CHANGED_FILES;
                    }
                case MonitoringEventTypes.Deleted:
                    {
                        return Resources.DELETED_FILES;
                    }
                case MonitoringEventTypes.Renamed:
                    {
                        return Resources.RENAMED_FILES;
                    }
                case MonitoringEventTypes.Accessed:
                    {
                        return Resources.ACCESSED_FILES;
                    }
                default:
                    {
                        throw new InvalidOperationException();
                    }
            }
        }

        static string D(MonitoringEventTypes eventType, string value)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    {
                        return string.Format(CultureInfo.CurrentCulture, Resources.MSG_NEW_FILES, value);
                    }
                case MonitoringEventTypes.Changed:
                    {
                        return string.Format(CultureInfo.CurrentCulture, Resources.MSG_CHANGED_FILES, value);
                    }
                case MonitoringEventTypes.Deleted:
                    {
                        return string.Format(CultureInfo.CurrentCulture, Resources.MSG_DELETED_FILES, value);
                    }
                case MonitoringEventTypes.Renamed:
                    {
                        return string.Format(CultureInfo.CurrentCulture, Resources.MSG_RENAMED_FILES, value);
                    }
                case MonitoringEventTypes.Accessed:
                    {
                        return string.Format(CultureInfo.CurrentCulture, Resources.MSG_ACCESSED_FILES, value);
                    }
                default:
                    {
                        throw new InvalidOperationException();
                    }
            }
        }

        static string A(MonitoringEventTypes eventTypes)
        {
            return eventTypes.ToString().Replace(MonitoringEventTypes.Created.ToString(), Resources.NEW_FILES)
                .Replace(MonitoringEventTypes.Changed.ToString(), Resources.MODIFICATIONS)
                .Replace(MonitoringEventTypes.Deleted.ToString(), Resources.DELETIONS)
                .Replace(MonitoringEventTypes.Renamed.ToString(), Resources.RENAMES)
                .Replace(MonitoringEventTypes.Accessed.ToString(), Resources.ACCESS_FILES);
        }
    }
}
