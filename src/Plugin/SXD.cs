/*
 * Hosts the main window and the plugin host interface it implements. The constructor hooks
 * process-wide exception, session-ending and log events, then builds the path, events, monitor and
 * control-host objects and an update checker. InitializeMainView applies optional branding icons,
 * starts two background task chains through StartLoading, handles the trial state and logs a
 * startup summary. Monitoring events enter through OnMonitoringChange, which checks and saves each
 * one before handing it to a background task. The task chains, event dispatch and ClearEvents
 * share one cancellation token, so cancelling cancellationSource stops steps that have not started
 * yet.
 */
namespace SyroNor.DirectoryMonitor.UI;
using A;
using System;
using SyroNor.DirectoryMonitor.Common;
using System.Windows.Forms;
using System.Diagnostics;
using NetSparkle;
using SyroNor.Core.Logging;
using System.Collections.Generic;
using System.Threading;
using SyroNor.Core.Plugin;
using System.IO;
using System.Drawing;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using System.Threading.Tasks;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Globalization;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using CG.Controls.Grid.Columns;
using ThreadTask = System.Threading.Tasks.Task;

/// <summary>
/// The main UI shown when the application is started.
/// </summary>
public sealed partial class MainForm : Form, IMonitoringPluginHost
{
  /// <summary>
  /// Static, so these values are shared by every instance of the form and last for the whole
  /// process.
  /// </summary>
  private static string lastMessage;
  private static string lastTitle;
  private static int messageCount;
  /// <summary>
  /// Assigned only inside the constructor's try block; if anything there throws first, it stays
  /// null, which is why CheckForUpdates tests it before use.
  /// </summary>
  private readonly Sparkle updater;

  /// <summary>
  /// MEF fills this with every exported IMonitoringPluginUI; the field has no initializer, so it
  /// holds null until a composition container satisfies the import.
  /// </summary>
  [ImportMany]
  IEnumerable<IMonitoringPluginUI> pluginUIs;
  readonly ICollection<IMonitoringPluginUI> loadedPluginUIs = new List<IMonitoringPluginUI>();
  readonly ICollection<IView> views = new List<IView>();
  /// <summary>
  /// cancellationToken is read from this source once in the constructor, so replacing the source
  /// object later would not change the token that the tasks observe.
  /// </summary>
  CancellationTokenSource cancellationSource = new CancellationTokenSource();
  CancellationToken cancellationToken;
  /// <summary>
  /// SynchronizedCollection locks internally, so it can be cleared on the UI thread while task
  /// threads also reach it.
  /// </summary>
  readonly SynchronizedCollection<MonitoringEventArgs> receivedEvents = new SynchronizedCollection<MonitoringEventArgs>();
  readonly PathHelper pathHelper;
  readonly MonitorManager monitorManager;
  readonly EventsManager eventsManager;
  readonly Common.Communication.MonitoringControlHost controlHost;
  bool isLoaded;
  bool isClosing;
  bool isExiting;
  bool isHidden;
  bool trialActive;
  bool isRestarting;
  private long eventCount;
  private long errorCount;
  private long warningCount;

  private IContainer components;
  private TextBox textBox;
  private Label label;
  private Button button1;
  private NotifyIcon trayIcon;
  private ContextMenuStrip trayMenu;
  private ImageList imageList1;
  private System.Windows.Forms.Timer timer1;
  private ContextMenuStrip contextMenu1;
  private ToolStripMenuItem toolStripMenuItem1;
  private ToolStripMenuItem toolStripMenuItem2;
  private SplitContainer workspaceSplitContainer;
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
  private ToolStripMenuItem updateMenuItem1;
  private ToolStripMenuItem updateMenuItem2;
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
  private TreeListView monitorsGrid;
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
  private System.Windows.Forms.Timer updateCheckTimer;
  private ToolStripMenuItem toolStripMenuItem32;
  private ToolStripSeparator toolStripSeparator8;
  private ToolStripStatusLabel statusLabel2;
  private ToolStripStatusLabel statusLabel3;
  private ToolStripStatusLabel statusLabel4;
  private TabPage tabPage;
  private ToolStripStatusLabel statusLabel5;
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
  private ContextMenuStrip contextMenu2;
  private ToolStripMenuItem toolStripMenuItem39;
  private System.Windows.Forms.Timer trialTimer;
  private ToolStripMenuItem toolStripMenuItem40;
  private ToolStripMenuItem toolStripMenuItem41;
  private ToolStripMenuItem toolStripMenuItem42;
  private ToolStripMenuItem toolStripMenuItem43;
  private ImageList imageList2;
  private System.Windows.Forms.Timer timer4;
  private ToolStripStatusLabel statusIconLabel;
  private TreeListColumn descriptionColumn;
  private ToolStripSeparator toolStripSeparator11;
  private ToolStripMenuItem toolStripMenuItem44;
  private ToolStripMenuItem toolStripMenuItem45;

