/*
 * Shows the monitor settings dialog and applies what the user saves. Before the dialog opens, each
 * plugin UI is asked for an options view, using the saved visible-options text. After OK, the
 * chosen extensions are written to the buffer options file and timers are reapplied. Directory
 * changes are pushed into the running monitors and the tree, and the service and startup shortcut
 * are updated. The refresh timer and the topmost state are suspended while the dialog is open and
 * restored when it closes.
 */
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MonitorForms {

    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost {
        /// <summary>
        /// startItem is passed to SettingsDialog as its starting item. When it is null or empty, it
        /// is logged as "Interface".
        /// </summary>
        private void ShowOptionsDialog(String startItem) {
            Logger.Information("Managing a monitor");
            this.Cursor = Cursors.WaitCursor;
            // Keeps periodic refreshes from running while the modal dialog is open. The timer is
            // started again at the end of the method.
            refreshTimer.Stop();
            TopMost = false;
            var optionsViews = new List<IOptionsView>();
            // When the visible options file is absent, no plugin is queried and SettingsDialog
            // gets an empty list.
            if (File.Exists(pathHelper.VisibleOptionsFilePath)) {
                var supportedExtensionsString = File.ReadAllText(pathHelper.VisibleOptionsFilePath);
                // Plugins are queried in PluginID order. When two views share an OptionsTitle,
                // only the one from the lowest PluginID is kept.
                foreach (var pluginUI in pluginUis.OrderBy(v => v.PluginID)) {
                    try {
                        Logger.Information("Requesting options view from plugin {0}", pluginUI.PluginID);
                        // FromString receives the whole file text together with this plugin's ID
                        // to build that plugin's extension set.
                        var result = pluginUI.GetOptionsView(SupportedMonitorExtensionHelpers.FromString(pluginUI.PluginID, supportedExtensionsString));
                        Logger.Information("Received options view from plugin {0}", pluginUI.PluginID);
                        if (result != null) {
                            if (!optionsViews.Any(r => r.OptionsTitle == result.OptionsTitle)) {
                                optionsViews.Add(result);
                            }
                        }
                    } catch (DirectoryNotFoundException ex) {
                        // Both options files are deleted and the config path is reinitialised. The
                        // loop then goes on with the remaining plugins, which still get the text
                        // read before the deletion.
                        Logger.Error(ex, "Cannot find View {0}", pathHelper.VisibleOptionsFilePath);
                        if (File.Exists(pathHelper.VisibleOptionsFilePath)) {
                            File.Delete(pathHelper.VisibleOptionsFilePath);
                        }
                        if (File.Exists(pathHelper.BufferOptionsFilePath)) {
                            File.Delete(pathHelper.BufferOptionsFilePath);
                        }
                        pathHelper.InitializeConfigPath();
                    }
                }
            }
            Logger.Information("Management of Monitor {0}", String.IsNullOrEmpty(startItem) ? "Interface" : startItem);
            using (var editMonitors = new SettingsDialog(optionsViews, startItem)) {
                Logger.Information("Setting up UI for management {0}", String.IsNullOrEmpty(startItem) ? "Interface" : startItem);
                // Taken before the dialog is shown, so that paths added or removed in it can be
                // found by comparing against Config after OK.
                var previousLocalNames = Config.LocalMonitoredPaths;
                var previousNetworkNames = Config.NetworkMonitoredPaths;
                Logger.Information("Display local-network management UI");
                if (editMonitors.ShowDialog(this) == DialogResult.OK) {
                    var sb = new StringBuilder();
                    foreach (var optionsView in optionsViews) {
                        // Each options view is cast to Control, so every view must be a Control.
                        // Views disposed while the dialog was open are skipped for both the file
                        // and Initialize.
                        if (!((Control)optionsView).IsDisposed) {
                            // Writes one line per remaining view. The buffer file therefore holds
                            // one entry per plugin whose view survived.
                            sb.AppendLine(SupportedMonitorExtensionHelpers.ToString(optionsView.PluginID, optionsView.SupportedMonitorExtensions));
                            // An options view is linked to a host view by matching ViewCaption to
                            // OptionsTitle.
                            var selectedView = views.FirstOrDefault(v => v.ViewCaption == optionsView.OptionsTitle);
                            if (selectedView != null) {
                                selectedView.Initialize(optionsView.SupportedMonitorExtensions);
                            }
                        }
                    }
                    // Only logs a warning; the write below is still attempted.
                    if (!FileHelpers.IsFileWritable(pathHelper.BufferOptionsFilePath, 3)) {
                        Logger.Warning("edited default supported monitors {0}", pathHelper.BufferOptionsFilePath);
                    }
                    File.WriteAllText(pathHelper.BufferOptionsFilePath, sb.ToString());
                    ApplyTimerSettings();
                    // need to figure out which paths are new
                    if (monitorManager.IsMonitoring) {
                        // Except compares without case and drops duplicates. For example, previous
                        // {C:\A} and current {c:\a, D:\B} give new {D:\B} and missing empty. These
                        // queries are lazy and are re-evaluated each time they are enumerated.
                        var newLocalPaths = Config.LocalMonitoredPaths.Except(previousLocalNames, StringComparer.OrdinalIgnoreCase);
                        var newNetworkPaths = Config.NetworkMonitoredPaths.Except(previousNetworkNames, StringComparer.OrdinalIgnoreCase);
                        var missingLocalPaths = previousLocalNames.Except(Config.LocalMonitoredPaths, StringComparer.OrdinalIgnoreCase);
                        var missingNetworkPaths = previousNetworkNames.Except(Config.NetworkMonitoredPaths, StringComparer.OrdinalIgnoreCase);
                        if (newLocalPaths.Any() || newNetworkPaths.Any() || missingLocalPaths.Any() || missingNetworkPaths.Any()) {
                            // Monitors are changed and restarted only when the user answers Yes.
                            var result = ShowMessage2(LocalizationHelper.CreateList(), Localization.PromptRestartMonitoring, HostMessageType.Restart, true) == DialogResult.Yes;
                            if (result) {
                                // Paths are normalised before Remove and Add, so they are in the
                                // same form as entries held in the monitors' directory lists.
                                Func<string, string> normalizationRoutine = SyroNor.DirectoryMonitor.Common.DirectoryPath.Normalize;
                                // Every monitor receives the same removals and additions, with
                                // removals applied first.
                                foreach (var monitor in monitorManager.Monitors) {
                                    foreach (var path in missingLocalPaths) {
                                        monitor.LocalDirectoriesToWatch.Remove(normalizationRoutine(path));
                                    }
                                    foreach (var path in missingNetworkPaths) {
                                        monitor.NetworkDirectoriesToWatch.Remove(normalizationRoutine(path));
                                    }
                                    foreach (var path in newLocalPaths) {
                                        monitor.LocalDirectoriesToWatch.Add(normalizationRoutine(path));
                                    }
                                    foreach (var path in newNetworkPaths) {
                                        monitor.NetworkDirectoriesToWatch.Add(normalizationRoutine(path));
                                    }
                                    foreach (TreeListRow row in monitorTree.Rows) {
                                        var id = monitor.OID;
                                        // A row belongs to a monitor when its Tag equals the
                                        // monitor's OID. The Paths column shows local directories
                                        // and the Filters column shows network directories.
                                        if (id.Equals(row.Tag)) {
                                            row.Cells[PathsColumn.Name].Value = String.Join(", ", monitor.LocalDirectoriesToWatch);
                                            row.Cells[FiltersColumn.Name].Value = String.Join(", ", monitor.NetworkDirectoriesToWatch);
                                            break;
                                        }
                                    }
                                }
                                // Runs once, after all monitors and rows have been updated.
                                monitorManager.RestartMonitoring();
                                monitorTree.Refresh();
                            }
                        }
                    }
                    // Applied on every OK, whether or not the paths changed.
                    if (Config.RunAsService) {
                        TryRestartService();
                    } else {
                        ServiceHelper.StopService();
                    }
                    CreateStartupShortcut(true);
                }
            }
            // Reached both after OK and after cancel, restoring the cursor, topmost setting and
            // refresh timer.
            Cursor = Cursors.Default;
            TopMost = Config.AlwaysOnTop;
            refreshTimer.Start();
            Logger.Information("done managing Monitors");
        }
    }
}
