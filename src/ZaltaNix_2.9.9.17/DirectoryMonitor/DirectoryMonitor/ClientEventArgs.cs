/*
 * The main window of a folder-monitoring program, which also serves as the host for monitoring
 * plugins. The constructor builds the form and the objects it works with: settings paths, an event
 * store, a monitor manager, a control host and an optional updater. It also routes process-wide
 * errors, session-end notices and log events to handler overloads. The parameterless
 * ExtractActivator then finishes start-up: it sets the title and icons, starts a background load
 * chain, checks for updates and handles the trial state. Later, incoming monitoring events are
 * filtered, stored, and passed to background tasks. ClearEvents empties the store, the in-memory
 * list and every view. All tasks share one cancellation token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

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

namespace DirectoryMonitor
{
	using CG.Controls.Grid;
	using CG.Controls.Grid.Columns;
	using CG.Controls.Grid.Data;

	/// <summary>
	/// Client EventArgs.
	/// </summary>
	public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
	{
		#region Fields

		private static string staticText1;
		private static string staticText2;
		private static int staticCounter;
		private static readonly object lockObject1 = new object();
		private static readonly object lockObject2 = new object();
		/// <summary>
		/// The three icons start from built-in bitmaps. They are static, so they are shared by
		/// every instance of the form. The parameterless ExtractActivator replaces them when
		/// branded icon files are found.
		/// </summary>
		private static Icon formIcon = Icon.FromHandle(ContextLoader.folder_view.GetHicon());
		private static Icon trialIcon = Icon.FromHandle(ContextLoader.folder_information.GetHicon());
		private static Icon trayIcon = Icon.FromHandle(ContextLoader.folder.GetHicon());
		/// <summary>
		/// Stays null when the try block in the constructor throws, because the assignment there
		/// never completes. ExtractActivator(bool) then skips the update check entirely.
		/// </summary>
		private readonly Sparkle sparkle;

		/// <summary>
		/// Filled by MEF composition from exported IMonitoringPluginUI parts. The code shown here
		/// never assigns it.
		/// </summary>
		[ImportMany]
		private IEnumerable<IMonitoringPluginUI> importedPlugins;
		private ICollection<IMonitoringPluginUI> loadedPlugins = new List<IMonitoringPluginUI>();
		private ICollection<IView> views = new List<IView>();
		private CancellationTokenSource cancellationSource = new CancellationTokenSource();
		/// <summary>
		/// Copied from cancellationSource in the constructor before any task is started. It is
		/// passed to every task and continuation here and to the views when they are cleared.
		/// </summary>
		private CancellationToken cancellationToken;
		/// <summary>
		/// A synchronized collection, because event handling starts work on background tasks.
		/// ClearEvents empties it.
		/// </summary>
		private readonly SynchronizedCollection<MonitoringEventArgs> events = new SynchronizedCollection<MonitoringEventArgs>();

		private readonly PathHelper pathHelper;
		private readonly MonitorManager monitorManager;
		private readonly EventsManager eventsManager;
		private readonly MonitoringControlHost controlHost;

		private bool state1;
		private bool state2;
		private bool state3;

		private bool previousCancel;
		private bool trialExpired;
		private long count1;
		private long count2;
		private long count3;

		#endregion

		#region Controls

		private IContainer components;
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
		private SplitContainer splitContainer1;
		private Button button2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private OpenFileDialog openFileDialog1;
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
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusLabel;
		private ToolStripMenuItem updateMenuItem1;
		private ToolStripMenuItem updateMenuItem2;
		private Panel panel1;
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
		private TabControl tabControl1;
		private System.Windows.Forms.Timer timer3;
		private SaveFileDialog saveFileDialog1;
		private TreeListView treeListView;
		private TreeListImageColumn treeListImageColumn1;
		private TreeListColumn treeListColumn1;
		private TreeListColumn treeListColumn2;
		private BoolImageColumn boolImageColumn1;
		private BoolImageColumn boolImageColumn2;
		private BoolImageColumn boolImageColumn3;
		private TreeListColumn treeListColumn3;
		private TreeListColumn treeListColumn4;
		private MenuStrip menuStrip1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItem25;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem toolStripMenuItem26;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem toolStripMenuItem27;
		private TreeListColumn treeListColumn5;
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
		private TabPage tabPage1;
		private ToolStripStatusLabel toolStripStatusLabel4;
		private RichTextBox richTextBox1;
		private ToolStripMenuItem toolStripMenuItem33;
		private ToolStripMenuItem toolStripMenuItem34;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem toolStripMenuItem35;
		private ToolStripMenuItem toolStripMenuItem36;
		private ToolStripSeparator toolStripSeparator10;
		private TreeListColumn treeListColumn6;
		private ToolStripMenuItem toolStripMenuItem37;
		private ToolStripMenuItem toolStripMenuItem38;
		private ContextMenuStrip contextMenuStrip3;
		private ToolStripMenuItem toolStripMenuItem39;
		private System.Windows.Forms.Timer trialTimer;
		private ToolStripMenuItem toolStripMenuItem40;
		private ToolStripMenuItem toolStripMenuItem41;
		private ToolStripMenuItem toolStripMenuItem42;
		private ToolStripMenuItem toolStripMenuItem43;
		private ImageList imageList2;
		private System.Windows.Forms.Timer timer4;
		private ToolStripStatusLabel statusIconLabel;

		#endregion

		/// <summary>
		/// ClientEventArgs constructor.
		/// </summary>

		public ClientEventArgs()
		{
			// Runs before anything else, because the lines that follow set properties on
			// statusIconLabel, statusLabel and notifyIcon, which must already exist.
			SaveOutline();

			statusIconLabel.Image = StreamProvider.idDisposed;
			statusIconLabel.Text = string.Empty;
			statusLabel.Text = string.Empty;

			// A temporary title that includes the loading text. The parameterless ExtractActivator
			// replaces it with the final title.
			Text = string.Format(CultureInfo.CurrentCulture, MenuProvider.ExtractActivator(25990), ProductInfo.ProductName, Application.ProductVersion, ContextLoader.LOADING);
			notifyIcon.Text = ContextLoader.LOADING;

			Log.Info(MenuProvider.ExtractActivator(26017), ContextOptions.b_);

			// Passes SPLASH_START to the three-argument overload with a value taken from
			// ToolbarInvoker. The same call follows each later stage of start-up, each time with
			// its own value and text.
			ExtractActivator(ToolbarInvoker.ExtractActivator(6412), ContextLoader.SPLASH_START, true);

			// Log all exceptions
			Application.ThreadException += ExtractActivator;
			AppDomain.CurrentDomain.UnhandledException += ExtractActivator;
			TaskScheduler.UnobservedTaskException += ExtractActivator;
			SystemEvents.SessionEnding += ExtractActivator;
			Log.LogEvent += ExtractActivator;

			cancellationToken = cancellationSource.Token;

			// Construction order matters: eventsManager and monitorManager both take pathHelper,
			// and controlHost takes monitorManager. SelectEditor and RegisterDrive are handed over
			// as callbacks.
			pathHelper = new PathHelper(ContextOptions.b_);
			eventsManager = new EventsManager(pathHelper);
			monitorManager = new MonitorManager(pathHelper, SelectEditor, RegisterDrive);
			controlHost = new MonitoringControlHost(FileService.ExtractActivator(MenuProvider.ExtractActivator(26066), ContextOptions.b_), monitorManager);
			ExtractActivator(ToolbarInvoker.ExtractActivator(6420), ContextLoader.SPLASH_START, true);

			// Automatically register for updates
			try
			{
				// Built-in images are the defaults. When Config.InsertQueue is set, a file found
				// under a subfolder of the startup path replaces each one.
				Bitmap aboutDialogLogo = ContextLoader.folder_view_big;
				Icon aboutDialogIcon = Icon.FromHandle(ContextLoader.folder_view.GetHicon());

				if (Config.InsertQueue)
				{
					if (File.Exists(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(7176))))
					{
						aboutDialogLogo = new Bitmap(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(7176)));
					}

					if (File.Exists(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14086))))
					{
						aboutDialogIcon = new Icon(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14086)));
					}
				}

				// The appcast address gets the current DateTime.Now.Ticks appended, so every
				// address built here differs from the last. ExtractActivator(bool) rebuilds it the
				// same way before each check.
				sparkle = new Sparkle(
					Client.ExtractActivator(ProductInfo.UpdateUrl, MenuProvider.ExtractActivator(14398), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture))
					, aboutDialogLogo, aboutDialogIcon)
				{
					// Installing an update does not relaunch the program. The updater uses
					// JoinAssembly to close the application.
					DoLaunchAfterUpdate = false, CustomInstallerArguments = MenuProvider.ExtractActivator(26073), CloseApplication = JoinAssembly
				};
			}
			catch (Exception ex)
			{
				// If any step above throws (loading a branded file or building the updater), both
				// update menu items are disabled and the error is logged. Start-up then carries on
				// without updates.
				updateMenuItem1.Enabled = false;
				updateMenuItem2.Enabled = false;

				Log.Error(ex, MenuProvider.ExtractActivator(26176));
			}

			if (Config.TestProcess)
			{
				CleanResource();
			}
		}

		/// <summary>
		/// Path of the User Settings.
		/// </summary>
		public string UserSettingsPath
		{
			get { return pathHelper.SettingsDirectory; }
		}

		internal void ExtractActivator()
		{
			// Second stage of start-up, which must run after the constructor. It fixes the title
			// and tray text, applies branded icons, starts the background load chain with
			// DetachIcon, and handles the trial state. It sets the log level last, so all messages
			// from this stage are logged under the level that was in force before.
			CultureInfo culture = CultureInfo.CurrentCulture;
			string format = MenuProvider.ExtractActivator(14059);
			Text = string.Format(culture, format, ProductInfo.ProductName, Application.ProductVersion, ContextOptions.b_);
			notifyIcon.Text = ProductInfo.ProductName;

			// The timer covers this whole stage. Its time is logged rounded to two decimals, so
			// 1.2345 seconds is logged as 1.23.
			Stopwatch ccf = Stopwatch.StartNew();
			ExtractActivator(ToolbarInvoker.ExtractActivator(2188), ContextLoader.SPLASH_INIT, true);

			if (Config.InsertQueue)
			{
				// If SupportUrl is null, the existing help namespace is kept.
				helpProvider.HelpNamespace = ProductInfo.SupportUrl ?? helpProvider.HelpNamespace;

				// The tray and trial icons are replaced only when the main branded icon exists.
				// Each falls back to that same icon when its own file is missing.
				if (File.Exists(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14086))))
				{
					var icon = new Icon(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14086)));
					Icon = icon;
					formIcon = icon;

					if (File.Exists(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14103))))
					{
						trayIcon = new Icon(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14103)));
					}
					else
					{
						trayIcon = icon;
					}

					if (File.Exists(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14122))))
					{
						trialIcon = new Icon(Path.Combine(Application.StartupPath, MenuProvider.ExtractActivator(7150), MenuProvider.ExtractActivator(14122)));
					}
					else
					{
						trialIcon = icon;
					}
				}
			}

			OrderStore(true);
			DetachIcon(true);

			ExtractActivator(ToolbarInvoker.ExtractActivator(2204), ToolbarInvoker.ExtractActivator(2208) != 0);
			ExtractActivator(ToolbarInvoker.ExtractActivator(2212));
			DetachIcon(ToolbarInvoker.ExtractActivator(2216));
			// Returns as soon as the task chain is started. The code below runs while the data is
			// still loading in the background.
			DetachIcon();

			ExtractActivator(ToolbarInvoker.ExtractActivator(2220), string.Empty, true);

			if (Config.BatchBuildDatabase)
			{
				Text = string.Format(CultureInfo.CurrentCulture, MenuProvider.ExtractActivator(14145), Text, ContextLoader.TRIAL);
				ExtractActivator(ToolbarInvoker.ExtractActivator(2240), ContextLoader.SPLASH_TRIAL, true);

				// PaneScope reads the remaining trial time from the unlock-keys file.
				// ConditionResolver compares it with TimeSpan.MinValue to choose a branch. In the
				// first branch the days are shown, the dialog result is not used, and trialTimer
				// starts. Otherwise trialExpired is set, unless Config.SaveOutline is true.
				TimeSpan timeSpan = PaneScope.ExtractActivator(PathHelper.UnlockKeysFile);

				if (ConditionResolver.ExtractActivator(timeSpan, TimeSpan.MinValue))
				{
					DialogResult handle = ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_TRIAL_DAYS_REMAINING, timeSpan.TotalDays), ContextLoader.INFORMATION, HostMessageType.Information, ToolbarInvoker.ExtractActivator(2260) != 0);
					trialTimer.Start();
				}
				else if (!Config.SaveOutline)
				{
					trialExpired = true;
				}
			}

			ExtractActivator(ToolbarInvoker.ExtractActivator(2268), ContextLoader.SPLASH_COMPLETE, true);

			if (Config.TestProcess)
			{
				ExtractActivator(ToolbarInvoker.ExtractActivator(2276), string.Empty, true);
				TextFileFactory.DetachIcon();
			}

			Log.Info(MenuProvider.ExtractActivator(14164),
				MenuProvider.ExtractActivator(14322),
				Math.Round(ccf.Elapsed.TotalSeconds, 2),
				ContextOptions.b_,
				Application.ProductVersion,
				Environment.Is64BitProcess ? MenuProvider.ExtractActivator(14336) : MenuProvider.ExtractActivator(14329),
				UacHelper.IsProcessElevated() ? Client.ExtractActivator(MenuProvider.ExtractActivator(14343), ContextLoader.ADMIN, MenuProvider.ExtractActivator(14348)) : string.Empty,
				Environment.OSVersion.VersionString,
				Environment.NewLine);

			Log.LogEventLevel = Config.ExtractActivator;
		}

		private void DetachIcon()
		{
			// The options object receives this form and a Task/string callback. Its members become
			// the steps of the chain below.
			var parameters = new PaneOptions();
			parameters.jh = this;
			parameters.idDisposed = new Action<Task, string>(ExtractActivator);

			treeListView.StartBusyWait();

			// FromCurrentSynchronizationContext needs a synchronization context, so this method
			// must be called on the UI thread. Only the parameters.DetachIcon step runs on the
			// scheduler captured here. TaskScheduler.Current is read once, when the chain is
			// built, not when each step runs.
			TaskScheduler disk = TaskScheduler.FromCurrentSynchronizationContext();

			// Each middle step has OnlyOnRanToCompletion. If CleanFile or any step faults or is
			// cancelled, every later step of that kind ends up cancelled rather than run. The last
			// continuation has no options, so it runs whatever the outcome, unless
			// cancellationToken has already been cancelled.
			var editor = Task.Factory.StartNew(new Action(CleanFile), cancellationToken).ContinueWith(parameters.DisconnectToolbar, cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current).ContinueWith(parameters.OrderStore, cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current).ContinueWith(parameters.TestProcess, cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current).ContinueWith(parameters.DetachIcon, cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, disk).ContinueWith(new Action<Task>(ExtractActivator), cancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current).ContinueWith(new Action<Task>(parameters.ExtractActivator), cancellationToken);
		}

		private void ExtractActivator(bool notifyIfCurrent)
		{
			// Checks for updates synchronously on the calling thread. When no update is found,
			// notifyIfCurrent decides whether the user is told. Nothing happens if the updater was
			// never built.
			if (sparkle != null)
			{
				Log.Info(MenuProvider.ExtractActivator(14351));
				sparkle.AppcastUrl = Client.ExtractActivator(ProductInfo.UpdateUrl, MenuProvider.ExtractActivator(14398), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));
				// Returns after refreshing the address but before touching the timer, so
				// updateTimer keeps its state while the menu items are disabled.
				if (updateMenuItem1.Enabled == false || updateMenuItem2.Enabled == false)
				{
					return;
				}

				// Turned off during the check so it cannot fire again while the check or its
				// dialogs are running. It is restored afterwards from Config.DetachIcon.
				updateTimer.Enabled = false;
				statusLabel.Text = ContextLoader.VERSION_CHECK;

				NetSparkleAppCastItem latestVersion = TemplateScopeFileType.idDisposed;
				if (sparkle.GetUpdateStatus(sparkle.GetApplicationConfig(), out latestVersion) == Sparkle.UpdateStatus.UpdateAvailable)
				{
					Log.Info(MenuProvider.ExtractActivator(14407));
					ExtractActivator(ToolbarInvoker.ExtractActivator(2348), string.Empty, true);
					TextFileFactory.DetachIcon();
					sparkle.ShowUpdateNeededUI(latestVersion, ToolbarInvoker.ExtractActivator(2356) != 0);
				}
				else
				{
					Log.Info(MenuProvider.ExtractActivator(14452));
					if (notifyIfCurrent)
					{
						DialogResult result = ExtractActivator(ContextLoader.MSG_NO_UPDATES, ContextLoader.NO_UPDATES, HostMessageType.Information, ToolbarInvoker.ExtractActivator(2364) != 0);
					}
				}

				// restore Timer state
				updateTimer.Enabled = Config.DetachIcon;

				// Runs on both branches, after the timer has been restored.
				BatchBuildDatabase();
			}
		}

		/// <summary>
		/// Handles Error Events from plugins.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">ErrorEventArgs</param>
		public void ExtractActivator(object sender, PluginErrorEventArgs e)
		{
			// Does nothing unless both the sender and e.Error are present. The plugin's name
			// defaults to the sender's runtime type name and is replaced by PluginName when the
			// sender is an IPlugin.
			if (sender != null)
			{
				if (e != null && e.Error != null)
				{
					var pluginName = sender.GetType().Name;
					var plugin = sender as IPlugin;
					if (plugin != null)
					{
						pluginName = plugin.PluginName;
					}

					ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_PLUGIN_ERROR, pluginName, e.Error.Message), ContextLoader.PLUGIN_ERROR, HostMessageType.Critical, ToolbarInvoker.ExtractActivator(2384) != 0);
				}
			}
		}

		/// <summary>
		/// Updates the UI with the current changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ExtractActivator(object sender, MonitoringEventArgs e)
		{
			// Events that fail the ToolbarContextFileType check are dropped before they reach the
			// store.
			if (!ToolbarContextFileType.ExtractActivator(e, PluginManagerFileType.idDisposed))
			{
				return;
			}

			// Cancel is set when the result of HandleUniqueEvent, as 1 or 0, equals the value from
			// ToolbarInvoker. For example, with a result of true, Cancel becomes true only if that
			// value is 1.
			e.Cancel = (eventsManager.HandleUniqueEvent(e) ? 1 : 0) == ToolbarInvoker.ExtractActivator(2388);

			if (eventsManager.Save(e))
			{
				// Only events that Save accepts go further. The handler returns at once.
				// SessionSkeleton follows OnChange even if OnChange faults, because that
				// continuation has no options, but neither runs once the token is cancelled.
				Task task = Task.Factory.StartNew(delegate { OnChange(e); }, cancellationToken).ContinueWith(delegate { SessionSkeleton(e); }, cancellationToken);
			}
		}

		/// <summary>
		/// Shows a message box
		/// </summary>
		/// <param name="modal">True if message is modal</param>
		/// <param name="message">Message contents</param>
		/// <param name="title">Message title</param>
		/// <param name="messageType">Type of message to display</param>
		/// <returns>DialogResult showing how the dialog was closed.</returns>
		public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
		{
			// Reorders the arguments for the private overload, which takes the modal flag last.
			return ExtractActivator(message, title, messageType, modal);
		}

		/// <summary>
		/// Clears all of the events.
		/// </summary>
		public void ClearEvents()
		{
			// The Click handlers of this menu item run synchronously before the store is cleared.
			toolStripMenuItem39.PerformClick();
			try
			{
				// A failure here shows a non-modal error but does not stop the method: the
				// in-memory list and the views are still cleared.
				eventsManager.Clear(true);
			}
			catch (Exception)
			{
				ShowMessage(false, ContextLoader.ERROR_CLEAR_LOG, ContextLoader.ERROR, HostMessageType.Critical);
			}

			events.Clear();

			foreach (IView iter in views)
			{
				// Once cancellation is requested, the remaining views are not reset and keep their
				// old events.
				if (cancellationToken.IsCancellationRequested)
				{
					break;
				}

				iter.RestoreEvents(new List<MonitoringEventArgs>(), cancellationToken);
			}
		}
	}
}
