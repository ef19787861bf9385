/*
 * Main window that hosts monitoring plugins and their views. The constructor hooks global error
 * and log handlers, builds the path helper, events store, monitor manager and control host for the
 * current Windows user, and prepares the NetSparkle updater. W() then runs the rest of start-up:
 * title, branding icons, the licence countdown and the background load chains started by R(). File
 * events arrive through W(object, MonitoringEventArgs). They are filtered, saved and passed to the
 * UI thread. ClearEvents empties the store, the in-memory list and every view together.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using SyroNor.Core;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

using Microsoft.Win32;
using NetSparkle;
using System.Xml.Serialization;
using Alphaleonis.Win32.Filesystem;

namespace DirectoryMonitor
{
	public sealed partial class QPR : Form, IMonitoringPluginHost
	{
		private static string stateText;
		private static string stateDetail;
		private static int stateCount;

		private readonly Sparkle sparkle;
		/// <summary>
		/// Defaults built from embedded bitmaps. W() replaces all three when Config.J is set and
		/// the custom icon file exists; if the info or confirm file is absent, those two fall back
		/// to that same custom icon.
		/// </summary>
		private static Icon mainIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
		private static Icon confirmIcon = Icon.FromHandle(Resources.folder_view.GetHicon());
		private static Icon infoIcon = Icon.FromHandle(Resources.blank.GetHicon());

		/// <summary>
		/// MEF fills this with every exported IMonitoringPluginUI part when the form is composed.
		/// </summary>
		[ImportMany]
		private IEnumerable<IMonitoringPluginUI> plugins;
		private ICollection<IMonitoringPluginUI> loadedPlugins = new List<IMonitoringPluginUI>();
		private ICollection<IView> views = new List<IView>();

		/// <summary>
		/// Its token is taken once in the constructor and passed to every task chain and to the
		/// ClearEvents loop, so cancelling this source stops any continuation that has not started
		/// yet.
		/// </summary>
		private CancellationTokenSource cancellationSource = new CancellationTokenSource();
		private CancellationToken cancellationToken;

		/// <summary>
		/// A synchronized list locks each operation, so it can be touched from task threads as well
		/// as the UI thread; ClearEvents empties it together with the store and the views.
		/// </summary>
		private readonly SynchronizedCollection<MonitoringEventArgs> events = new SynchronizedCollection<MonitoringEventArgs>();

		private readonly SyroNor.DirectoryMonitor.Common.PathHelper pathHelper;
		private readonly MonitorManager monitorManager;
		private readonly EventsManager eventsManager;
		private readonly MonitoringControlHost controlHost;

		private bool stateFlag1;
		private bool stateFlag2;
		private bool stateFlag3;
		private bool stateFlag4;
		/// <summary>
		/// Set to false only in W(), when the countdown from USW.W is unavailable and Config.L is
		/// off.
		/// </summary>
		private bool monitoringAllowed;
		private bool stateFlag6;
		private long counter1;
		private long counter2;
		private long counter3;

		private IContainer components;
		private TextBox textBox;
		private Label label;
		private Button button1;
		private NotifyIcon notifyIcon;
		private ContextMenuStrip trayContextMenu;
		private ImageList imageList1;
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
		private ToolStripStatusLabel statusLabel;
		private ToolStripMenuItem updatesMenuItem;
		private ToolStripMenuItem checkForUpdatesMenuItem;
		private Panel panel;
		private ToolStripMenuItem menuItem16;
		private ToolStripMenuItem menuItem17;
		private System.Windows.Forms.Timer timer2;
		private ToolStripMenuItem menuItem18;
		private ToolStripSeparator separator1;
		private ToolStripMenuItem menuItem19;
		private ToolStripMenuItem menuItem20;
		private ToolStripMenuItem menuItem21;
		private ToolStripMenuItem menuItem22;
		private ToolStripMenuItem menuItem23;
		private ToolStripMenuItem menuItem24;
		private TabControl tabControl;
		private System.Windows.Forms.Timer timer3;
		private SaveFileDialog saveFileDialog;
		private TreeListView treeListView;
		private TreeListImageColumn imageColumn;
		private TreeListColumn column1;
		private TreeListColumn column2;
		private BoolImageColumn boolColumn1;
		private BoolImageColumn boolColumn2;
		private BoolImageColumn boolColumn3;
		private TreeListColumn column3;
		private TreeListColumn column4;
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
		private TreeListColumn column5;
		private ToolStripMenuItem menuItem28;
		private HelpProvider helpProvider;
		private ToolStripMenuItem menuItem29;
		private ToolStripMenuItem menuItem30;
		private ToolStripMenuItem menuItem31;
		private System.Windows.Forms.Timer updateTimer;
		private ToolStripMenuItem menuItem32;
		private ToolStripSeparator separator8;
		private ToolStripStatusLabel statusLabel2;
		private ToolStripStatusLabel statusLabel3;
		private ToolStripStatusLabel statusLabel4;
		private TabPage tabPage;
		private ToolStripStatusLabel statusLabel5;
		private RichTextBox richTextBox;
		private ToolStripMenuItem menuItem33;
		private ToolStripMenuItem menuItem34;
		private ToolStripSeparator separator9;
		private ToolStripMenuItem menuItem35;
		private ToolStripMenuItem menuItem36;
		private ToolStripSeparator separator10;
		private TreeListColumn column6;
		private ToolStripMenuItem menuItem37;
		private ToolStripMenuItem menuItem38;
		private ContextMenuStrip contextMenu3;
		private ToolStripMenuItem clearEventsMenuItem;
		private System.Windows.Forms.Timer trialTimer;
		private ToolStripMenuItem menuItem39;
		private ToolStripMenuItem menuItem40;
		private ToolStripMenuItem menuItem41;
		private ToolStripMenuItem menuItem42;
		private ImageList imageList2;
		private System.Windows.Forms.Timer timer4;
		private ToolStripStatusLabel statusImageLabel;
		private TreeListColumn column7;
		private ToolStripSeparator separator11;
		private ToolStripMenuItem menuItem43;
		private ToolStripMenuItem menuItem44;

		public QPR()
		{
			Bitmap updateImage;
			Icon updateIcon;

			L();

			statusImageLabel.Image = MIR.W;
			statusImageLabel.Text = string.Empty;
			statusLabel.Text = Resources.LOADING;

			Text = string.Format(CultureInfo.CurrentCulture, "", ProductInfo.ProductName, Application.ProductVersion, Resources.LOADING);

			notifyIcon.Text = Resources.LOADING;

			Log.Info("", Environment.UserName);

			// The first numeric argument of this overload rises from 0 and 10 here to 20, 80, 90
			// and 100 in W(), in step with start-up.
			W(0, Resources.SPLASH_START, false);

			// These handlers are attached before the managers are built, so an exception in the
			// rest of construction already reaches them.
			Application.ThreadException += W;
			AppDomain.CurrentDomain.UnhandledException += W;
			TaskScheduler.UnobservedTaskException += W;
			SystemEvents.SessionEnding += W;
			Log.LogEvent += W;

			// The token is captured before any task is created, so every chain shares the same
			// source.
			cancellationToken = cancellationSource.Token;

			// All three managers share one PathHelper bound to the current user, so settings,
			// database and monitor files resolve under the same user-specific directories.
			pathHelper = new SyroNor.DirectoryMonitor.Common.PathHelper(Environment.UserName);
			eventsManager = new EventsManager(pathHelper, LocalDatabaseType.SQLite);
			monitorManager = new MonitorManager(pathHelper, D, N);
			controlHost = new MonitoringControlHost(string.Concat("", Environment.UserName), monitorManager);

			W(10, Resources.SPLASH_START, false);

			// If branding or the Sparkle constructor throws, both update menu items are disabled
			// and sparkle stays null; W(bool) then does nothing.
			try
			{
				updateImage = Resources.folder_view_big;
				updateIcon = Icon.FromHandle(Resources.folder_view.GetHicon());

				// Custom branding files replace the embedded defaults only if they exist under the
				// start-up folder.
				if (Config.J)
				{
					var imagePath = new[] { Application.StartupPath, Resources.ICON, "" };
					if (File.Exists(Path.Combine(imagePath)))
						updateImage = new Bitmap(Path.Combine(imagePath));

					var iconPath = new[] { Application.StartupPath, Resources.ICON, Resources.ICON_EXT };
					if (File.Exists(Path.Combine(iconPath)))
					{
						updateIcon = new Icon(Path.Combine(iconPath));
						Icon = new Icon(Path.Combine(iconPath));
					}
				}

				// Appending the current ticks as the q parameter makes each appcast request URL
				// different from the last.
				sparkle = new Sparkle(ProductInfo.UpdateUrl + "&q=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture), updateImage, updateIcon);
				sparkle.DoLaunchAfterUpdate = false;
				sparkle.CustomInstallerArguments = "";
				sparkle.CloseApplication = B;
			}
			catch (Exception ex)
			{
				updatesMenuItem.Enabled = false;
				checkForUpdatesMenuItem.Enabled = false;

				Log.Error(ex, "");
			}

			// A() runs at the end of construction, only when Config.S is set.
			if (Config.S)
				A();
		}

		public string UserSettingsPath
		{
			get { return pathHelper.SettingsDirectory; }
		}

		public string UserName
		{
			get { return Environment.UserName; }
		}

		internal void W()
		{
			// Builds the final title from product name, version and Windows user, replacing the
			// loading title set in the constructor.
			Text = string.Format(CultureInfo.CurrentCulture, "{0} {1} - {2}", ProductInfo.ProductName, Application.ProductVersion, Environment.UserName);

			notifyIcon.Text = ProductInfo.ProductName;

			Stopwatch stopWatch = Stopwatch.StartNew();

			W(20, Resources.SPLASH_INIT, false);

			if (Config.J)
			{
				// The ?? keeps the designer-set help namespace when no support URL is configured.
				helpProvider.HelpNamespace = ProductInfo.SupportUrl ?? helpProvider.HelpNamespace;

				var favicon = new[] { Application.StartupPath, Resources.ICON, Resources.ICON_EXT };
				if (File.Exists(Path.Combine(favicon)))
				{
					Icon fi = new Icon(Path.Combine(favicon));

					Icon = fi;
					mainIcon = fi;

					favicon = new[] { Application.StartupPath, Resources.ICON, Resources.ICON_INFO_EXT };
					if (File.Exists(Path.Combine(favicon)))
						infoIcon = new Icon(Path.Combine(favicon));
					else
						infoIcon = fi;

					favicon = new[] { Application.StartupPath, Resources.ICON, Resources.ICON_CONFIRM_EXT };
					if (File.Exists(Path.Combine(favicon)))
						confirmIcon = new Icon(Path.Combine(favicon));
					else
						confirmIcon = fi;
				}
			}

			T(false);
			R(false);
			W(0);
			R(1);
			// R() comes last, so both task chains start only after the calls above have returned.
			R();

			W(80, string.Empty, false);

			if (Config.C)
			{
				W(90, Resources.SPLASH_TRIAL, false);

				// TimeSpan.MinValue is the "no countdown" value; any other value means a remaining
				// period in days.
				TimeSpan trialTime = USW.W(SyroNor.DirectoryMonitor.Common.PathHelper.UnlockKeysFile);

				if (trialTime != TimeSpan.MinValue)
				{
					// For example, TotalDays 12.5 adds twelve and a half days to today's midnight,
					// which lands at noon twelve days on, so the title shows that date.
					Text = string.Format(CultureInfo.CurrentCulture, "{0} {1} - {2}", Text, Resources.TRIAL,
						DateTime.Today.AddDays(trialTime.TotalDays).ToShortDateString());

					W(string.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, trialTime.TotalDays),
						Resources.INFORMATION, HostMessageType.Information, false);

					trialTimer.Start();
				}
				else if (!Config.L)
				{
					monitoringAllowed = false;
				}
			}

			W(100, Resources.SPLASH_COMPLETE, false);

			if (Config.S)
			{
				W(100, string.Empty, false);

				NPR.R();
			}

			// Elapsed start-up time is rounded to two decimals; for example, 1.23456 s is logged
			// as 1.23.
			Log.Info("{0}: Service initialization: {1} secs. {2} v{3} - {4} {5}{6}{7}", GetType().Name, Math.Round(stopWatch.Elapsed.TotalSeconds, 2),
					Environment.UserName, Application.ProductVersion,
					Environment.Is64BitProcess ? "64-bit" : "32-bit",
					UacHelper.IsProcessElevated() ? string.Format("({0})", Resources.ADMIN) : string.Empty,
					Environment.OSVersion.VersionString, Environment.NewLine);

			// The configured log level is applied only after start-up, so the start-up messages
			// above use the level set before this point.
			Log.LogEventLevel = Config.W;

			Log.Cleanup(Path.GetDirectoryName(SyroNor.DirectoryMonitor.Common.PathHelper.ActivityLog));
		}

		/// <summary>
		/// Must run on the UI thread, because TaskScheduler.FromCurrentSynchronizationContext needs
		/// a synchronization context and throws InvalidOperationException without one. The YSR
		/// instance carries the form and a callback into each continuation.
		/// </summary>
		private void R()
		{
			TaskScheduler scheduler;
			YSR continuations = new YSR();
			continuations.na = this;
			continuations.mz = W;

			treeListView.StartBusyWait();

			scheduler = TaskScheduler.FromCurrentSynchronizationContext();

			Task.Factory.StartNew(new Action(Y), cancellationToken, TaskCreationOptions.PreferFairness, TaskScheduler.Default)
				.ContinueWith(new Action<Task>(continuations.I), cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, scheduler)
				.ContinueWith(new Action<Task>(continuations.T), cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default)
				.ContinueWith(new Action<Task>(continuations.S), cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default)
				.ContinueWith(new Action<Task>(continuations.R), cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, scheduler)
				.ContinueWith(new Action<Task>(continuations.W), cancellationToken);

			// M runs on the UI scheduler, and V only if M faulted. When M succeeds, V is
			// cancelled, and W(Task) still runs because its options are None; E follows.
			Task.Factory.StartNew(new Action(M), cancellationToken, TaskCreationOptions.PreferFairness, scheduler)
				.ContinueWith(new Action<Task>(continuations.V), cancellationToken, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default)
				.ContinueWith(new Action<Task>(W), cancellationToken, TaskContinuationOptions.None, TaskScheduler.Default)
				.ContinueWith(new Action<Task>(continuations.E), cancellationToken);
		}

		/// <summary>
		/// Does nothing when sparkle is null. The appcast URL is re-stamped with fresh ticks before
		/// each check.
		/// </summary>
		private void W(bool showNoUpdates)
		{
			if (sparkle != null)
			{
				Log.Info("Checking for updates.");

				sparkle.AppcastUrl = SyroNor.DirectoryMonitor.Common.ProductInfo.UpdateUrl + "&q=" + DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);

				// The constructor disables both menu items if the updater failed to build, so this
				// test also skips checks after that failure.
				if (updatesMenuItem.Enabled && checkForUpdatesMenuItem.Enabled)
				{
					// The update timer stays off during the check and is then restored from
					// Config.R, so a false setting leaves automatic checks stopped.
					updateTimer.Enabled = false;

					statusLabel.Text = Resources.VERSION_CHECK;

					NetSparkleAppCastItem updateStatus;
					var updateFound = sparkle.GetUpdateStatus(sparkle.GetApplicationConfig(), out updateStatus);

					if (updateFound == Sparkle.UpdateStatus.UpdateAvailable)
					{
						Log.Info("Found update.");

						W(100, string.Empty, false);

						NPR.R();

						sparkle.ShowUpdateNeededUI(updateStatus, false);
					}
					else
					{
						Log.Info("No updates found.");

						// When showNoUpdates is false, a check that finds nothing is only logged.
						if (showNoUpdates)
							W(Resources.MSG_NO_UPDATES, Resources.NO_UPDATES, HostMessageType.Information, false);
					}

					updateTimer.Enabled = Config.R;

					C();
				}
			}
		}

		public void W(Object sender, PluginErrorEventArgs e)
		{
			// Null sender, null args or a null Error is ignored. The plugin name comes from
			// IPlugin.PluginName if the sender implements it; otherwise the runtime type name is
			// used.
			if (sender != null && e != null && e.Error != null)
			{
				string pluginName = sender.GetType().Name;

				IPlugin plugin = sender as IPlugin;

				if (plugin != null)
					pluginName = plugin.PluginName;

				W(string.Format(CultureInfo.CurrentCulture, Resources.MSG_PLUGIN_ERROR, pluginName, e.Error.Message),
					Resources.PLUGIN_ERROR, HostMessageType.Error, false);
			}
		}

		public void W(Object sender, MonitoringEventArgs e)
		{
			// Only FileSingleModified and FileAdded events are handled; all other actions return
			// with e untouched.
			if (e.Action.IsEither(MonitoringActions.FileSingleModified, MonitoringActions.FileAdded))
			{
				// Cancel is set to true when HandleUniqueEvent returns false, so the caller can
				// see whether the event was accepted.
				e.Cancel = !eventsManager.HandleUniqueEvent(e);

				if (eventsManager.Save(e))
				{
					// Only events that Save accepts reach the UI. BeginInvoke queues V with e on
					// the form's thread; if the token is cancelled first, nothing is queued.
					Task.Factory.StartNew(() =>
					{
					}, cancellationToken).ContinueWith(task =>
					{
						BeginInvoke(new Action<MonitoringEventArgs>(V), e);
					}, cancellationToken);
				}
			}
		}

		public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
		{
			// Reorders the public arguments for the internal overload, which takes modal last.
			return W(message, title, messageType, modal);
		}

		public void ClearEvents()
		{
			clearEventsMenuItem.PerformClick();

			// A failure in the store is shown as an error, but the in-memory list and the views
			// are still cleared below.
			try
			{
				eventsManager.Clear(false);
			}
			catch (Exception)
			{
				ShowMessage(false, Resources.ERROR_CLEAR_LOG, Resources.ERROR, HostMessageType.Error);
			}

			events.Clear();

			// Each view is restored with a new empty list; the loop stops at the first view
			// reached after cancellation.
			foreach (IView view in views)
			{
				if (cancellationToken.IsCancellationRequested)
					break;

				view.RestoreEvents(new List<MonitoringEventArgs>(), cancellationToken);
			}
		}
	}
}
