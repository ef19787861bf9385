/*
 * Builds the main window of a per-user directory-monitoring application that hosts monitoring
 * plugins. The constructor wires up the per-user managers and global exception and session
 * handlers, and starts the splash progress. OnShown must follow it: it applies branded icons,
 * loads config, monitors and events, runs the trial check and closes the splash. Plugin events
 * pass through OnPluginEvent, which deduplicates and saves each one, then finishes it on a
 * background task. That task and the view loop in ClearEvents both stop on cancelToken, and
 * CheckForUpdates queries a NetSparkle appcast and re-arms its own timer.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Security.Principal;
using Microsoft.Win32;
using System.ComponentModel;
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.Utility;
using NetSparkle;

namespace SyroNor.DirectoryMonitor.UI.Simple
{
	public sealed partial class MainForm : Form, IMonitoringPluginHost
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MainForm"/> class.
		/// </summary>
#pragma warning disable 0612,618,1587
		public MainForm()
		{
			// The token source is created first because its token is copied into cancelToken
			// further down, and every background task and view loop in this class observes that
			// token.
			cancelSettingsToken = new CancellationTokenSource();
			// SynchronizedCollection locks each add, clear and enumeration, so access to the
			// collected events from more than one thread is serialized.
			collectedEvents = new SynchronizedCollection<MonitoringEventArgs>();
			// InitializeComponent has to run before the assignments below, because it creates
			// lblStatus, notifyIcon, the grid columns and the other designer controls they touch.
			InitializeComponent();

			// Set defaults
			lblStatus.Image = Resources.blank;
			lblStatus.Text = string.Empty;
			toolStripStatusLabel7.Text = Resources.LOADING;
			// While loading, the loading text fills the slot where OnShown later puts the user
			// name, using the same format resource.
			Text = string.Format(CultureInfo.CurrentCulture, Resources.MAIN_FORM_TEXT1, ProductInfo.ProductName, Application.ProductVersion, Resources.LOADING);
			notifyIcon.Text = Resources.LOADING;

			Log.Info(Constants.DASHLINE, Environment.UserName);
			// The splash bar is driven in steps of 5, 10, 20, 80, 90 and 100 across the
			// constructor and OnShown; ReportProgress decides how far each call actually moves it.
			ReportProgress(5, Resources.SPLASH_START, false);

			// Subscribe to events
			Application.ThreadException += HandleThreadExceptions;
			// These are static events, so they keep a reference to this form for as long as it
			// stays subscribed.
			AppDomain.CurrentDomain.UnhandledException += HandleUnhandledExceptions;
			TaskScheduler.UnobservedTaskException += HandleUnobservedTaskExceptions;
			Microsoft.Win32.SystemEvents.SessionEnding += HandleSessionEnding;
			Log.LogEvent += Log_LogEvent;

			// Tasks started in OnPluginEvent and the loop in ClearEvents check this copy, so
			// cancelling cancelSettingsToken stops both.
			cancelToken = cancelSettingsToken.Token;
			pathHelper = new PathHelper(Environment.UserName);
			// The events manager gets the Memory database type together with the user's path
			// helper.
			eventsManager = new EventsManager(pathHelper, LocalDatabaseType.Memory);
			// LoadMonitors and SaveMonitors are passed as delegates, so the monitor manager calls
			// back into this form whenever it loads or persists monitors.
			monitorManager = new MonitorManager(pathHelper, LoadMonitors, SaveMonitors);
			// The host name ends with the current user name, so a user named user1 gets the fixed
			// prefix followed by "user1", giving each user a distinct name.
			monitoringControlHost = new MonitoringControlHost("DirectoryMonitorService_DirectoryMonitorControl_" + Environment.UserName, monitorManager);

			ReportProgress(10, Resources.SPLASH_START, false);

			// Needs the columns that InitializeComponent created; it only sets their localized
			// header text.
			InitGridHeaders();
			treeListView1.CustomizeMenuEnabled = false;

			// Show Control Panel
			if(Config.ShowControl)
			{
				ShowControlPanel();
			}
		}
#pragma warning restore 0612,618,1587

		/// <summary>
		/// These icons are static and come from resource bitmaps; when branding image files exist,
		/// OnShown overwrites all three.
		/// </summary>
		private static System.Drawing.Icon allDirsIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
		private static System.Drawing.Icon attentionIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
		private static System.Drawing.Icon restingIcon = Icon.FromHandle(Resources.blank.GetHicon());

		#region IMonitoringPluginHost Members

		private static string pendingStatusText;
		private static string pendingStatusTitle;
		private static int pendingStatusCount;

		/// <summary>
		/// MEF fills this with every exported IMonitoringPluginUI when the form is composed; until
		/// then the field stays null.
		/// </summary>
		[ImportMany]
		private IEnumerable<IMonitoringPluginUI> UIPlugins;
		private ICollection<IMonitoringPluginUI> plugins = new List<IMonitoringPluginUI>();
		/// <summary>
		/// ClearEvents walks this list and hands each view an empty event list.
		/// </summary>
		private ICollection<IView> Views = new List<IView>();

		private CancellationTokenSource cancelSettingsToken;
		private CancellationToken cancelToken;
		private readonly SynchronizedCollection<MonitoringEventArgs> collectedEvents;
		private readonly PathHelper pathHelper;
		private readonly MonitorManager monitorManager;
		private readonly EventsManager eventsManager;
		private readonly MonitoringControlHost monitoringControlHost;

		private bool isClosing;
		private bool isLoaded;
		private bool settingsChanged;
		private bool startInTray;
		/// <summary>
		/// OnShown sets this when the trial check returns no remaining time and the app is not in
		/// embedded mode.
		/// </summary>
		private bool checkUnlockKeyImport;
		private bool isPaused;
		private long totalEvents;
		private long newEvents;
		private long lastEventTicks;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ImageList imgIcons;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
		private System.Windows.Forms.TabControl tabPanel;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private CG.Controls.Grid.TreeListView treeListView1;
		private CG.Controls.Grid.Columns.TreeListImageColumn columnImages;
		private CG.Controls.Grid.Data.TreeListColumn columnMonitorString;
		private CG.Controls.Grid.Data.TreeListColumn columnEvents;
		private CG.Controls.Grid.Columns.BoolImageColumn columnIncludeSubdirectories;
		private CG.Controls.Grid.Columns.BoolImageColumn columnIncludeFileProperties;
		private CG.Controls.Grid.Columns.BoolImageColumn columnDetectUsers;
		private CG.Controls.Grid.Data.TreeListColumn columnIncludeFilter;
		private CG.Controls.Grid.Data.TreeListColumn columnExcludeFilter;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
		private CG.Controls.Grid.Data.TreeListColumn columnIncludeSnapshots;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
		private System.Windows.Forms.Timer tmrUpdateCheck;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.TabPage tabEvents;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private CG.Controls.Grid.Data.TreeListColumn columnTypes;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
		private System.Windows.Forms.Timer tmrStartTray;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer4;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private CG.Controls.Grid.Data.TreeListColumn columnDescription;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem46;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem47;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem48;

#pragma warning disable 612
		/// <summary>
		/// Gets the user settings path.
		/// </summary>
		/// <value>The user settings path.</value>
		public string UserSettingsPath
		{
			// Resolved through the PathHelper that the constructor built for the current Windows
			// user.
			get { return pathHelper.SettingsDirectory; }
		}
#pragma warning restore 612

		/// <summary>
		/// Gets the name of the user.
		/// </summary>
		/// <value>The name of the user.</value>
		public string UserName
		{
			get { return Environment.UserName; }
		}

		#endregion

#pragma warning restore 612
		/// <summary>
		/// Must run after the constructor, because it relies on pathHelper, the managers and the
		/// designer controls. LoadConfig comes before the counters and the monitor load so they see
		/// the loaded settings.
		/// </summary>
		internal void OnShown()
		{
			// Replaces the loading placeholder in the title with the real user name now that
			// loading is under way.
			Text = string.Format(CultureInfo.CurrentCulture, Resources.MAIN_FORM_TEXT1, ProductInfo.ProductName, Application.ProductVersion, Environment.UserName);
			notifyIcon.Text = ProductInfo.ProductName;
			// Times the whole load; the elapsed seconds go into the final log entry.
			var watch = Stopwatch.StartNew();
			ReportProgress(20, Resources.SPLASH_INIT, false);

			if(Config.ProductBranding)
			{
				// When SupportUrl is null, the help namespace set in the designer is kept.
				helpProvider.HelpNamespace = ProductInfo.SupportUrl ?? helpProvider.HelpNamespace;
				// Branding applies only if AppIcon.ico exists. The attention and resting icons
				// then fall back to that same icon when their own files are absent.
				if(File.Exists(Path.Combine(Application.StartupPath, "Images", "AppIcon.ico")))
				{
					var productIcon = new Icon(Path.Combine(Application.StartupPath, "Images", "AppIcon.ico"));

					Icon = productIcon;
					// This assignment changes the static field, so the branded icon replaces the
					// resource default for the rest of the process.
					allDirsIcon = productIcon;

					if(File.Exists(Path.Combine(Application.StartupPath, "Images", "AppIcon_Attention.ico")))
					{
						attentionIcon = new Icon(Path.Combine(Application.StartupPath, "Images", "AppIcon_Attention.ico"));
					}
					else
					{
						attentionIcon = productIcon;
					}

					if(File.Exists(Path.Combine(Application.StartupPath, "Images", "AppIcon_Resting.ico")))
					{
						restingIcon = new Icon(Path.Combine(Application.StartupPath, "Images", "AppIcon_Resting.ico"));
					}
					else
					{
						restingIcon = productIcon;
					}
				}
			}
			// Order matters: config first, then the monitor count and zeroed event counters, then
			// monitors and stored events.
			LoadConfig(false);
			UpdateMonitorCount(false);
			UpdateEventCount(0);
			UpdateNewEventCount(0);
			LoadMonitorsAndEvents();

			ReportProgress(80, string.Empty, false);

			// Show COMMERCIAL notice
			if(Config.CheckTrial)
			{
				ReportProgress(90, Resources.SPLASH_TRIAL, false);

				// TimeSpan.MinValue is the result that means no remaining trial time, and it sends
				// control to the unlock-key branch.
				var timeRemaining = PathHelper.UnlockKeysFile.GetDaysToExpireNetwork();
				if(timeRemaining != TimeSpan.MinValue)
				{
					// The expiry date is today plus the remaining days, so 12.0 remaining days
					// shows the short date twelve days from today.
					Text = string.Format(CultureInfo.CurrentCulture, Resources.MAIN_FORM_EVAL, Text, Resources.TRIAL, DateTime.Today.AddDays(timeRemaining.TotalDays).ToShortDateString());

					var result = ShowMessage(string.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, (object)timeRemaining.TotalDays), Resources.INFORMATION, HostMessageType.Warning, false);
					// The tray-start timer is started only after the trial message has been shown.
					tmrStartTray.Start();
				}
				else if(!Config.EmbeddedMode)
				{
					// Only set outside embedded mode; in embedded mode an expired trial leaves no
					// flag set here.
					checkUnlockKeyImport = true;
				}
			}

			ReportProgress(100, Resources.SPLASH_COMPLETE, false);

			// Closes the splash here only when the control panel is shown; otherwise it stays
			// until some later step hides it.
			if(Config.ShowControl)
			{
				ReportProgress(100, string.Empty, false);
				ProgressForm.HideProgress();
			}

			// Elapsed time is rounded to two decimals, so 3.456 seconds is logged as 3.46.
			Log.Info("*** App loaded in {0} seconds. ({1}, new feature highlight policy={2}, userName={3}, {4}, {5}, OS version={6}, SID={7})",
				"Directory Monitor",
				Math.Round(watch.Elapsed.TotalSeconds, 2),
				Environment.UserName,
				Application.ProductVersion,
				Environment.Is64BitProcess ? "64 bit Process" : "32 bit Process",
				UacHelper.IsProcessElevated() ? "running with " + Resources.ADMIN + " permissions" : string.Empty,
				Environment.OSVersion.VersionString,
				Environment.NewLine);
			// Verbosity from config takes effect only after loading, so it governs log events from
			// this point on.
			Log.LogEventLevel = Config.VerbosityLevel;
			// Cleanup runs on the directory that holds the activity log.
			Log.Cleanup(Path.GetDirectoryName(PathHelper.ActivityLog));
		}

		private void CheckForUpdates(bool showNoUpdatesMessage)
		{
			Log.Info("Checking for updates...");
			// The timer is switched off for the duration of the check and is only switched back on
			// at the end when AutoUpdateCheck is set.
			tmrUpdateCheck.Enabled = false;
			toolStripStatusLabel7.Text = Resources.VERSION_CHECK;
			// The built-in images are the defaults; branded AppImage.png and AppIcon.ico files
			// replace them when present.
			Bitmap updateImage = Resources.folder_view_big;
			Icon updateIcon = allDirsIcon;
			if(Config.ProductBranding)
			{
				if(File.Exists(Path.Combine(Application.StartupPath, "Images", "AppImage.png")))
				{
					updateImage = new Bitmap(Path.Combine(Application.StartupPath, "Images", "AppImage.png"));
				}
				if(File.Exists(Path.Combine(Application.StartupPath, "Images", "AppIcon.ico")))
				{
					updateIcon = new Icon(Path.Combine(Application.StartupPath, "Images", "AppIcon.ico"));
					Icon = new Icon(Path.Combine(Application.StartupPath, "Images", "AppIcon.ico"));
				}
			}

			// Appending the current tick count makes every request URL different, so caches
			// between here and the server cannot return an older appcast.
			var updateUrl = ProductInfo.UpdateUrl + "?nocache=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
			// The using block disposes the updater once the check, and any update UI it shows, has
			// returned.
			using(var sparkle = new Sparkle(updateUrl, updateImage, updateIcon))
			{
				sparkle.DoLaunchAfterUpdate = false;
				sparkle.CustomInstallerArguments = "/passive";
				// Gives the updater the form's own exit routine, so an installer launched by it
				// closes the app in the normal way.
				sparkle.CloseApplication = ExitApplication;
				NetSparkleAppCastItem latestVersion = null;
				// latestVersion is filled through the out parameter and is only read in the
				// update-available branch.
				if(sparkle.GetUpdateStatus(sparkle.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
				{
					Log.Info("Update available: version {0}", latestVersion.Version);
					ReportProgress(100, string.Empty, false);
					// The splash is closed first so it cannot overlap the update dialog.
					ProgressForm.HideProgress();
					sparkle.ShowUpdateNeededUI(latestVersion, false);
				}
				else
				{
					Log.Info("No updates available.");
					if(showNoUpdatesMessage)
					{
						ShowMessage(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Information, false);
					}
				}
			}

			if(Config.AutoUpdateCheck)
			{
				tmrUpdateCheck.Interval = Config.UpdateCheckInterval;
				tmrUpdateCheck.Enabled = true;
			}
			// Puts the status bar back after the version-check text set at the start.
			RestoreStatus();
		}

		/// <summary>
		/// Error event handler.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		public void OnPluginErrorEvent(object sender, PluginErrorEventArgs e)
		{
			// Nothing is shown when the sender, the args or the wrapped exception is null.
			if(sender != null && e != null)
			{
				if(e.Error != null)
				{
					// The runtime type name is the fallback label; a sender that implements
					// IPlugin shows its PluginName instead.
					var pluginName = sender.GetType().Name;
					var plugin = sender as IPlugin;
					if(plugin != null)
					{
						pluginName = plugin.PluginName;
					}

					ShowMessage(
						string.Format(
							CultureInfo.CurrentCulture,
							Resources.MSG_PLUGIN_ERROR,
							pluginName,
							e.Error.Message),
						Resources.PLUGIN_ERROR,
						HostMessageType.Warning,
						false);
				}
			}
		}

		/// <summary>
		/// Event handler.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		public void OnPluginEvent(object sender, MonitoringEventArgs e)
		{
			if(e != null)
			{
				// The deduplication result is written back into e.Cancel, where the plugin that
				// raised the event can read it after the handler returns.
				e.Cancel = eventsManager.HandleUniqueEvent(e);
				// Only events the manager reports as saved go on to further handling; unsaved ones
				// stop here.
				var saved = eventsManager.Save(e);
				if(saved)
				{
					// HandlePluginEvent runs on a pool task and HandlePluginErrors runs after it.
					// The plugin's call returns at once without waiting, and a cancelled token
					// stops both from starting.
					var task = Task.Factory.StartNew(
							() => HandlePluginEvent(e), cancelToken)
							.ContinueWith(
								HandlePluginErrors,
								cancelToken);
				}
			}
		}

		/// <summary>
		/// Show the message with the specified host.
		/// </summary>
		/// <returns>
		/// The message.
		/// </returns>
		/// <param name='modal'>
		/// If set to <c>true</c> the message is modal.
		/// </param>
		public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
		{
			 // Only reorders the arguments for the overload that takes modal last.
			 return ShowMessage(message, title, messageType, modal);
		}

		/// <summary>
		/// Clears the events.
		/// </summary>
		public void ClearEvents()
		{
			// The menu item's Click handlers run before any clearing starts.
			toolStripMenuItem41.PerformClick();

			try
			{
				// A failure to clear the store is shown as an error, but clearing still continues
				// with the in-memory list and the views.
				eventsManager.Clear(false);
			}
			catch(Exception)
			{
				ShowMessage(
						false,
						Resources.ERROR_CLEAR_LOG,
						Resources.ERROR,
						HostMessageType.Error);
			}

			collectedEvents.Clear();
			foreach(var view in Views)
			{
				// When cancellation is requested, the loop returns at once and the remaining views
				// keep their old events.
				if(cancelToken.IsCancellationRequested)
				{
					return;
				}
				view.RestoreEvents(new List<MonitoringEventArgs>(), cancelToken);
			}
		}

		/// <summary>
		/// Applies the settings.
		/// </summary>
		private void ApplySettings()
		{
			// Apply display settings and other non-monitor related settings
			TopMost = Config.AlwaysOnTop;
			Size = Config.GetCoordinates(Size);
			Location = Config.GetCoordinates();

			// Split Container
			try
			{
				// Stored distances of 100 or less are ignored and the designer value stays.
				if(Config.SplitDistance > 100)
				{
					splitContainer1.SplitterDistance = Config.SplitDistance;
				}
			}
			catch(InvalidOperationException ex)
			{
				// SplitterDistance throws InvalidOperationException on a value the container
				// cannot take. While minimized the error is dropped; otherwise it is logged and
				// 160 is used.
				if(WindowState != FormWindowState.Minimized)
				{
					Log.Warn(ex, Constants.LOGTEMPLATE_FailedToSetSplitDistance);
					splitContainer1.SplitterDistance = 160;
				}
			}
		}

		private void InitGridHeaders()
		{
			treeListView1.BusyWaitText = Resources.LOADING;

			columnMonitorString.Text = Resources.GRID_DIRECTORY;
			columnEvents.Text = Resources.GRID_EVENTS;
			columnIncludeSubdirectories.Text = Resources.GRID_SUBDIRECTORIES;
			columnIncludeFileProperties.Text = Resources.GRID_PROPERTIES;
			columnDetectUsers.Text = Resources.GRID_DETECT_USERS;
			columnIncludeSnapshots.Text = Resources.GRID_SNAPSHOTS;
			columnIncludeFilter.Text = Resources.GRID_INCLUDE_PATTERNS;
			columnExcludeFilter.Text = Resources.GRID_EXCLUDE_PATTERNS;
			columnTypes.Text = Resources.GRID_TYPES;
			columnDescription.Text = Resources.GRID_DESCRIPTION;
		}

		private static void ReportProgress(int progress, string title, bool logProgress)
		{
			// A target of zero leaves the splash untouched.
			if(progress == 0)
			{
				return;
			}

			// Each call moves the bar at most 6 points and never past the target. From 20 toward
			// 80 it goes to 21, then to 26 because the gap of 59 is at least 5; from 77 toward 80
			// it stops at 78.
			int currentValue = ProgressForm.ProgressPercentage;
			if(currentValue < progress)
			{
				currentValue += 1;
			}

			if((progress - currentValue) >= 5)
			{
				currentValue += 5;
			}

			ProgressForm.ShowProgress(currentValue, title);
			// With logProgress set, the bar then jumps straight to the target value.
			if(logProgress)
			{
				ProgressForm.ShowProgress(progress, title);
			}
		}

		/// <summary>
		/// Gets the displays string.
		/// </summary>
		/// <returns>
		/// The displays string.
		/// </returns>
		/// <param name='events'>
		/// The event type.
		/// </param>
		private static string GetDisplaysString(MonitoringEventTypes events)
		{
			// Maps a single event type to its localized plural label.
			switch(events)
			{
			case MonitoringEventTypes.Created:
				return Resources.NEW_FILES;

			case MonitoringEventTypes.Changed:
				return Resources.CHANGED_FILES;

			case MonitoringEventTypes.Deleted:
				return Resources.DELETED_FILES;

            case MonitoringEventTypes.Renamed:
				return Resources.RENAMED_FILES;

			case MonitoringEventTypes.Read:
				return Resources.ACCESSED_FILES;
			}

			// Any value outside the five handled cases, including a combined one, throws.
			throw new InvalidOperationException();
		}

        /// <summary>
		/// Gets the displays string.
		/// </summary>
		/// <returns>
		/// The displays string.
		/// </returns>
		/// <param name='type'>
		/// The event type.
		/// </param>
		private static string GetDisplaysString(MonitoringEventTypes type, string name)
		{
			// Same mapping as the overload above, but each label is a format string that receives
			// the name.
			switch(type)
			{
			case MonitoringEventTypes.Created:
				return string.Format(CultureInfo.CurrentCulture, Resources.MSG_NEW_FILES, name);

			case MonitoringEventTypes.Changed:
				return string.Format(CultureInfo.CurrentCulture, Resources.MSG_CHANGED_FILES, name);

			case MonitoringEventTypes.Deleted:
				return string.Format(CultureInfo.CurrentCulture, Resources.MSG_DELETED_FILES, name);

			case MonitoringEventTypes.Renamed:
				return string.Format(CultureInfo.CurrentCulture, Resources.MSG_RENAMED_FILES, name);

			case MonitoringEventTypes.Read:
				return string.Format(CultureInfo.CurrentCulture, Resources.MSG_ACCESSED_FILES, name);
			}

			throw new InvalidOperationException();
		}

		private static string GetPluginMenuText(MonitoringEventTypes type)
		{
			// Works on the enum's text, so every known name in it is replaced in place. Renamed
			// becomes the RENAMES text, and a value whose text lists several names keeps the
			// separators between them.
			return type.ToString()
				.Replace(MonitoringEventTypes.Created.ToString(), Resources.NEW_FILES)
				.Replace(MonitoringEventTypes.Changed.ToString(), Resources.MODIFICATIONS)
				.Replace(MonitoringEventTypes.Deleted.ToString(), Resources.DELETIONS)
				.Replace(MonitoringEventTypes.Renamed.ToString(), Resources.RENAMES)
				.Replace(MonitoringEventTypes.Read.ToString(), Resources.ACCESS_FILES);
		}
    }
}
