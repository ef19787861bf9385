/*
 * Event handlers for a form that hosts directory monitors: it appends coloured log lines to a text
 * box, batches queued file events into tray balloon tips, polls service status and directory
 * availability on timers, handles keyboard shortcuts and folder picking, and starts a modify menu
 * on a background task. The log handler keeps per-level counters (dk, dl, dm) that drive the
 * status badges. The notification timer and the availability timer each take a lock, on
 * cy.SyncRoot and on dd respectively, before touching their shared data. Cross-thread log calls
 * are re-posted to the UI thread first.
 */
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DirectoryMonitor
{
	public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
	{
		private void rtbMessage_FontChanged(object sender, LogEventArgs e)
		{
			// Only errors whose exact runtime type is SerializationException are dropped;
			// subclasses still get through, and dropped entries are neither shown nor counted.
			if (e.Error != null)
			{
				if (e.Error.GetType() == typeof(SerializationException))
					return;
			}

			// Off the UI thread the handler re-posts itself through BeginInvoke with a new
			// LogEventArgs and returns, so all text and counter updates run on the thread that
			// owns fm.
			if (fm.InvokeRequired)
			{
				fm.BeginInvoke((MethodInvoker)delegate { rtbMessage_FontChanged(this, new LogEventArgs(e.Message, e.Level, e.Error)); });
				return;
			}
			try
			{
				// Trimming example: if the first newline at or after index 2000 is at 2050,
				// characters 0 to 2050 are replaced by the orange notice. If no newline is found,
				// IndexOf gives -1 and the +1 gives 0, so nothing is removed and the notice is
				// inserted at the front.
				if (fm.TextLength > 9000)
				{
					int indexSelectionStart = fm.Text.IndexOf('\n', 2000) + 1;
					if (indexSelectionStart < 0)
						indexSelectionStart = 0;
					fm.Select(0, indexSelectionStart);
					fm.SelectionFont = new Font(fm.SelectionFont.FontFamily, fm.SelectionFont.SizeInPoints, FontStyle.Bold);
					fm.SelectionColor = Color.Orange;
					fm.SelectedText = string.Format(CultureInfo.CurrentCulture, "===Log file is longer than 9000 characters, 2000 characters will be removed===\r\n(see {0}...)\r\n", ContextLoader.REMOVED);
				}
				// The caret moves to the end so each following SelectedText assignment appends
				// instead of overwriting.
				fm.SelectionStart = fm.TextLength;
				fm.SelectionFont = new Font(fm.SelectionFont.FontFamily, fm.SelectionFont.SizeInPoints, FontStyle.Bold);
				// The level name is written in bold in its colour. Error and Fatal both raise dk,
				// Warning raises dl and Info raises dm, while Debug and Trace only pick a colour.
				switch (e.Level)
				{
					case LogLevel.Error:
						dk += 1L;
						fm.SelectionColor = Color.Red;
						break;
					case LogLevel.Warning:
						dl += 1L;
						fm.SelectionColor = Color.Gold;
						break;
					case LogLevel.Info:
						dm += 1L;
						fm.SelectionColor = Color.Blue;
						break;
					case LogLevel.Fatal:
						dk += 1L;
						fm.SelectionColor = Color.Black;
						break;
					case LogLevel.Debug:
						fm.SelectionColor = Color.Green;
						break;
					case LogLevel.Trace:
						fm.SelectionColor = Color.Purple;
						break;
					default:
						break;
				}
				fm.SelectedText = e.Level.ToString();
				// The rest of the entry is regular black text: " [timestamp] message" followed by
				// a newline.
				fm.SelectionFont = new Font(fm.SelectionFont.FontFamily, fm.SelectionFont.SizeInPoints, FontStyle.Regular);
				fm.SelectionColor = Color.Black;
				fm.SelectedText = string.Format(CultureInfo.CurrentCulture, " [{0}] {1}{2}", DateTime.Now.ToString(StringHelper.DateTimeFormatAccurateWithoutSpaces, CultureInfo.CurrentCulture), e.Message, Environment.NewLine);
				fm.SelectionStart = fm.TextLength;
				// Auto-scroll happens only while tab fk is selected and fm does not hold focus, so
				// a user reading or selecting text is not moved; a COMException from ScrollToCaret
				// is ignored.
				if (ek.SelectedTab == fk)
				{
					if (!fm.ContainsFocus)
					{
						try
						{
							fm.ScrollToCaret();
						}
						catch (COMException)
						{
						}
					}
				}
				// Each badge shows only when its counter is positive; after two Error entries and
				// one Fatal entry, fi shows "3".
				fi.Visible = dk > 0L;
				fi.Text = dk.ToString(CultureInfo.CurrentCulture);
				fh.Visible = dl > 0L;
				fh.Text = dl.ToString(CultureInfo.CurrentCulture);
				fl.Visible = dm > 0L;
				fl.Text = dm.ToString(CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
			}

		}

		private void rtbMessage_MouseEnter(object sender, EventArgs e)
		{
			rtbMessage_FontChanged("");
		}

		private void ntfyIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			ek.SelectTab(fk);
		}

		private void menuProperties_Click(object sender, EventArgs e)
		{
			FindIcon();
		}

		private void menuMinimizeToTray_Click(object sender, EventArgs e)
		{
			FindIcon();
		}

		private void menuRestoreIcon_Click(object sender, EventArgs e)
		{
			// Toggles between dg and syncObjectHandle; any other current icon becomes dg.
			if (ds.Icon != dg)
				ds.Icon = dg;
			else
				ds.Icon = syncObjectHandle;
		}

		void tmrTrial_Tick(object sender, EventArgs e)
		{
			// A remaining time of TimeSpan.MinValue counts as expired: a zero-days warning is
			// shown, config is updated with all nulls and false, and the unlock dialog opens. Any
			// other value only shows the days left.
			if (SyroNor.DirectoryMonitor.UI.Config.IsTrial)
			{
				TimeSpan trialRemaining = Config.TrialRemaining;
				if (trialRemaining != TimeSpan.MinValue)
				{
					this.ShowMsg(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_TRIAL_DAYS_REMAINING, trialRemaining.TotalDays), ContextLoader.INFORMATION, HostMessageType.Trial, true);
					return;
				}
				this.ShowMsg(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_TRIAL_DAYS_REMAINING, 0), ContextLoader.WARNING, HostMessageType.Error, true);
				SyroNor.DirectoryMonitor.UI.Config.Update(null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);
				ShowUnlockDialog(1, string.Empty, 0);
			}
		}

		void ptFileQueue_IntervalElapsed(object sender, EventArgs e)
		{
			// If notifications are off, or the screensaver or workstation lock is active, nothing
			// is removed, so queued events wait for a later tick.
			if (cy.Count > 0)
			{
				if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications)
				{
					if (!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
					{
						bool lockTaken = false;
						object syncRoot = cy.SyncRoot;
						try
						{
							Monitor.Enter(syncRoot, ref lockTaken);


							// Only the leading run of entries that share the first entry's
							// DirectoryPath and verb (ordinal comparison) is shown, capped at 10.
							// The header line comes from the first entry and each file follows as
							// " - name".
							int i = 0;
							string baseDirectoryPath = cy[0].DirectoryPath;
							string processingVerb = GetVerb(cy[0].EventType);

							StringBuilder sbShowList = new StringBuilder();
							foreach (MonitoringEventArgs processed in cy)
							{
								if (!processed.DirectoryPath.Equals(baseDirectoryPath, StringComparison.Ordinal))
									break;
								if (!GetVerb(processed.EventType).Equals(processingVerb, StringComparison.Ordinal))
									break;

								if (sbShowList.Length == 0)
								{
									sbShowList.AppendLine(GetVerb(processed.EventType, processed.DirectoryPath));
								}
								else
								{
									sbShowList.Append(Environment.NewLine);
								}
								sbShowList.Append(" - ");
								sbShowList.Append(processed.FileName);

								i += 1;
								if (i == 10)
									break;
							}

							// The consumed entries are indices 0 to i-1, and removing them from
							// the back keeps the remaining indices valid. For example, 12 matching
							// entries give 10 shown and 2 left.
							for (int x = i - 1; x >= 0; x -= 1)
							{
								cy.RemoveAt(x);
							}

							if (cy.Count > 0)
							{
								// With entries left, the next tick waits 1000 ms plus the
								// notification duration, capped only when duration*1000 exceeds
								// 30000: duration 5 gives 6000 ms and 40 gives 30000 ms. An empty
								// queue resets to 1000 ms.
								if (SyroNor.DirectoryMonitor.UI.Config.NotificationDuration * 1000 > 30000)
									ei.Interval = 30000;
								else
									ei.Interval = 1000 + SyroNor.DirectoryMonitor.UI.Config.NotificationDuration * 1000;
							}
							else
							{
								ei.Interval = 1000;

							}

							// The tray icon blinks only when the window is minimized or hidden, as
							// a cue that a balloon was raised.
							if (this.WindowState == FormWindowState.Minimized || this.Visible == false)
							{
								SetIconBlinking(true);
							}

							ds.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.NotificationDuration, processingVerb, sbShowList.ToString(), ToolTipIcon.Info);
						}
						finally
						{
							if (lockTaken)
								Monitor.Exit(syncRoot);
						}
					}
				}
			}
		}

		private void menuLog_Click(object sender, EventArgs e)
		{
			this.Trace(true);
		}
		private void serviceTimer_Tick(object sender, EventArgs e)
		{
			ServiceController sc = ServiceHelper.GetService(ContextOptions.ServiceName);
			if (sc != null)
			{
				// StartPending and ContinuePending show the stopped image, and only Running shows
				// the running one. The image indices 4 to 6 must match the image list order.
				switch (sc.Status)
				{
					case ServiceControllerStatus.Running:
						fu.Image = fs.Images[4];
						fu.Text = ContextLoader.STATUS_SERVICE_RUNNING;
						break;
					case ServiceControllerStatus.PausePending:
					case ServiceControllerStatus.Paused:
						fu.Image = fs.Images[5];
						fu.Text = ContextLoader.STATUS_SERVICE_PAUSED;
						break;
					case ServiceControllerStatus.Stopped:
					case ServiceControllerStatus.StartPending:
					case ServiceControllerStatus.StopPending:
					case ServiceControllerStatus.ContinuePending:
						fu.Image = fs.Images[6];
						fu.Text = ContextLoader.STATUS_SERVICE_STOPPED;
						break;
					default:
						fu.Image = null;
						fu.Text = string.Empty;
						break;
				}
			}
			else
			{
				// With no service found, a warning appears only if the config says the service
				// should be used; otherwise the status is cleared.
				if (SyroNor.DirectoryMonitor.UI.Config.UseService)
				{
					fu.Image = fs.Images[6];
					fu.Text = ContextLoader.STATUS_SERVICE_WARNING;
				}
				else
				{
					fu.Image = null;
					fu.Text = string.Empty;
				}
			}
		}
		/// <summary>
		/// Handles the Tick event of the tmrAvailability control.
		/// </summary>
		/// <param name="sender"> The source of the event.</param>
		/// <param name="e"> The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void tmrAvailability_Tick(object sender, System.EventArgs e)
		{
			bool lockTaken = false;
			try
			{
				// The lock on dd covers both CheckAvailability and the grid update, so monitor
				// state is not read while another holder of dd changes it.
				Monitor.Enter(dd, ref lockTaken);

				if (da.HasMonitors)
				{
					Log.Trace(ContextLoader.CHECKING_DIRECTORIES);
					eg.Text = string.Concat(eg.Text, eg.Text.Length > 0 ? " | " : string.Empty, ContextLoader.CHECKING_DIRECTORIES);
					da.CheckAvailability(this);
					foreach (CG.Controls.Grid.Data.TreeListRow row in this.en.Rows)
					{
						// Rows are matched to monitors by Tag equal to PathToMonitor, and rows
						// with no match are left untouched.
						FileSystemMonitor mon = da.Monitors.FirstOrDefault(fs => fs.PathToMonitor.Equals(row.Tag));
						if (mon != null)
						{
							// The checks run in order Paused, Disabled, changed Enabled, then
							// missing directory, so a paused row keeps its capture box ticked and
							// a later condition is checked only if earlier ones fail.
							if (mon.Paused)
							{
								row.Cells["colCapture"].Value = true;
								row.Cells["colMapping"].CellImage = this.GetImage(MonitorImage.Paused);
							}
							else if (mon.Disabled)
							{
								row.Cells["colCapture"].Value = false;
								row.Cells["colMapping"].CellImage = this.GetImage(MonitorImage.Disabled);
							}
							else if (mon.Enabled != (bool)row.Cells["colCapture"].Value)
							{
								row.Cells["colCapture"].Value = mon.Enabled;
								// Because && binds tighter than ||, the warning image shows
								// whenever IncludeEventUser is set and user detection is not
								// running, even for a monitor being disabled.
								if (mon.Enabled == true && (mon.RequiresAdmin && !UacHelper.IsProcessElevated()) || (mon.IncludeEventUser && !mon.UserDetectionRunning))
								{
									row.Cells["colMapping"].CellImage = this.GetImage(MonitorImage.Warning);
								}
								else
								{
									row.Cells["colMapping"].CellImage = mon.Enabled ? this.GetImage(MonitorImage.Enabled) : this.GetImage(MonitorImage.Idle);
								}

								// A balloon fires only when dh is set and the monitor just became
								// enabled, subject to the same notification, screensaver and lock
								// checks.
								if (dh)
								{
									if (mon.Enabled)
									{
										if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications)
										{
											if (!NativeMethods.IsScreensaverRunning())
											{
												if (!NativeMethods.IsWorkstationLocked())
												{
													ds.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.NotificationDuration, ContextLoader.DIRECTORY_AVAILABLE, string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_DIRECTORY_AVAILABLE, mon.PathToMonitor), ToolTipIcon.Info);
												}
											}
										}
									}
								}
							}
							else if (!Directory.Exists(mon.PathToMonitor))
							{
								row.Cells["colMapping"].CellImage = this.GetImage(MonitorImage.Unavailable);
							}

							// Plugin flags fill the last columns; with 8 columns and 3 plugins
							// they go into cells 5, 6 and 7.
							int i = this.en.Columns.Count - mon.Plugins.Count();
							foreach (IMonitoringPlugin plugin in mon.Plugins)
							{
								row.Cells[i++].Value = plugin.Enabled;
							}
						}
					}
					this.en.Refresh();
				}

			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(dd);
			}

			// The status bar is refreshed after the lock is released, on every tick, whether or
			// not any monitors exist.
			UpdateStatusBar();
		}

		private void SplitterDblClicked(object sender, SplitterEventArgs e)
		{
			ResizeComboBox();
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			if (ek.SelectedTab == fk)
			{
				try
				{
					fm.ScrollToCaret();
				}
				catch (COMException)
				{
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			firstData.PerformClick();
		}

		private void ClientEventArgs_KeyUp(object sender, KeyEventArgs e)
		{
			// Ctrl+L is checked first; R, C and H fire regardless of modifiers, including when
			// Ctrl is held.
			if (e.Control == true)
			{
				if (e.KeyCode == Keys.L)
				{
					this.wrapperCollection.PerformClick();
					return;
				}
			}
			if (e.KeyCode == Keys.R)
			{
				this.dx.PerformClick();
				return;
			}
			if (e.KeyCode == Keys.C)
			{
				this.dy.PerformClick();
				return;
			}
			if (e.KeyCode == Keys.H)
			{
				this.timerID.PerformClick();
				return;
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// A blank or whitespace box clicks lineCount instead, and the box is cleared in both
			// cases.
			if (!string.IsNullOrWhiteSpace(dp.Text))
			{
				this.AddPath(dp.Text, true);
			}
			else
			{
				lineCount.PerformClick();
			}
			dp.Text = string.Empty;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// Support Vista and above
			if (CommonFileDialog.IsPlatformSupported)
			{
				using (CommonOpenFileDialog cofd = new CommonOpenFileDialog())
				{
					cofd.EnsurePathExists = true;
					cofd.EnsureValidNames = true;
					cofd.IsFolderPicker = true;
					cofd.Multiselect = false;
					// TopMost is dropped so the dialog is not hidden behind this window, then
					// restored from config whether or not a folder was chosen.
					TopMost = false;

					if (cofd.ShowDialog() == CommonFileDialogResult.Ok)
					{
						string rootPath = cofd.FileName;
						// Walks up the parent chain until a directory exists. It stops at the
						// root, where GetParent returns null, or on ArgumentException, and adds
						// whatever path it reached even if that path does not exist.
						while (!Directory.Exists(rootPath))
						{
							try
							{
								DirectoryInfo di = Directory.GetParent(rootPath);
								if (di != null)
									rootPath = di.FullName;
								else
									break;
							}
							catch (ArgumentException)
							{
								break;
							}
						}
						this.AddPath(rootPath, true);
					}
					TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
				}
			}
			else
			{
				using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
				{
					TopMost = false;
					if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
					{
						this.AddPath(folderBrowserDialog.SelectedPath, true);
					}
					TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
				}
			}
		}

		private void clickPressMonitor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typing *, ?, <, > or | is suppressed in this box.
			e.Handled = (e.KeyChar == '*' || e.KeyChar == '?' || e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|');
		}

		private void cmsiModify_Click(object sender, EventArgs e)
		{
			// Works only with exactly one selected row. If no monitor matches _currentDirectory,
			// the busy image set on the row stays.
			if (en.SelectedElements.Count == 1)
			{
				var options_num = new ClientEventArgs.OptionsQueue();
				options_num.Host = this;
				en.Rows[en.SelectedElements[0].SelectionIndex].Cells["colStatus"].CellImage = this.GetImage(MonitorImage.Busy);
				en.Refresh();

				options_num.Monitor = this.da.Monitors.FirstOrDefault(p => p.PathToMonitor.Equals(_currentDirectory));

				if (options_num.Monitor != null)
				{
					currentLine.Visible = true;
					sessionHeader.Visible = true;
					font.Visible = true;
					windowID.Visible = true;
					previousPropStore.Visible = true;
					timerInitialized.Visible = true;
					// PrepareMenu runs on a task with the token cx. ShowMenu continues on the
					// default scheduler, not the UI thread, and only when PrepareMenu completed
					// without fault or cancellation.
					Task.Factory.StartNew<bool>(options_num.PrepareMenu, this.cx).ContinueWith(options_num.ShowMenu, this.cx, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
				}
			}
		}
	}
}
