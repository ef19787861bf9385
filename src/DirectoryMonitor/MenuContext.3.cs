/*
 * Builds and runs the main window of a directory-monitoring host that loads plugin views into
 * tabs, controls the monitoring Windows service and shows a colour-coded log. ReduceOutline(int)
 * reads the external plugin settings file once, asks each plugin for a view and turns each unique
 * view into a tab, an options menu item and, where given, a plugin menu; the log tab is always
 * appended last. The load handler shows splash progress and checks for updates and trial expiry.
 * je restarts the service in manual mode, bracketed by a test-mode marker file and the heartbeat.
 * Other handlers guard visibility and closing, save settings when Windows ends the session, and
 * write log entries on the UI thread.
 */
namespace DirectoryMonitor
{
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.ServiceProcess;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using SyroNor.Core.Logging;
	using SyroNor.Core.Plugin;
	using SyroNor.Core.Plugin.Contracts;
	using SyroNor.Core.Plugin.Contracts.Views;
	using SyroNor.DirectoryMonitor.Common;
	using SyroNor.DirectoryMonitor.Service;
	using SyroNor.DirectoryMonitor.UI.Exceptions;
	using SyroNor.Utility;
	using global::Microsoft.Win32;

	/// <summary>
	/// The form used to contain the tabs displayed by the application, and provides
	/// context for presenter classes to bind themselves to <br/>
	/// <br/>
	/// * Standalone Mode: This form must be visible to work correctly<br/>
	/// * Service Mode: This form must be hidden to work correctly
	/// </summary>
	public sealed partial class MenuContext : Form, IMonitoringPluginHost
	{
		/// <summary>
		/// Refreshes the tabs for the main form.
		/// </summary>
		private void ReduceOutline(int progress)
		{
			// Stays empty when no settings file exists, so each plugin gets settings parsed from
			// an empty string.
			var settings = string.Empty;

			if (File.Exists(cn.ExternalPluginSettingsFile))
			{
				settings = File.ReadAllText(cn.ExternalPluginSettingsFile);
			}

			// The view list is rebuilt on every call, so earlier views are dropped before plugins
			// are asked again.
			cj.Clear();

			// The ordering delegate is cached in fl on first use and reused on later refreshes.
			foreach (var plugin in ci.OrderBy(fl ?? (fl = ExtractTemplate)))
			{
				try
				{
					var view = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, settings));

					if (view != null)
					{
						DeployForm(progress, string.Format(
							CultureInfo.CurrentCulture,
							Condition.SPLASH_VIEW,
							view.PluginName), false);

						// Views are unique by PluginName: the first plugin in sort order to return
						// a name wins and later duplicates are skipped.
						if (!cj.Any(x => x.PluginName == view.PluginName))
						{
							cj.Add(view);
						}
					}
				}
				catch (DirectoryNotFoundException e)
				{
					// The settings file is deleted and the files recreated, but the settings
					// string was already read, so remaining plugins in this loop still get the old
					// content.
					Log.Error(e, "Could not get view for {PluginName}, the settings file will be deleted at {FileName}", cn.ExternalPluginSettingsFile);
					File.Delete(cn.ExternalPluginSettingsFile);
					cn.CreateFiles();
				}
			}

			dz.TabPages.Clear();

