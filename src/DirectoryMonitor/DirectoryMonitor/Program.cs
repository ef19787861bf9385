/*
 * Hosts monitoring plugins in a window that can hide to the tray, and shows their views as tabs
 * and menus. D(int) composes plugin UIs from the plugins directory and keeps those that
 * initialize; A(int) then builds views, tabs and menu items from that list, so it must run after
 * D(int). The fields fk, fi and fj gate layout saving, hidden-to-tray visibility and window
 * restoring or closing across T, R, S, SetVisibleCore and the closing handler. Directory monitors
 * feed grid rows and the status text. qh can hand monitoring over to a Windows service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;
using UI = SyroNor.DirectoryMonitor.UI;

namespace A {
	public sealed partial class JSN : Form, IMonitoringPluginHost {
		/// <summary>
		/// Pauses fx and drops TopMost while the modal editor is open, then restores both. TopMost
		/// is taken from configuration, not from its earlier value. Unless the editor closes with
		/// OK, the command comes back unchanged.
		/// </summary>
		public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros) {
			string result = command;
			fx.Stop();
			TopMost = false;
			using (KRN editor = new KRN(command, requiresQuotesForSpaces, disabledMacros)) {
				if (editor.ShowDialog(this) == DialogResult.OK) {
					result = editor.D;
				}
			}
			TopMost = UI.Config.J;
			fx.Start();
			return result;
		}
		/// <summary>
		/// Errors never use a balloon, so they always reach a dialog. A balloon always returns OK.
		/// Warning and SuperError show nothing without forceDialog and return OK: a Warning with
		/// balloons off yields OK and no window. Only Confirm can return Cancel.
		/// </summary>
		private DialogResult D(string message, string title, HostMessageType messageType, bool forceDialog = false) {
			bool useBalloon = UI.Config.D;
			if (messageType == HostMessageType.Error) {
				useBalloon = false;
			}
			if (useBalloon && !forceDialog) {
				ToolTipIcon tipIcon;
				switch(messageType) {
				case HostMessageType.Info:
					tipIcon = ToolTipIcon.Info;
					break;
				case HostMessageType.Warning:
					tipIcon = ToolTipIcon.Warning;
					break;
				case HostMessageType.Error:
					tipIcon = ToolTipIcon.Error;
					break;
				default:
					tipIcon = ToolTipIcon.None;
					break;
				}
				fu.ShowBalloonTip(UI.Config.D, title, message, tipIcon);
			} else {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBoxIcon boxIcon;
				switch(messageType) {
				case HostMessageType.Info:
					boxIcon = MessageBoxIcon.Information;
					break;
				case HostMessageType.Warning:
					boxIcon = MessageBoxIcon.Warning;
					break;
				case HostMessageType.Confirm:
					boxIcon = MessageBoxIcon.Question;
					buttons = MessageBoxButtons.OKCancel;
					break;
				case HostMessageType.Error:
				case HostMessageType.SuperError:
					boxIcon = MessageBoxIcon.Hand;
					break;
				default:
					buttons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.None;
					break;
				}
				if ((messageType == HostMessageType.Info || messageType == HostMessageType.Error || messageType == HostMessageType.Confirm || forceDialog)) {
					return MessageBox.Show(message, title, buttons, boxIcon, MessageBoxDefaultButton.Button1, 0);
				}
			}
			return DialogResult.OK;
		}
		/// <summary>
		/// Does nothing while fj is set. fk is cleared during the restore so S, which checks fk,
		/// doesn't save the intermediate window state. fk is set again only after the layout
		/// refresh.
		/// </summary>
		private void T() {
			if (!fj) {
				fk = false;
				fi = false;
				Show();
				if (WindowState == FormWindowState.Minimized) {
					WindowState = FormWindowState.Normal;
				}
				ic.Visible = false;
				gi.Visible = true;
				Activate();
				N(false);
				ez.Clear();
				U();
				fk = true;
			}
		}
		/// <summary>
		/// Setting fi makes SetVisibleCore keep the form invisible until T clears it.
		/// </summary>
		private void R() {
			fk = false;
			fi = true;
			WindowState = FormWindowState.Minimized;
			ic.Visible = true;
			gi.Visible = false;
			Hide();
		}
		/// <summary>
		/// Saves only after a completed restore (fk) and while not hidden to tray (fi). Otherwise a
		/// minimized or hidden window's geometry would be stored.
		/// </summary>
		private void S() {
			if (fk && !fi) {
				string selectedTabName = string.Empty;
				// The ir tab is saved as an empty name, so it is never restored as the selected
				// tab.
				if (hh.SelectedIndex >= 0) {
					if (hh.TabPages[hh.SelectedIndex] != ir) {
						selectedTabName = hh.TabPages[hh.SelectedIndex].Name;
					}
				}
				UI.Config.D(Location, Size, gb.SplitterDistance, hk.SaveSettings(), selectedTabName);
			}
		}
		/// <summary>
		/// Counts enabled and disabled monitors to choose the status text. For example, 0 enabled
		/// and 2 disabled gives the offline text with 2. 3 enabled and 1 disabled gives the plural
		/// text with (3, 1). 1 enabled and 4 disabled uses the single text.
		/// </summary>
		private void Z() {
			int enabledMonCount = 0;
			int disabledMonCount = 0;
			using (IEnumerator<FileSystemMonitor> enumerator = fb.Monitors.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					FileSystemMonitor mon = enumerator.Current;
					if (mon.Enabled) {
						++enabledMonCount;
					} else {
						++disabledMonCount;
					}
				}
			}
			if (enabledMonCount == 0 && disabledMonCount > 0) {
				gs.Text = string.Format(CultureInfo.CurrentCulture, RTN.ONLY_OFFLINE_DIRECTORIES, new object[1] { disabledMonCount });
				return;
			}
			if (enabledMonCount == 0 && disabledMonCount == 0) {
				gs.Text = RTN.NO_DIRECTORIES;
				return;
			}
			gs.Text = string.Format(CultureInfo.CurrentCulture, (enabledMonCount > 1) ? RTN.MONITORING_DIRECTORIES_PLURAL : RTN.MONITORING_DIRECTORIES_SINGLE, new object[2]
			{
				enabledMonCount,
				disabledMonCount
			});
		}
		/// <summary>
		/// Reads the first selected row's Tag as a GUID string; a Tag that isn't one makes the Guid
		/// constructor throw. Returns Guid.Empty when fh is false or nothing is selected.
		/// </summary>
		private Guid qg() {
			if (fh) {
				if (hk.SelectedElements.Count > 0) {
					return new Guid(hk.Rows[hk.SelectedElements[0].SelectionIndex].Tag.ToString());
				}
			}
			return Guid.Empty;
		}
		/// <summary>
		/// Blank or whitespace paths are ignored. The monitor is added, configured, shown as a row
		/// and then saved, so a plugin load failure before Save leaves the configuration file
		/// untouched.
		/// </summary>
		private void D(string path, bool refresh = true) {
			if (!string.IsNullOrWhiteSpace(path)) {
				try {
					FileSystemMonitor fileSystemMonitor = fb.Add(path, this.D, this.D);
					fileSystemMonitor.EventTypes = ((((MonitoringEventTypes.Created | MonitoringEventTypes.Changed) | MonitoringEventTypes.Deleted) | MonitoringEventTypes.Renamed) | MonitoringEventTypes.All);
					fileSystemMonitor.IncludeSubdirectories = false;
					this.D(fileSystemMonitor, refresh);
					fb.Save();
				} catch (ReflectionTypeLoadException ex) {
					// Joins every non-null loader exception so the log names each type that failed
					// to load. The user sees only the generic plugin error.
					StringBuilder stringBuilder = new StringBuilder();
					Exception[] loaderExceptions = ex.LoaderExceptions;
					int i = 0;
					while (i < loaderExceptions.Length) {
						Exception exception = loaderExceptions[i];
						if (exception != null) {
							stringBuilder.AppendLine(exception.ToString());
						}
						++i;
					}
					Log.Error(ex, FSN.D(18665), new object[1] { stringBuilder.ToString() });
					DialogResult dialogResult = ShowMessage(false, RTN.MSG_PLUGIN_LOADING_ERROR, RTN.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
				}
			}
		}
		private static void O() {
			KQN.D.Invoke();
		}
		/// <summary>
		/// Clears existing rows before re-adding every monitor. Each row is added with refresh
		/// false, so the refresh happens at most once, at the end.
		/// </summary>
		private void D(IEnumerable<FileSystemMonitor> monitors, bool refresh) {
			if (hk.Rows.Count > 0) {
				hk.StartBusyWait();
				hk.Rows.Clear();
			}
			try {
				using (IEnumerator<FileSystemMonitor> enumerator = monitors.GetEnumerator()) {
					while (enumerator.MoveNext()) {
						FileSystemMonitor current = enumerator.Current;
						this.D(current, false);
					}
				}
			} catch (ReflectionTypeLoadException ex) {
				StringBuilder sb = new StringBuilder();
				Exception[] loaderExceptions = ex.LoaderExceptions;
				int i = 0;
				while (i < loaderExceptions.Length) {
					Exception exception = loaderExceptions[i];
					if (exception != null) {
						sb.AppendLine(exception.ToString());
					}
					++i;
				}
				Log.Error(ex, FSN.D(18665), new object[1] { sb.ToString() });
				DialogResult dialogResult = ShowMessage(false, RTN.MSG_PLUGIN_LOADING_ERROR, RTN.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
			}
			// Saved grid settings are applied only when fh is false and settings exist. Malformed
			// XML or any other failure is logged as a warning, and the grid keeps its defaults.
			if (!fh && !string.IsNullOrEmpty(UI.Config.A)) {
				try {
					hk.LoadSettings(UI.Config.A);
				} catch (XmlException xmlException) {
					Log.Warn(xmlException, FSN.D(31041));
				} catch (System.Exception ex) {
					Log.Warn(ex, FSN.D(31164));
				}
			}
			hk.DoSort();
			if (refresh) {
				L((object)this, EventArgs.Empty);
			}
		}
		private void D(int progress) {
			ComposablePartCatalog catalog = null;
			// The strong-name catalog is used only when the R setting is off and the entry
			// assembly's public key equals the constant token. Otherwise every matching assembly
			// in the plugins directory is loaded.
			if (UI.Config.R || !Enumerable.SequenceEqual(Constants.SyroNorKeyToken, Assembly.GetEntryAssembly().GetName().GetPublicKey())) {
				catalog = new DirectoryCatalog(PathHelper.PluginsDirectory, FSN.D(31243));
			} else {
				string pluginsDirectory = PathHelper.PluginsDirectory;
				string searchPattern = FSN.D(31243);
				byte[][] publicKeys = new byte[1][] { Enumerable.ToArray(Constants.SyroNorKeyToken) };
				catalog = new StrongNameCatalog(pluginsDirectory, searchPattern, publicKeys);
			}
			try {
				using (CompositionContainer container = new CompositionContainer(catalog))
				{
					// Once the container exists the local reference is dropped. The finally block
					// then disposes the catalog only if the container constructor threw.
					catalog = null;
					// Fills eu with every exported plugin UI found in the catalog.
					AttributedModelServices.SatisfyImportsOnce(container, this);
				}
				Log.Info(FSN.D(31268), new object[1] { eu.Count() });
			} catch (ReflectionTypeLoadException ex) {
				StringBuilder stringBuilder = new StringBuilder();
				Exception[] loaderExceptions = ex.LoaderExceptions;
				int i = 0;
				while (i < loaderExceptions.Length) {
					Exception exception = loaderExceptions[i];
					if (exception != null) {
						stringBuilder.AppendLine(exception.ToString());
					}
					++i;
				}
				Log.Error(ex, FSN.D(31313), new object[1] { stringBuilder.ToString() });
				DialogResult dialogResult = ShowMessage(false, RTN.MSG_PLUGIN_LOADING_ERROR, RTN.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
			} finally {
				if (catalog != null) {
					catalog.Dispose();
				}
			}
			// eu stays null when composition failed before imports were satisfied, so no plugin is
			// initialized.
			if (eu == null) {
				return;
			}
			using (IEnumerator<IMonitoringPluginUI> enumerator = eu.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					IMonitoringPluginUI current = enumerator.Current;
					string splashText = string.Format(CultureInfo.CurrentCulture, RTN.SPLASH_PLUGINS, new object[1] { current.PluginName });
					JSN.D(progress, splashText, false);
					// Plugins whose Initialize returns false are logged and left out of ev, so
					// A(int) never builds views for them.
					if (current.Initialize(this)) {
						Log.Info(FSN.D(31382), new object[1] { current.PluginName });
						ev.Add(current);
					} else {
						Log.Warn(FSN.D(31451), new object[1] { current.PluginName });
					}
				}
			}
		}
		/// <summary>
		/// Plugin settings come from one shared file; when it is missing, each plugin gets settings
		/// parsed from an empty string.
		/// </summary>
		private void A(int progress) {
			string text = string.Empty;
			if (File.Exists(fa.ExternalPluginSettingsFile)) {
				text = File.ReadAllText(fa.ExternalPluginSettingsFile);
			}
			ew.Clear();
			// Plugins are visited in ascending OrderIndex, which fixes the tab and menu order.
			using (IEnumerator<IMonitoringPluginUI> enumerator = ev.OrderBy((IMonitoringPluginUI p) => p.OrderIndex).GetEnumerator()) {
				while (enumerator.MoveNext()) {
					IMonitoringPluginUI item = enumerator.Current;
					try {
						IView view = item.GetView(XmlSerializerHelper.SettingsFromXml(item.PluginName, text));
						if (view != null) {
							string splashText = string.Format(CultureInfo.CurrentCulture, RTN.SPLASH_VIEW, new object[1] { view.PluginName });
							JSN.D(progress, splashText, false);
							// A later view with an already-seen PluginName is dropped, so only the
							// first one is kept.
							if (!ew.Any((IView v) => v.PluginName == view.PluginName)) {
								ew.Add(view);
							}
						}
					} catch (DirectoryNotFoundException ex) {
						Log.Error(ex, FSN.D(30323), new object[1] { fa.ExternalPluginSettingsFile });
						File.Delete(fa.ExternalPluginSettingsFile);
						fa.CreateFiles();
					}
				}
			}
			hh.TabPages.Clear();
			using (IEnumerator<IView> enumerator2 = ew.GetEnumerator()) {
				while (enumerator2.MoveNext()) {
					IView view = enumerator2.Current;
					UserControl userControl = view.GetUserControl();
					TabPage tabPage = null;
					// Whether each view is enabled comes from configuration. A disabled view gets
					// no tab, but it still gets a menu item, unchecked, so it can be switched on.
					view.Enabled = UI.Config.D(view.PluginName);
					try {
						tabPage = new TabPage(userControl.Text);
						tabPage.Dock = DockStyle.Fill;
						tabPage.Padding = new Padding(3);
						tabPage.Name = FSN.D(31583) + view.PluginName;
						tabPage.Tag = view;
						tabPage.Controls.Add(userControl);
						userControl.Dock = DockStyle.Fill;
						if (view.Enabled) {
							hh.TabPages.Add(tabPage);
						}
						// The saved tab is matched by name, ignoring case, against the same
						// prefix-plus-plugin-name form used when saving.
						if (UI.Config.D.Equals(tabPage.Name, StringComparison.OrdinalIgnoreCase)) {
							hh.SelectedTab = tabPage;
							view.Active = true;
						}
						ToolStripMenuItem menuItem = new ToolStripMenuItem();
						menuItem.Text = userControl.Text;
						menuItem.CheckOnClick = true;
						menuItem.Checked = view.Enabled;
						ii.DropDownItems.Add(menuItem);
					} catch (System.Exception) {
						if (tabPage != null) {
							if (!tabPage.IsDisposed) {
								tabPage.Dispose();
							}
						}
					}
					if (view.GetMenu() != null) {
						ToolStripMenuItem value = new ToolStripMenuItem(userControl.Text, null, null, FSN.D(31592) + view.PluginName);
						value.DropDown = view.GetMenu();
						// Plugin menus go just before the last item of ht, so that item stays
						// last.
						ht.Items.Insert(ht.Items.Count - 1, value);
					}
				}
			}
			// ir is always the last tab. The selection handler is attached only after the tabs are
			// built, so adding tabs doesn't fire it.
			hh.TabPages.Add(ir);
			hh.SelectedIndexChanged += new EventHandler(VA);
			Log.Info(FSN.D(31601), new object[1] { ew.Count });
		}
		private bool qh() {
			// When the R setting is off, only the heartbeat is stopped and false is returned.
			if (!UI.Config.R) {
				ServiceHelper.StopServiceHeartbeat();
				return false;
			}
			Log.Info(FSN.D(31686));
			ServiceController service = ServiceHelper.GetService(WTN.b_);
			if (service != null) {
				try {
					try {
						Cursor = Cursors.WaitCursor;
						try {
							// The test-mode file exists only during the handover; the outer
							// finally deletes it whatever the outcome.
							File.Create(PathHelper.TestModeFile).Dispose();
						} catch (System.Exception ex) {
							Log.Warn(ex, FSN.D(31723));
						}
						ServiceHelper.StopServiceHeartbeat();
						// A running service is stopped and fully stopped before its start mode is
						// set to Automatic and it is started again. That restart waits up to 15
						// seconds and then sends custom command 128.
						if (service.Status == ServiceControllerStatus.Running) {
							service.Stop();
							service.WaitForStatus(ServiceControllerStatus.Stopped);
						}
						NativeMethods.SetServiceStartMode(service, ServiceStartMode.Automatic);
						service.Start();
						service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(15.0));
						service.ExecuteCommand(128);
						ServiceHelper.StartServiceHeartbeat(WTN.b_);
						Log.Info(FSN.D(31877), new object[1] { service.DisplayName });
					} finally {
						Cursor = Cursors.Default;
					}
					return true;
				} catch (InvalidOperationException ex) {
					Win32Exception nativeException = ex.InnerException as Win32Exception;
					// Native code 5 is access denied and is reported as an unauthorized-access
					// error. Code 1069 is a service logon failure: the service is uninstalled and
					// a forced error dialog is shown.
					if (nativeException != null && nativeException.NativeErrorCode == 5) {
						D(new UnauthorizedAccessException(FSN.D(32013), ex), false);
					} else if (nativeException != null && nativeException.NativeErrorCode == 1069) {
						string text = string.Empty;
						DirectoryMonitorServiceInstaller.Uninstall(WTN.b_, out text);
						if (!string.IsNullOrEmpty(text)) {
							Log.Info(text);
						}
						DialogResult dialogResult = this.D(RTN.MSG_SERVICE_LOGON_ERROR, RTN.TITLE_SERVICE_ERROR, HostMessageType.Error, true);
						this.D(FSN.D(32042));
					} else {
						D(ex, false);
					}
					return false;
				} catch (System.Exception ex) {
					D(ex, false);
					return false;
				} finally {
					if (File.Exists(PathHelper.TestModeFile)) {
						try {
							File.Delete(PathHelper.TestModeFile);
						} catch (System.Exception ex) {
							Log.Warn(ex, FSN.D(32057));
						}
					}
				}
			}
			// Reached only when the service can't be found.
			D(new GeneralException(FSN.D(32191)), false);
			return false;
		}
		protected override void SetVisibleCore(bool value) {
			// Showing is refused while fi is set, so the form stays invisible until T clears fi.
			if (!value || fi) {
				value = false;
			}
			base.SetVisibleCore(value);
		}
		protected override void WndProc(ref Message m) {
			// Message 17 is WM_QUERYENDSESSION. U(false, false, false) runs before the default
			// handling when Windows asks to end the session.
			if (m.Msg == 17) {
				Log.Debug(FSN.D(32228));
				U(false, false, false);
			}
			base.WndProc(ref m);
		}
		private void D(object sender, EventArgs e) {
			S();
		}
		private void D(object sender, FormClosingEventArgs e) {
			fk = false;
			CloseReason closeReason = e.CloseReason;
			// Only a Windows shutdown, Application.Exit or a Task Manager close really closes the
			// window. Any other close is cancelled and hides to the tray, unless fj is set.
			if (closeReason != CloseReason.WindowsShutDown && closeReason != CloseReason.ApplicationExitCall && closeReason != CloseReason.TaskManagerClosing && !fj) {
				e.Cancel = true;
				R();
			}
		}
		private void U(object sender, EventArgs e) {
			S();
		}
		private void D(object sender, SessionEndingEventArgs e) {
			// Only logoff triggers this; other session-ending reasons are ignored here.
			if (e.Reason == SessionEndReasons.Logoff) {
				Log.Debug(FSN.D(32362));
				U(false, false, false);
			}
		}
	}
}