  /// <summary>
  /// Static defaults built from embedded bitmaps; InitializeMainView may overwrite them with icon
  /// files from the startup folder, and because they are static the replacement applies
  /// process-wide.
  /// </summary>
  private static Icon defaultIcon = Icon.FromHandle(OYD.folder_view.GetHicon());
  private static Icon activeIcon = Icon.FromHandle(OYD.folder_view.GetHicon());
  private static Icon blankIcon = Icon.FromHandle(OYD.blank.GetHicon());
  /// <summary>
  /// Comes from pathHelper, which the constructor creates, so it is only meaningful after
  /// construction.
  /// </summary>
  public string UserSettingsPath
  {
    get
    {
      return pathHelper.SettingsDirectory;
    }
  }
  public string UserName
  {
    get
    {
      return UYD.b_;
    }
  }

  public MainForm()
  {
    R();
    statusIconLabel.Image = RJD.W;
    statusIconLabel.Text = string.Empty;
    statusLabel.Text = OYD.LOADING;
    // A placeholder title built from product name, version and loading text; InitializeMainView
    // replaces it once loading begins.
    Text = string.Format(CultureInfo.CurrentCulture, UXD.W(40746), DirectoryMonitor.Common.ProductInfo.ProductName,
      System.Windows.Forms.Application.ProductVersion, OYD.LOADING);
    trayIcon.Text = OYD.LOADING;
    Log.Info(UXD.W(40773), UYD.b_);
    ReportSplashProgress(EXD.W(7388), OYD.SPLASH_START, EXD.W(7392) != 0);
    // Subscribes to UI-thread exceptions, unhandled AppDomain exceptions, unobserved task
    // exceptions and the Windows session-ending notification; these are static events, so each
    // subscription keeps this form reachable until it is removed.
    var threadExceptionEventHandler = new System.Threading.ThreadExceptionEventHandler(this.W);
    Application.ThreadException += threadExceptionEventHandler;
    var unhandledException = new UnhandledExceptionEventHandler(this.W);
    AppDomain.CurrentDomain.UnhandledException += unhandledException;
    var eventHandler = new EventHandler<System.Threading.Tasks.UnobservedTaskExceptionEventArgs>(this.W);
    System.Threading.Tasks.TaskScheduler.UnobservedTaskException += eventHandler;
    var sessionEndingEventHandler = new Microsoft.Win32.SessionEndingEventHandler(this.W);
    Microsoft.Win32.SystemEvents.SessionEnding += sessionEndingEventHandler;
    Log.LogEvent += this.W;
    cancellationToken = cancellationSource.Token;
    // pathHelper has to exist first because the events manager, the monitor manager and
    // UserSettingsPath all read from it.
    pathHelper = new PathHelper(UYD.b_);
    eventsManager = new EventsManager(pathHelper, (LocalDatabaseType)EXD.W(7396));
    monitorManager = new MonitorManager(pathHelper, C, U);
    // Receives monitorManager, so it must be created after the monitor manager.
    controlHost = new Common.Communication.MonitoringControlHost(YQD.W(UXD.W(40822), UYD.b_), monitorManager);
    ReportSplashProgress(EXD.W(7400), OYD.SPLASH_START, EXD.W(7404) != 0);
    LocalizeGridColumns();
    monitorsGrid.CustomizeMenuEnabled = EXD.W(7408) != 0;
    // If the bitmap, icon or updater cannot be created, the two update menu items get their
    // Enabled state set and the error is logged; updater then stays null and later update checks
    // do nothing.
    try
    {
      Bitmap image = OYD.folder_view_big;
      Icon icon = Icon.FromHandle(OYD.folder_view.GetHicon());
      // With Config.J set, files in a subfolder of the startup directory replace the embedded
      // update image and icon, each one only if its file exists; the main icon file also becomes
      // the window icon.
      if (Config.J)
      {
        if (File.Exists(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(15230))))
        {
          image = new Bitmap(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(15230)));
        }
        if (File.Exists(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28126))))
        {
          icon = new Icon(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28126)));
          this.Icon = new Icon(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28126)));
        }
      }
      // The current tick count is added to the appcast URL in invariant culture, so every request
      // gets a distinct query string of plain digits and caches cannot return a stale feed.
      updater = new Sparkle(
        DirectoryMonitor.Common.ProductInfo.UpdateUrl + UXD.W(28446) + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture),
        image, icon);
      updater.DoLaunchAfterUpdate = EXD.W(7412) != 0;
      updater.CustomInstallerArguments = UXD.W(40829);
      updater.CloseApplication = O;
    }
    catch (Exception ex)
    {
      updateMenuItem1.Enabled = EXD.W(7416) != 0;
      updateMenuItem2.Enabled = EXD.W(7420) != 0;
      Log.Error(ex, UXD.W(40932));
    }
    if (Config.S)
    {
      Z();
    }
  }
  internal void InitializeMainView()
  {
    // Replaces the loading title from the constructor with the final title.
    Text = string.Format(CultureInfo.CurrentCulture, UXD.W(28099), DirectoryMonitor.Common.ProductInfo.ProductName,
      System.Windows.Forms.Application.ProductVersion, UYD.b_);
    trayIcon.Text = DirectoryMonitor.Common.ProductInfo.ProductName;
    // Times initialization for the summary written to the log at the end of this method.
    Stopwatch stopwatch = Stopwatch.StartNew();
    ReportSplashProgress(EXD.W(2820), OYD.SPLASH_INIT, EXD.W(2824) != 0);
    if (Config.J)
    {
      helpProvider.HelpNamespace = DirectoryMonitor.Common.ProductInfo.SupportUrl ?? helpProvider.HelpNamespace;
      // When a custom main icon exists, it becomes the default icon and is also the fallback for
      // the blank and active icons whose own files are missing.
      if (File.Exists(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28126))))
      {
        var icon = new Icon(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28126)));
        Icon = icon;
        defaultIcon = icon;
        if (File.Exists(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28143))))
        {
          blankIcon = new Icon(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28143)));
        }
        else
        {
          blankIcon = icon;
        }
        if (File.Exists(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28162))))
        {
          activeIcon = new Icon(Path.Combine(Application.StartupPath, UXD.W(15204), UXD.W(28162)));
        }
        else
        {
          activeIcon = icon;
        }
      }
    }
    D(EXD.W(2828) != 0);
    V(EXD.W(2832) != 0);
    this.W(EXD.W(2836));
    this.V(EXD.W(2840));
    StartLoading();
    ReportSplashProgress(EXD.W(2844), string.Empty, EXD.W(2848) != 0);
    if (Config.L)
    {
      ReportSplashProgress(EXD.W(2852), OYD.SPLASH_TRIAL, EXD.W(2856) != 0);
      // Any result other than TimeSpan.MinValue counts as time remaining: a 14-day span puts the
      // date 14 days after today into the title, shows the days-remaining message and starts
      // trialTimer. For MinValue, trialActive is set from a constant unless Config.R is set.
      var expiration = SYS.W(PathHelper.UnlockKeysFile);
      if (expiration != TimeSpan.MinValue)
      {
        Text = string.Format(CultureInfo.CurrentCulture, UXD.W(28185), Text, OYD.TRIAL,
          DateTime.Today.AddDays(expiration.TotalDays).ToShortDateString());
        this.W(string.Format(CultureInfo.CurrentCulture, OYD.MSG_TRIAL_DAYS_REMAINING, expiration.TotalDays), OYD.INFORMATION, (HostMessageType)EXD.W(2884), EXD.W(2888) != 0);
        trialTimer.Start();
      }
      else if (!Config.R)
      {
        trialActive = EXD.W(2892) != 0;
      }
    }
    ReportSplashProgress(EXD.W(2896), OYD.SPLASH_COMPLETE, EXD.W(2900) != 0);

    if (Config.S)
    {
      ReportSplashProgress(EXD.W(2904), string.Empty, EXD.W(2908) != 0);
      YXD.V();
    }

    // Summary line with elapsed seconds rounded by a constant, user, version, process bitness, an
    // admin marker only when elevated, and OS version.
    Log.Info(UXD.W(28212), UXD.W(28370),
      Math.Round(stopwatch.Elapsed.TotalSeconds, EXD.W(2924)),
      UYD.b_, System.Windows.Forms.Application.ProductVersion, Environment.Is64BitProcess ? UXD.W(28384) : UXD.W(28377),
      SyroNor.Utility.UacHelper.IsProcessElevated() ? UXD.W(28391) + OYD.ADMIN + UXD.W(28396) : string.Empty, Environment.OSVersion.VersionString, Environment.NewLine);
    // The configured log level is applied only now, after the startup messages above have been
    // written.
    Log.LogEventLevel = Config.W;
    Log.Cleanup(Path.GetDirectoryName(PathHelper.ActivityLog));
  }
  private void StartLoading()
  {
    // StartupTasks carries a reference to this form so that its continuation methods can reach it.
    var startup = new StartupTasks { Owner = this };
    monitorsGrid.StartBusyWait();
    // Passing a TaskScheduler ensures our Continuations are run on the UI thread.
    var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
    // First chain: N runs on the thread pool, then startup.W on the UI thread, startup.V and
    // startup.S on the pool, startup.D on the UI thread, and finally startup.I on whichever
    // scheduler is current when StartLoading runs. Each step waits for the one before it, and the
    // numeric continuation options decide which outcomes of the earlier step let the next one run.
    ThreadTask.Factory.StartNew(
        N,
        cancellationToken,
        (TaskCreationOptions)EXD.W(2952),
        TaskScheduler.Default
      )
      .ContinueWith(startup.W, cancellationToken, (TaskContinuationOptions)EXD.W(2956), uiScheduler)
      .ContinueWith(startup.V, cancellationToken, (TaskContinuationOptions)EXD.W(2960), TaskScheduler.Default)
      .ContinueWith(startup.S, cancellationToken, (TaskContinuationOptions)EXD.W(2964), TaskScheduler.Default)
      .ContinueWith(startup.D, cancellationToken, (TaskContinuationOptions)EXD.W(2968), uiScheduler)
      .ContinueWith(startup.I, cancellationToken);
    // Second chain: M is queued to the UI scheduler, so it runs on the UI thread only after
    // control returns to the message loop. Then startup.Y and this.W run on the pool and startup.T
    // follows. The two chains are independent, so their steps have no guaranteed order relative to
    // each other.
    ThreadTask.Factory.StartNew(
        M,
        cancellationToken,
        (TaskCreationOptions)EXD.W(2972),
        uiScheduler
      )
      .ContinueWith(startup.Y, cancellationToken, (TaskContinuationOptions)EXD.W(2976), TaskScheduler.Default)
      .ContinueWith(this.W, cancellationToken, (TaskContinuationOptions)EXD.W(2980), TaskScheduler.Default)
      .ContinueWith(startup.T, cancellationToken);
  }
  private void CheckForUpdates(bool showNoUpdates)
  {
    if (updater != null)
    {
      Log.Info(UXD.W(28399));
      // Builds a fresh tick-based URL on every check, just as the constructor does, so repeated
      // checks never hit a cached feed.
      updater.AppcastUrl = DirectoryMonitor.Common.ProductInfo.UpdateUrl + UXD.W(28446) + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
      // The timer's Enabled is set from a constant while the check runs and restored from Config.V
      // near the end of the method.
      updateCheckTimer.Enabled = EXD.W(2984) != 0;
      statusLabel.Text = OYD.VERSION_CHECK;

      // This initial value is thrown away because GetUpdateStatus assigns latestVersion through
      // its out parameter.
      NetSparkleAppCastItem latestVersion = MKD.W;

      // Only UpdateAvailable leads to the update dialog; every other status is logged as no
      // update, and a message is shown only when showNoUpdates is true.
      if (updater.GetUpdateStatus(updater.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
      {
        Log.Info(UXD.W(28455), latestVersion.Version);

        ReportSplashProgress(EXD.W(2996), string.Empty, EXD.W(3000) != 0);
        YXD.V();

        updater.ShowUpdateNeededUI(latestVersion, EXD.W(3004) != 0);
      }
      else
      {
        Log.Info(UXD.W(28512));

        if (showNoUpdates)
        {
          this.W(OYD.MSG_NO_UPDATES, OYD.NO_UPDATES, (HostMessageType)EXD.W(3008), EXD.W(3012) != 0);
        }
      }
      updateCheckTimer.Enabled = Config.V;
      L();
    }
  }

  private void LocalizeGridColumns()
  {
    // Sets the grid's busy text and column headers from OYD at run time; the constructor calls
    // this before the grid is first shown.
    monitorsGrid.BusyWaitText = OYD.LOADING;
    directoryColumn.Text = OYD.GRID_DIRECTORY;
    eventsColumn.Text = OYD.GRID_EVENTS;
    subdirectoriesColumn.Text = OYD.GRID_SUBDIRECTORIES;
    propertiesColumn.Text = OYD.GRID_PROPERTIES;
    detectUsersColumn.Text = OYD.GRID_DETECT_USERS;
    snapshotsColumn.Text = OYD.GRID_SNAPSHOTS;
    includePatternsColumn.Text = OYD.GRID_INCLUDE_PATTERNS;
    excludePatternsColumn.Text = OYD.GRID_EXCLUDE_PATTERNS;
    typesColumn.Text = OYD.GRID_TYPES;
    descriptionColumn.Text = OYD.GRID_DESCRIPTION;
  }
  private void RestoreWindowLayout()
  {
    TopMost = Config.I;
    Size = Config.W(Size);
    Location = Config.W();
    // SplitterDistance throws InvalidOperationException when the value conflicts with the panels'
    // minimum sizes. The saved value is applied only above a threshold. On failure the code logs a
    // warning and falls back to a fixed distance, but only when the window state differs from the
    // state cast from a constant.
    try
    {
      if (Config.S > EXD.W(3052))
      {
        workspaceSplitContainer.SplitterDistance = Config.S;
      }
    }
    catch (InvalidOperationException ex)
    {
      if (WindowState != (FormWindowState)EXD.W(3056))
      {
        Log.Warn(ex, UXD.W(28565));
        workspaceSplitContainer.SplitterDistance = EXD.W(3064);
      }
    }
  }

  public void OnPluginError(object sender, PluginErrorEventArgs e)
  {
    // Null sender or args, or args without an Error, are ignored silently.
    if (sender == null)
      return;

    if (e == null)
      return;

    if (e.Error != null)
    {
      // The sender's type name is the fallback label: a sender of type FooHandler that is not an
      // IPlugin is reported as FooHandler.
      var pluginName = sender.GetType().Name;
      var plugin = sender as IPlugin;
      if (plugin != null)
      {
        pluginName = plugin.PluginName;
      }

      this.W(string.Format(CultureInfo.CurrentCulture, OYD.MSG_PLUGIN_ERROR, pluginName, e.Error.Message), OYD.PLUGIN_ERROR, (HostMessageType)EXD.W(3028), EXD.W(3032) != 0);
    }
  }

  public void OnMonitoringChange(object sender, MonitoringEventArgs e)
  {
    // EventDispatch carries both the form and the args to the background task and its
    // continuation.
    var dispatch = new EventDispatch { Owner = this, Args = e };
    // Nothing happens unless HKD.W accepts the args. Cancel is then set to whether
    // HandleUniqueEvent's result equals a constant flag, and the event is dispatched only if Save
    // returns true.
    if (HKD.W(dispatch.Args, FKD.W))
    {
      dispatch.Args.Cancel = eventsManager.HandleUniqueEvent(dispatch.Args) == (EXD.W(3036) != 0);
      if (eventsManager.Save(dispatch.Args))
      {
        // The first W overload runs on the pool and the second runs after it on the scheduler
        // current at this call; both are skipped if cancellation has already been requested.
        ThreadTask.Factory.StartNew(dispatch.W, cancellationToken).ContinueWith(dispatch.W, cancellationToken);
      }
    }
  }

  public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
  {
    // Reorders the arguments for this.W, which takes modal last, and returns its DialogResult
    // unchanged.
    return this.W(message, title, messageType, modal);
  }

  public void ClearEvents()
  {
    // The menu item's Click handlers run first, before any stored or in-memory events are cleared.
    toolStripMenuItem39.PerformClick();
    // A failure to clear the stored events only shows an error; the in-memory list and the views
    // below are still cleared.
    try
    {
      eventsManager.Clear(EXD.W(3040) != 0);
    }
    catch (Exception)
    {
      ShowMessage(EXD.W(3044) != 0, OYD.ERROR_CLEAR_LOG, OYD.ERROR, (HostMessageType)EXD.W(3048));
    }
    receivedEvents.Clear();
    // Each view gets a new empty list; a cancellation request stops the loop partway through, and
    // the remaining views keep their old events.
    foreach (IView view in views)
    {
      if (cancellationToken.IsCancellationRequested)
        return;
      view.RestoreEvents(new List<MonitoringEventArgs>(), cancellationToken);
    }
  }

  private static string GetEventTypeTitle(MonitoringEventTypes type)
  {
    // Maps one event type to a heading. A value equal to the constant in the default branch is
    // shown like Created, and any other unlisted value throws InvalidOperationException.
    switch (type)
    {
      case MonitoringEventTypes.Created:
        return OYD.NEW_FILES;
      case MonitoringEventTypes.Changed:
        return OYD.CHANGED_FILES;
      case MonitoringEventTypes.Deleted:
        return OYD.DELETED_FILES;
      case MonitoringEventTypes.Renamed:
        return OYD.RENAMED_FILES;
      case MonitoringEventTypes.Accessed:
        return OYD.ACCESSED_FILES;
      default:
        if ((int)type == EXD.W(3096))
        {
          return OYD.NEW_FILES;
        }
        throw new InvalidOperationException();
    }
  }
  private static string GetEventTypeMessage(MonitoringEventTypes type, string path)
  {
    // Same mapping as GetEventTypeTitle, but the path is formatted into each message in the
    // current culture; unlisted values throw in the same way.
    switch (type)
    {
      case MonitoringEventTypes.Created:
        return string.Format(CultureInfo.CurrentCulture, OYD.MSG_NEW_FILES, path);
      case MonitoringEventTypes.Changed:
        return string.Format(CultureInfo.CurrentCulture, OYD.MSG_CHANGED_FILES, path);
      case MonitoringEventTypes.Deleted:
        return string.Format(CultureInfo.CurrentCulture, OYD.MSG_DELETED_FILES, path);
      case MonitoringEventTypes.Renamed:
        return string.Format(CultureInfo.CurrentCulture, OYD.MSG_RENAMED_FILES, path);
      case MonitoringEventTypes.Accessed:
        return string.Format(CultureInfo.CurrentCulture, OYD.MSG_ACCESSED_FILES, path);
      default:
        if ((int)type == EXD.W(3116))
        {
          return string.Format(CultureInfo.CurrentCulture, OYD.MSG_NEW_FILES, path);
        }
        throw new InvalidOperationException();
    }
  }
  private static string GetEventTypeNames(MonitoringEventTypes type)
  {
    // Works on the enum's ToString text, swapping each member name it finds for a localized word;
    // any text that matches no member name, such as a plain number, passes through unchanged.
    return type.ToString().Replace(MonitoringEventTypes.Created.ToString(), OYD.NEW_FILES)
      .Replace(MonitoringEventTypes.Changed.ToString(), OYD.MODIFICATIONS)
      .Replace(MonitoringEventTypes.Deleted.ToString(), OYD.DELETIONS)
      .Replace(MonitoringEventTypes.Renamed.ToString(), OYD.RENAMES)
      .Replace(MonitoringEventTypes.Accessed.ToString(), OYD.ACCESS_FILES);
  }
  private static void ReportSplashProgress(int percent, string text, bool complete)
  {
    // A zero target is a no-op, so callers can pass 0 to skip a report.
    if (percent == 0)
    {
      return;
    }
    // Moves the displayed percentage toward the target without jumping to it. With current 10 and
    // target 50, one fixed step is added because 10 is below 50, and a second step is added if 50
    // minus the new value is still at least the threshold. The splash then shows that value, and
    // only when complete is true is the target itself shown afterwards.
    int current = YXD.ProgressPercentage;
    if (current < percent)
    {
      current += EXD.W(3068);
    }
    if (percent - current >= EXD.W(3072))
    {
      current += EXD.W(3076);
    }
    YXD.W(current, text);
    if (complete)
    {
      YXD.W(percent, text);
    }
  }

  private sealed partial class StartupTasks
  {
    /// <summary>
    /// Set by StartLoading so the continuation methods can call back into the form.
    /// </summary>
    internal MainForm Owner;
  }

  private sealed partial class EventDispatch
  {
    /// <summary>
    /// Both fields are set together in OnMonitoringChange before the dispatch task starts, and Args
    /// is the same instance whose Cancel was set there.
    /// </summary>
    internal MainForm Owner;
    internal MonitoringEventArgs Args;
  }
}
