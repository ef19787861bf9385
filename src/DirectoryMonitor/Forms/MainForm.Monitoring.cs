/*
 * Hosts the main form's monitoring side. It keeps the form hidden while it sits in the tray and
 * shuts down when the session ends. It loads plugin views into tabs and menus, shows each
 * directory monitor as a grid row, and can hand the monitors over to the Windows service. It also
 * writes log events into a colour-coded message box, groups recent events into tray balloons and
 * counts monitors on the status bar. AddPlugins must fill _pluginUIs before LoadPluginUI reads it.
 * The mHandleEvents and hiddenInTray flags stop window settings from being saved while the form is
 * starting up or hidden.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid.Cells;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;
using Microsoft.Win32;
using ApplicationResources = SyroNor.DirectoryMonitor.UI.Resources;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
	/// <summary>
	/// Main application form.
	/// </summary>
	public partial class MainForm : Form, IMonitoringPluginHost
	{
		#region Protected Methods

		/// <summary>
		/// Any request to show the form is turned into a hide while hiddenInTray is set, so the
		/// window stays in the tray until that flag is cleared.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			if (value && hiddenInTray)
			{
				value = false;
			}

			base.SetVisibleCore(value);
		}

		/// <summary>
		/// The shutdown runs before the base class handles the message, so the application stops
		/// before the default reply to the end-session query goes out.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// WM_QUERYENDSESSION
			if (m.Msg == 0x0011)
			{
				Log.Info(ApplicationResources.SystemTrayApp_LogOffMessage);
				Shutdown(false, false);
			}

			base.WndProc(ref m);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Window settings are saved first, because SaveWindowSettings does nothing once
		/// hiddenInTray is set. Clearing mHandleEvents keeps the minimize from saving a minimized
		/// size and position. The tray menu then shows the stop item and hides the start item.
		/// </summary>
		private void MinimizeToTray()
		{
			SaveWindowSettings();
			mHandleEvents = false;
			hiddenInTray = true;
			WindowState = FormWindowState.Minimized;
			contextMenuStripItemMainStart.Visible = false;
			contextMenuStripItemMainStop.Visible = true;
			Hide();
		}

		/// <summary>
		/// Only plugins whose Initialize call returns true go into _pluginUIs. Failed plugins are
		/// just logged, so LoadPluginUI never sees them. Each plugin updates the load window at the
		/// same percentCompleted.
		/// </summary>
		private void AddPlugins(int percentCompleted)
		{
			if (_monitoringPlugins != null)
			{
				foreach (IMonitoringPluginUI plugin in _monitoringPlugins)
				{
					ShowLoadInfoWindow(percentCompleted, string.Format(CultureInfo.CurrentCulture,
															   ApplicationResources.Init_LoadingPlugin,
															   plugin.PluginName), false);

					if (plugin.Initialize(this))
					{
						Log.Info("The plugin {0} was initialized successfully.", plugin.PluginName);
						_pluginUIs.Add(plugin);
					}
					else
					{
						Log.Warn("The plugin {0} was not initialized.", plugin.PluginName);
					}
				}
			}
		}

		/// <summary>
		/// Builds one tab and an optional menu for each plugin view, in ascending UIListOrder. Any
		/// existing plugin tabs are cleared first, and the messages tab is always added last.
		/// </summary>
		private void LoadPluginUI(int percentCompleted)
		{
			// The whole settings file is read once, and each plugin's settings are picked out of
			// that text by plugin name.
			var pluginFileName = File.ReadAllText(_pathHelper.ExternalPluginSettingsFile);

			_views.Clear();
			foreach (IMonitoringPluginUI plugin in _pluginUIs.OrderBy(p => p.UIListOrder))
			{
				try
				{
					var settings = XmlSerializerHelper.SettingsFromXml(plugin.PluginName, pluginFileName);
					var view = plugin.GetView(settings);
					if (view != null)
					{

						ShowLoadInfoWindow(
							percentCompleted,
							string.Format(
								CultureInfo.CurrentCulture,
								ApplicationResources.Init_LoadingPluginUI,
								view.PluginName),
							false);
						// If two plugins return views with the same name, ignoring case, only the
						// first is kept.
						if (!_views.Any(v => v.PluginName.Equals(view.PluginName, StringComparison.OrdinalIgnoreCase)))
							_views.Add(view);
					}
				}
				catch (Exception ex1) when (ex1 is DirectoryNotFoundException || ex1 is System.Xml.XmlException)
				{
					// A missing directory or malformed XML makes the code delete the settings file
					// and recreate the default files, then carry on with the next plugin.
					Log.Error(ex1, "An exception of type DirectoryNotFoundException was caught trying to load plugins from the plugin settings file {0}.  The file will be repaired.", _pathHelper.ExternalPluginSettingsFile);
					File.Delete(_pathHelper.ExternalPluginSettingsFile);
					_pathHelper.CreateFiles();
				}
			}

			// cleanup the tab pages
			tabControlData.TabPages.Clear();

			foreach (IView view in _views)
			{
				UserControl ctrl = view.GetUserControl();
				TabPage page = null;
				try
				{
					page = new TabPage(ctrl.Text);
					page.Dock = DockStyle.Fill;
					page.Padding = new Padding(0);
					// The tab name is "tp" plus the view's full type name. SaveWindowSettings
					// stores that name, and Config.GetTabToActivate is compared against it here to
					// reselect the tab on the next start.
					page.Name = "tp" + view.GetType().FullName;
					page.Controls.Add(ctrl);
					ctrl.Dock = DockStyle.Fill;
					tabControlData.TabPages.Add(page);
					// restore the previously active tab
					if (Config.GetTabToActivate().Equals(page.Name, StringComparison.OrdinalIgnoreCase))
						tabControlData.SelectedTab = page;
				}
				catch (Exception) // Don't let a fatal UI error disable the monitors
				{
					// If building the tab fails, the half-built page is disposed and the view is
					// skipped, but its menu is still added below.
					if (page != null && !page.IsDisposed)
						page.Dispose();
				}

				if (view.GetMenu() != null)
				{
					var tsItem = new ToolStripMenuItem(ctrl.Text, null, null, "tsmi" + view.GetType().FullName);
					tsItem.DropDown = view.GetMenu();
					// The plugin menu goes just before the last top-level menu item, so that item
					// stays at the end.
					menuStrip1.Items.Insert(menuStrip1.Items.Count - 1, tsItem);
				}
			}
			tabControlData.TabPages.Add(tabPageMessages);
			Log.Info("The UI for {0} plugin(s) have been created.", _views.Count);
		}

		/// <summary>
		/// Each row's Tag holds the monitor Id, set in AddMonitorToGrid, and it is parsed back from
		/// its string form. Guid.Empty is returned before startup finishes or when nothing is
		/// selected.
		/// </summary>
		private Guid GetSelectedMonitorId()
		{
			if (StartupTracker.IsComplete && listViewMonitored.SelectedElements.Count > 0)
			{
				return new Guid(listViewMonitored.Rows[listViewMonitored.SelectedElements[0].SelectionIndex].Tag.ToString());
			}

			return Guid.Empty;
		}

		/// <summary>
		/// A monitor with an empty path is ignored, with no row and no status bar update. Cell 0 is
		/// the status cell, which MonitorStatusChanged later updates by index. The other cells
		/// follow a fixed column order: path, event types, subdirectories, properties, event user,
		/// snapshots, include patterns, exclude patterns and the files/directories kind.
		/// </summary>
		private void AddMonitorToGrid(FileSystemMonitor monitor, bool enable)
		{
			if (!string.IsNullOrEmpty(monitor.PathToMonitor))
			{
				// Snapshots and event-user tracking are switched off on the monitor itself unless
				// pro features are enabled, so the grid and the saved monitor agree.
				monitor.UseSnapshots = monitor.UseSnapshots && Config.GetProFeaturesEnabled();
				monitor.IncludeEventUser = monitor.IncludeEventUser && Config.GetProFeaturesEnabled();

				listViewMonitored.SuspendLayout();
				var row = new TreeListRow(listViewMonitored);
				row.Tag = monitor.Id;

				var statusCell = new ImageCell(monitor.Enabled, imageListStatus.Images[monitor.Enabled ? 0 : 1]);
				statusCell.ScaleToRowHeight = false;
				row.Cells.Add(statusCell);
				row.Cells.Add(new TreeListCell(monitor.PathToMonitor));
				row.Cells.Add(new TreeListCell(GetEventTypesDisplayText(monitor.EventTypes)));
				row.Cells.Add(new BoolImageCell(monitor.IncludeSubdirectories));
				row.Cells.Add(new BoolImageCell(monitor.IncludeProperties));
				row.Cells.Add(new BoolImageCell(monitor.IncludeEventUser));
				row.Cells.Add(new BoolImageCell(monitor.UseSnapshots));
				row.Cells.Add(new TreeListCell(string.Join(", ", monitor.IncludePatterns)));
				row.Cells.Add(new TreeListCell(string.Join(", ", monitor.ExcludePatterns)));

				// If a monitor has neither directories nor files set, the grid shows it the same
				// way as one that has both.
				if (monitor.IncludeDirectories && monitor.IncludeFiles)
					row.Cells.Add(new TreeListCell(ApplicationResources.Grid_FilesAndDirectories));
				else if (monitor.IncludeDirectories)
					row.Cells.Add(new TreeListCell(ApplicationResources.Grid_Directories));
				else if (monitor.IncludeFiles)
					row.Cells.Add(new TreeListCell(ApplicationResources.Grid_Files));
				else
					row.Cells.Add(new TreeListCell(ApplicationResources.Grid_FilesAndDirectories));

				// A paused monitor that is not being started gets the paused image (index 4) in
				// place of the disabled one.
				if (!enable && monitor.Paused)
				{
					row.Cells[0].Value = false;
					row.Cells[0].CellImage = imageListStatus.Images[4];
				}

				listViewMonitored.Rows.Add(row);
				listViewMonitored.ResumeLayout();
				listViewMonitored.Refresh();

				if (enable)
				{
					// Start runs on a background task. The continuation then uses BeginInvoke to
					// run MonitorStatusChanged on the UI thread, so the row status is refreshed
					// after the start completes.
					Task.Factory.StartNew(() => monitor.Start(), _cancellationToken)
						.ContinueWith(t => BeginInvoke(new EventHandler(MonitorStatusChanged), this, EventArgs.Empty),
									  _cancellationToken, TaskContinuationOptions.LongRunning, TaskScheduler.Default);
				}

				UpdateStatusBar();
			}
		}

		/// <summary>
		/// A new monitor defaults to all event types with subdirectories included. It is added to
		/// the grid and then saved through the manager, so a grid failure prevents the save.
		/// </summary>
		private void AddMonitor(string path, bool enable)
		{
			try
			{
				FileSystemMonitor monitor = _manager.Add(path, HandleMonitoringEvent, HandlePluginError);
				monitor.EventTypes = MonitoringEventTypes.All;
				monitor.IncludeSubdirectories = true;
				AddMonitorToGrid(monitor, enable);
				_manager.Save();
			}
			catch (ReflectionTypeLoadException ex)
			{
				// Null entries in LoaderExceptions are skipped, and every remaining loader error
				// is logged on its own line.
				var loaderErrors = new StringBuilder();
				foreach (Exception loaderException in ex.LoaderExceptions)
				{
					if (loaderException != null)
						loaderErrors.AppendLine(loaderException.ToString());
				}

				Log.Error(ex, "The monitor types could not be loaded. Loader exceptions: {0}", loaderErrors.ToString());
				ShowMessage(true, ApplicationResources.Error_LoadingMonitors, ApplicationResources.Error_Caption, HostMessageType.Error);
			}
		}

		/// <summary>
		/// Rebuilds the grid from the manager's stored monitors without starting any of them.
		/// checkStatus then refreshes their status synchronously, and the grid is sorted at the
		/// end.
		/// </summary>
		private void LoadMonitorData(int percentCompleted, bool checkStatus)
		{
			if (listViewMonitored.Rows.Count > 0)
			{
				// The busy indicator is started only when old rows exist, but StopBusyWait is
				// called in every case.
				listViewMonitored.StartBusyWait();
				listViewMonitored.Rows.Clear();
			}

			try
			{
				foreach (FileSystemMonitor monitor in _manager.Load(HandleMonitoringEvent, HandlePluginError, this))
				{
					ShowLoadInfoWindow(percentCompleted,
									   string.Format(CultureInfo.CurrentCulture, ApplicationResources.Init_LoadingMonitor, monitor.PathToMonitor),
									   false);
					AddMonitorToGrid(monitor, false);
				}
			}
			catch (ReflectionTypeLoadException ex)
			{
				var loaderErrors = new StringBuilder();
				foreach (Exception loaderException in ex.LoaderExceptions)
				{
					if (loaderException != null)
						loaderErrors.AppendLine(loaderException.ToString());
				}

				Log.Error(ex, "The monitor types could not be loaded. Loader exceptions: {0}", loaderErrors.ToString());
				ShowMessage(true, ApplicationResources.Error_LoadingMonitors, ApplicationResources.Error_Caption, HostMessageType.Error);
			}

			if (checkStatus)
				MonitorStatusChanged(this, EventArgs.Empty);

			listViewMonitored.DoSort();
			listViewMonitored.StopBusyWait();
		}

		/// <summary>
		/// Returns true only if the service was stopped where needed, set to start automatically,
		/// started within the wait and sent its command. Every failure is reported through
		/// HandleException or a host message and returns false.
		/// </summary>
		private bool StartServiceMode()
		{
			Log.Info("Switching the monitors to the service.");
			ServiceController service = ServiceHelper.GetService(ServiceInfo.GetServiceName());
			if (service == null)
			{
				HandleException(new GeneralException("The monitoring service could not be found."), false);
				return false;
			}

			try
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					try
					{
						// The test mode file exists only while the switch runs. Failure to create
						// it is logged but does not stop the switch.
						File.Create(PathHelper.TestModeFile).Dispose();
					}
					catch (Exception ex)
					{
						Log.Warn(ex, "The test mode file could not be created.");
					}

					// The heartbeat is stopped before the service is restarted and started again
					// only after it is running, so it never watches a service that is being
					// restarted.
					ServiceHelper.StopServiceHeartbeat();
					if (service.Status == ServiceControllerStatus.Running)
					{
						service.Stop();
						service.WaitForStatus(ServiceControllerStatus.Stopped);
					}

					NativeMethods.SetServiceStartMode(service, ServiceStartMode.Automatic);
					service.Start();
					// If the service is not running within 10 seconds, WaitForStatus throws a
					// timeout exception, which the general catch reports before returning false.
					service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
					service.ExecuteCommand(130);
					ServiceHelper.StartServiceHeartbeat(ServiceInfo.GetServiceName());
					Log.Info("The service {0} was started.", service.DisplayName);
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
			catch (InvalidOperationException ex)
			{
				var win32Error = ex.InnerException as Win32Exception;
				// Native error 5 is reported as access denied.
				if (win32Error != null && win32Error.NativeErrorCode == 5)
				{
					HandleException(new UnauthorizedAccessException("Access to the service was denied.", ex), false);
				}
				else if (win32Error != null && win32Error.NativeErrorCode == 1069)
				{
					// For native error 1069, the service is uninstalled, its output is logged, the
					// service logon error is shown and the service menu items are refreshed.
					string output = string.Empty;
					DirectoryMonitorServiceInstaller.Uninstall(ServiceInfo.GetServiceName(), out output);
					if (!string.IsNullOrEmpty(output))
						Log.Info(output);
					ShowHostMessage(ApplicationResources.Error_ServiceLogon, ApplicationResources.Error_ServiceCaption, HostMessageType.Error, true);
					UpdateServiceMenuItems();
				}
				else
				{
					HandleException(ex, false);
				}

				return false;
			}
			catch (Exception ex)
			{
				HandleException(ex, false);
				return false;
			}
			finally
			{
				// This cleanup runs on success and on every failure path, so no test mode file is
				// left behind.
				if (File.Exists(PathHelper.TestModeFile))
				{
					try
					{
						File.Delete(PathHelper.TestModeFile);
					}
					catch (Exception ex)
					{
						Log.Warn(ex, "The test mode file could not be deleted.");
					}
				}
			}

			return true;
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// When a debugger is attached, every later step is skipped, including
			// StartupTracker.Complete and re-enabling mHandleEvents.
			if (Debugger.IsAttached)
				return;

			mHandleEvents = false;
			toolStripMenuItemUpgrade.Enabled = Config.GetShowProMenu() || !Config.GetProFeaturesEnabled();
			ShowBalloonMessages();

			if (Config.GetCheckForUpdates())
			{
				ShowLoadInfoWindow(99, ApplicationResources.Init_CheckingForUpdates, true);
				CheckForUpdates(false);
			}

			ShowLoadInfoWindow(100, string.Empty, true);
			StartupTracker.Complete();

			if (!Config.GetCheckForUpdates())
			{
				// Example: if the last check was four months ago, the user is prompted. Declining
				// stores a check date one month ago, so the prompt comes back about two months
				// later. Only the last-check argument is supplied, and the rest are passed as
				// null.
				if (Config.GetLastUpdateCheck() < DateTime.Now.AddMonths(-3))
				{
					if (ShowMessage(true, ApplicationResources.Update_CheckPrompt, ApplicationResources.Update_Caption, HostMessageType.Question) == DialogResult.Yes)
						CheckForUpdates(true);
					else
						Config.SaveSettings(null, null, null, null, null, null, null, null, null, null, null, null, null, DateTime.Now.AddMonths(-1));
				}
			}

			mHandleEvents = true;
			Focus();
		}

		// save windows position and dimensions, along with the splitter and the grid columns
		private void SaveWindowSettings()
		{
			// Runs only after startup has re-enabled mHandleEvents and while the form is not in
			// the tray. If no tab is selected, an empty tab name is saved.
			if (mHandleEvents && !hiddenInTray)
			{
				var tabName = string.Empty;
				if (tabControlData.SelectedIndex >= 0)
					tabName = tabControlData.TabPages[tabControlData.SelectedIndex].Name;
				Config.SaveOptions(Location, Size, splitContainerDirectories.SplitterDistance, listViewMonitored.SaveSettings(), tabName);
			}
		}

		private void MainForm_ResizeEnd(object sender, EventArgs e)
		{
			SaveWindowSettings();
		}

		private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
		{
			// Only a logoff triggers shutdown here. Other session-end reasons are left to WndProc.
			if (e.Reason == SessionEndReasons.Logoff)
			{
				Log.Info("The user is logging off, the application will shut down.");
				Shutdown(false, false);
			}
		}

		private void Log_LogEvent(object sender, LogEventArgs e)
		{
			// Only errors whose exact type is BugReportException are skipped, not types derived
			// from it.
			if (e.Error != null && e.Error.GetType() == typeof(BugReportException))
				return;

			if (richTextBoxStatusLog.InvokeRequired)
			{
				// Calls from other threads are re-posted to the UI thread with a copy of the event
				// data, and this call returns at once.
				richTextBoxStatusLog.BeginInvoke(new EventHandler<LogEventArgs>(Log_LogEvent), this, new LogEventArgs(e.Message, e.Level, e.Error));
				return;
			}

			try
			{
				// Example: at 2,100,000 characters, the text up to and including the first newline
				// at or after index 209715 is replaced by the bold orange truncation notice. If no
				// newline exists, IndexOf gives -1, so cutPosition becomes 0 and is raised to
				// 209715.
				if (richTextBoxStatusLog.TextLength > 2097152)
				{
					int cutPosition = richTextBoxStatusLog.Text.IndexOf('\n', 209715) + 1;
					if (cutPosition < 209715)
						cutPosition = 209715;

					richTextBoxStatusLog.Select(0, cutPosition);
					richTextBoxStatusLog.SelectionFont = new Font(richTextBoxStatusLog.SelectionFont.FontFamily, richTextBoxStatusLog.SelectionFont.SizeInPoints, FontStyle.Bold);
					richTextBoxStatusLog.SelectionColor = Color.Orange;
					richTextBoxStatusLog.SelectedText = string.Format(CultureInfo.CurrentCulture, "{0}\n", ApplicationResources.Log_Truncated);
				}

				richTextBoxStatusLog.SelectionStart = richTextBoxStatusLog.TextLength;
				richTextBoxStatusLog.SelectionFont = new Font(richTextBoxStatusLog.SelectionFont.FontFamily, richTextBoxStatusLog.SelectionFont.SizeInPoints, FontStyle.Bold);

				// The level name is written in bold and in a colour chosen by level. Error and
				// Fatal both add to errorCount, Warn adds to warningCount and Info to
				// messageCount. Debug and Trace are not counted.
				switch (e.Level)
				{
					case LogLevel.Error:
						errorCount++;
						richTextBoxStatusLog.SelectionColor = Color.Red;
						Trace.TraceError(e.Message);
						break;
					case LogLevel.Warn:
						warningCount++;
						richTextBoxStatusLog.SelectionColor = Color.Gold;
						Trace.TraceWarning(e.Message);
						break;
					case LogLevel.Info:
						messageCount++;
						richTextBoxStatusLog.SelectionColor = Color.Blue;
						Trace.TraceInformation(e.Message);
						break;
					case LogLevel.Fatal:
						errorCount++;
						richTextBoxStatusLog.SelectionColor = Color.Black;
						Trace.TraceError(e.Message);
						break;
					case LogLevel.Debug:
						richTextBoxStatusLog.SelectionColor = Color.Green;
						Trace.WriteLine(e.Message);
						break;
					case LogLevel.Trace:
						richTextBoxStatusLog.SelectionColor = Color.Purple;
						Trace.WriteLine(e.Message);
						break;
				}

				richTextBoxStatusLog.SelectedText = e.Level.ToString();
				richTextBoxStatusLog.SelectionFont = new Font(richTextBoxStatusLog.SelectionFont.FontFamily, richTextBoxStatusLog.SelectionFont.SizeInPoints, FontStyle.Regular);
				richTextBoxStatusLog.SelectionColor = Color.Black;
				richTextBoxStatusLog.SelectedText = string.Format(CultureInfo.CurrentCulture, " {0} {1}{2}",
												 DateTime.Now.ToString("HH:mm:ss", CultureInfo.CurrentCulture),
												 e.Message,
												 Environment.NewLine);
				richTextBoxStatusLog.SelectionStart = richTextBoxStatusLog.TextLength;

				// The box scrolls to the end only while the messages tab is showing and the user
				// is not working inside the box. COMException from scrolling is ignored.
				if (tabControlData.SelectedTab == tabPageMessages && !richTextBoxStatusLog.ContainsFocus)
				{
					try
					{
						richTextBoxStatusLog.ScrollToCaret();
					}
					catch (COMException)
					{
					}
				}

				toolStripStatusLabelErrors.Visible = errorCount > 0;
				toolStripStatusLabelErrors.Text = errorCount.ToString(CultureInfo.CurrentCulture);
				toolStripStatusLabelWarnings.Visible = warningCount > 0;
				toolStripStatusLabelWarnings.Text = warningCount.ToString(CultureInfo.CurrentCulture);
				toolStripStatusLabelMessages.Visible = messageCount > 0;
				toolStripStatusLabelMessages.Text = messageCount.ToString(CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
			}
		}

		private void logStatusLabel_Click(object sender, EventArgs e)
		{
			tabControlData.SelectTab(tabPageMessages);
		}

		private void balloonTimer_Tick(object sender, EventArgs e)
		{
			// The count is checked before taking the lock. No balloon is shown while the
			// screensaver is running or the workstation is locked, so events keep queuing.
			if (_latestEvents.Count > 0 && Config.GetShowBalloons() && !NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
			{
				lock (_latestEvents.SyncRoot)
				{
					int lastIndex = -1;
					// A balloon groups the leading events that share the first event's directory
					// and caption, ignoring case, and stops at the first event that differs.
					string directoryPath = _latestEvents[0].DirectoryPath;
					string title = GetEventTypeCaption(_latestEvents[0].EventType);
					var text = new StringBuilder();

					foreach (MonitoringEventArgs args in _latestEvents)
					{
						if (!args.DirectoryPath.Equals(directoryPath, StringComparison.OrdinalIgnoreCase) ||
							!GetEventTypeCaption(args.EventType).Equals(title, StringComparison.OrdinalIgnoreCase))
							break;

						if (text.Length == 0)
							text.AppendLine(GetBalloonHeading(args.EventType, args.DirectoryPath));
						else
							text.Append(Environment.NewLine);

						text.Append("  ");
						text.Append(args.FileName);
						lastIndex++;
						// lastIndex starts at -1, so reaching 8 means nine file names have been
						// added, which is the most one balloon holds.
						if (lastIndex == 8)
							break;
					}

					// The shown events are removed from the highest index down to 0, so each
					// removal leaves the lower indexes unchanged.
					for (int i = lastIndex; i >= 0; i--)
						_latestEvents.RemoveAt(i);

					if (_latestEvents.Count > 0)
					{
						// When events remain, the next tick waits 4000 ms plus the balloon
						// timeout, capped at 8000 ms. For example, a timeout of 3 gives 7000 ms
						// and a timeout of 5 gives 8000 ms.
						if (Config.GetBalloonTimeout() * 1000 > 4000)
							timerStatus.Interval = 8000;
						else
							timerStatus.Interval = 4000 + Config.GetBalloonTimeout() * 1000;
					}
					else
					{
						timerStatus.Interval = 4000;
					}

					if (WindowState == FormWindowState.Minimized || !Visible)
						ShowNotifyIcon(true);

					notifyIcon1.ShowBalloonTip(Config.GetBalloonTimeout(), title, text.ToString(), ToolTipIcon.Info);
				}
			}
		}

		/// <summary>
		/// Updates the user interface as directory monitors are activated or deactivated by the user.
		/// </summary>
		private void MonitorStatusChanged(object sender, EventArgs e)
		{
			// Holding IoOperationsLock keeps the availability check and the row updates together
			// with other code that takes the same lock.
			lock (IoOperationsLock)
			{
				if (_manager.HasMonitors)
				{
					Log.Debug("Checking the availability of the monitored directories.");
					// The "checking" text is appended with a " - " separator, but UpdateStatusBar
					// replaces the whole label once the check ends.
					toolStripStatusLabelStatus.Text = toolStripStatusLabelStatus.Text + (toolStripStatusLabelStatus.Text.Length > 0 ? " - " : string.Empty) + ApplicationResources.Status_CheckingMonitors;
					_manager.CheckAvailability(this);

					foreach (TreeListRow row in listViewMonitored.Rows)
					{
						// Rows are matched by comparing the Guid stored in Tag with each monitor's
						// Id. Rows with no matching monitor are left as they are.
						FileSystemMonitor monitor = _manager.Monitors.FirstOrDefault(m => m.Id.Equals(row.Tag));
						if (monitor == null)
							continue;

						// Paused takes priority. Otherwise the image changes only when the enabled
						// state differs from the cell value, or when the monitored directory no
						// longer exists.
						if (monitor.Paused)
						{
							row.Cells[0].Value = false;
							row.Cells[0].CellImage = imageListStatus.Images[4];
						}
						else if (monitor.Enabled != (bool)row.Cells[0].Value)
						{
							row.Cells[0].Value = monitor.Enabled;
							// Image 2 marks an enabled monitor that needs admin rights in a
							// process that is not elevated, or a monitor that tracks event users
							// while user detection is not running.
							if (monitor.Enabled && monitor.RequiresAdmin && !UacHelper.IsProcessElevated() ||
								monitor.IncludeEventUser && !monitor.UserDetectionRunning)
								row.Cells[0].CellImage = imageListStatus.Images[2];
							else
								row.Cells[0].CellImage = monitor.Enabled ? imageListStatus.Images[0] : imageListStatus.Images[1];

							if (StartupTracker.IsComplete && monitor.Enabled && Config.GetShowBalloons() &&
								!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
							{
								notifyIcon1.ShowBalloonTip(Config.GetBalloonTimeout(),
												  ApplicationResources.Balloon_Title,
												  string.Format(CultureInfo.CurrentCulture, ApplicationResources.Balloon_MonitorEnabled, monitor.PathToMonitor),
												  ToolTipIcon.Info);
							}
						}
						else if (!Directory.Exists(monitor.PathToMonitor))
						{
							// A monitor whose state has not changed but whose directory is gone
							// gets the same image as a disabled one.
							row.Cells[0].CellImage = imageListStatus.Images[1];
						}
					}

					listViewMonitored.Refresh();
				}
			}

			UpdateStatusBar();
		}

		private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			SaveWindowSettings();
		}

		/// <summary>
		/// Example: 0 enabled and 3 disabled uses Init_MonitorsEnabledN with 3, and no monitors at
		/// all shows Init_NoMonitors. One enabled monitor uses the singular format and two or more
		/// use the plural, each given both counts.
		/// </summary>
		private void UpdateStatusBar()
		{
			var enabled = 0;
			var disabled = 0;

			// Count the enabled and disabled monitors
			foreach (var monitor in _manager.Monitors)
			{
				if (monitor.Enabled)
					enabled++;
				else
					disabled++;
			}

			if (enabled == 0 && disabled > 0)
			{
				toolStripStatusLabelStatus.Text = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Init_MonitorsEnabledN, disabled);
			}
			else if (enabled == 0 && disabled == 0)
			{
				toolStripStatusLabelStatus.Text = ApplicationResources.Init_NoMonitors;
			}
			else
			{
				toolStripStatusLabelStatus.Text = string.Format(CultureInfo.CurrentCulture,
				                        enabled > 1
					                        ? ApplicationResources.MonitorPlural_FormatString
					                        : ApplicationResources.MonitorSingular_FormatString,
				                        enabled, disabled);
			}
		}

		#endregion Private Methods
	}
}