			foreach (var view in cj)
			{
				// GetUserControl is called outside the try below, so an exception there escapes
				// this method.
				var helper = new SymbolDesigner { fontList = view };

				var settingsSet = new PageProvider();

				// cache usercontrol

				var uc = helper.fontList.GetUserControl();

				// use cached settings to determine whether we should render or not
				helper.fontList.Enabled = SyroNor.DirectoryMonitor.UI.Config.DeployForm(view.PluginName);

				try
				{
					var templateHelper = new TemplateHelper
					{
						fontList = settingsSet,
						iu = helper,
						iw = this
					};

					// The tab is named "tab" plus the plugin name, e.g. "tabFoo"; the configured
					// tab name is matched against this case-insensitively to pick the selected
					// tab.
					settingsSet.fontList = new TabPage(uc.Text)
					{
						Dock = DockStyle.Fill,
						Padding = new Padding(4),
						Name = string.Format("tab{0}", view.PluginName)
					};

					settingsSet.fontList.Controls.Add(uc);
					uc.Dock = DockStyle.Fill;
					
					// Disabled views still get a tab and a menu item, but the tab is not shown
					// until the menu item turns it on.
					if (helper.fontList.Enabled)
					{
						dz.TabPages.Add(settingsSet.fontList);
					}

					if (SyroNor.DirectoryMonitor.UI.Config.DeployForm.Equals(settingsSet.fontList.Name, StringComparison.OrdinalIgnoreCase))
					{
						dz.SelectedTab = settingsSet.fontList;
					}
					// create options list items
					var sm = new ToolStripMenuItem();
					templateHelper.iv = sm;

					sm.Text = uc.Text;
					// CheckOnClick keeps the check mark in step with the tab's shown state; the
					// click goes to the TemplateHelper, which holds the tab, the view, this host
					// and the menu item.
					sm.CheckOnClick = true;
					sm.Checked = helper.fontList.Enabled;
					sm.Click += templateHelper.DeployForm;

					var index = optionsCount.DropDownItems.Add(templateHelper.iv);
				}
				catch (Exception)
				{
					// If building the tab or menu item fails, the tab is disposed and the view
					// stays in cj without a tab; the plugin menu below is still added.
					if (settingsSet.fontList != null)
					{
						if (!settingsSet.fontList.IsDisposed)
						{
							settingsSet.fontList.Dispose();
						}
					}
				}

				// render plugin menu
				if (helper.fontList.GetMenu() != null)
				{
					var pluginMenu = new ToolStripMenuItem(uc.Text, null, null, string.Format("menu{0}", helper.fontList.PluginName))
					{
						DropDown = helper.fontList.GetMenu()
					};

					// Inserts before the last item so that item stays at the end of the menu
					// strip.
					el.Items.Insert(el.Items.Count - 1, pluginMenu);
				}
			}

			// add log last
			dz.TabPages.Add(ez);

