/*
 * Hosts monitoring plugins in the main form. It builds a tab and an optional menu entry for each
 * plugin view, restarts the monitoring Windows service, handles closing, session end and startup
 * prompts, writes log events into the rich text box fb with colors and per-level counters, and
 * groups queued monitoring events into balloon tips on dg. LoadPlugin(int) fills cj from ci and
 * then rebuilds dz's tabs, always adding ez back last. BuildSolution drains the shared queue cm
 * under its SyncRoot lock and retunes dx's interval to the remaining backlog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;

namespace DirectoryMonitor
{
	public sealed partial class ComponentStack : Form, IMonitoringPluginHost
	{
		/// <summary>
		/// Reads the settings file once into memory and clears cj. It then walks the plugins
		/// ordered by the key from CopySolution; that delegate is cached in fl so it is created
		/// only once. Each plugin's settings are deserialized by its name from the shared text. A
		/// non-null view reports splash progress and is added to cj unless a match is already
		/// present. After that, every view in cj gets a tab and, when it has a menu, an entry in
		/// el.
		/// </summary>
		private void LoadPlugin(int progress)
		{
			string pluginSettings = File.ReadAllText(cn.ExternalPluginSettingsFile);
			cj.Clear();
			ICollection<IMonitoringPluginUI> plugins = ci;
			if (fl == null)
			{
				fl = new Func<IMonitoringPluginUI, int>(ComponentStack.CopySolution);
			}
			foreach (IMonitoringPluginUI plugin in plugins.OrderBy(fl))
			{
				try
				{
					// The matcher comes from ClientLayout.names when that is set; otherwise a
					// delegate bound to this plugin's MenuLayout is created, so duplicates are
					// judged against the current view.
					Func<IView, bool> isSameView = ClientLayout.names;
					MenuLayout viewMatch = new MenuLayout();
					viewMatch.names = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, pluginSettings));
					if (viewMatch.names != null)
					{
						object[] splashArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(2820));
						splashArgs[ToolboxType.FindConfig(2824)] = viewMatch.names.PluginName;
						FindConfig(progress, string.Format(CultureInfo.CurrentCulture, ActivitySet.SPLASH_VIEW, splashArgs), ToolboxType.FindConfig(2828) != 0);
						if (isSameView == null)
						{
							isSameView = new Func<IView, bool>(viewMatch.FindConfig);
						}
						if (!cj.Any(isSameView))
						{
							cj.Add(viewMatch.names);
						}
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					string message = GroupManager.FindConfig(12988);
					object[] logArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(2832));
					logArgs[ToolboxType.FindConfig(2836)] = cn.ExternalPluginSettingsFile;
					Log.Error(ex, message, logArgs);
					// The settings text was read before the loop, so the remaining plugins in this
					// pass still deserialize from the old text, not from the recreated files.
					File.Delete(cn.ExternalPluginSettingsFile);
					cn.CreateFiles();
				}
			}
			// Tabs are rebuilt from scratch; ez is added back after the loop, so it always sits
			// after the plugin tabs.
			dz.TabPages.Clear();
			foreach (IView view in cj)
			{
				UserControl control = view.GetUserControl();
				TabPage tabPage = DomainType.names;
				try
				{
					tabPage = new TabPage(control.Text);
					tabPage.Dock = (DockStyle)ToolboxType.FindConfig(2840);
					tabPage.Padding = new Padding(ToolboxType.FindConfig(2844));
					tabPage.Name = EmulatorLoader.FindConfig(GroupManager.FindConfig(13801), view.PluginName);
					tabPage.Controls.Add(control);
					control.Dock = (DockStyle)ToolboxType.FindConfig(2848);
					dz.TabPages.Add(tabPage);
					// Makes the tab whose name equals Config.FindConfig the selected one, using
					// the comparison mode looked up just before.
					if (Config.FindConfig.Equals(tabPage.Name, (StringComparison)ToolboxType.FindConfig(2852)))
					{
						dz.SelectedTab = tabPage;
					}
				}
				catch (Exception)
				{
					// Tab construction failed part way, so the half-built page is disposed rather
					// than left with its native handle.
					if (tabPage != null && !tabPage.IsDisposed)
					{
						tabPage.Dispose();
					}
				}

				// This is outside the try, so a view whose tab could not be built still gets its
				// menu entry.
				if (view.GetMenu() != null)
				{
					ToolStripMenuItem menuItem = new ToolStripMenuItem(control.Text, null, null, EmulatorLoader.FindConfig(GroupManager.FindConfig(13810), view.PluginName));
					menuItem.DropDown = view.GetMenu();
					// Inserts at a fixed offset from the end of el's items, so trailing entries
					// stay below the plugin menus.
					el.Items.Insert(el.Items.Count - ToolboxType.FindConfig(2856), menuItem);
				}
			}
			dz.TabPages.Add(ez);
			string loadedMessage = GroupManager.FindConfig(13819);
			object[] loadedArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(2860));
			// Logs how many distinct views ended up in cj, after duplicates were skipped.
			loadedArgs[ToolboxType.FindConfig(2864)] = cj.Count;
			Log.Info(loadedMessage, loadedArgs);
		}

		/// <summary>
		/// Restarts the service named VectorResolver.b_. The steps are: create the marker file,
		/// stop the heartbeat, stop the service when its status matches, set its start mode, start
		/// it, wait with a timeout, send a custom command, then resume the heartbeat. Every outcome
		/// returns a flag looked up through ToolboxType.FindConfig, and a missing service is
		/// reported before anything is changed.
		/// </summary>
		private bool LoadPlugin()
		{
			Log.Info(GroupManager.FindConfig(13904));
			ServiceController service = ServiceHelper.GetService(VectorResolver.b_);
			if (service == null)
			{
				FindConfig(new GeneralException(GroupManager.FindConfig(14394)), ToolboxType.FindConfig(2948) != 0);
				return ToolboxType.FindConfig(2952) != 0;
			}

			try
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					try
					{
						// File.Create returns an open stream; disposing it at once releases the
						// handle so the finally block can delete the file. A failure here is only
						// logged, and the restart goes on.
						File.Create(PathHelper.TestModeFile).Dispose();
					}
					catch (Exception ex)
					{
						Log.Warn(ex, GroupManager.FindConfig(13941), DeviceManager.FindConfig(ToolboxType.FindConfig(2868)));
					}
					ServiceHelper.StopServiceHeartbeat();
					if ((int)service.Status == ToolboxType.FindConfig(2872))
					{
						service.Stop();
						service.WaitForStatus((ServiceControllerStatus)ToolboxType.FindConfig(2876));
					}
					NativeMethods.SetServiceStartMode(service, (ServiceStartMode)ToolboxType.FindConfig(2880));
					service.Start();
					// If the status is not reached within the timeout, ServiceController throws,
					// and the general catch below reports it.
					service.WaitForStatus((ServiceControllerStatus)ToolboxType.FindConfig(2884), TimeSpan.FromSeconds(ToolboxType.jh(2888)));
					service.ExecuteCommand(ToolboxType.FindConfig(2896));
					ServiceHelper.StartServiceHeartbeat(VectorResolver.b_);
					string startedMessage = GroupManager.FindConfig(14095);
					object[] startedArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(2900));
					startedArgs[ToolboxType.FindConfig(2904)] = service.DisplayName;
					Log.Info(startedMessage, startedArgs);
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
			catch (InvalidOperationException ex)
			{
				// The native error code of the inner exception picks the path. One code is
				// reported as an access problem. Another uninstalls the service, logs any
				// installer output, shows the logon error and opens the docking pane. Anything
				// else is reported as is.
				if (ServerQueue.FindConfig(ex.InnerException) != null && ServerQueue.FindConfig(ex.InnerException).NativeErrorCode == ToolboxType.FindConfig(2908))
				{
					FindConfig(new UnauthorizedAccessException(GroupManager.FindConfig(14231), ex), ToolboxType.FindConfig(2912) != 0);
				}
				else if (ServerQueue.FindConfig(ex.InnerException) != null && ServerQueue.FindConfig(ex.InnerException).NativeErrorCode == ToolboxType.FindConfig(2916))
				{
					string uninstallOutput = string.Empty;
					DirectoryMonitorServiceInstaller.Uninstall(VectorResolver.b_, out uninstallOutput);
					if (!string.IsNullOrEmpty(uninstallOutput))
					{
						Log.Info(uninstallOutput);
					}
					FindConfig(ActivitySet.MSG_SERVICE_LOGON_ERROR, ActivitySet.TITLE_SERVICE_ERROR, (HostMessageType)ToolboxType.FindConfig(2920), ToolboxType.FindConfig(2924) != 0);
					OpenDockingPane();
				}
				else
				{
					FindConfig(ex, ToolboxType.FindConfig(2928) != 0);
				}

				return ToolboxType.FindConfig(2932) != 0;
			}
			catch (Exception ex)
			{
				FindConfig(ex, ToolboxType.FindConfig(2936) != 0);
				return ToolboxType.FindConfig(2940) != 0;
			}
			finally
			{
				// Runs on success and on every failure, so the marker file never outlives the
				// restart attempt; a failed delete is only logged.
				if (File.Exists(PathHelper.TestModeFile))
				{
					try
					{
						File.Delete(PathHelper.TestModeFile);
					}
					catch (Exception ex)
					{
						Log.Warn(ex, GroupManager.FindConfig(14260), DeviceManager.FindConfig(ToolboxType.FindConfig(2944)));
					}
				}
			}

			return ToolboxType.FindConfig(2956) != 0;
		}

		protected override void SetVisibleCore(bool value)
		{
			// While cw is set, a request to show the form is replaced by a looked-up value before
			// reaching the base class; hide requests pass through unchanged.
			if (value && cw)
			{
				value = ToolboxType.FindConfig(2960) != 0;
			}
			base.SetVisibleCore(value);
		}

		protected override void WndProc(ref Message m)
		{
			// One specific window message triggers a log entry and DeleteActivator. The message is
			// still passed to the base handler afterwards.
			if (m.Msg == ToolboxType.FindConfig(2964))
			{
				Log.Info(GroupManager.FindConfig(14431));
				DeleteActivator(ToolboxType.FindConfig(2968) != 0, ToolboxType.FindConfig(2972) != 0);
			}
			base.WndProc(ref m);
		}

		private void FindConfig(object sender, System.EventArgs e)
		{
			DisableSolution();
		}

		private void FindConfig(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// cy is set on every close attempt. For close reasons other than the three listed, and
			// while cx is clear, Cancel is set from a looked-up flag and ToggleCondition runs
			// instead.
			cy = ToolboxType.FindConfig(2976) != 0;
			if ((int)e.CloseReason != ToolboxType.FindConfig(2980)
				&& (int)e.CloseReason != ToolboxType.FindConfig(2984)
				&& (int)e.CloseReason != ToolboxType.FindConfig(2988)
				&& !cx)
			{
				e.Cancel = ToolboxType.FindConfig(2992) != 0;
				ToggleCondition();
			}
		}

		private void LoadPlugin(object sender, System.EventArgs e)
		{
			// When cx is set, the whole startup sequence is skipped.
			if (cx)
			{
				return;
			}

			cy = ToolboxType.FindConfig(2996) != 0;
			// When Config.ListFile is set, a fixed value is used; otherwise the result depends on
			// whether Config.BuildSolution equals the looked-up flag.
			userDataHeader.Enabled = Config.ListFile
				? ToolboxType.FindConfig(3004) != 0
				: Config.BuildSolution == (ToolboxType.FindConfig(3000) != 0);
			this.CopySolution();
			if (Config.LoadPlugin)
			{
				FindConfig(ToolboxType.FindConfig(3008), ActivitySet.SPLASH_UPDATES, ToolboxType.FindConfig(3012) != 0);
				this.FindConfig(ToolboxType.FindConfig(3016) != 0);
			}
			FindConfig(ToolboxType.FindConfig(3020), string.Empty, ToolboxType.FindConfig(3024) != 0);
			LineManager.LoadPlugin();
			if (!Config.LoadPlugin)
			{
				// The update prompt runs only when Config.LoadPlugin is off and Pciture.FindConfig
				// accepts Config.FindConfig against a date shifted by a looked-up number of
				// months.
				if (Pciture.FindConfig(Config.FindConfig, DateTime.Now.AddMonths(ToolboxType.FindConfig(3028))))
				{
					if ((int)ShowMessage(ToolboxType.FindConfig(3032) != 0, ActivitySet.MSG_PLEASE_UPDATE, ActivitySet.TITLE_PLEASE_UPDATE, (HostMessageType)ToolboxType.FindConfig(3036)) == ToolboxType.FindConfig(3040))
					{
						this.FindConfig(ToolboxType.FindConfig(3044) != 0);
					}
					else
					{
						// Each value is filled by ref and then passed by position to
						// Config.FindConfig. The ref calls and the argument list must stay in the
						// same order, or settings are stored in the wrong slots. The three nulls
						// fill fixed positions, and the reminder date is moved forward before
						// saving.
						bool? flag1 = null, flag2 = null, flag3 = null, flag4 = null, flag5 = null, flag6 = null, flag7 = null, lastFlag = null;
						int? number1 = null, number2 = null, number3 = null;
						BookmarkService.FindConfig(ref flag1);
						BookmarkService.FindConfig(ref flag2);
						BookmarkService.FindConfig(ref flag3);
						BookmarkService.FindConfig(ref flag4);
						ConnectionManager.FindConfig(ref number1);
						BookmarkService.FindConfig(ref flag5);
						ConnectionManager.FindConfig(ref number2);
						BookmarkService.FindConfig(ref flag6);
						BookmarkService.FindConfig(ref flag7);
						ConnectionManager.FindConfig(ref number3);
						DateTime? remindDate = DateTime.Now.AddMonths(ToolboxType.FindConfig(3048));
						BookmarkService.FindConfig(ref lastFlag);
						Config.FindConfig(flag1, flag2, flag3, flag4, number1, flag5, number2, flag6, flag7, null, null, null, number3, remindDate, lastFlag);
					}
				}
			}
			this.Focus();
			// When fontMap is set, the trial notice is shown and the settings are re-saved with
			// the date read by PackageLoader and a fixed last flag. The unlock dialog opens after
			// that.
			if (fontMap)
			{
				object[] trialArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(3052));
				trialArgs[ToolboxType.FindConfig(3056)] = ToolboxType.FindConfig(3060);
				FindConfig(string.Format(CultureInfo.CurrentCulture, ActivitySet.MSG_TRIAL_DAYS_REMAINING, trialArgs), ActivitySet.WARNING, (HostMessageType)ToolboxType.FindConfig(3064), ToolboxType.FindConfig(3068) != 0);
				bool? flag1 = null, flag2 = null, flag3 = null, flag4 = null, flag5 = null, flag6 = null, flag7 = null;
				int? number1 = null, number2 = null, number3 = null;
				DateTime? date = null;
				BookmarkService.FindConfig(ref flag1);
				BookmarkService.FindConfig(ref flag2);
				BookmarkService.FindConfig(ref flag3);
				BookmarkService.FindConfig(ref flag4);
				ConnectionManager.FindConfig(ref number1);
				BookmarkService.FindConfig(ref flag5);
				ConnectionManager.FindConfig(ref number2);
				BookmarkService.FindConfig(ref flag6);
				BookmarkService.FindConfig(ref flag7);
				ConnectionManager.FindConfig(ref number3);
				PackageLoader.FindConfig(ref date);
				Config.FindConfig(flag1, flag2, flag3, flag4, number1, flag5, number2, flag6, flag7, null, null, null, number3, date, new bool?(ToolboxType.FindConfig(3072) != 0));
				ShowUnlockDialog((short)ToolboxType.FindConfig(3076), string.Empty, ToolboxType.FindConfig(3080));
			}
		}

		private void CopySolution(object sender, System.EventArgs e)
		{
			DisableSolution();
		}

		private void FindConfig(object sender, Microsoft.Win32.SessionEndingEventArgs e)
		{
			// Only one session-ending reason triggers the log entry and DeleteActivator; other
			// reasons are ignored.
			if ((int)e.Reason == ToolboxType.FindConfig(3084))
			{
				Log.Info(GroupManager.FindConfig(14565));
				DeleteActivator(ToolboxType.FindConfig(3088) != 0, ToolboxType.FindConfig(3092) != 0);
			}
		}

		/// <summary>
		/// Appends one log line to fb with a colored level label and updates the counter badges.
		/// Errors whose type passes IconConverter.FindConfig against the type from
		/// CommandContext.FindConfig are dropped before any UI work.
		/// </summary>
		private void FindConfig(object sender, LogEventArgs e)
		{
			if (e.Error != null)
			{
				if (IconConverter.FindConfig(e.Error.GetType(), Type.GetTypeFromHandle(CommandContext.FindConfig())))
				{
					return;
				}
			}
			// On a non-UI thread, the handler re-posts itself through BeginInvoke with a fresh
			// LogEventArgs copy and returns, so the logging thread does not wait for the UI.
			if (fb.InvokeRequired)
			{
				EventHandler<LogEventArgs> handler = new EventHandler<LogEventArgs>(this.FindConfig);
				object[] invokeArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(3096));
				invokeArgs[ToolboxType.FindConfig(3100)] = this;
				invokeArgs[ToolboxType.FindConfig(3104)] = new LogEventArgs(e.Message, e.Level, e.Error);
				fb.BeginInvoke(handler, invokeArgs);
				return;
			}
			try
			{
				// Once the text passes a length limit, a leading span is selected and replaced by
				// a styled "removed" marker. IndexOf returns -1 when the character is absent, so
				// after the offset is added, the end is checked against a lower bound and replaced
				// when below it.
				if (fb.TextLength > ToolboxType.FindConfig(3108))
				{
					int end = fb.Text.IndexOf((char)ToolboxType.FindConfig(3112), ToolboxType.FindConfig(3116)) + ToolboxType.FindConfig(3120);
					if (end < ToolboxType.FindConfig(3124))
					{
						end = ToolboxType.FindConfig(3128);
					}
					fb.Select(ToolboxType.FindConfig(3132), end);
					fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, (FontStyle)ToolboxType.FindConfig(3136));
					fb.SelectionColor = Color.Orange;
					string removedFormat = GroupManager.FindConfig(14688);
					object[] removedArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(3140));
					removedArgs[ToolboxType.FindConfig(3144)] = ActivitySet.REMOVED;
					fb.SelectedText = string.Format(CultureInfo.CurrentCulture, removedFormat, removedArgs);
				}

				// Moving the caret to the end makes each SelectedText assignment below append at
				// the end instead of replacing a selection.
				fb.SelectionStart = fb.TextLength;
				fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, (FontStyle)ToolboxType.FindConfig(3148));
				// Critical and Fatal both add to cz, Error adds to da and Warning to db; Info and
				// Debug only change the color. A level not listed keeps the current selection
				// color.
				switch (e.Level)
				{
					case LogLevel.Critical:
						cz += ToolboxType.FindConfig(3152);
						fb.SelectionColor = Color.Red;
						break;
					case LogLevel.Error:
						da += ToolboxType.FindConfig(3156);
						fb.SelectionColor = Color.Gold;
						break;
					case LogLevel.Warning:
						db += ToolboxType.FindConfig(3160);
						fb.SelectionColor = Color.Blue;
						break;
					case LogLevel.Fatal:
						cz += ToolboxType.FindConfig(3164);
						fb.SelectionColor = Color.Black;
						break;
					case LogLevel.Info:
						fb.SelectionColor = Color.Green;
						break;
					case LogLevel.Debug:
						fb.SelectionColor = Color.Purple;
						break;
				}
				fb.SelectedText = e.Level.ToString();
				fb.SelectionFont = new Font(fb.SelectionFont.FontFamily, fb.SelectionFont.SizeInPoints, (FontStyle)ToolboxType.FindConfig(3168));
				fb.SelectionColor = Color.Black;
				string lineFormat = GroupManager.FindConfig(14705);
				object[] lineArgs = DeviceManager.FindConfig(ToolboxType.FindConfig(3172));
				lineArgs[ToolboxType.FindConfig(3176)] = DateTime.Now.ToString(GroupManager.FindConfig(14734), CultureInfo.CurrentCulture);
				lineArgs[ToolboxType.FindConfig(3180)] = e.Message;
				lineArgs[ToolboxType.FindConfig(3184)] = Environment.NewLine;
				fb.SelectedText = string.Format(CultureInfo.CurrentCulture, lineFormat, lineArgs);
				fb.SelectionStart = fb.TextLength;
				// Auto-scroll happens only when the log tab is showing and fb does not have focus.
				// A COMException from ScrollToCaret is ignored.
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

				// Each badge is shown only while its counter is above the threshold, and its text
				// displays that count.
				ex.Visible = cz > ToolboxType.FindConfig(3188);
				ex.Text = cz.ToString(CultureInfo.CurrentCulture);
				ew.Visible = da > ToolboxType.FindConfig(3192);
				ew.Text = da.ToString(CultureInfo.CurrentCulture);
				fa.Visible = db > ToolboxType.FindConfig(3196);
				fa.Text = db.ToString(CultureInfo.CurrentCulture);
			}
			catch (System.Exception)
			{
			}
		}

		private void SplitProject(object sender, System.EventArgs e)
		{
			// Brings the log tab ez to the front.
			dz.SelectTab(ez);
		}

		private void ReplaceSymbol(object sender, System.EventArgs e)
		{
			ListFile();
		}

		private void DeleteActivator(object sender, System.EventArgs e)
		{
			ListFile();
		}

		private void OpenDockingPane(object sender, System.EventArgs e)
		{
			// Each call switches dg.Icon between cs and ct; when the current icon is neither, it
			// becomes cs.
			dg.Icon = dg.Icon != cs ? cs : ct;
		}

		/// <summary>
		/// Shows one balloon tip per call, grouping the leading queued events in cm. Nothing
		/// happens while the queue is empty, Config.FindConfig is off, the screensaver is running
		/// or the workstation is locked.
		/// </summary>
		private void BuildSolution(object sender, System.EventArgs e)
		{
			if (cm.Count > ToolboxType.FindConfig(3200))
			{
				if (Config.FindConfig && !NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
				{
					lock (cm.SyncRoot)
					{
						int count = ToolboxType.FindConfig(3208);
						string directoryPath = cm[ToolboxType.FindConfig(3212)].DirectoryPath;
						string title = FindConfig(cm[ToolboxType.FindConfig(3216)].EventType);
						StringBuilder message = new StringBuilder();
						// Grouping stops at the first event whose directory or title differs from
						// the first event's, or once count reaches the cap. The header line comes
						// from the first event, followed by one line per file name.
						foreach (MonitoringEventArgs item in cm)
						{
							if (!item.DirectoryPath.Equals(directoryPath, (StringComparison)ToolboxType.FindConfig(3220)) ||
								!FindConfig(item.EventType).Equals(title, (StringComparison)ToolboxType.FindConfig(3224)))
							{
								break;
							}

							if (message.Length == 0)
							{
								message.AppendLine(FindConfig(item.EventType, item.DirectoryPath));
							}
							else
							{
								message.Append(Environment.NewLine);
							}

							message.Append(GroupManager.FindConfig(14737));
							message.Append(item.FileName);
							count += ToolboxType.FindConfig(3228);
							if (count == ToolboxType.FindConfig(3232))
							{
								break;
							}
						}

						// Removal goes from the highest index downward, so indices still to be
						// removed keep their positions.
						for (int index = count; index >= ToolboxType.FindConfig(3240); index -= ToolboxType.FindConfig(3236))
						{
							cm.RemoveAt(index);
						}

						if (cm.Count > ToolboxType.FindConfig(3244))
						{
							// With a backlog, the interval grows with Config.FindConfig scaled by
							// a factor, but is capped at a fixed value once the product passes a
							// limit; an empty queue gets its own interval.
							if (Config.FindConfig * ToolboxType.FindConfig(3248) > ToolboxType.FindConfig(3252))
							{
								dx.Interval = ToolboxType.FindConfig(3256);
							}
							else
							{
								dx.Interval = ToolboxType.FindConfig(3260) + Config.FindConfig * ToolboxType.FindConfig(3264);
							}
						}
						else
						{
							dx.Interval = ToolboxType.FindConfig(3268);
						}

						// Called when the window is minimized or hidden, before the tip is shown.
						if ((int)WindowState == ToolboxType.FindConfig(3272) || !this.Visible)
						{
							this.CopySolution(ToolboxType.FindConfig(3276) != 0);
						}

						dg.ShowBalloonTip(Config.FindConfig, title, message.ToString(), (ToolTipIcon)ToolboxType.FindConfig(3280));
					}
				}
			}
		}

		private void ListFile(object sender, System.EventArgs e)
		{
			// Calls FindConfig with a looked-up flag; both ReplaceSymbol and DeleteActivator reach
			// this through ListFile.
			this.FindConfig(ToolboxType.FindConfig(3284) != 0);
		}
	}
}
