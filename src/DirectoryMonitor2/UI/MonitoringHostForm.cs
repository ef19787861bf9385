/*
 * Builds and starts the main monitoring window, which also acts as the plugin host. The
 * constructor builds the designer controls, loads the window and tray icons from the program
 * folder, sets the title and tray text, logs the start, and attaches the global exception,
 * session-ending and log handlers. It then creates the helper objects in dependency order: one
 * PathHelper keyed by the current user is shared by the events manager and the monitor manager,
 * and the monitor manager is in turn wrapped by the control host. UserName and UserSettingsPath
 * are worked out again on every read, the second from that shared PathHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Filter;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using Timer = System.Windows.Forms.Timer;
using UI = SyroNor.DirectoryMonitor.UI;
using Common = SyroNor.DirectoryMonitor.Common;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        private static string titleTemplate;
        private static string configFileName;
        private static int retryCount;
        private static int maxEventCount;
        /// <summary>
        /// MEF fills this with every exported IMonitoringPluginUI when the form is composed; before
        /// composition it is null.
        /// </summary>
        [ImportMany]
        private IEnumerable<IMonitoringPluginUI> importedPluginUis;
        private ICollection<IMonitoringPluginUI> pluginUis = new List<IMonitoringPluginUI>();
        private ICollection<IView> views = new List<IView>();

        /// <summary>
        /// Cancelling this source signals every operation that was handed the token copied into
        /// cancellationToken.
        /// </summary>
        private CancellationTokenSource monitorCancellation = new CancellationTokenSource();
        private CancellationToken cancellationToken;
        /// <summary>
        /// SynchronizedCollection locks each call, so event arguments can be added from monitoring
        /// threads while the UI thread reads them; a read followed by a removal still needs its own
        /// lock to act as one step.
        /// </summary>
        private readonly SynchronizedCollection<MonitoringEventArgs> pendingEvents =
            new SynchronizedCollection<MonitoringEventArgs>();

        /// <summary>
        /// These four readonly helpers are set only in the constructor, and in a fixed order,
        /// because each later one needs an earlier one.
        /// </summary>
        private readonly PathHelper pathHelper;
        private readonly MonitorManager monitorManager;
        private readonly EventsManager eventsManager;
        private readonly MonitoringControlHost controlHost;

        /// <summary>
        /// defaultIcon and DefaultIcon are two separate Icon objects loaded from the same file;
        /// alertIcon comes from the pause image.
        /// </summary>
        private Icon defaultIcon, DefaultIcon, alertIcon;

        private bool isBusy, exitApplication, isPaused, closing, isTreeExpanded, isDirty;
        /// <summary>
        /// Counters of logged entries by severity; long keeps a busy session from overflowing them.
        /// </summary>
        private long ErrorCount, WarningCount, InfoCount;

        private IContainer components;
        private TextBox searchBox;
        private Label statusLabel2;
        private Button hideButton;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private ImageList iconList;
        private Timer refreshTimer;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem addItem;
        private ToolStripMenuItem editMenuItem;
        private SplitContainer splitContainer;
        private Button browseButton;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private OpenFileDialog importDialog;
        private ToolStripMenuItem clearItem;
        private ToolStripMenuItem minimizeMenuItem2;
        private ToolStripMenuItem pauseMenuItem;
        private ToolStripMenuItem restartMenuItem;
        private ToolStripMenuItem addFolderItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem findMenuItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private Panel contentPanel;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripMenuItem settingsMenuItem;
        private Timer autoSaveTimer;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripSeparator windowMenuSeparator;
        private ToolStripMenuItem minimizeMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private ToolStripMenuItem showMenuItem;
        private ToolStripMenuItem hideMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private TabControl tabControl;
        private Timer alertTimer;
        private SaveFileDialog exportDialog;
        private TreeListView monitorTree;
        private TreeListImageColumn iconColumn;
        private TreeListColumn nameColumn;
        private TreeListColumn pathColumn;
        private BoolImageColumn enabledColumn;
        private BoolImageColumn activeColumn2;
        private BoolImageColumn activeColumn;
        private TreeListColumn PathsColumn;
        private TreeListColumn FiltersColumn;
        private MenuStrip mainMenuStrip;
        private ToolStripSeparator fileSeparator;
        private ToolStripSeparator editSeparator;
        private ToolStripMenuItem recentFilesMenuItem;
        private ToolStripSeparator viewSeparator;
        private ToolStripSeparator toolsSeparator;
        private ToolStripSeparator helpSeparator;
        private ToolStripMenuItem resumeMenuItem;
        private ToolStripSeparator pluginSeparator;
        private ToolStripMenuItem pluginsMenuItem;
        private TreeListColumn dateColumn;
        private ToolStripMenuItem checkMenuItem;
        private HelpProvider helpProvider;
        private ToolStripMenuItem logMenuItem;
        private ToolStripMenuItem logClearMenuItem;
        private ToolStripMenuItem logExportMenuItem;
        private Timer notifyTimer;
        private ToolStripMenuItem updateMenuItem;
        private ToolStripSeparator updateSeparator;
        private ToolStripStatusLabel WarningLabel;
        private ToolStripStatusLabel ErrorLabel;
        private ToolStripStatusLabel stateStatusLabel;
        private TabPage logTab;
        private ToolStripStatusLabel InfoLabel;
        private LogTextBox LogBox;
        private ToolStripMenuItem toolbarMenuItem;
        private ToolStripMenuItem windowMenuItem;
        private ToolStripSeparator windowSeparator;
        private ToolStripMenuItem exitSeparatorMenuItem;
        private ToolStripMenuItem trayExitMenuItem;
        private ToolStripSeparator traySeparator;
        private TreeListColumn sourceColumn;
        private ToolStripMenuItem trayShowMenuItem;
        private ToolStripMenuItem trayHideMenuItem;
        private ContextMenuStrip listContextMenu;
        private ToolStripMenuItem clearMenuItem;
        private Timer expiryTimer;
        private ToolStripMenuItem listDeleteMenuItem;
        private ToolStripMenuItem listSelectAllMenuItem;
        private ToolStripMenuItem listFilterMenuItem;
        private ToolStripMenuItem listRefreshMenuItem;
        private ImageList iconList2;
        private Timer heartbeatTimer;
        private ToolStripStatusLabel imageStatusLabel;
        private TreeListColumn detailsColumn;
        private ToolStripSeparator trayExitSeparator;
        private ToolStripMenuItem filterOnMenuItem;
        private ToolStripMenuItem filterOffMenuItem;
        private ToolStripMenuItem filterClearMenuItem;
        private ToolStripMenuItem filterSaveMenuItem;
        private ToolStripMenuItem filterLoadMenuItem;
        private ToolStripMenuItem columnMenuItem;
        private ToolStripMenuItem columnShowMenuItem;
        private ToolStripMenuItem columnHideMenuItem;
        private ToolStripMenuItem columnResetMenuItem;
        private ToolStripMenuItem columnOrderMenuItem;
        private ToolStripMenuItem columnSizeMenuItem;
        private ToolStripSeparator columnSeparator;
        private ToolStripMenuItem exportAllMenuItem;
        private ToolStripMenuItem exitMenuItem2;
        private GlobalTextFilterControl globalFilterControl;
        private ToolStripMenuItem languageMenuItem;

        public MonitoringHostForm()
        {
            // Must run first: every control field used below is null until the designer code
            // creates it.
            InitializeComponent();
            // Both icon paths are relative to the program folder; the Icon constructor throws if a
            // file is missing, which would abort creation of the form.
            var iconPath = Path.Combine(GetProgramPath(), "Images\\ntfs.ico");
            var iconPause = Path.Combine(GetProgramPath(), "Images\\pause.ico");
            defaultIcon = new Icon(iconPath);
            DefaultIcon = new Icon(iconPath);
            alertIcon = new Icon(iconPause);
            // The text is cleared so the status label shows only its image.
            imageStatusLabel.Image = ImageSlot.Image;
            imageStatusLabel.Text = string.Empty;
            statusLabel.Text = Config.Messages.STR_PRIVATE_LAB;
            // The title template gets three values: the application name, the version from the
            // assembly's product version attribute, and the lab string that is also used for the
            // status and tray text.
            Text = String.Format(CultureInfo.CurrentCulture, UI.Config.Messages.STR_APPLICATION_TITLE, Common.Config.Messages.STR_APPLICATION_NAME,
                Application.ProductVersion, Config.Messages.STR_PRIVATE_LAB);
            trayIcon.Text = Config.Messages.STR_PRIVATE_LAB;
            // UserName reads PluginHostState.CurrentUser directly, so it can be logged before
            // pathHelper exists.
            Logger.Info(String.Format(Config.Messages.STR_MESSAGE_Program_WasStarted, UserName));
            // The third argument is true whenever that table entry is nonzero; a second call with
            // other entries follows once the managers exist.
            ScheduleAt(IntTable.Get(8320), InstanceSlot08.Invoke(), IntTable.Get(8324) != 0);

            // Three hooks cover unhandled exceptions on the UI thread, on any other thread, and in
            // faulted tasks whose exception was never observed.
            Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
            Microsoft.Win32.SystemEvents.SessionEnding += HandleSessionEnding;

            // Attached only after the startup message was written, so later log entries reach
            // AppendLogEntry.
            Logger.Logged += AppendLogEntry;

            // Work started with this token ends when monitorCancellation is cancelled.
            cancellationToken = monitorCancellation.Token;
            // This single PathHelper is shared by both managers and by UserSettingsPath, so it has
            // to be created before any of them.
            pathHelper = new PathHelper(UserName);
            eventsManager = new EventsManager(pathHelper);
            // BeginMonitoring and RequestRefresh are passed as callbacks, so the monitor manager
            // calls back into this form.
            monitorManager = new MonitorManager(pathHelper, BeginMonitoring, RequestRefresh);
            // The service name is derived from the current user, and the monitor manager has to
            // exist already because the control host wraps it.
            controlHost = new MonitoringControlHost(ConnectionSettings.GetServiceName(UserName), monitorManager);
            ScheduleAt(IntTable.Get(8328), InstanceSlot08.Invoke(), IntTable.Get(8332) != 0);

            ApplyColumnTitles();
            // The name column's filter is bound to the tree that owns it, after the column titles
            // have been set.
            nameColumn.Filter = new ColumnFilter(monitorTree);
            globalFilterControl.GetTextBox().EmptyText = UI.Config.Messages.STR_UI_NodePathFilterEmpty;
            // The customize menu is enabled only when that table entry is nonzero.
            monitorTree.CustomizeMenuEnabled = IntTable.Get(8336) != 0;
            // When starting hidden the form goes straight to the tray and returns, so the stored
            // window state is never applied.
            if (UI.Config.StartHidden)
            {
                HideToTray();
                return;
            }

            if (UI.Config.ApplyWindowState)
            {
                // The stored integer is cast without a range check; for example 2 gives Maximized,
                // and an undefined value is still assigned as it is.
                WindowState = (FormWindowState)IntTable.Get(8340);
            }
        }

        /// <summary>
        /// Worked out again on every read from the shared pathHelper, so it follows whatever that
        /// helper resolves for the current user.
        /// </summary>
        public string UserSettingsPath { get { return ApplicationCfg.GetUserApplicationCfgPath(pathHelper); } }

        public string UserName
        {
            get
            {
                // Not cached: each read returns the host's current user at that moment.
                return PluginHostState.CurrentUser;
            }
        }
    }
}