			Log.Info("Loaded {ViewCount} views", cj.Count);
		}

		/// <summary>
		/// Forcefully restarts the service.
		/// </summary>
		private bool je()
		{
			// Runs the restart flow: marker file, stop heartbeat, stop, set manual start, start,
			// send the Manual command, resume heartbeat.
			Log.Info("Test Mode");

			var service = ServiceHelper.GetService(ViewEventArgs.b_);

			if (service != null)
			{
				try
				{
					try
					{
						Cursor = Cursors.WaitCursor;

						try
						{
							// The marker file exists only for the restart; the finally block below
							// removes it whether the restart succeeds or fails.
							File.Create(PathHelper.TestModeFile).Dispose();
						}
						catch (Exception ex)
						{
							Log.Warn(ex, "Unable to create TestMode state file");
						}

						ServiceHelper.StopServiceHeartbeat();

						if (service.Status == ServiceControllerStatus.Running)
						{
							service.Stop();
							// WaitForStatus without a timeout blocks until the service reports
							// Stopped.
							service.WaitForStatus(ServiceControllerStatus.Stopped);
						}

						NativeMethods.SetServiceStartMode(service, ServiceStartMode.Manual);

						service.Start();
						// If Running is not reached within 30 seconds, WaitForStatus throws and
						// the general catch below reports it and returns false.
						service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));

						// sends a manual command to get the service status
						service.ExecuteCommand((int)MonitoringServiceCommand.Manual);

						ServiceHelper.StartServiceHeartbeat(ViewEventArgs.b_);

						Log.Info("Successfully restarted service {DisplayName}", service.DisplayName);
					}
					finally
					{
						// Restores the cursor before any catch runs, so error dialogs show a
						// normal cursor.
						Cursor = Cursors.Default;
					}


					return true;
				}
				catch (InvalidOperationException ex)
				{
					// Error code 1060 is reported to the user as an access failure.
					if (ex.InnerException is Win32Exception && ((Win32Exception)ex.InnerException).NativeErrorCode == 1060)
					{
						DeployForm(new UnauthorizedAccessException("The service could not be accessed.", ex), true);
					}
					else if (ex.InnerException is Win32Exception && ((Win32Exception)ex.InnerException).NativeErrorCode == 1077)
					{
						// Error code 1077 uninstalls the service, logs any uninstall errors, shows
						// the logon error message and then calls DeleteToolbar.
						string errors;

						DirectoryMonitorServiceInstaller.Uninstall(ViewEventArgs.b_, out errors);

						if (!string.IsNullOrEmpty(errors))
						{
							Log.Info(errors);
						}

						DeployForm(Condition.MSG_SERVICE_LOGON_ERROR, Condition.TITLE_SERVICE_ERROR, HostMessageType.Error, false);
						DeleteToolbar();
					}
					else
					{
						DeployForm(ex, true);
					}

					return false;
				}
				catch (Exception ex)
				{

					DeployForm(ex, true);

					return false;
				}
				finally
				{
					if (File.Exists(PathHelper.TestModeFile))
					{
						try
						{
							File.Delete(PathHelper.TestModeFile);
						}
						catch (Exception ex)
						{
							Log.Warn(ex, "Unable to remove TestMode state file");
						}
					}
				}
			}

			// Reached only when no service was found; a found service always returns from the try
			// or a catch.
			DeployForm(new GeneralException("The service could not be found."), true);

			return false;
		}

		#region Events

		/// <summary>
		/// Keeps the form hidden while it is not meant to be shown.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			if (value)
			{
				// While cw is set, every request to show the form becomes a request to hide it.
				if (cw)
				{
					value = false;
				}
			}

			base.SetVisibleCore(value);
		}

		/// <summary>
		/// Listens for Windows special messages
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// 0x0011 is the Win32 query-end-session message; settings are saved before the message
			// is passed on.
			if (m.Msg == 0x0011)
			{
				Log.Debug("EndQuery: Saving Configuration Settings");

				ExtractTemplate(true, false, true);
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Runs <see cref="CopyProject"/> when the event is raised.
		/// </summary>
		private void DeployForm(object sender, EventArgs e)
		{
			CopyProject();
		}

		/// <summary>
		/// Cancels closing the form unless the application is exiting or Windows is shutting down.
		/// </summary>
		private void DeployForm(object sender, FormClosingEventArgs e)
		{
			// cy is cleared on every close attempt, including the ones that are cancelled.
			cy = false;
			
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				// Closing by user or code is turned into PrintPartition unless cx is set;
				// application exit, Windows shutdown and Task Manager close go through.
				if (e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.TaskManagerClosing)
				{
					if (!cx)
					{
						e.Cancel = true;
						PrintPartition();
					}
				}
			}
		}

		/// <summary>
		/// Prepares the form when it is loaded.
		/// </summary>
		private void ReduceOutline(object sender, EventArgs e)
		{
			// When cx is set the form is not prepared at all.
			if (cx)
			{
				return;
			}

			cy = false;

			// Both items are shown when either config flag is on.
			var t = SyroNor.DirectoryMonitor.UI.Config.SaveSelection || SyroNor.DirectoryMonitor.UI.Config.SelectActivator;

			parentAddress.Visible = t;
			urlCache.Visible = t;

			ExtractTemplate();

			if (SyroNor.DirectoryMonitor.UI.Config.ReduceOutline)
			{
				DeployForm(0, Condition.SPLASH_UPDATES, false);

				DeployForm(true);
			}

			// Clears the splash progress and text once update handling is done.
			DeployForm(0, string.Empty, false);

			StoreFactory.ReduceOutline();

			if (!SyroNor.DirectoryMonitor.UI.Config.ReduceOutline)
			{
				// Only when automatic update checking is off: if the check against a date one
				// month ahead reports due, the user is asked to update; declining stores a date
				// one month ahead in the fourteenth argument.
				if (PageInfo.DeployForm(SyroNor.DirectoryMonitor.UI.Config.DeployForm, DateTime.Now.AddMonths(1)))
				{
					if (ShowMessage(false, Condition.MSG_PLEASE_UPDATE, Condition.TITLE_PLEASE_UPDATE, HostMessageType.Warning) == DialogResult.OK)
					{
						DeployForm(false);
					}
					else
					{
						SyroNor.DirectoryMonitor.UI.Config.DeployForm(
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							DateTime.Now.AddMonths(1),
							null);
					}
				}
			}

			var oldFocus = Focus();

			// When session is set, zero trial days are shown, false is written to the last config
			// argument and the unlock dialog opens.
			if (session)
			{
				DeployForm(string.Format(CultureInfo.CurrentCulture, Condition.MSG_TRIAL_DAYS_REMAINING, 0), Condition.WARNING, HostMessageType.Warning, false);

				SyroNor.DirectoryMonitor.UI.Config.DeployForm(
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					null,
					false);

				ShowUnlockDialog(0, string.Empty, 0);
			}
		}

		/// <summary>
		/// Runs <see cref="CopyProject"/> when the event is raised.
		/// </summary>
		private void ExtractTemplate(object sender, EventArgs e)
		{
			CopyProject();
		}

		/// <summary>
		/// Ensures that the settings file is exported before the system shuts down.
		/// </summary>
		private void DeployForm(object sender, SessionEndingEventArgs e)
		{
			// Settings are saved only for a system shutdown; logoff is ignored.
			if (e.Reason == SessionEndReasons.SystemShutdown)
			{
				Log.Debug("EndQuery: Saving Configuration Settings");

				ExtractTemplate(true, false, true);
			}
		}

		/// <summary>
		/// Writes a log message to the logging control on the correct thread.
		/// </summary>
		private void DeployForm(object sender, LogEventArgs e)
		{
			if (e.Error != null)
			{
				// Only the exact TaskCanceledException type is dropped; derived types are still
				// logged.
				if (e.Error.GetType() == typeof(TaskCanceledException))
				{
					return;
				}
			}

			if (fb.InvokeRequired)
			{
				// Calls from other threads are re-posted to the UI thread with a fresh
				// LogEventArgs carrying the same message, level and error.
				fb.BeginInvoke(new EventHandler<LogEventArgs>(DeployForm), this, new LogEventArgs(e.Message, e.Level, e.Error));

				return;
			}

			int i;

			try
			{

				// remove items that are too old
				if (fb.TextLength > 100000)
				{
					// Once the box exceeds 100,000 characters, everything up to and including the
					// first newline at or after index 1000 is replaced by the orange italic
					// removed marker; e.g. a newline at index 1042 gives i = 1043.
					i = (fb.Text.IndexOf('\n', 1000) + 1);

					if (i < 0)
					{
						i = 200;
					}

					fb.Select(0, i);
					fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, FontStyle.Italic);
					fb.SelectionColor = Color.Orange;
					fb.SelectedText = string.Format(
						CultureInfo.CurrentCulture,
						"[{0}]",
						Condition.REMOVED);
				}

				// Moves the caret to the end so the level and message are appended.
				fb.SelectionStart = fb.TextLength;

				// normal
				fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, FontStyle.Regular);

				switch (e.Level)
				{
					// Errors and Status entries share the cz counter, warnings use da, debug uses
					// db; Info and Low are not counted.
					case LogLevel.Error:
						cz = cz + 1;
						fb.SelectionColor = Color.Red;
						break;
					case LogLevel.Warning:
						da = da + 1;
						fb.SelectionColor = Color.Gold;
						break;
					case LogLevel.Debug:
						db = db + 1;
						fb.SelectionColor = Color.Blue;
						break;
					case LogLevel.Status:
						cz = cz + 1;
						fb.SelectionColor = Color.Black;
						break;
					case LogLevel.Info:
						fb.SelectionColor = Color.Green;
						break;
					case LogLevel.Low:
						fb.SelectionColor = Color.Purple;
						break;
				}

				// The level name is written in its colour, then the time and message in black
				// regular text.
				fb.SelectedText = e.Level.ToString();

				fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, FontStyle.Regular);
				fb.SelectionColor = Color.Black;

				fb.SelectedText = string.Format(
					CultureInfo.CurrentCulture,
					" {0}: {1}{2}",
					new object[]
						{
							DateTime.Now.ToString("HH:mm:ss", CultureInfo.CurrentCulture),
							e.Message,
							Environment.NewLine
						});

				fb.SelectionStart = fb.TextLength;

				// Scrolls only when the log tab is selected and the log box lacks focus, so the
				// caret is not moved while someone works in the box.
				if (dz.SelectedTab == ez)
				{
					if (!fb.ContainsFocus)
					{
						try
						{
							fb.ScrollToCaret();
						}
						catch (System.Runtime.InteropServices.COMException)
						{
						}
					}
				}

				// Each counter badge shows only once its count is above zero.
				ex.Visible = cz > 0;
				ex.Text = cz.ToString(CultureInfo.CurrentCulture);

				ew.Visible = da > 0;
				ew.Text = da.ToString(CultureInfo.CurrentCulture);

				fa.Visible = db > 0;
				fa.Text = db.ToString(CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Forces the log tab to appear, thus revealing the log.
		/// </summary>
		private void ToggleToolbar(object sender, EventArgs e)
		{
			dz.SelectTab(ez);
		}

		/// <summary>
		/// Persists the folder location on detach (if the feature is enabled).
		/// </summary>
		private void GenerateDevice(object sender, EventArgs e)
		{
			SaveSelection();
		}

		/// <summary>
		/// Persists the folder location on detach (if the feature is enabled).
		/// </summary>
		private void DetachDeployment(object sender, EventArgs e)
		{
			SaveSelection();
		}

		/// <summary>
		/// Swaps the notification icon between its two states.
		/// </summary>
		private void DeleteToolbar(object sender, EventArgs e)
		{
			// Toggles between cs and ct; any other icon is replaced by cs.
			dg.Icon = ReferenceEquals(dg.Icon, cs) ? ct : cs;
		}

		/// <summary>
		/// Checks the remaining trial period.
		/// </summary>
		private void SelectActivator(object sender, EventArgs e)
		{
			if (SyroNor.DirectoryMonitor.UI.Config.SaveSelection)
			{
				var elapsed = LineSite.DeployForm(PathHelper.UnlockKeysFile);

				// A value above TimeSpan.MinValue shows the remaining days; otherwise zero days
				// are shown as a warning, false is written to the last config argument and the
				// unlock dialog opens.
				if (elapsed > TimeSpan.MinValue)
				{
					DeployForm(string.Format(CultureInfo.CurrentCulture, Condition.MSG_TRIAL_DAYS_REMAINING, elapsed.TotalDays), Condition.INFORMATION, HostMessageType.Information, false);
				}
				else
				{
					DeployForm(string.Format(CultureInfo.CurrentCulture, Condition.MSG_TRIAL_DAYS_REMAINING, 0), Condition.WARNING, HostMessageType.Warning, false);

					SyroNor.DirectoryMonitor.UI.Config.DeployForm(
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						null,
						false);

					ShowUnlockDialog(0, string.Empty, 0);
				}
			}
		}

		#endregion
	}
}
