/*
 * Runs the main window of a directory-monitoring program and serves as the host for its monitoring
 * plugins and their views. The constructor builds the controls, hooks global error, session-ending
 * and log events, creates the path, events and monitor managers, and sets up the updater. LoadForm
 * then applies settings, handles trial startup and starts RestoreSettingsAsync. That method chains
 * settings loading, menu settings and plugin loading in the background, then starts monitoring on
 * the UI thread. Incoming monitoring events are handled and saved by the events manager and then
 * pushed to the views on a background task, while ClearEvents empties the manager, the local list
 * and each view. One cancellation token, taken from a single source at construction, is watched by
 * the view loops and by the startup task chain.
 */
using CG.Controls.Grid;
using CG.Controls.Grid.Columns;
using CG.Controls.Grid.Data;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Globalization;
using System.Threading;
using System.Xml;
using SyroNor.Core.Logging;
using SyroNor.Utility;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using NetSparkle;

namespace DirectoryMonitor
{
	#region MenuContext
	/// <summary>
	/// Provides the presentation form for the system.
	/// </summary>
	public sealed partial class MenuContext
		: Form, IMonitoringPluginHost
	{
		#region Fields
		/// <summary>
		/// Stays null when the updater constructor throws; CheckForUpdates tests for null before
		/// touching it.
		/// </summary>
		private readonly Sparkle updater;
		/// <summary>
		/// MEF composition fills members marked ImportMany with all matching exports.
		/// </summary>
		[ImportMany]
		private IEnumerable<IMonitoringPluginUI> importedPluginUIs;
		private ICollection<IMonitoringPluginUI> pluginUIs = new List<IMonitoringPluginUI>();
		/// <summary>
		/// Views are fed through RestoreEvents: a one-element list for each saved event, or an
		/// empty list when events are cleared.
		/// </summary>
		private ICollection<IView> views = new List<IView>();
		private CancellationTokenSource cancellationSource = new CancellationTokenSource();
		private CancellationToken cancellationToken;
		/// <summary>
		/// SynchronizedCollection locks each single operation, so the list can be cleared or read
		/// from the UI thread and from background tasks.
		/// </summary>
		private readonly SynchronizedCollection<MonitoringEventArgs> events = new SynchronizedCollection<MonitoringEventArgs>();
		private readonly PathHelper pathHelper;
		private readonly MonitorManager monitorManager;
		private readonly EventsManager eventsManager;
		private readonly MonitoringControlHost monitorControlHost;
		private bool stateFlag1;
		private bool stateFlag2;
		private bool stateFlag3;
		private bool stateFlag4;
		private bool isDirtyFlag;
		private long counter1;
		private long counter2;
		private long counter3;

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
		private SplitContainer gridTabs;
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
		private ToolStripStatusLabel versionStatus;
		/// <summary>
		/// This item and exportToolStripMenuItem are both disabled when the updater fails to build,
		/// and CheckForUpdates does nothing unless both are enabled.
		/// </summary>
		private ToolStripMenuItem checkForUpdatesMenuItem;
		private ToolStripMenuItem exportToolStripMenuItem;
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
		private TabControl tabControl;
		private System.Windows.Forms.Timer timer3;
		private SaveFileDialog saveFileDialog;
		private TreeListView gridControl;
		private TreeListImageColumn imageColumn;
		private TreeListColumn directoryColumn;
		private TreeListColumn eventsColumn;
		private BoolImageColumn subdirectoryColumn;
		private BoolImageColumn propertiesColumn;
		private BoolImageColumn watchColumn;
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
		private System.Windows.Forms.Timer versionCheckTimer;
		private ToolStripMenuItem toolStripMenuItem32;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripStatusLabel statusLabel1;
		private ToolStripStatusLabel statusLabel2;
		private ToolStripStatusLabel statusLabel3;
		private TabPage tabPage1;
		private ToolStripStatusLabel statusLabel4;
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
		private ToolStripMenuItem toolStripMenuItem39;
		private System.Windows.Forms.Timer updateTimer;
		private ToolStripMenuItem toolStripMenuItem40;
		private ToolStripMenuItem toolStripMenuItem41;
		private ToolStripMenuItem toolStripMenuItem42;

		/// <summary>
		/// These static icons are created once per process from resource bitmaps through GetHicon
		/// and shared by every instance of the form.
		/// </summary>
		private static readonly Icon normalIcon = Icon.FromHandle(Strings.folder_view.GetHicon());
		private static readonly Icon informationIcon = Icon.FromHandle(Strings.folder_information.GetHicon());
		private static readonly Icon folderIcon = Icon.FromHandle(Strings.folder.GetHicon());
		private static readonly object syncRoot = new object();
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="MenuContext"/> instance.
		/// </summary>
		public MenuContext()
		{
			// Has to run first, because the rest of the constructor writes to notifyIcon and to
			// the update menu items that it creates.
			InitializeComponent();

			// Set initial form text
			Text = string.Format(CultureInfo.CurrentCulture,
				Messages.TITLE_FORM, Strings.APP_NAME,
				Application.ProductVersion, Strings.LOADING);

			//set splash screen messages
			notifyIcon.Text = Strings.LOADING;

            // log startup
            Log.Info(Strings.MSG_STARTUP, AppInfo.Edition);
			// show first splash message
			ShowSplashMessage(SplashHelper.SPLASH_START,
				Strings.SPLASH_START);
			// capture handled errors
			Application.ThreadException += OnThreadException;
			// capture unhandled errors
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
			// capture unobserved tasks
			TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
			// handle system session ending event
			SystemEvents.SessionEnding += OnSessionEnding;
			// handle/log logging events
			Log.LogEvent += OnLogEvent;

			// The token is copied once from the source here; the startup chain and the view-update
			// loops all check this same token.
			cancellationToken = cancellationSource.Token;

			// create Path Helper
			pathHelper = new PathHelper(AppInfo.Edition);

			// create events manager
			eventsManager = new EventsManager(pathHelper);

            // instantiate the default plugin host
            monitorManager = new MonitorManager(pathHelper, OnDirectoryDeleted, OnDirectoryCreated);
            // The service name is formatted from the edition, and the control host shares the
            // monitor manager created on the line above.
            monitorControlHost = new MonitoringControlHost(String.Format(Extensions.ServiceNameFormat, AppInfo.Edition), monitorManager);

			// show next splash message
			ShowSplashMessage(SplashHelper.SPLASH_START,
				Strings.SPLASH_START);

            // A failure here does not stop construction: the two update-related menu items are
            // switched off and the error is logged instead.
            try
            {
                // The appcast URL is formatted with the current tick count; CheckForUpdates
                // formats it again on every check, so each check uses a new value.
                updater = new Sparkle(String.Format(Extensions.AppcastUrlFormat, DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)), Strings.folder_view_big, Icon.FromHandle(Strings.folder_view.GetHicon()));
                updater.DoLaunchAfterUpdate = false;
                updater.CustomInstallerArguments = Extensions.InstallerArguments;
                // Lets the updater close this form when it needs the application to exit.
                updater.CloseApplication = () => { Close(); };
            }
            catch (Exception ex)
            {
                checkForUpdatesMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
                Log.Error(ex, Strings.MSG_UPDATER_ERROR);
            }

            // The form is hidden during construction when starting minimized; in that case
            // LoadForm also closes the splash screen itself.
            if (Config.StartMinimized)
            {
                HideForm();
            }
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the UserSettingsPath.
		/// </summary>
		/// <value>The UserSettingsDirectory.</value>
		public string UserSettingsPath
		{ get { return pathHelper.SettingsDirectory; } }
		#endregion

		#region Public Methods
		/// <summary>
		/// Shows a message to the user.
		/// </summary>
		/// <param name="modal">if set to <c>true</c> the message is modal.</param>
		/// <param name="message">The message.</param>
		/// <param name="title">The title.</param>
		/// <param name="messageType">The message type.</param>
		/// <returns>DialogResult.</returns>
		public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
		{
			// Only reorders the arguments for the private overload, moving modal to the end.
			return ShowMessage(message, title, messageType, modal);
		}

		/// <summary>
		/// Clears all events and empties the views.
		/// </summary>
		public void ClearEvents()
		{
			// Raises that menu item's click handling before any stored data is cleared.
			toolStripMenuItem39.PerformClick();
			// The manager's events are cleared first, then the in-memory list, and the views are
			// emptied last by giving each one an empty list.
			eventsManager.Clear(true);
			events.Clear();
			foreach (var view in views)
			{
				// Once cancellation is requested, the remaining views are skipped.
				if (cancellationToken.IsCancellationRequested)
				{
					break;
				}
				view.RestoreEvents(new List<MonitoringEventArgs>(), cancellationToken);
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Initializes the form once it has been loaded.
		/// </summary>
		internal void LoadForm()
		{
            // update form file
            Text = string.Format(CultureInfo.CurrentCulture,
                Messages.TITLE_FORM, Strings.APP_NAME,
                Application.ProductVersion, AppInfo.Edition);
            // Replaces the loading text that the constructor put on the tray icon.
            notifyIcon.Text = Strings.APP_NAME;

            // Times the rest of the load for the startup-complete log entry.
            var uxWatch = Stopwatch.StartNew();
			
			// show loading message
			ShowSplashMessage(SplashHelper.SPLASH_INIT,
				Strings.SPLASH_INIT);

            // show toolbar
            ToggleToolbar(true);
			// apply settings
			ApplySettings(true);
            
            // enable filter
            EnableFilter(0, true);

            UpdateMenus(0);
            UpdateStatus(0);

            // Not awaited: settings, plugins and monitoring continue in the background while the
            // trial check and the completion log below run. The logged elapsed time therefore does
            // not include them.
            RestoreSettingsAsync();
            // show next splash message
            ShowSplashMessage(SplashHelper.SPLASH_INIT_COMPLETE,
                string.Empty);

            // In trial mode the title gains the trial suffix, and the remaining time decides what
            // happens next.
            if (Config.IsTrial)
            {
                // update for trial use
                Text = string.Format(CultureInfo.CurrentCulture,
                	Strings.TITLE_FORM_TRIAL, Text, Strings.TRIAL);
                // show splash message
                ShowSplashMessage(SplashHelper.SPLASH_TRIAL,
                	Strings.SPLASH_TRIAL);
                // When the result is TimeSpan.MinValue, no days message is shown and the timer is
                // not started. In that case only isDirtyFlag is set, and only if the trial warning
                // is not suppressed.
                var timeRemaining = PathHelper.UnlockKeysFile.GetTrialTimeRemaining();
                if (timeRemaining != TimeSpan.MinValue)
                {
                    // show remaining days
                    ShowMessage(string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_TRIAL_DAYS_REMAINING, timeRemaining.TotalDays),
                        Strings.INFORMATION, HostMessageType.Information, true);
                    // updateTimer is started only in this branch, after the remaining days have
                    // been shown in a modal message.
                    updateTimer.Start();
                }
                else if (!Config.SuppressTrialWarning)
                {
                    isDirtyFlag = true;
                }
            }

            ShowSplashMessage(SplashHelper.SPLASH_COMPLETE,
                Strings.SPLASH_COMPLETE);

            // The splash screen is closed here only when starting minimized.
            if (Config.StartMinimized)
            {
                // show next splash message
                ShowSplashMessage(SplashHelper.SPLASH_CLOSE,
                    string.Empty);
                // close the splash screen
                SplashScreen.CloseSplash();
            }
            // log completion time
            Log.Info(Strings.MSG_STARTUP_COMPLETE,
                Strings.APP_NAME, uxWatch.Elapsed.TotalSeconds,
                AppInfo.Edition, Application.ProductVersion,
                Environment.Is64BitProcess ? Strings.X64 : Strings.X86,
                UacHelper.IsProcessElevated()
                    ? " (" + Strings.ADMIN + ")" : string.Empty,
                Environment.OSVersion.VersionString,
                Environment.NewLine);

			// Applied after the startup entries above have already been logged.
			Log.LogEventLevel = Config.LogEventLevel;
		}

		/// <summary>
		/// Sets the localized column texts.
		/// </summary>
		private void LocalizeColumns()
		{
            // Called from RestoreFormSettings before the saved grid layout is loaded, so the
            // headers are set before any layout is applied.
            gridControl.BusyWaitText = Strings.LOADING;
            directoryColumn.Text = Strings.GRID_DIRECTORY;
            eventsColumn.Text = Strings.GRID_EVENTS;
            subdirectoryColumn.Text = Strings.GRID_SUBDIRECTORIES;
            propertiesColumn.Text = Strings.GRID_PROPERTIES;
            watchColumn.Text = Strings.GRID_DETECT_USERS;
            snapshotsColumn.Text = Strings.GRID_SNAPSHOTS;
            includePatternsColumn.Text = Strings.GRID_INCLUDE_PATTERNS;
            excludePatternsColumn.Text = Strings.GRID_EXCLUDE_PATTERNS;
            typesColumn.Text = Strings.GRID_TYPES;
		}
		/// <summary>
		/// Restores saved form settings on a background thread asynchronously.
		/// </summary>
		private void RestoreSettingsAsync()
		{
			// show busy
            gridControl.StartBusyWait();
			// get UI task scheduler
			var uiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
			// start restoring settings asynchronously
            Task.Factory.
                StartNew(LoadSettings, cancellationToken).
            // apply settings menu items
            ContinueWith(t => { t.GetAwaiter().GetResult(); ApplyMenuSettings(); }, cancellationToken, 
                TaskContinuationOptions.None, TaskScheduler.Current).
            // load plugins
            ContinueWith(t => { t.GetAwaiter().GetResult(); LoadPlugins(); }, cancellationToken, 
                TaskContinuationOptions.None, TaskScheduler.Current).
            // kick off the monitoring
			ContinueWith(t => { t.GetAwaiter().GetResult(); StartMonitoring(); }, cancellationToken,
                TaskContinuationOptions.None, uiTaskScheduler).
            // display error messages
            ContinueWith(OnTaskFaulted, cancellationToken,
                TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Current).
            // scroll grid to end
            ContinueWith(t => ScrollToEnd(), cancellationToken);
		}

        /// <summary>
        /// Checks for a newer version of the application.
        /// </summary>
        /// <param name="isUserInitiated">If <c>true</c> a message is shown if up to date; otherwise not.</param>
        private void CheckForUpdates(bool isUserInitiated)
        {
            // Null when the updater constructor threw, in which case no check happens at all.
            if (updater != null)
            {
                Log.Info(Strings.MSG_INIT_UPDATE_CHECK);
                // The URL is rebuilt with the current tick count, so the value differs on every
                // call.
                updater.AppcastUrl = String.Format(Extensions.AppcastUrlFormat, DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));
                // Both menu items must be enabled; the constructor disables both together when
                // setting up the updater fails.
                if (checkForUpdatesMenuItem.Enabled)
                {
                    if (exportToolStripMenuItem.Enabled)
                    {
                        // The timer is stopped while the check runs, then turned back on only if
                        // Config.CheckForUpdates is set, and the status text is reset.
                        versionCheckTimer.Enabled = false;
                        versionStatus.Text = Strings.VERSION_CHECK;
                        NetSparkleAppCastItem updateItem = null;
                        // GetUpdateStatus fills updateItem; only UpdateAvailable shows the update
                        // UI, and any other status is treated as no update.
                        if (updater.GetUpdateStatus(updater.GetApplicationConfig(), out updateItem) == NetSparkle.Sparkle.UpdateStatus.UpdateAvailable)
                        {
                            Log.Info(Strings.MSG_UPDATES_AVAILABLE);
                            // show next splash message
                            ShowSplashMessage(SplashHelper.SPLASH_LOAD_UPDATES,
                                string.Empty);
                            // close the splash screen
                            SplashScreen.CloseSplash();
                            // The splash screen is closed before the update UI is shown for the
                            // found item.
                            updater.ShowUpdateNeededUI(updateItem, false);
                        }
                        else
                        {
                            Log.Info(Strings.MSG_NO_UPDATES);
                            // Timer-driven checks only log; a message box appears only when the
                            // user asked for the check.
                            if (isUserInitiated)
                            {
                                ShowMessage(Strings.MSG_NO_UPDATES, Strings.NO_UPDATES,
                                    HostMessageType.Information, true);
                            }
                        }
                        versionCheckTimer.Enabled = Config.CheckForUpdates;
                        ResetVersionStatusMessage();
                    }
                }
            }
        }
		/// <summary>
		/// Shows a message for an error raised by a plugin.
		/// </summary>
		/// <param name="plugin">The plugin.</param>
		/// <param name="e">The error event arguments.</param>
		public void OnPluginError(object plugin, PluginErrorEventArgs e)
		{
            // Calls with a null plugin, null arguments or a null Error are ignored without any
            // message.
            if (plugin != null)
            {
                if ((e != null) && (e.Error != null))
                {
                    // Falls back to the runtime type name, which is replaced by PluginName when
                    // the sender implements IPlugin.
                    var pluginName = plugin.GetType().Name;
                    var monPlugin = plugin as IPlugin;
                    if (monPlugin != null)
                    {
                        pluginName = monPlugin.PluginName;
                    }
                    // Shown non-modal, with the plugin name and the error's message.
                    ShowMessage(string.Format(CultureInfo.CurrentCulture,
                    	Strings.MSG_PLUGIN_ERROR, pluginName, e.Error.Message),
                    	Strings.PLUGIN_ERROR, HostMessageType.Error, false);
                }
            }
		}
        /// <summary>
        /// Handles monitoring events.  Events are persistent as are all views (updates).
        /// </summary>
        /// <param name="e">The e parameter is of type <see cref="MonitoringEventArgs"/>.</param>
        public void OnMonitoringEvent(object sender, MonitoringEventArgs e)
        {
            // should ignore bad input
            if (e != null)
            {
                // handle event
                e.Cancel = eventsManager.HandleUniqueEvent(e);
                // save event
                if (eventsManager.Save(e))
                {
                    // update UI in a non-blocking fashion
                    Task.Factory.StartNew(() =>
                    {
                        // for each view
                        foreach (var view in views)
                        {
                            // Checked before each view, so cancellation stops the fan-out between
                            // views. Each view gets a one-element list holding only this event.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                break;
                            }
                            // load it
                            view.RestoreEvents(new List<MonitoringEventArgs>(1) { e }, cancellationToken);
                        }
                    }, cancellationToken).ContinueWith(t => OnTaskFaulted(t), cancellationToken);
                }
            }
        }

