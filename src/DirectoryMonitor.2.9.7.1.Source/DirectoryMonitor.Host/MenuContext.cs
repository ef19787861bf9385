/*
 * Handles the events of the main monitoring window. A timer-driven routine groups queued
 * file-system events into a tray balloon. Another routine checks whether watched directories are
 * available and refreshes the grid icons. Menu and keyboard handlers add, clone, enable, remove
 * and open monitors, and copy their paths. The handlers share the event queue `cm` (locked through
 * its SyncRoot), the monitor collection `co` and the tree-list grid `ec`, whose row Tag holds each
 * monitor's Guid as text. Enable-style handlers chain background tasks that stop running once the
 * token `cl` is cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Globalization;
using UI = SyroNor.DirectoryMonitor.UI;

namespace DirectoryMonitor {
	public sealed partial class MenuContext: Form, IMonitoringPluginHost {

		private void SaveSelection(object sender, EventArgs e) {

			// Nothing is shown unless the queue holds more events than this threshold. The checks
			// after it also skip the balloon when balloons are switched off in config, the
			// screensaver is running or the workstation is locked.
			if (cm.Count <= CommandInfo.DeployForm(3300)) return;

			if (!UI.Config.DeployForm)
				return;

			if (NativeMethods.IsScreensaverRunning()) return;
			if (NativeMethods.IsWorkstationLocked()) return;

			lock (cm.SyncRoot) {
				// evtRecords counts the events taken from the head of the queue. Its final value
				// also sets where the removal loop below starts.
				int evtRecords = CommandInfo.DeployForm(3308);

				// The first queued event sets the group key: its directory and its formatted event
				// type. Only events matching both of these join the balloon.
				var currPath = cm[CommandInfo.DeployForm(3312)].DirectoryPath;
				var currEvtType = DeployForm(cm[CommandInfo.DeployForm(3316)].EventType);
				var fileNames = new StringBuilder();

				foreach (MonitoringEventArgs item in cm) {
					// This uses break, not continue, so only the unbroken run at the head of the
					// queue is grouped. A later event with the same key waits for a later tick.
					if (!item.DirectoryPath.Equals(currPath, StringComparison.InvariantCultureIgnoreCase)) break;
					if (!DeployForm(item.EventType).Equals(currEvtType, StringComparison.InvariantCultureIgnoreCase)) break;

					// The first item writes a heading line built from the event type and the
					// directory. Each later item only starts a new line before its file name.
					if (fileNames.Length == 0) fileNames.AppendLine(DeployForm(item.EventType, item.DirectoryPath));
					else fileNames.Append(Environment.NewLine);

					fileNames.Append(SelectionStream.DeployForm(14888));
					fileNames.Append(item.FileName);

					evtRecords += CommandInfo.DeployForm(3328);
					// This caps how many file names one balloon can hold. The remaining events
					// stay queued for the next tick.
					if (evtRecords == CommandInfo.DeployForm(3332)) break;
				}

				// Removal runs from the highest index downward, so removing an entry never shifts
				// the positions of entries that are still to be removed.
				for (int i = evtRecords; i >= CommandInfo.DeployForm(3340); i -= CommandInfo.DeployForm(3336)) {
					cm.RemoveAt(i);
				}

				// If events are still queued, the timer interval comes from the configured balloon
				// duration times a factor, replaced by a fixed ceiling when the product is too
				// large. An empty queue gets a separate fixed interval.
				if (cm.Count > CommandInfo.DeployForm(3344)) {
					if ((UI.Config.DeployForm*CommandInfo.DeployForm(3348)) > CommandInfo.DeployForm(3352))
						dx.Interval = CommandInfo.DeployForm(3356);
					else
						dx.Interval = CommandInfo.DeployForm(3360) + (UI.Config.DeployForm*CommandInfo.DeployForm(3364));
				} else {
					dx.Interval = CommandInfo.DeployForm(3368);
				}

				// A minimized or hidden window is toggled through ToggleToolbar before the balloon
				// is shown.
				if (this.WindowState == FormWindowState.Minimized || !(this.Visible))
                {
                    this.ToggleToolbar(CommandInfo.DeployForm(3376) != 0);
                }

                // The balloon title is the group's event type text and the body is the heading
                // plus the grouped file names.
                dg.ShowBalloonTip(UI.Config.DeployForm, currEvtType, fileNames.ToString(), ToolTipIcon.Info);
			}
		}

		private void PrintPartition(object sender, System.EventArgs e) {
			// Forwards to the DeployForm overload that takes a single flag.
			DeployForm(CommandInfo.DeployForm(3384) != 0);
		}

		/// <summary>
		/// Check availability of directories being monitored
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyProject(object sender, System.EventArgs e) {
			// Locking on cu serialises this check with any other code that locks cu. The whole
			// check runs only when at least one monitor is configured.
			lock (cu) {
				if (co.HasMonitors) {

				Log.Trace(SelectionStream.DeployForm(14897));

				// Appends the "checking directories" status to dv. The " - " separator is added
				// only when the existing text is longer than a threshold.
				dv.Text = ComponentFactory.DeployForm(dv.Text, dv.Text.Length > CommandInfo.DeployForm(3392) ?  " - " : string.Empty, Condition.CHECKING_DIRECTORIES);

				// CheckAvailability runs first, so the Paused, Disabled and Enabled flags read
				// below are current.
				co.CheckAvailability(this);

				foreach (var treeListRow in ec.Rows) {
					var row = (TreeListRow) treeListRow;
					// Each row is matched to its monitor by parsing the row Tag as a Guid. Rows
					// with no matching monitor are left unchanged.
					FileSystemMonitor mon =
						co.Monitors.FirstOrDefault(
							monitor => monitor.Id == Guid.Parse(row.Tag.ToString()));

					if (mon != null) {
						// The branches set one icon per row, in this order: paused, disabled,
						// enabled state changed, and finally directory missing.
						if (mon.Paused) {
							row.Cells[CommandInfo.DeployForm(3396)].Value = CommandInfo.DeployForm(3400) != 0;
							row.Cells[CommandInfo.DeployForm(3404)].CellImage = DeployForm(PcitureLoader.Paused);
						}
						else if (mon.Disabled) {
							row.Cells[CommandInfo.DeployForm(3412)].Value = CommandInfo.DeployForm(3416) != 0;
							row.Cells[CommandInfo.DeployForm(3420)].CellImage = DeployForm(PcitureLoader.Disabled);
						}
						else if (mon.Enabled != (bool) row.Cells[CommandInfo.DeployForm(3428)].Value) {
							row.Cells[CommandInfo.DeployForm(3432)].Value = mon.Enabled;
                            // The needs-admin icon is used when an enabled monitor requires
                            // elevation the process lacks, or when event-user detection is
                            // requested but not running.
                            if ((mon.Enabled && mon.RequiresAdmin && !SyroNor.Utility.UacHelper.IsProcessElevated()) || (mon.IncludeEventUser && !mon.UserDetectionRunning)) {
								row.Cells[CommandInfo.DeployForm(3436)].CellImage = DeployForm(PcitureLoader.NeedsAdmin);
							}
							else {
								row.Cells[CommandInfo.DeployForm(3444)].CellImage = mon.Enabled ? DeployForm(PcitureLoader.Active) : DeployForm(PcitureLoader.Inactive);
							}

							//  Should only pop up a balloon if we're activating the monitor
							if (cv) {
								if (mon.Enabled) {
									if (UI.Config.DeployForm) {
										//  Do not pop up balloons while the screensaver runs or the computer is locked
										if (!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked()) {
											dg.ShowBalloonTip(UI.Config.DeployForm, Condition.DIRECTORY_AVAILABLE,
												string.Format(CultureInfo.CurrentCulture, Condition.MSG_DIRECTORY_AVAILABLE, mon.PathToMonitor), ToolTipIcon.Info);
										}
									}
								}
							}
						}
						else if (!Directory.Exists(mon.PathToMonitor)) {
							// This is reached only when the enabled state is unchanged but the
							// directory has disappeared.
							row.Cells[CommandInfo.DeployForm(3468)].CellImage = DeployForm(PcitureLoader.NotAvailable);
						}
					}
				}
				// The grid is repainted once, after all rows are updated, instead of once per row.
				ec.Refresh();
				}
			}

			// This runs outside the lock and even when no monitors exist.
			ReduceTextFile();
		}

		private void DeployForm(object sender, SplitterEventArgs e) {
			// Moving the splitter triggers the parameterless CopyProject overload.
			CopyProject();
		}

		private void DeployForm(object sender, TabControlEventArgs e) {
			// When the tab ez is selected, fb is scrolled to its caret. A COMException from that
			// control is swallowed, so switching tabs never fails.
			if (dz.SelectedTab == ez) {
				try {
					fb.ScrollToCaret();
				} catch (COMException) {
				}
			}
		}

		private void ReduceTextFile(object sender, System.EventArgs e) {
			// Clicks dm, the same button that F5 triggers.
			dm.PerformClick();
		}

		private void DeployForm(object sender, KeyEventArgs e) {

			// Ctrl+X clicks nameHandle and returns at once, so the function-key checks are skipped
			// for that combination.
			if (e.Control) {
				if (e.KeyCode == Keys.X) {
					nameHandle.PerformClick();
					return;
				}
			}

			if (e.KeyCode == Keys.F1) {
				dl.PerformClick();
			}
			else if (e.KeyCode == Keys.F5) {
				dm.PerformClick();
			}
			else if (e.KeyCode == Keys.F12) {
				nodeDisposed.PerformClick();
			}
		}

		/// <summary>
		/// Add directory
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JoinProcess(object sender, System.EventArgs e) {
			// Non-blank text in dd is added directly as a directory. Otherwise the browse button
			// logAvailable is clicked. The box is cleared in both cases.
			if (!(String.IsNullOrWhiteSpace(dd.Text))) {
				DeployForm(dd.Text, CommandInfo.DeployForm(3580) != 0);
			}
			else {
				logAvailable.PerformClick();
			}
			dd.Text = string.Empty;
		}

		private void DisableTemplate(object sender, System.EventArgs e) {

			// The folder picker from the API Code Pack is used where the platform supports it, and
			// FolderBrowserDialog otherwise. TopMost is changed while the dialog is open and then
			// restored from UI.Config.GenerateDevice.
			if (CommonFileDialog.IsPlatformSupported) {
				using (CommonOpenFileDialog dlg = new CommonOpenFileDialog {
					EnsurePathExists = CommandInfo.DeployForm(3584) != 0,
					EnsureValidNames = CommandInfo.DeployForm(3588) != 0,
					IsFolderPicker = CommandInfo.DeployForm(3592) != 0,
					Multiselect = CommandInfo.DeployForm(3596) != 0,
				}) {
					TopMost = CommandInfo.DeployForm(3600) != 0;
					if (dlg.ShowDialog() == CommonFileDialogResult.Ok) {
						string dir = dlg.FileName;
						// The path climbs to its nearest existing ancestor. If it reaches a root
						// whose GetParent returns null, the loop stops and the last path is used
						// as it stands.
						while (!Directory.Exists(dir)) {
							DirectoryInfo parentInfo = Directory.GetParent(dir);
							if (parentInfo != null)
								dir = parentInfo.FullName;
							else
								break;
						}

						DeployForm(dir, CommandInfo.DeployForm(3608) != 0);
					}

					TopMost = UI.Config.GenerateDevice;
				}
			}
			else {
				using (FolderBrowserDialog dlg = new FolderBrowserDialog()) {
					TopMost = CommandInfo.DeployForm(3612) != 0;
					if (dlg.ShowDialog() == DialogResult.OK) DeployForm(dlg.SelectedPath, CommandInfo.DeployForm(3620) != 0);
					TopMost = UI.Config.GenerateDevice;
				}
			}
		}

		private void DeployForm(object sender, KeyPressEventArgs e) {
			// Marks five configured characters as handled, so they never reach the text box.
			e.Handled = (e.KeyChar == CommandInfo.DeployForm(3624) || e.KeyChar == CommandInfo.DeployForm(3628) || e.KeyChar == CommandInfo.DeployForm(3632) || e.KeyChar == CommandInfo.DeployForm(3636) || e.KeyChar == CommandInfo.DeployForm(3640));
		}

		/// <summary>
		/// Enable
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EnableMethod(object sender, System.EventArgs e) {
			FileSystemMonitor monitor = null;

			// This acts only when the selection count equals the configured value. The row's icon
			// is set to "working" and repainted before the slower task chain starts.
			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3648)) {
				ec.Rows[ec.SelectedElements[CommandInfo.DeployForm(3652)].SelectionIndex].Cells[CommandInfo.DeployForm(3656)].CellImage = DeployForm(PcitureLoader.Working);
				ec.Refresh();

				monitor = co.Monitors.FirstOrDefault(filemonitor => filemonitor.Id == Guid.Parse(ec.Rows[ec.SelectedElements[CommandInfo.DeployForm(3652)].SelectionIndex].Tag.ToString()));

				if (monitor != null) {
					rootSyncObject.Visible = CommandInfo.DeployForm(3664) != 0;
					firstReason.Visible = CommandInfo.DeployForm(3668) != 0;
					lastLine.Visible = CommandInfo.DeployForm(3672) != 0;
					containerAvailable.Visible = CommandInfo.DeployForm(3676) != 0;
					currentLock.Visible = CommandInfo.DeployForm(3680) != 0;
					currentNames.Visible = CommandInfo.DeployForm(3684) != 0;

					// First task: if the monitor is disabled and needs event-user detection, the
					// user must confirm a message. Otherwise the result is true. Continuations run
					// on the thread pool and are skipped once cl is cancelled.
					Task.Factory.StartNew(() => {
						//If we are not enabled, and there's an event user requirement
						return ((!(monitor.Enabled) && monitor.IncludeEventUser)
								? (MessageBox.Show(Condition.MSG_EVENTUSER_REQUIRED, Condition.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
								: (true));
					}, cl).ContinueWith((t) => {
						// IncludeEventUser is assigned the result of comparing two configured
						// values whenever the first step returns true.
						if (t.Result) monitor.IncludeEventUser = CommandInfo.DeployForm(2336) != CommandInfo.DeployForm(2340);

						Task.Factory.StartNew(() => {
							//If we are not enabled, and there's a config file requirement
							return ((!(monitor.Enabled) && monitor.RequiresConfigFile)
									? (MessageBox.Show(Condition.MSG_CONFIGFILE_REQUIRED, Condition.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
									: (true));
						}, cl).ContinueWith((t2) => {
							// A true result, including the case where no prompt was needed,
							// triggers config-file processing.
							if (t2.Result) monitor.TriggerConfigFileProcessing();

							// If we are not enabled, and there's a config file requirement
							// We shouldn't attach until a config file exists.
							if (!(monitor.Enabled) && monitor.RequiresConfigFile) {
								for (int i = CommandInfo.DeployForm(2352); i < ec.Rows.Count; i++) {
									if (((TreeListRow)ec.Rows[i]).Tag.Equals(((TreeListRow)ec.SelectedElements[CommandInfo.DeployForm(2356)]).Tag)) {
										SetConfigFileStatus();
									}
								}
							} else {
								monitor.PauseMonitoring();
								monitor.LoadExternalPluginSettings();
							}
						}, cl, TaskContinuationOptions.NotOnCanceled, TaskScheduler.Default);
					}, cl, TaskContinuationOptions.NotOnCanceled, TaskScheduler.Default);
				}
			}
		}

		private void SplitNetwork(object sender, System.EventArgs e) {
			FileSystemMonitor monitor = null;

			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3692)) {
				ec.Rows[ec.SelectedElements[CommandInfo.DeployForm(3696)].SelectionIndex].Cells[CommandInfo.DeployForm(3700)].CellImage = DeployForm(PcitureLoader.Working);
				ec.Refresh();

				// The monitor is found from the row at a configured index, not from the selected
				// row's index used for the icon above.
				monitor = co.Monitors.FirstOrDefault(filemonitor => filemonitor.Id == Guid.Parse(ec.Rows[CommandInfo.DeployForm(2368)].Tag.ToString()));

				if (monitor != null) {
					lastLine.Visible = CommandInfo.DeployForm(3708) != 0;
					containerAvailable.Visible = CommandInfo.DeployForm(3712) != 0;
					currentLock.Visible = CommandInfo.DeployForm(3716) != 0;
					currentNames.Visible = CommandInfo.DeployForm(3720) != 0;

					// The prompt depends only on RequiresConfigFile. If it is not required, the
					// result is false, so no config processing is triggered.
					Task.Factory.StartNew(() => {
						//If we are not enabled, and there's a config file requirement
						return (monitor.RequiresConfigFile)
									? (MessageBox.Show(Condition.MSG_CONFIGFILE_REQUIRED, Condition.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
									: (false);
					}, cl).ContinueWith((t2) => {
						if (t2.Result) monitor.TriggerConfigFileProcessing();

						// If we are not enabled, and there's a config file requirement
						// We shouldn't attach until a config file exists.
						if (monitor.RequiresConfigFile) {
							for (int i = CommandInfo.DeployForm(2412); i < ec.Rows.Count; i++) {
								if (((TreeListRow)ec.Rows[i]).Tag.Equals(((TreeListRow)ec.SelectedElements[CommandInfo.DeployForm(2416)]).Tag)) {
									SetConfigFileStatus();
								}
							}
						} else {
							monitor.PauseMonitoring();
							monitor.LoadExternalPluginSettings();
						}
					}, cl, TaskContinuationOptions.NotOnCanceled, TaskScheduler.Default);
				}
			}
		}

		private void UpdateActivator(object sender, System.EventArgs e) {
			FileSystemMonitor monitor = null;

			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3728)) {
				ec.Rows[ec.SelectedElements[CommandInfo.DeployForm(3732)].SelectionIndex].Cells[CommandInfo.DeployForm(3736)].CellImage = DeployForm(PcitureLoader.Working);
				ec.Refresh();

				monitor = co.Monitors.FirstOrDefault(filemonitor => filemonitor.Id == Guid.Parse(ec.Rows[CommandInfo.DeployForm(2428)].Tag.ToString()));

				if (monitor != null) {
					rootSyncObject.Visible = CommandInfo.DeployForm(3744) != 0;
					firstReason.Visible = CommandInfo.DeployForm(3748) != 0;
					lastLine.Visible = CommandInfo.DeployForm(3752) != 0;
					containerAvailable.Visible = CommandInfo.DeployForm(3756) != 0;
					currentLock.Visible = CommandInfo.DeployForm(3760) != 0;
					currentNames.Visible = CommandInfo.DeployForm(3764) != 0;

					Task.Factory.StartNew(() => {
						//If we are not enabled, and there's a config file requirement
						return ((!(monitor.Enabled) && monitor.RequiresConfigFile)
								? (MessageBox.Show(Condition.MSG_CONFIGFILE_REQUIRED, Condition.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
								: (true));
					}, cl).ContinueWith((t2) => {
						if (t2.Result) monitor.TriggerConfigFileProcessing();

						// If we are not enabled, and there's a config file requirement
						// We shouldn't attach until a config file exists.
						if (!(monitor.Enabled) && monitor.RequiresConfigFile && !t2.Result) {
							for (int i = CommandInfo.DeployForm(2492); i < ec.Rows.Count; i++) {
								if (((TreeListRow)ec.Rows[i]).Tag.Equals(((TreeListRow)ec.SelectedElements[CommandInfo.DeployForm(2496)]).Tag)) {
									SetConfigFileStatus();
								}
							}
						}
					}, cl, TaskContinuationOptions.NotOnCanceled, TaskScheduler.Default);
				}
			}
		}

		private void EditMethod(object sender, System.EventArgs e) {
			// Editing reuses the availability check and refresh.
			CopyProject(sender, e);
		}

		private void PublishView(object sender, System.EventArgs e) {
			// Guid.Empty is passed to the DeployForm overload that takes a monitor id.
			this.DeployForm(Guid.Empty);
		}

		private void ResolvePage(object sender, System.EventArgs e) {
			if (this.ec.SelectedElements.Count == CommandInfo.DeployForm(3772))
				this.DeployForm(this.jd());
		}

		private void InsertNode(object sender, System.EventArgs e) {
			if (this.ec.SelectedElements.Count == CommandInfo.DeployForm(3776)) {
				// Clones the selected monitor: it is serialised to XML, rebuilt, added with this
				// form's event and error handlers, and then saved.
				List<FileSystemMonitor> monitor = co.Monitors.Where(mon => mon.Id == Guid.Parse(jd().ToString())).ToList();
				string xml = XmlSerializerHelper.ToXml(monitor);

				if (!string.IsNullOrEmpty(xml)) {
					XDocument newXDoc = XDocument.Parse(XmlSerializerHelper.ToXml(monitor));

					//  Clean out first monitor's attributes in the cloned document
					newXDoc.Root.Descendants(SelectionStream.DeployForm(14951)).First().Attribute(SelectionStream.DeployForm(14986)).Remove();
					newXDoc.Root.Descendants(SelectionStream.DeployForm(14951)).First().Attribute(SelectionStream.DeployForm(14991)).Remove();

					try {
						FileSystemMonitor mf = co.Add(XmlSerializerHelper.FromXml<FileSystemMonitor>(newXDoc.ToString()).First(), new EventHandler<MonitoringEventArgs>(DeployForm), new EventHandler<PluginErrorEventArgs>(DeployForm));

						if (mf != null) {
							// The new monitor is paused, its plugin settings are loaded and it is
							// shown through DeployForm before the collection is saved.
							mf.PauseMonitoring();
							mf.LoadExternalPluginSettings();
							 DeployForm(mf, CommandInfo.DeployForm(3780) != 0);
							co.Save();
						}
					}
					catch (ReflectionTypeLoadException exception) {
						// Each non-null loader exception is logged, and the user sees a
						// plugin-loading error.
						StringBuilder sb = new StringBuilder();

						foreach (Exception subexception in exception.LoaderExceptions) {
							if (subexception != null)
								sb.AppendLine(subexception.ToString());
						}

						Log.Error(exception, SelectionStream.DeployForm(9379), sb.ToString());
						ShowMessage(CommandInfo.DeployForm(3800) != 0, Condition.MSG_PLUGIN_LOADING_ERROR, Condition.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
					}
				}
			}
		}

		private void ListRegistry(object sender, System.EventArgs e) {
			// The method returns when the selection is not larger than this threshold. The
			// confirmation text names the directory when exactly the configured count is selected,
			// and uses a generic multi-item text otherwise.
			if (ec.SelectedElements.Count <= CommandInfo.DeployForm(3808)) return;

			var result = CommandInfo.DeployForm(3812) != 0;

			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3816)) {
				result = DeployForm(System.String.Format(CultureInfo.CurrentCulture, Condition.MSG_CONFIRM_REMOVE, co.GetDirectoryPathFromId(jd())), Condition.CONFIRM, HostMessageType.Question, CommandInfo.DeployForm(3832) != 0) == DialogResult.Yes;
			}
			else {
				result = DeployForm(Condition.MSG_CONFIRM_REMOVE_MULTIPLE, Condition.CONFIRM, HostMessageType.Question, CommandInfo.DeployForm(3844) != 0) ==
							DialogResult.Yes;
			}

			if (result) {
				ec.SuspendLayout();

				// Monitors are removed from co before the grid rows, because the Guids are read
				// from the rows that are still selected.
				foreach (TreeListRow row in ec.SelectedElements) {
					co.Remove(new Guid(row.Tag.ToString()));
				}

				ec.RemoveSelectedRows();
				this.DeployForm(this, LineDictionary.fontList);
				ec.ResumeLayout();
				ec.Refresh();
				// After the rows are removed, the status is refreshed and the monitor collection
				// is persisted.
				ReduceTextFile();
				co.Save();
			}
		}

		/// <summary>
		/// Tell the shell to open the file path given
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProcessFile(object sender, System.EventArgs e) {
			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3852)) {
				try {
					// Starts the configured program with the directory path as its argument. The
					// returned Process is disposed at once because it is not needed, and a
					// Win32Exception from a failed start is logged.
					using (Process.Start(SelectionStream.DeployForm(15008), co.GetDirectoryPathFromId(jd()))) {
					}
				}
				catch (Win32Exception) {
					Log.Error(SelectionStream.DeployForm(6454), SelectionStream.DeployForm(15008));
				}
			}
		}

		/// <summary>
		/// Allow to copy file path
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GenerateProcess(object sender, System.EventArgs e) {
			if (ec.SelectedElements.Count == CommandInfo.DeployForm(3864)) {
				try {
					// This SetDataObject overload retries the copy the configured number of times
					// with the configured delay. If the clipboard stays unavailable, the
					// ExternalException is logged as a warning.
					Clipboard.SetDataObject(co.GetDirectoryPathFromId(jd()), CommandInfo.DeployForm(3868) != 0, CommandInfo.DeployForm(3872), CommandInfo.DeployForm(3876));
				}
				catch (ExternalException ex) {
					Log.Warn(ex, SelectionStream.DeployForm(15033));
				}
			}
		}
	}
}
