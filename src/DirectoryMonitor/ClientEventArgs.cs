/*
 * Partial form that hosts monitoring plugins. It restores and hides its window, saves its layout,
 * and runs the dialogs for global options, per-monitor settings, unlocking and macro editing. When
 * global file-filter groups change, it updates the patterns on every monitor and in the grid. It
 * sends host messages to either a balloon tip or a message box. Each dialog method stops dv and
 * sets TopMost from a ToolbarInvoker value before opening its dialog, then restores TopMost from
 * Config.DisconnectToolbar and restarts dv. The previousCancel and di fields control whether
 * InsertQueue saves settings at all.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
    {
        #region Events

        void FindIcon()
        {
            // Nothing happens while dj is set.
            if (!dj)
            {
                // previousCancel stays false until the restore below is complete, so InsertQueue
                // saves nothing while the window is moving between states; it is set to true only
                // at the end of this method.
                previousCancel = false;
                di = false;

                Show ();
                // Show alone leaves a minimized window minimized, so it is put back to Normal
                // here.
                if (WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;

                variableHandle.Visible = false;
                namesHandle.Visible = false;

                Activate ();

                OrderStore (true);
                cy.Clear ();
                TestProcess ();
                previousCancel = true;
            }
        }

        void CleanResource()
        {
            // Clearing previousCancel first stops InsertQueue from saving the minimized location
            // and size as the user's layout.
            previousCancel = false;
            di = false;

            WindowState = FormWindowState.Minimized;
            variableHandle.Visible = false;
            namesHandle.Visible = false;

            Hide ();
        }

        void InsertQueue()
        {
            // Settings are saved only after FindIcon has finished a restore (previousCancel true)
            // and while di is false.
            if (previousCancel)
            {
                if (!di)
                {
                    // Store the currently selected tab as the last viewed tab.
                    string last = NetworkHelper.idDisposed;

                    // SelectedIndex is -1 when no tab is selected, so the default
                    // NetworkHelper.idDisposed is kept in that case.
                    if (ek.SelectedIndex >= 0)
                    {
                        // The fk tab is never stored as the last viewed tab; selecting it also
                        // keeps the default.
                        if (ek.TabPages[ek.SelectedIndex] != fk)
                            last = ek.TabPages[ek.SelectedIndex].Name;
                    }

                    // Splitter distance, grid settings and the last tab are saved together with
                    // the window bounds in one call.
                    Config.UpdateSettings(Location, Size, dz.SplitterDistance, en.SaveSettings(), last);
                }
            }
        }

        void ExtractActivator(string idDisposed)
        {
            dv.Stop ();
            // A nonzero value from ToolbarInvoker makes the form topmost while the dialog is open.
            TopMost = ToolbarInvoker.ExtractActivator(2696) != 0;
            var DownloadHelper = new List<IOptionsView> ();

            if (File.Exists(cz.ExternalPluginSettingsFile))
            {
                var DocumentActions = File.ReadAllText (cz.ExternalPluginSettingsFile);

                // Plugins are visited in ascending Priority order, and views are deduplicated by
                // Name, so for a shared name the view from the lowest-priority plugin is the one
                // kept.
                foreach (var plugin in cu.OrderBy (x => x.Priority))
                {
                    try
                    {
                        // Every plugin reads its own section from the same XML text, which was
                        // read once above.
                        var idea = plugin.GetOptionsView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, DocumentActions));
                        if (idea != null)
                        {
                            if (!DownloadHelper.Any(v => v.Name == idea.Name))
                                DownloadHelper.Add(idea);
                        }
                    }
                    catch (Exception ioex) when (ioex is DirectoryNotFoundException || ioex is System.Xml.XmlException)
                    {
                        Log.Error (ioex, Resources.ERR_LOADING_PLUGIN_SETTINGS, cz.ExternalPluginSettingsFile);
                        File.Delete (cz.ExternalPluginSettingsFile);
                        File.Delete (cz.ExternalPluginSettingsFileFast);
                        cz.CreateFiles();
                    }
                }
            }

            using (var selectionManipulator = new TemplateDictionary(DownloadHelper, idDisposed))
            {
                // Copy data.
                var closingEventArgs = Config.MonitorFileGroups;
                var BatchHelper = Config.ConfigFolderGroups;

                if (selectionManipulator.ShowDialog (this) == DialogResult.OK)
                {
                    var builder = new StringBuilder ();

                    foreach (var view in DownloadHelper)
                    {
                        // Each plugin's settings are written as one XML block per line, in the
                        // same order as the views.
                        builder.AppendLine(XmlSerializerHelper.SettingsToXml(view.PluginName, view.GetSettings()));

                        var idea = cv.FirstOrDefault(v => v.Name == view.Name);
                        if (idea != null)
                        {
                            // Write the plugin's new settings to the loaded plugin in memory too.
                            idea.LoadSettings(view.GetSettings());
                        }
                    }

                    // If the lock is not obtained within the timeout, only a warning is logged and
                    // the write below still goes ahead.
                    if (!FileLockHelper.WaitForFileLock(cz.ExternalPluginSettingsFileFast, ToolbarInvoker.ExtractActivator(2712)))
                        Log.Warn(Resources.ERR_TIMEOUT_FILE_LOCK, cz.ExternalPluginSettingsFileFast);

                    File.WriteAllText(cz.ExternalPluginSettingsFileFast, builder.ToString());

                    DisconnectToolbar();

                    // Update the file system watchers (set file filters where they differ from last start up.)
                    if (da.HasMonitors)
                    {
                        // Case-insensitive set differences give four lists: new include groups,
                        // new exclude groups, removed include groups and removed exclude groups.
                        // For example, old includes {*.txt, *.log} and new {*.TXT, *.csv} give
                        // "*.csv" to add and "*.log" to remove.
                        var LoadingManager = Config.MonitorFileGroups.Except(closingEventArgs, StringComparer.OrdinalIgnoreCase);
                        var ClickHelper = Config.ConfigFolderGroups.Except(BatchHelper, StringComparer.OrdinalIgnoreCase);
                        var TrackingHelper = closingEventArgs.Except(Config.MonitorFileGroups, StringComparer.OrdinalIgnoreCase);
                        var LineTracker = BatchHelper.Except(Config.ConfigFolderGroups, StringComparer.OrdinalIgnoreCase);

                        if (LoadingManager.Any() || ClickHelper.Any() || TrackingHelper.Any() || LineTracker.Any())
                        {
                            // Passing true forces a Yes/No message box even when balloon
                            // notifications are active, so the user must answer before monitors
                            // are changed.
                            if (ExtractActivator(ContextLoader.MSG_GLOBAL_FILTERS, ContextLoader.TITLE_GLOBAL_FILTERS, HostMessageType.Question, true) == DialogResult.Yes)
                            {
                                var ui = new Func<string, string>(jz);

                                // Removals run before additions for each monitor, so a pattern
                                // that jz maps to the same string for both a removed and an added
                                // group ends up present.
                                foreach (var w in da.Monitors)
                                {
                                    foreach (var x in TrackingHelper)
                                        w.IncludePatterns.Remove(ui(x));
                                    foreach (var y in LineTracker)
                                        w.ExcludePatterns.Remove(ui(y));
                                    foreach (var e in LoadingManager)
                                        w.IncludePatterns.Add(ui(e));
                                    foreach (var r in ClickHelper)
                                        w.ExcludePatterns.Add(ui(r));

                                    foreach (TreeListRow row in en.Rows)
                                    {
                                        // The grid row whose Tag equals the monitor Id gets the
                                        // new comma-joined patterns; only the first matching row
                                        // is updated.
                                        if (w.Id.Equals(row.Tag))
                                        {
                                            row.Cells[eu.Name].Value = string.Join(", ", w.IncludePatterns);
                                            row.Cells[ev.Name].Value = string.Join(", ", w.ExcludePatterns);
                                            break;
                                        }
                                    }
                                }

                                // The monitors are saved and the grid is refreshed only when the
                                // user agreed to the change; declining leaves the existing monitor
                                // patterns as they are.
                                da.Save();
                                en.Refresh();
                            }
                        }
                    }
                    // Enable/Disable Heartbeat Service if it has changed since last time the user clicked ok.
                    if (Config.DeployProject)
                    {
                        jy();
                    }
                    else
                    {
                        ServiceHelper.StopServiceHeartbeat();
                    }

                    DetachIcon(true);
                }
            }

            TopMost = Config.DisconnectToolbar;
            dv.Start ();
        }

        void ExtractActivator(Guid idSeq)
        {
            dv.Stop ();
            TopMost = ToolbarInvoker.ExtractActivator(2740) != 0;

            // Guid.Empty means a new monitor, so no plugin settings are loaded and this list stays
            // empty.
            IEnumerable<IMonitoringPlugin> plugins = new List<IMonitoringPlugin>();

            // Load the additional plugin settings.
            if (idSeq != Guid.Empty)
            {
                try
                {
                    // Single throws when no monitor or more than one monitor has this Id; the
                    // error logs how many matched, and plugins stays empty.
                    plugins = da.Monitors.Single (m => m.Id == idSeq).Plugins;
                }
                catch (InvalidOperationException)
                {
                    Log.Error (Resources.EX_MORE_THAN_ONE_KEY,
                              da.Monitors.Count(m => m.Id == idSeq),
                              idSeq.ToString ());
                }
            }

            var pluginControls = new List<ISettingsView>();

            foreach (var hostedPluginsByPriority in cu.OrderBy (x => x.Priority))
            {
                // Plugins with no saved settings get an empty dictionary with case-insensitive
                // keys.
                IDictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

                if (plugins != null)
                {
                    var pluginByName = plugins.FirstOrDefault(p => p.PluginName == hostedPluginsByPriority.PluginName);
                    
                    if (pluginByName != null)
                    {
                        // Load the new settings.
                        settings = pluginByName.GetSettings();
                    }
                }

                // The directory path for idSeq is passed so that each plugin can build its view
                // for that directory; a null view is skipped.
                var view = hostedPluginsByPriority.GetSettingsView(settings, this.da.GetDirectoryPathFromId(idSeq));

                if (view != null)
                    pluginControls.Add(view);
            }

            // SingleOrDefault passes null to the dialog when no monitor has this Id, as for a new
            // monitor.
            using (var selectionDialog = new FormSerializer(this.da.Monitors.SingleOrDefault(m => m.Id == idSeq), pluginControls))
            {
                if (selectionDialog.ShowDialog (this) == DialogResult.OK)
                {
                    // An edit replaces the monitor instead of changing it in place. The old rows
                    // and the old monitor are removed only when exactly one grid row is selected
                    // and the Id is not empty; otherwise the dialog result is added as another
                    // monitor.
                    if (en.SelectedElements.Count == 1 && idSeq != Guid.Empty)
                    {
                        en.RemoveSelectedRows();
                        this.ExtractActivator(this, EventArgs.Empty);

                        this.da.Remove(idSeq);
                    }

                    // The new monitor is registered with this form's monitoring and plugin-error
                    // handlers.
                    var management = this.da.Add(selectionDialog.ExtractActivator,
                                                 new EventHandler<MonitoringEventArgs>(ExtractActivator),
                                                 new EventHandler<PluginErrorEventArgs>(ExtractActivator));

                    // Each settings view's values are applied to the new monitor by plugin name.
                    foreach (var control in pluginControls)
                        management.LoadExternalPluginSettings(control.PluginName, control.GetSettings (), GroupEventArgs.idDisposed);

                    this.ExtractActivator (management, false);

                    // The monitor collection is saved only after the new monitor and its plugin
                    // settings are in place.
                    da.Save ();
                }
            }
            TopMost = Config.DisconnectToolbar;
            dv.Start ();
        }

        #region IMonitoringPluginHost Members

        /// <summary>
        /// Shows the unlock dialog and dynamically changes the text so it caters for
        /// trial, unlocked and disabled pro versions.
        /// </summary>
        /// <param name="amount">The number of files required to show the product registration window</param>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <param name="featureId">The feature id.</param>
        public void ShowUnlockDialog(short amount, string pluginName, int featureId)
        {
            // This overload passes MethodCollection.idDisposed as the purchase link.
            ShowUnlockDialog(amount, pluginName, featureId, MethodCollection.idDisposed);
        }

        public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
        {
            dv.Stop ();
            TopMost = ToolbarInvoker.ExtractActivator(2768) != 0;

            using (PackageCollection dialog = new PackageCollection (amount, pluginName, buyNowUrl))
            {
                if (dialog.ShowDialog (this) == DialogResult.OK)
                {
                    // When Config.BatchBuildDatabase is set, the title only gains the trial marker
                    // and no key is checked.
                    if (Config.BatchBuildDatabase)
                    {
                        Text = string.Format(CultureInfo.CurrentCulture, Resources.TITLE, ProductInfo.ProductName, Application.ProductVersion, ContextOptions.b_, ContextLoader.TRIAL);
                    }
                    else if (PaneScope.ExtractActivator (PathHelper.UnlockKeysFile, pluginName, featureId))
                    {
                        ExtractActivator(ContextLoader.LIC_VALID, ContextLoader.VALID, HostMessageType.Information);
                        Text =
                            string.Format(CultureInfo.CurrentCulture,
                                          Resources.TITLE,
                                          ProductInfo.ProductName,
                                          Application.ProductVersion,
                                          ContextOptions.b_);
                        activeNames.Visible = ToolbarInvoker.ExtractActivator(2820) != 0;
                        rootSession.Visible = ToolbarInvoker.ExtractActivator(2824) != 0;
                    }
                    else
                    {
                        // Otherwise the values entered in the dialog are checked against each
                        // loaded plugin's FeatureId. The first plugin that matches gets the key
                        // written for it and the loop stops; if none match, nothing is shown.
                        foreach (var plugin in this.cu)
                        {
                            if (PaneScope.DetachIcon(dialog.ExtractActivator, dialog.DetachIcon, plugin.FeatureId))
                            {
                                PaneScope.ExtractActivator (PathHelper.UnlockKeysFile, plugin.PluginName, dialog.ExtractActivator, dialog.DetachIcon);
                                ExtractActivator(ContextLoader.LIC_VALID, ContextLoader.VALID, HostMessageType.Information);
                                Text =
                                    string.Format(CultureInfo.CurrentCulture,
                                                  Resources.TITLE,
                                                  ProductInfo.ProductName,
                                                  Application.ProductVersion,
                                                  ContextOptions.b_);
                                rootSession.Visible = ToolbarInvoker.ExtractActivator(2852) != 0;
                                break;
                            }
                        }
                    }
                }
            }

            TopMost = Config.DisconnectToolbar;
            dv.Start ();
        }

        public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
        {
            // If the editor is cancelled, the command comes back unchanged.
            var result = command;
            dv.Stop ();
            TopMost = ToolbarInvoker.ExtractActivator(2856) != 0;

            using (ProcessSettings dialog = new ProcessSettings(command, requiresQuotesForSpaces, disabledMacros))
            {
                if (dialog.ShowDialog (this) == DialogResult.OK)
                {
                    result = dialog.ExtractActivator;
                }
            }

            TopMost = Config.DisconnectToolbar;
            dv.Start ();
            return result;
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Sends a message either to a balloon tip or to a message box. The previousCancel
        /// parameter here hides the field of the same name and forces a message box.
        /// </summary>
        DialogResult ExtractActivator(string idDisposed, string rootLock, HostMessageType syncObjectHandle, bool previousCancel = false)
        {
            // Errors always skip the balloon path, whatever Config.DisableNotifications is set to.
            var disableStatusBalloonNotificationStringLength = Config.DisableNotifications;
            
            if (syncObjectHandle == HostMessageType.Error)
            {
                disableStatusBalloonNotificationStringLength = false;
            }

            // The balloon path always returns None, so callers that need an answer must pass the
            // force flag.
            if (disableStatusBalloonNotificationStringLength && !previousCancel)
            {
                // Question and Exclamation have no balloon icon and fall back to None.
                var activationMessageTypeStringLength = ToolTipIcon.None; // Default

                switch (syncObjectHandle)
                {
                    case HostMessageType.Information:
                        activationMessageTypeStringLength = ToolTipIcon.Info; break;
                    case HostMessageType.Warning:
                        activationMessageTypeStringLength = ToolTipIcon.Warning; break;
                    case HostMessageType.Error:
                        activationMessageTypeStringLength = ToolTipIcon.Error; break;
                    default:
                        activationMessageTypeStringLength = ToolTipIcon.None; break;
                }

                ds.ShowBalloonTip (Config.BalloonTooltipTimeout, rootLock, idDisposed,
                                   activationMessageTypeStringLength);
            }
            else
            {
                // Default.
                var provisioningGroup = MessageBoxButtons.OK;
                var messageQueue = MessageBoxIcon.None;

                switch (syncObjectHandle)
                {
                    case HostMessageType.Information:
                        messageQueue = MessageBoxIcon.Information; break;
                    case HostMessageType.Warning:
                        messageQueue = MessageBoxIcon.Warning; break;
                    // Only Question gets Yes/No buttons; every other type gets OK.
                    case HostMessageType.Question:
                        messageQueue = MessageBoxIcon.Question;
                        provisioningGroup = MessageBoxButtons.YesNo; break;
                    case HostMessageType.Error:
                        messageQueue = MessageBoxIcon.Error; break;
                    case HostMessageType.Exclamation:
                        messageQueue = MessageBoxIcon.Exclamation; break;
                    default:
                        provisioningGroup = MessageBoxButtons.OK;
                        messageQueue = MessageBoxIcon.None;
                        break;
                }

                // Without the force flag, only Information and Error open a box. For example, a
                // Warning when Config.DisableNotifications is false shows nothing and returns
                // None.
                if (syncObjectHandle == HostMessageType.Information || syncObjectHandle == HostMessageType.Error || previousCancel)
                {
                    return MessageBox.Show(idDisposed, rootLock, provisioningGroup, messageQueue, MessageBoxDefaultButton.Button1);
                }
            }

            return DialogResult.None;
        }

        #endregion
    }
}