        /// <summary>
        /// Restores the saved window and grid settings.
        /// </summary>
        private void RestoreFormSettings()
        {
            TopMost = Config.TopMost;
            Size = Config.GetWindowSize(Size);
            Location = Config.GetWindowLocation();
            // If setting the splitter throws InvalidOperationException, the form shrinks to its
            // minimum size and the splitter gets a fixed distance instead.
            try
            {
                // A stored distance of zero or less leaves the designer's splitter distance in
                // place.
                if (Config.SplitterDistance > 0)
                {
                    gridTabs.SplitterDistance = Config.SplitterDistance;
                }
            }
            catch (InvalidOperationException)
            {
                this.Size = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height);
                gridTabs.SplitterDistance = 100;
            }
            // Headers are localized before grid settings load, so the loaded layout is applied to
            // localized columns.
            LocalizeColumns();
            gridControl.CustomizeMenuEnabled = true;
            // With no saved grid settings the grid keeps its default layout.
            if (!string.IsNullOrEmpty(Config.GridSettings))
            {
                try
                {
                    gridControl.LoadSettings(Config.GridSettings);
                    // Sorting is reapplied after the saved layout is loaded.
                    gridControl.DoSort();
                }
                catch (ArgumentException ex)
                {
                    // Invalid or malformed saved settings are only logged as warnings, and startup
                    // continues.
                    Log.Warn(ex, Strings.MSG_GRID_SETTINGS_INVALID);
                }
                catch (XmlException ex)
                {
                    Log.Warn(ex, Strings.MSG_GRID_SETTINGS_XML);
                }
            }
        }
		#endregion

		/// <summary>
		/// Shows the progress and message on the splash screen.
		/// </summary>
		/// <param name="progressPercentage">The progress percentage.</param>
		/// <param name="message">The message.</param>
		/// <param name="storeMessage">if set to <c>true</c> [store message].</param>
        private static void ShowSplashMessage(int progressPercentage, string message, bool storeMessage = true)
		{
            // ignore invalid values
            if (progressPercentage == 0)
            {
                // A progress value of zero is ignored and leaves the splash screen unchanged.
                return;
            }
            // cache value
            var oldValue = SplashScreen.ProgressPercentage;

            // The current progress is nudged toward the target. Trace with increment 5, jump 10,
            // current 20 and target 40: 20 becomes 25. The remaining gap of 15 is at least 5, so
            // it becomes 35. 35 is shown, and then 40 is stored. With current 50 and target 40
            // there is neither a nudge nor a jump, because the gap is negative.
            if (oldValue < progressPercentage)
            {
                oldValue += SplashHelper.SPLASH_INCREMENT;
            }
            if (progressPercentage - oldValue >= SplashHelper.SPLASH_INCREMENT)
            {
                oldValue += SplashHelper.SPLASH_INCREMENT_JUMP;
            }
            // show message
            SplashScreen.SetProgress(oldValue, message);
            // worth storing progress message?
            if (storeMessage)
            {
                // With the default storeMessage the splash is updated twice: first to the
                // intermediate value, then to the exact target.
                SplashScreen.SetProgress(progressPercentage, message);
            }
		}

		/// <summary>
		/// Gets the form title for the specified events.
		/// </summary>
		/// <param name="eventsType">The events type.</param>
        private static string GetEventsTitle(MonitoringEventTypes eventsType)
		{
			// Maps each of the five handled event types to its plural title.
			switch (eventsType)
			{
				case MonitoringEventTypes.NewFile:
                    return Strings.NEW_FILES;
				case MonitoringEventTypes.ChangedFile:
                    return Strings.CHANGED_FILES;
                case MonitoringEventTypes.DeletedFile:
                    return Strings.DELETED_FILES;
				case MonitoringEventTypes.RenamedFile:
                    return Strings.RENAMED_FILES;
                case MonitoringEventTypes.FileAccessed:
                    return Strings.ACCESSED_FILES;
				default:
					// Any other value, including one with no matching case, throws
					// InvalidOperationException rather than returning a title.
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Gets a notification title for the specified event type.
		/// </summary>
		/// <param name="eventsType">The events type.</param>
		/// <param name="directory">The directory.</param>
        private static string GetNotificationTitle(MonitoringEventTypes eventsType, string directory)
		{
			// Same five cases as GetEventsTitle, but each message is formatted with the directory,
			// using the current culture.
			switch (eventsType)
			{
				case MonitoringEventTypes.NewFile:
                    return string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_NEW_FILES, directory);
				case MonitoringEventTypes.ChangedFile:
                    return string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_CHANGED_FILES, directory);
                case MonitoringEventTypes.DeletedFile:
                    return string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_DELETED_FILES, directory);
				case MonitoringEventTypes.RenamedFile:
                    return string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_RENAMED_FILES, directory);
                case MonitoringEventTypes.FileAccessed:
                    return string.Format(CultureInfo.CurrentCulture,
                        Strings.MSG_ACCESSED_FILES, directory);
                default:
					// Unmatched values throw InvalidOperationException, just as in GetEventsTitle.
					throw new InvalidOperationException();
			}
		}
	}
	#endregion
}
