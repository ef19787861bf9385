/*
 * Hosts monitoring plugins in a Windows Forms window that lists directory monitors, opens modal
 * dialogs to edit a monitor, enter an unlock key or edit a macro, and routes host messages to a
 * tray balloon or a message box. LoadPlugins composes plugin instances from the plugins directory
 * and keeps those whose Initialize succeeds in dy. EditMonitor and ShowUnlockDialog both iterate
 * dy, so plugins must be loaded before either is used. Each dialog method calls fa.Stop and clears
 * TopMost before opening its dialog, then restores TopMost from Config.V and calls fa.Start. The
 * en and el flags set by MinimizeToTray and RestoreFromTray decide whether SaveLayout writes
 * anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Utility;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Properties;
using CG.Controls.Grid;
namespace A {
      public sealed partial class BKP : Form, IMonitoringPluginHost {
            #region [ Events ]

                       // [ Event Handlers ]

                       /// <summary>
                              /// Handles what happens when the user clicks on a listed monitor in
                              /// the Monitors List.  The monitor settings and listed plugin setttings
                              /// are loaded and displayed in the edit monitor dialog.
                              /// </summary>
                private void EditMonitor(Guid monitorId) {
                            // Guid.Empty means a new monitor is being created, so there is no
                            // stored plugin list and no existing row to replace.
                            IEnumerable<IMonitoringPlugin>
                             monitorPlugins;
                            string directoryPath;
                            List<ISettingsView>
                             settingsViews;
                            IDictionary<string, object>
                             pluginSettings;
                            IMonitoringPlugin
                             monitorPlugin;
                            ISettingsView
                             settingsView;
                            IMonitoringPluginUI
                             pluginUI;

                            Cursor = Cursors.WaitCursor;
                            fa.Stop();

                            TopMost = false;
                            // Starting from an empty list lets a new monitor, or a lookup that
                            // failed, pass through the plugin loop with empty settings instead of
                            // null.
                            monitorPlugins = new List<IMonitoringPlugin>();

                            if (monitorId != Guid.Empty) {
                                // Single throws InvalidOperationException when no monitor or more
                                // than one monitor has this Id. In either case the catch logs the
                                // count of matches and monitorPlugins stays empty, so the editor
                                // opens without stored plugin settings.
                                try {
                                        monitorPlugins = ee.Monitors.Single(n => n.Id == monitorId).MonitorPlugins;
                                    } catch (InvalidOperationException) {
                                        Log.Error("{0} monitors with the same ID were found for the same precursor directory. This should never happen but was presumable caused by a bug in a previous version. Skipping monitor logic with ID: {1}. All monitors with this ID will be removed and you will need to reconfigure these and add them back.", ee.Monitors.Count(n => n.Id == monitorId), monitorId.ToString());
                                    }
                            }

                            directoryPath = this.ee.GetDirectoryPathFromId(monitorId);

                            settingsViews = new List<ISettingsView>();

                            // Only plugins that passed Initialize in LoadPlugins are in dy.
                            // Ordering by ImportOrder fixes the order of the settings views handed
                            // to the edit dialog.
                            foreach (var pluginUI_loopVar in this.dy.OrderBy(c => c.ImportOrder)) {
                                    pluginUI = pluginUI_loopVar;

                                    // A fresh case-insensitive dictionary per plugin means a
                                    // plugin UI with no matching configured plugin still gets a
                                    // non-null, empty settings map.
                                    pluginSettings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

                                    if (monitorPlugins != null) {
                                            // Matching is a case-insensitive prefix test of the
                                            // plugin's runtime type name against the UI's
                                            // PluginName, and the first hit wins. For example,
                                            // PluginName "Copy" matches a type named "CopyPlugin".
                                            monitorPlugin = monitorPlugins.FirstOrDefault(n => n.GetType().Name.StartsWith(pluginUI.PluginName, StringComparison.OrdinalIgnoreCase));

                                            // StringComparer.Compare returns 0 when both arguments
                                            // are null, so this branch runs only when a matching
                                            // plugin was found. That plugin's own settings then
                                            // replace the empty dictionary.
                                            if (StringComparer.InvariantCulture.Compare(monitorPlugin, null) != 0)
                                                pluginSettings = monitorPlugin.GetSettings();
                                        }

                                    // A plugin UI can return null to offer no settings view; such
                                    // UIs are skipped and get no page in the dialog.
                                    settingsView = pluginUI.GetSettingsView(pluginSettings, directoryPath);

                                    if (StringComparer.InvariantCulture.Compare(settingsView, null) != 0)
                                        settingsViews.Add(settingsView);
                                }

                            // For a new monitor FirstOrDefault finds nothing, so the dialog
                            // receives null rather than an existing monitor.
                            using (var dirEdit = new FKP(this.ee.Monitors.FirstOrDefault(n => n.Id == monitorId), settingsViews)) {
                                    if (dirEdit.ShowDialog(this) == DialogResult.OK) {
                                            // Editing an existing monitor replaces it. The
                                            // selected row and the stored monitor are removed
                                            // before a new monitor is added from the dialog
                                            // result, but only when exactly one grid row is
                                            // selected.
                                            if (gn.SelectedElements.Count == 1) {
                                                if (monitorId != Guid.Empty) {
                                                    this.gn.RemoveSelectedRows();
                                                    Y(this, EventArgs.Empty);
                                                    ee.Remove(monitorId);
                                                }
                                            }

                                            // Copying the old Id onto the edited monitor keeps its
                                            // identity across the remove-and-add, so later lookups
                                            // by this Id still find it.
                                            if (monitorId != Guid.Empty) {
                                                dirEdit.Y.Id = monitorId;
                                            }

                                            // The same two Y handlers are passed as in AddMonitor,
                                            // so an edited monitor raises monitoring and
                                            // plugin-error events the same way as a newly added
                                            // one.
                                            var newlyAddedMonitor = ee.Add(dirEdit.Y, new EventHandler<MonitoringEventArgs>(Y),
                                                                           new EventHandler<PluginErrorEventArgs>(Y));

                                            // Settings are read back from each view only after OK,
                                            // so cancelling the dialog leaves the stored plugin
                                            // settings untouched. If a plugin rejects its
                                            // settings, the callback logs a warning and shows an
                                            // error message instead of throwing.
                                            foreach (var settings in settingsViews) {
                                                    newlyAddedMonitor.LoadPluginSettings(settings.PluginName,
                                                                                         settings.GetSettings(), e => {
                                                                                                  Log.Warn(
                                                                                                      "A plugin error occurred in monitor with ID: {0}. The monitor may be prevented from loading when the application is restarted. {1}",
                                                                                                      e.MonitorId, e.PluginError);
                                                                                                  ShowMessage(
                                                                                                      string.Format(
                                                                                                          CultureInfo.CurrentCulture,
                                                                                                          EXP.PLUGIN_ERROR,
                                                                                                          "{0}"),
                                                                                                      EXP.PLUGIN_ERROR_TITLE,
                                                                                                          HostMessageType.Error);
                                                                                              });
                                                }

                                            // Passes true, unlike LoadMonitors, so this single new
                                            // row is added together with a status refresh.
                                            this.Y(newlyAddedMonitor, true);

                                            // Saves only after the old monitor has been removed
                                            // and the replacement added with all plugin settings
                                            // loaded.
                                            ee.Save();
                                        }
                                }

                            // Undoes the wait cursor, TopMost change and fa.Stop made at the start
                            // of the method, so the window returns to its state before the edit.
                            Cursor = Cursors.Default;

                            TopMost = Config.V;

                            fa.Start();
                        }



                /// <summary>
                              /// Shows the unlock dialog for the specified plugin feature.
                              /// </summary>
                public void ShowUnlockDialog(short amount, string pluginName, int featureId) {
                            // Delegates with a null buy-now link, so the unlock dialog is created
                            // without one.
                            ShowUnlockDialog(amount, pluginName, featureId,
                            #region [ Argument Correction ]

                                null
                            #endregion [ Argument Correction ]
);
                        }
                /// <summary>
                              /// Shows the unlock dialog for the specified plugin feature and stores
                              /// a valid unlock key.
                              /// </summary>
                public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl) {
                            // TopMost is cleared while the unlock dialog is open and reset from
                            // Config.V afterwards; the same pattern is used in EditMonitor and
                            // ShowMacroEditor.
                            fa.Stop();

                            TopMost = false;
                            using (var OBJ_I = new PXP(amount, pluginName, buyNowUrl)) {
                                    if (OBJ_I.ShowDialog(this) == DialogResult.OK) {
                                            // After OK, three cases are tried in order. When
                                            // Config.O is set, the title shows a trial expiry.
                                            // Otherwise, if the key file already validates this
                                            // plugin and feature, success is shown. Otherwise the
                                            // entered values are checked against every loaded
                                            // plugin.
                                            if (Config.O) {
                                                // The expiry date is today plus the TotalDays
                                                // returned by DKD.Y for the key file. For example,
                                                // 12.5 days from today's midnight falls 12 days
                                                // ahead, and ToShortDateString drops the time.
                                                Text = string.Format(
                                                    CultureInfo.CurrentCulture,
                                                    "{0} v{1} -- {2} {3}-- expires {4}",
                                                    ProductInfo.ProductName,
                                                    Application.ProductVersion,
                                                    OXP.b_,
                                                    EXP.TRIAL,
                                                    DateTime.Today.AddDays(DKD.Y(PathHelper.UnlockKeysFile).TotalDays).ToShortDateString());

                                                hd.Visible = true;
                                            } else if (DKD.Y(PathHelper.UnlockKeysFile, pluginName, featureId)) {
                                                    var itsaJoke1 = ShowMessage(EXP.LIC_VALID, EXP.VALID, HostMessageType.Information);

                                                    Text = string.Format(
                                                        CultureInfo.CurrentCulture,
                                                        "{0} v{1} -- {2}",
                                                        ProductInfo.ProductName,
                                                        Application.ProductVersion,
                                                        OXP.b_);

                                                    ii.Visible = true;
                                                    hd.Visible = true;
                                                } else {
                                                    // Each plugin's own FeatureId is tested, not the
                                                    // featureId argument, so the key entered in the
                                                    // dialog can unlock whichever loaded plugin it fits.
                                                    foreach (var plugin in dy) {
                                                        if (DKD.C(OBJ_I.Y, OBJ_I.C, plugin.FeatureId)) {
                                                            // Only a key that passed DKD.C is written to the
                                                            // unlock keys file, and it is stored under the
                                                            // matching plugin's name.
                                                            DKD.Y(PathHelper.UnlockKeysFile, plugin.PluginName, OBJ_I.Y, OBJ_I.C);

                                                            var itsaJoke1 = ShowMessage(EXP.LIC_VALID, EXP.VALID, HostMessageType.Information);

                                                            Text = string.Format(
                                                                CultureInfo.CurrentCulture,
                                                                "{0} v{1} -- {2}",
                                                                ProductInfo.ProductName,
                                                                Application.ProductVersion,
                                                                OXP.b_);

                                                            hd.Visible = true;
                                                            // Stops at the first plugin the key fits, so one
                                                            // entry is stored per dialog. If no plugin matches,
                                                            // nothing is stored or shown.
                                                            break;
                                                        }
                                                    }
                                                }
                                        }
                                }

                            TopMost = Config.V;
                            fa.Start();
                        }
                /// <summary>
                              /// Shows the macro editor for the specified command and returns the
                              /// edited command.
                              /// </summary>
                public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros) {
                            // If the dialog is cancelled, the command passed in is returned
                            // unchanged.
                            var macro = command;

                            fa.Stop();

                            TopMost = false;
                            using (var eme = new PKP(command, requiresQuotesForSpaces, disabledMacros)) {
                                    if (eme.ShowDialog(this) == DialogResult.OK) {
                                            macro = eme.Y;
                                        }
                                }

                            TopMost = Config.V;
                            fa.Start();

                            return macro;
                        }

            #endregion [ Events ]
            #region [ Methods ]

                        /// <summary>
                              /// Displays a notification in the balloon tip icon tray or a popup message box
                              /// depending on whether the host application is minimized to the icon tray.
                              /// </summary>
                private DialogResult ShowMessage(string message, string title, HostMessageType messageType,
                            #region [ Argument Correction ]

                            bool forceDialog = default(bool)
                            #endregion [ Argument Correction ]
) {
                            // A Question always needs an answer, so it is forced out of the
                            // balloon path and shown as a Yes/No message box.
                            var showInNotifyBalloon = Config.Y;

                            switch (messageType) {
                                    case HostMessageType.Question:
                                        showInNotifyBalloon = false;
                                        break;
                                }

                            // In balloon mode the balloon is shown and No is returned, so callers
                            // cannot tell a balloon from a declined dialog. forceDialog skips the
                            // balloon and always reaches the message box.
                            if (showInNotifyBalloon) {
                                    if (!forceDialog) {
                                            var itip = ToolTipIcon.None;

                                            switch (messageType) {
                                                    case HostMessageType.Information:
                                                        itip = ToolTipIcon.Info;
                                                        break;
                                                    case HostMessageType.Warning:
                                                        itip = ToolTipIcon.Warning;
                                                        break;
                                                    case HostMessageType.Error:
                                                        itip = ToolTipIcon.Error;
                                                        break;
                                                    default:
                                                        itip = ToolTipIcon.None;
                                                        break;
                                                }

                                            // ShowBalloonTip takes its timeout from Config.Y, the
                                            // same setting that chose balloon mode above.
                                            ex.ShowBalloonTip(Config.Y, title, message, itip);
                                            return DialogResult.No;
                                        }
                                }

                            var btns = MessageBoxButtons.OK;
                            var icn = MessageBoxIcon.None;

                            switch (messageType) {
                                    case HostMessageType.Information:
                                        icn = MessageBoxIcon.Information;
                                        break;
                                    case HostMessageType.Question:
                                        icn = MessageBoxIcon.Question;
                                        btns = MessageBoxButtons.YesNo;
                                        break;
                                    case HostMessageType.Warning:
                                        icn = MessageBoxIcon.Warning;
                                        break;
                                    case HostMessageType.Error:
                                        icn = MessageBoxIcon.Error;
                                        break;
                                    default:
                                        icn = MessageBoxIcon.None;
                                        btns = MessageBoxButtons.OK;
                                        break;
                                }

                            // Without a balloon, only Information, Error and Question open a box
                            // unless forceDialog is set. For example, a Warning with balloon mode
                            // off shows nothing and returns No.
                            if (messageType == HostMessageType.Information || messageType == HostMessageType.Error ||
                                messageType == HostMessageType.Question ||
                                forceDialog) {
                                    // DefaultDesktopOnly places the box on the active desktop,
                                    // which is used here even while the form is hidden in the
                                    // tray. The result is Yes or No for a Question and OK
                                    // otherwise.
                                    return MessageBox.Show(message, title, btns, icn, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }

                            return DialogResult.No;
                        }
                /// <summary>
                /// Does nothing while em is set.
                /// </summary>
                private void RestoreFromTray() {
                            if (!em) {
                                // en stays false while the window is shown and resized, so
                                // SaveLayout, which requires en, writes nothing until the restore
                                // finishes.
                                en = false;
                                el = false;

                                Show();

                                if (WindowState == FormWindowState.Minimized) {
                                    WindowState = FormWindowState.Normal;
                                }

                                // hf and fl are toggled the opposite way in MinimizeToTray.
                                hf.Visible = true;
                                fl.Visible = false;

                                Activate();

                                W(false);

                                ec.Clear();
                                this.D();

                                // Set last, so layout saving resumes only once the window is fully
                                // restored.
                                en = true;
                            }
                        }
            #pragma warning disable 1591
                private void MinimizeToTray() {
                #pragma warning restore 1591

                            // en is cleared and nothing here sets it back, so SaveLayout stays
                            // inactive until RestoreFromTray sets en to true again.
                            en = false;
                            el = false;

                            WindowState = FormWindowState.Minimized;
                            hf.Visible = false;
                            fl.Visible = true;

                            Hide();
                        }
            #pragma warning disable 1591
                private void SaveLayout() {
                #pragma warning restore 1591

                            // Layout is saved only when en is true and el is false.
                            if (en && !el) {
                                    var activeTab = string.Empty;

                                    // SelectedIndex is -1 when no tab is selected, and the tab hs
                                    // is never recorded. In both cases an empty string is stored
                                    // as the active tab.
                                    if (gk.SelectedIndex >= 0) {
                                        if (!gk.TabPages[gk.SelectedIndex].Equals(hs)) {
                                            activeTab = gk.TabPages[gk.SelectedIndex].Name;
                                        }
                                    }

                                    // Passes the window position and size, the fe splitter
                                    // distance, the grid's own settings and the tab name to
                                    // Config.Y.
                                    Config.Y(Location, Size, fe.SplitterDistance, gn.SaveSettings(), activeTab);
                                }
                        }
                /// <summary>
                              /// Sets the status line the count of number of actively monitored monitors 
                              /// and inactive, but configured, monitors.
                              /// </summary>
                private void UpdateStatus() {
                            var enabledCount = 0;
                            var notEnabledCount = 0;

                            // Every monitor falls into exactly one of the two counts, so their sum
                            // is the total number of configured monitors.
                            foreach (var directory in ee.Monitors) {
                                    if (directory.Enabled) {
                                        enabledCount++;
                                    } else {
                                        notEnabledCount++;
                                    }
                                }

                            // Example: 0 enabled and 3 disabled gives the offline-only text
                            // formatted with 3.
                            if (enabledCount == 0 && notEnabledCount > 0) {
                                fv.Text = string.Format(
                                    CultureInfo.CurrentCulture,
                                    EXP.ONLY_OFFLINE_DIRECTORIES,
                                    notEnabledCount);
                                return;
                            }

                            // No monitors configured at all gives the fixed empty text, with
                            // nothing to format.
                            if (enabledCount == 0 && notEnabledCount == 0) {
                                fv.Text = EXP.NO_DIRECTORIES;
                                return;
                            }

                            // Exactly 1 enabled monitor picks the singular text and 2 or more pick
                            // the plural. Both counts are passed as format arguments.
                            fv.Text = string.Format(
                                CultureInfo.CurrentCulture,
                                enabledCount > 1 ? EXP.MONITORING_DIRECTORIES_PLURAL : 
                                                EXP.MONITORING_DIRECTORIES_SINGLE,
                                enabledCount,
                                notEnabledCount);
                        }

                /// <summary>
                /// Gets the selected monitor Guid or Guid.Empty.
                /// </summary>
                /// <returns>The Guid identifying the selected monitor or Guid.Empty.</returns>
                private Guid GetSelectedMonitorId() {
                            // Returns Guid.Empty, the value EditMonitor treats as a new monitor,
                            // unless ek is set and at least one row is selected.
                            if (ek) {
                                    if (gn.SelectedElements.Count > 0) {
                                        // With several rows selected, the first selected element
                                        // decides. The row Tag must hold a Guid string, since the
                                        // Guid string constructor throws FormatException
                                        // otherwise.
                                        return new Guid(gn.Rows[gn.SelectedElements[0].SelectionIndex].Tag.ToString());
                                    }
                                }

                            return Guid.Empty;
                        }

                //
                // Item operations
                //
                /// <summary>
                /// Adds a new monitor for the specified directory.
                /// </summary>
                private void AddMonitor(string path, bool refreshStatus = true) {
                            try {
                                    var m = ee.Add(path, new EventHandler<MonitoringEventArgs>(Y),
                                        new EventHandler<PluginErrorEventArgs>(Y));

                                    // A new monitor starts out watching the four change kinds on
                                    // the directory itself only; subdirectories are not included.
                                    m.EventTypes =
                                        MonitoringEventTypes.Changed | MonitoringEventTypes.Created |
                                        MonitoringEventTypes.Deleted | MonitoringEventTypes.Renamed;
                                    m.IncludeSubdirectories = false;

                                    Y(m, refreshStatus);

                                    // Saved immediately, so the new monitor persists without any
                                    // later step.
                                    ee.Save();
                                } catch (ReflectionTypeLoadException ex) {
                                    var sb = new StringBuilder();

                                    // LoaderExceptions can contain null entries; those are skipped
                                    // and the rest are joined one per line for the log.
                                    foreach (var exSub in ex.LoaderExceptions) {
                                            if (exSub != null) {
                                                var itsaJoke1 = sb.AppendLine(exSub.ToString());
                                            }
                                        }

                                    Log.Error(ex, "The plugin loader rejoted plugin catalog files during initialization.  A message was shown to alert the user of the problem. {0}", sb.ToString());

                                    ShowMessage(
                                        false,
                                        EXP.MSG_PLUGIN_LOADING_ERROR,
                                        EXP.TITLE_PLUGIN_LOADING_ERROR,
                                        HostMessageType.Error);
                                }
                        }

                /// <summary>
                /// Displays the specified monitors in the monitors list.
                /// </summary>
                private void LoadMonitors(IEnumerable<FileSystemMonitor> monitors, bool refreshStatus) {
                            // StartBusyWait is called only when existing rows are about to be
                            // cleared.
                            if (gn.Rows.Count > 0) {
                                    gn.StartBusyWait();
                                    gn.Rows.Clear();
                                }

                            try {
                                    // Each row is added with false so that no per-row status
                                    // refresh happens; J runs at most once at the end instead. If
                                    // loading throws partway through, rows added so far stay and
                                    // the remaining monitors are skipped.
                                    foreach (var monitor in monitors) {
                                            Y(monitor, false);
                                        }
                                } catch (ReflectionTypeLoadException exs) {
                                    var sb = new StringBuilder();

                                    foreach (var exSub in exs.LoaderExceptions) {
                                            if (exSub != null) {
                                                var itsaJoke1 = sb.AppendLine(exSub.ToString());
                                            }
                                        }

                                    Log.Error(exs, "The plugin loader rejoted plugin catalog files during initialization.  A message was shown to alert the user of the problem. {0}", sb.ToString());

                                    var itsaJoke2 = ShowMessage(
                                        false,
                                        EXP.MSG_PLUGIN_LOADING_ERROR,
                                        EXP.TITLE_PLUGIN_LOADING_ERROR,
                                        HostMessageType.Error);
                                }

                            // Saved grid settings are applied only when ek is not set. Invalid
                            // settings are logged and ignored, and the file is left as it is until
                            // the next save.
                            if (!ek) {
                                    if (!string.IsNullOrEmpty(Config.C)) {
                                        try {
                                                gn.LoadSettings(Config.C);
                                            } catch (ArgumentException aex) {
                                                Log.Warn(aex, "The configuration file was invalid.  It will be replaced when settings are saved again.");
                                            } catch (XmlException xmex) {
                                                Log.Warn(xmex, "The configuration file was invalid.  It will be replaced when settings are saved again.");
                                            }
                                    }
                                }

                            // Sorting runs on every call, including after an error or with no
                            // rows.
                            gn.DoSort();

                            if (refreshStatus) {
                                J(this, EventArgs.Empty);
                            }
                        }

                /// <summary>
                /// Scans the directory where the host application is installed and creates
                /// unique instances of each type of monitoring plugin contract found, then
                /// initializes each of them.
                /// </summary>
                private void LoadPlugins(int progress) {
                            ComposablePartCatalog catalog = null;

                            // The strong-name catalog is used only when Config.I is not set and
                            // the entry assembly's public key equals the expected key bytes.
                            // Otherwise every file matching the pattern in the plugins directory
                            // is loaded.
                            if (Config.I ||
                                !Enumerable.SequenceEqual(
                                    Constants.SyroNorKeyToken,
                                    Assembly.GetEntryAssembly().GetName().GetPublicKey())) {
                                    catalog =
                                        new DirectoryCatalog(PathHelper.PluginsDirectory, Strings.PLUGINSEARCHPATTERN);
                                } else {
                                    catalog =
                                        new StrongNameCatalog(PathHelper.PluginsDirectory, Strings.PLUGINSEARCHPATTERN,
                                                              Constants.SyroNorKeyToken.ToArray());
                                }

                            try {
                                    using (
                                        var container = new CompositionContainer(catalog, CompositionOptions.IsThreadSafe)) {
                                            // Once the container exists the local is set to null.
                                            // The finally block therefore disposes the catalog
                                            // only when creating the container throws; an error
                                            // from SatisfyImportsOnce leaves it undisposed there.
                                            catalog = null;
                                            // Fills this form's import members once from the
                                            // container; the container is disposed right after.
                                            AttributedModelServices.SatisfyImportsOnce(container, this);
                                        }

                                    Log.Info("Loaded {0} plugins.", dx.Count());
                                } catch (ReflectionTypeLoadException ex) {
                                    var sb = new StringBuilder();

                                    foreach (var exSub in ex.LoaderExceptions) {
                                            if (exSub != null) {
                                                var itsaJoke1 = sb.AppendLine(exSub.ToString());
                                            }
                                        }

                                    Log.Error(ex, "The plugin loader rejoted plugin catalog files during initialization. Some plugins may have been disabled.  A message was shown to alert the user of the problem. {0}", sb.ToString());

                                    var itsaJoke2 = ShowMessage(
                                        false,
                                        EXP.MSG_PLUGIN_LOADING_ERROR,
                                        EXP.TITLE_PLUGIN_LOADING_ERROR,
                                        HostMessageType.Error);
                                } finally {
                                    // Reached on success, on a caught loader error, and on any
                                    // other exception before it propagates.
                                    if (catalog != null) {
                                        catalog.Dispose();
                                    }
                                }

                            if (dx != null) {
                                foreach (var plugin in dx) {
                                        // Every plugin reports the same progress value that was
                                        // passed in; only the splash text changes per plugin.
                                        int plugincointer = progress;

                                        Y(
                                            plugincointer,
                                            string.Format(
                                                CultureInfo.CurrentCulture,
                                                EXP.SPLASH_PLUGINS,
                                                plugin.PluginName),
                                            false);

                                        // The form passes itself as the plugin host. Only plugins
                                        // whose Initialize returns true join dy, so a plugin that
                                        // fails is never offered in EditMonitor or matched in
                                        // ShowUnlockDialog.
                                        if (plugin.Initialize(this)) {
                                            Log.Info("Initialized plugin: {0}", plugin.PluginName);
                                                dy.Add(plugin);
                                            } else {
                                                Log.Warn("Failed to initialized plugin: {0}", plugin.PluginName);
                                            }
                                    }
                            }
                        }
            #endregion [ Methods ]
        }
}
