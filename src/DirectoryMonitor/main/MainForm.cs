/*
 * Shows host messages as tray balloons or message boxes, switches the form between its visible
 * window and the notification area, saves the window layout, and fills the monitor tree. The
 * closing, exitApplication, isPaused, isBusy and isDirty flags are shared between these methods
 * and decide whether each one acts at all. RevealWindow clears closing while it restores the
 * window and sets it back at the end, and SaveLayout writes nothing while closing is false.
 * AddMonitor and ReloadMonitors both add rows through AddMonitorRow and report a
 * ReflectionTypeLoadException the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Automation;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Utility;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Classes;

// ReSharper disable once CheckNamespace
namespace MonitorForms {
    /// <summary>
    /// Main form for the monitor.
    /// </summary>
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost {
        /// <summary>
        /// Displays a message to the status tray or user.
        /// </summary>
        /// <param name="message">The message to show.</param>
        /// <param name="caption">The caption for the message box, if shown.</param>
        /// <param name="messageType">The type of message.</param>
        /// <param name="forceShow">If <c>true</c>, this overrides the configuration value to display it in a tray balloon and instead forces a message box to display.</param>
        /// <returns>The result of the dialog, if shown.</returns>
        private DialogResult ShowMessage2(string message, string caption, HostMessageType messageType, bool forceShow = false) {
            // The tray path starts from the configuration value, but a BalloonMessage always goes
            // to the tray unless forceShow is set, since forceShow sends every type to a message
            // box.
            var show = Config.ShowMessagesInTray;
            if (messageType == HostMessageType.BalloonMessage) {
                show = true;
            }
            if (show && !forceShow) {
                ToolTipIcon icon;
                // Confirmation and BalloonMessage have no balloon icon of their own and fall
                // through to None.
                switch (messageType) {
                    case HostMessageType.Information:
                        icon = ToolTipIcon.Info;
                        break;
                    case HostMessageType.Warning:
                        icon = ToolTipIcon.Warning;
                        break;
                    case HostMessageType.Error:
                        icon = ToolTipIcon.Error;
                        break;
                    default:
                        icon = ToolTipIcon.None;
                        break;
                }
                // A balloon produces no dialog, so this path returns DialogResult.None.
                trayIcon.ShowBalloonTip(Config.TrayMessageTimeout, caption, message, icon);
            } else {
                var buttons = MessageBoxButtons.OK;
                var icon = MessageBoxIcon.None;
                // A BalloonMessage only gets here when forceShow is true, and it then shows the
                // Hand icon like an Error. Confirmation switches to Yes/No buttons so the caller
                // can read the answer from the returned result.
                switch (messageType) {
                    case HostMessageType.Information:
                        icon = MessageBoxIcon.Information;
                        break;
                    case HostMessageType.Warning:
                        icon = MessageBoxIcon.Warning;
                        break;
                    case HostMessageType.Error:
                    case HostMessageType.BalloonMessage:
                        icon = MessageBoxIcon.Hand;
                        break;
                    case HostMessageType.Confirmation:
                        icon = MessageBoxIcon.Question;
                        buttons = MessageBoxButtons.YesNo;
                        break;
                }
                // A Warning, or any type not listed here, is not shown as a box unless forceShow
                // is set; the method then shows nothing and returns None. For example, a Warning
                // with ShowMessagesInTray off and forceShow false is dropped.
                if (messageType == HostMessageType.Information || messageType == HostMessageType.BalloonMessage || messageType == HostMessageType.Error || messageType == HostMessageType.Confirmation || forceShow) {
                    // ServiceNotification shows the box on the active desktop instead of tying it
                    // to this form as its owner.
                    return MessageBox.Show(message, caption, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
            }
            return DialogResult.None;
        }
        /// <summary>
        /// Shows the form and restores its window state.
        /// </summary>
        private void RevealWindow() {
            // While monitoring is paused, a request to reveal the window does nothing.
            if (!isPaused) {
                // closing stays false during the restore, so SaveLayout writes nothing until the
                // last line sets it to true again, whatever its value was before.
                closing = false;
                exitApplication = false;
                Show();
                if (WindowState == FormWindowState.Minimized) {
                    // Only a minimized form has its state changed, and it goes back to maximized
                    // or normal according to the saved flag.
                    WindowState = Config.FormIsMaximized ? FormWindowState.Maximized : FormWindowState.Normal;
                }
                pluginsMenuItem.Visible = true;
                minimizeMenuItem2.Visible = true;
                Activate();
                UpdateTrayIcon(true);
                // Queued events are discarded every time the window is revealed.
                pendingEvents.Clear();
                ApplyWindowSettings();
                closing = true;
            }
        }
        /// <summary>
        /// Hides the form to the notification area.
        /// </summary>
        private void HideToTray() {
            // Unlike RevealWindow, this leaves closing false, so SaveLayout does nothing while the
            // form is hidden until RevealWindow runs again.
            closing = false;
            exitApplication = false;
            WindowState = FormWindowState.Minimized;
            pluginsMenuItem.Visible = false;
            minimizeMenuItem2.Visible = false;
            Hide();
            if (Config.ReallyMinimize) {
                if (Config.ShowMessagesInTray) {
                    // Because forceShow is true, this confirmation always appears as a Yes/No box,
                    // and its result is not used.
                    ShowMessage2(string.Format(CultureInfo.CurrentCulture, Resources.MainForm_ShowBalloonMessages_Message, Resources.MainForm_ShowBalloonMessages_NotificationArea), Resources.MainForm_ShowBalloonMessages_Message_Caption, HostMessageType.Confirmation, true);
                }
                // Every argument is null except the last one, which is true.
                Config.SetShowHide(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, true);
            }
        }
        /// <summary>
        /// Saves the window layout to the configuration.
        /// </summary>
        private void SaveLayout() {
            // The layout is only written while closing is true and the application is not exiting.
            if (closing) {
                if (!exitApplication) {
                    // The stored tab name defaults to LabelHolder.Label. The log tab is never
                    // stored as the selected tab, so the default also applies when the log tab is
                    // active or when no tab is selected (SelectedIndex is -1).
                    var selectedTab = LabelHolder.Label;
                    if (tabControl.SelectedIndex >= 0) {
                        if (!ReferenceEquals(tabControl.TabPages[tabControl.SelectedIndex], logTab)) {
                            selectedTab = tabControl.TabPages[tabControl.SelectedIndex].Name;
                        }
                    }
                    // The location, size, maximized flag, splitter distance, tree settings and tab
                    // name are saved together in one call.
                    Config.SaveSettings(Location, Size, WindowState == FormWindowState.Maximized, splitContainer.SplitterDistance, (monitorTree.SaveSettings()), selectedTab);
                }
            }
        }
        /// <summary>
        /// Update the status bar.
        /// </summary>
        private void UpdateStatus() {
            // While isDirty is set, the status text is left as it is.
            if (!isDirty) {
                var valid = 0;
                var invalid = 0;
                foreach (var monitor in monitorManager.Monitors) {
                    if (monitor.IsValid) {
                        valid += 1;
                    } else {
                        invalid += 1;
                    }
                }
                // Each monitor is counted once. For example, 3 valid and 1 invalid gives the
                // plural text with 3 and 1; 1 valid and 2 invalid gives the singular text; 0 valid
                // and 2 invalid gives the warning text with 2; and an empty list gives the
                // no-monitors text.
                if ((valid + invalid) == monitorManager.Monitors.Length) {
                    if (valid == 0 && invalid > 0) {
                        statusLabel.Text = string.Format(CultureInfo.CurrentCulture, Resources.UpdateStatus_MonitorsWarning, invalid);
                    } else if (valid == 0 && invalid == 0) {
                        statusLabel.Text = Resources.UpdateStatus_NoMonitors;
                    } else {
                        statusLabel.Text = string.Format(CultureInfo.CurrentCulture, valid > 1 ? Resources.UpdateStatus_Monitors : Resources.UpdateStatus_Monitor, valid, invalid);
                    }
                }
            }
        }
        /// <summary>
        /// Get the ID of the selected file.
        /// </summary>
        /// <returns>ID of the file or <see cref="Guid.Empty"/>.</returns>
        private Guid GetSelectedId() {
            // A selection is only read while isBusy is set; otherwise Guid.Empty is returned. Only
            // the first selected element counts, and its row Tag must be a Guid string, or the
            // Guid constructor throws.
            if (isBusy) {
                if (monitorTree.SelectedElements.Count > 0) {
                    return new Guid(monitorTree
                        .Rows[monitorTree.SelectedElements[0].SelectionIndex].Tag.ToString());
                }
            }
            return Guid.Empty;
        }
        /// <summary>
        /// Create a new monitor.
        /// </summary>
        /// <param name="path">Monitored path.</param>
        private void AddMonitor(string path, bool flush = true) {
            // Null or blank paths are ignored without any message.
            if (!path.IsNullOrWhiteSpace()) {
                try {
                    // The new monitor reports its events and plugin errors back to this form
                    // through the two handlers.
                    var monitor = monitorManager.CreateMonitor(path, new EventHandler<MonitoringEventArgs>(OnMonitoringEvent), new EventHandler<PluginErrorEventArgs>(OnPluginError));
                    SharedSlot17.Invoke(monitor, MonitoringEventTypes.Change);
                    SharedSlot50.Invoke(monitor, true);
                    // The row is added after the two monitor callbacks and before the manager
                    // callback, and the caller's flush value is passed on.
                    AddMonitorRow(monitor, flush);
                    SharedSlot16.Invoke(monitorManager);
                } catch (ReflectionTypeLoadException rex) {
                    var builder = new StringBuilder();
                    // Null loader entries are skipped, and each remaining one is written on its
                    // own line.
                    foreach (var exception in rex.LoaderExceptions) {
                        if (exception != null) {
                            builder.AppendLine(exception.ToString());
                        }
                    }
                    //prepend the main exception to the loader exceptions.
                    GridHolder.Call(rex, StringTable.GetString(20582), new object[] { builder.ToString() });
                    AppSplash.Call(this, false, JobHolder.Call(), Tokenizer.Call(), HostMessageType.Error);
                }
            }
        }
        /// <summary>
        /// Invokes the shared startup callback with this form.
        /// </summary>
        private void RaiseStartup() {
            TextMeasurer.Empty.Invoke(this);
        }
        /// <summary>
        /// Invokes the shared ready callback.
        /// </summary>
        private static void NotifyStaticReady() {
            OrderBook.Empty.Invoke();
        }
        /// <summary>
        /// Update the monitor tree.
        /// </summary>
        /// <param name="monitors">List of monitors to add to the tree.</param>
        /// <param name="flush">Indicates whether to refresh the monitors afterwards.</param>
        private void ReloadMonitors(IEnumerable<FileSystemMonitor> monitors, bool flush) {
            // The busy wait only starts when there are rows to clear.
            if (monitorTree.Rows.Count > 0) {
                monitorTree.StartBusyWait();
                monitorTree.Rows.Clear();
            }
            try {
                foreach (var monitor in monitors) {
                    //add the monitor to the tree.
                    AddMonitorRow(monitor, true);
                }
            } catch (ReflectionTypeLoadException rex) {
                var builder = new StringBuilder();
                foreach (var exception in rex.LoaderExceptions) {
                    if (exception != null) {
                        builder.AppendLine(exception.ToString());
                    }
                }
                //prepend the main exception to the loader exceptions.
                GridHolder.Call(rex, StringTable.GetString(20582), new object[] { builder.ToString() });
                AppSplash.Call(this, false, JobHolder.Call(), Tokenizer.Call(), HostMessageType.Error);
            }
            // Saved column settings are reloaded only when not busy and a path is set. An XML
            // error and any other error are reported separately, and neither stops the reload.
            if (!isBusy) {
                if (!string.IsNullOrEmpty(Config.EnvironmentConfigPath)) {
                    try {
                        monitorTree.LoadSettings(Config.EnvironmentConfigPath);
                    } catch (XmlException lex) {
                        IconCache.Call(lex, StringTable.GetString(34642), new object[0]);
                    } catch (Exception ex) {
                        IconCache.Call(ex, StringTable.GetString(34765), new object[0]);
                    }
                }
            }
            // Filters and sorting run after the rows and settings are in place, so they also cover
            // the newly added rows.
            monitorTree.ApplyColumnFilters(monitorTree.Rows);
            monitorTree.DoSort();
            // The monitors are refreshed only when the caller asks for it.
            if (flush) {
                RefreshMonitors(this, EventArgs.Empty);
            }
        }
    }
}
