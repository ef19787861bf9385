/*
 * Hosts the modal dialogs behind plugin options, per-monitor plugin settings, unlock keys and
 * macro editing, and routes host messages either to a tray balloon or to a message box. Each
 * dialog method first calls dn.Stop() and clears TopMost, then restores TopMost from
 * Config.IncreaseToolbar and calls dn.Start() once the dialog closes, so these calls come in
 * pairs. Plugin option views are built from cm and stored as XML in the files named by cr. After
 * the options dialog, changes to the global include and exclude lists can be pushed into every
 * monitor in cs, the rows of eg are updated, and cs is saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.Text;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.ComponentModel;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI.Views;
using SyroNor.Utility;
using Microsoft.Win32;
using NetSparkle;
using Config = SyroNor.DirectoryMonitor.UI.Config;

namespace DirectoryMonitor
{
    public sealed partial class TextFileList: Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Reads option views from ExternalPluginSettingsFile, shows them in PluginSerializer, and
        /// on OK writes the XML to ExternalPluginSettingsFileFast. It also copies the settings into
        /// matching views in cn, reconciles global pattern changes, and starts or removes the
        /// service depending on Config.FreeCondition.
        /// </summary>
        private void CopyBookmark()
        {
            // Any new exit path must also restore TopMost and call dn.Start(), as the end of the
            // method does.
            dn.Stop();
            TopMost = false;

            var options = new List<IOptionsView>();
            string contents;

            if (File.Exists(cr.ExternalPluginSettingsFile))
            {
                contents = File.ReadAllText(cr.ExternalPluginSettingsFile);
                // Plugins are visited shortest name first and only the first view of each runtime
                // type is kept, so if plugins "A" and "AB" return the same view type, only A's
                // view appears.
                foreach (var plugin in cm.OrderBy(x => x.PluginName.Length))
                {
                    try
                    {
                        // The whole file content is passed in each time, and SettingsFromXml picks
                        // out this plugin's section by name.
                        var view = plugin.GetOptionsView(
                            XmlSerializerHelper.SettingsFromXml(
                                plugin.PluginName, contents));
                        if (view != null && !options.Any(x => x.GetType() == view.GetType()))
                        {
                            options.Add(view);
                        }
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        // Both settings files are deleted and rebuilt by cr.CreateFiles(); the
                        // loop then goes on using the contents already read.
                        Log.Error(ex, AspectOptions.GenerateCondition(13333), cr.ExternalPluginSettingsFile);
                        File.Delete(cr.ExternalPluginSettingsFile);
                        File.Delete(cr.ExternalPluginSettingsFileFast);
                        cr.CreateFiles();
                    }
                }
            }
            // The views in options are handed to the dialog and read again after OK, so the values
            // saved below are whatever the dialog left in them.
            using (var plugs = new PluginSerializer(options))
            {
                // Snapshots taken before the dialog opens, so the lists can be compared afterwards
                // to find added and removed entries.
                var originalInclude = Config.GenerateCondition;
                var originalExclude = Config.DetachAddin;
                if (plugs.ShowDialog(this) == DialogResult.OK)
                {
                    var sb = new StringBuilder();
                    // Each view contributes one XML block, appended on its own line, to the text
                    // written below.
                    foreach (var view in options)
                    {
                        sb.AppendLine(XmlSerializerHelper.SettingsToXml(
                            view.PluginName, view.GetSettings()));
                        // Matching is by exact runtime type, so an option view only updates a view
                        // in cn of the same class.
                        var externalView = cn.FirstOrDefault(x => x.GetType() == view.GetType());
                        if (externalView != null)
                        {
                            externalView.LoadSettings(view.GetSettings());
                        }
                    }
                    // If the wait for the lock fails, a warning is logged and the write is still
                    // attempted.
                    if (!FileLockHelper.WaitForFileLock(cr.ExternalPluginSettingsFileFast, DriveManager.GenerateCondition(2448)))
                    {
                        Log.Warn(AspectOptions.GenerateCondition(13467), cr.ExternalPluginSettingsFileFast);
                    }
                    File.WriteAllText(cr.ExternalPluginSettingsFileFast, sb.ToString());
                    IncreaseToolbar();
                    if (cs.HasMonitors)
                    {
                        // Except compares case-insensitively, yields distinct values and is lazy,
                        // so these four sequences are recomputed each time they are enumerated,
                        // including once per monitor in the loop below.
                        var newInclude = Config.GenerateCondition.Except(originalInclude, StringComparer.OrdinalIgnoreCase);
                        var newExclude = Config.DetachAddin.Except(originalExclude, StringComparer.OrdinalIgnoreCase);
                        var removedInclude = originalInclude.Except(Config.GenerateCondition, StringComparer.OrdinalIgnoreCase);
                        var removedExclude = originalExclude.Except(Config.DetachAddin, StringComparer.OrdinalIgnoreCase);
                        // The user is asked only when at least one entry was added or removed;
                        // forceDialog is true, so a Yes/No box appears even when balloons are
                        // enabled.
                        if ((newInclude.Any() ||
                            newExclude.Any() ||
                            removedInclude.Any() ||
                            removedExclude.Any()) &&
                            GenerateCondition(OutlineAttribute.MSG_GLOBAL_FILTERS, OutlineAttribute.TITLE_GLOBAL_FILTERS,
                                HostMessageType.Confirm, true) == DialogResult.Yes)
                        {
                            // Strips all trailing backslashes and then appends
                            // ManageSet.GenerateCondition, so "C:\Logs\" and "C:\Logs" map to the
                            // same pattern.
                            Func<string, string> filter = (x) => (x.TrimEnd('\\') + ManageSet.GenerateCondition);

                            // For each monitor, removed patterns are taken out before new ones are
                            // appended.
                            foreach (var monitor in cs.Monitors)
                            {
                                foreach (var item in removedInclude)
                                {
                                    monitor.IncludePatterns.Remove(filter(item));
                                }
                                foreach (var item in removedExclude)
                                {
                                    monitor.ExcludePatterns.Remove(filter(item));
                                }
                                foreach (var item in newInclude)
                                {
                                    monitor.IncludePatterns.Add(filter(item));
                                }
                                foreach (var item in newExclude)
                                {
                                    monitor.ExcludePatterns.Add(filter(item));
                                }
                                // Update the treelistview on the main interface with the new patterns.
                                foreach (TreeListRow row in eg.Rows)
                                {
                                    // Rows are matched to monitors through row.Tag, and the loop
                                    // stops at the first match.
                                    if (monitor.Id.Equals(row.Tag))
                                    {
                                        row.Cells[en.Name].Value = string.Join(AspectOptions.GenerateCondition(13667), monitor.IncludePatterns);
                                        row.Cells[eo.Name].Value = string.Join(AspectOptions.GenerateCondition(13667), monitor.ExcludePatterns);
                                        break;
                                    }
                                }
                            }
                            // Saving and refreshing happen only when the user confirmed the
                            // pattern update.
                            cs.Save();
                            eg.Refresh();
                        }
                    }
                    // With Config.FreeCondition set, ReplacePlugin() runs when the service lookup
                    // returns null; otherwise Config.GenerateCondition is called with ji() as its
                    // only non-null argument.
                    if (Config.FreeCondition)
                    {
                        if (ServiceHelper.GetService(CommandEventArgs.b_) == null)
                        {
                            ReplacePlugin();
                        }
                        else
                        {
                            SyroNor.DirectoryMonitor.UI.Config.GenerateCondition(
                                null, null, null, null,
                                null, null, null, ji(),
                                null, null, null, null, null, null, null);
                        }
                    }
                    else if (ServiceHelper.StopService(CommandEventArgs.b_, true))
                    {
                        // Runs only when StopService reports success; the uninstall error text, if
                        // any, is logged at info level.
                        ServiceHelper.StopServiceHeartbeat();
                        var error = string.Empty;
                        DirectoryMonitorServiceInstaller.Uninstall(CommandEventArgs.b_, out error);
                        if (!string.IsNullOrEmpty(error))
                        {
                            Log.Info(error);
                        }
                    }
                    // Runs after every OK, whichever service branch was taken.
                    DetachAddin(false);
                }
            }
            TopMost = Config.IncreaseToolbar;
            dn.Start();
        }

        /// <summary>
        /// Opens the settings dialog for one monitor, where Guid.Empty means there is no existing
        /// monitor. Each plugin in cm gets a settings view built from its previous settings, or
        /// from an empty case-insensitive dictionary.
        /// </summary>
        private void GenerateCondition(Guid monitorId)
        {
            dn.Stop();
            TopMost = false;

            IEnumerable<IMonitoringPlugin> plugins = new List<IMonitoringPlugin>();
            if (monitorId != Guid.Empty)
            {
                try
                {
                    // Single throws InvalidOperationException when zero or several monitors share
                    // this Id; the catch logs how many matched, and plugins stays an empty list,
                    // so every view starts from defaults.
                    plugins = cs.Monitors.Single(_ => _.Id == monitorId).Plugins;
                }
                catch (InvalidOperationException)
                {
                    Log.Error(AspectOptions.GenerateCondition(13670),
                        cs.Monitors.Count(_ => _.Id == monitorId), monitorId.ToString());
                }
            }

            var settings = new List<ISettingsView>();
            foreach (var plugin in cm.OrderBy(x => x.PluginName.Length))
            {
                // The null check covers a monitor whose Plugins property is null.
                var oldPlugin = plugins != null ? plugins.FirstOrDefault(_ => _.PluginName == plugin.PluginName) : null;
                var settingsView = plugin.GetSettingsView(
                    oldPlugin != null ? oldPlugin.GetSettings() : new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase),
                    cs.GetDirectoryPathFromId(monitorId));
                // Plugins that return no settings view are left out of the dialog.
                if (settingsView != null)
                {
                    settings.Add(settingsView);
                }
            }

            // The dialog gets cs, the Id and the views; after OK its GenerateCondition property
            // holds the object that receives the plugin settings and event handlers.
            var con = new ConnectionDictionary(cs, monitorId, settings);
            try
            {
                if (con.ShowDialog(this) == DialogResult.OK)
                {
                    // When editing an existing monitor while the number of selected elements
                    // equals DriveManager.GenerateCondition(2500), the selected rows are removed
                    // and GenerateCondition(this, ContextSerializer.timerInitialized) runs before
                    // the new result is registered below.
                    if (eg.SelectedElements.Count == DriveManager.GenerateCondition(2500) && monitorId != Guid.Empty)
                    {
                        eg.RemoveSelectedRows();
                        GenerateCondition(this, ContextSerializer.timerInitialized);
                    }
                    foreach (var settingsView in settings)
                    {
                        // Every view's current settings are loaded by plugin name into the object
                        // from the dialog.
                        con.GenerateCondition.LoadExternalPluginSettings(
                            settingsView.PluginName,
                            settingsView.GetSettings(),
                            FileDesigner.timerInitialized);
                    }
                    // Handlers are attached before the object is passed on, so events raised
                    // during that call are already received.
                    con.GenerateCondition.PluginError += GenerateCondition;
                    con.GenerateCondition.MonitoringEvent += GenerateCondition;

                    GenerateCondition(con.GenerateCondition, false);
                    cs.Save();
                }
            }
            finally
            {
                // Disposal is in finally, so the dialog is released even when ShowDialog or the OK
                // handling throws.
                if (con != null)
                {
                    con.Dispose();
                }
            }
            TopMost = Config.IncreaseToolbar;
            dn.Start();
        }

        public void ShowUnlockDialog(short amount, string pluginName, int featureId)
        {
            // Forwards with ConfigLoader.timerInitialized as the purchase link.
            ShowUnlockDialog(amount, pluginName, featureId, ConfigLoader.timerInitialized);
        }

        /// <summary>
        /// On OK, three checks run in order and the first that passes wins: the trial title, a key
        /// already valid for pluginName and featureId, or the first plugin in cm whose FeatureId
        /// accepts the entered values. If none pass, nothing is shown and the title is unchanged.
        /// </summary>
        public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
        {
            dn.Stop();
            TopMost = false;

            using (var unlockKeys = new PackageService(amount, pluginName, buyNowUrl))
            {
                if (unlockKeys.ShowDialog(this) == DialogResult.OK)
                {
                    // TimeSpan.MinValue is passed together with the keys read from
                    // PathHelper.UnlockKeysFile; a true result sets the title to the trial form.
                    if (Assembly.GenerateCondition(WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile), TimeSpan.MinValue))
                    {
                        Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(13767), OutlineAttribute.APP_NAME, Application.ProductVersion, CommandEventArgs.b_, OutlineAttribute.TRIAL);
                    }
                    else if (WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile, pluginName, featureId))
                    {
                        this.GenerateCondition(OutlineAttribute.LIC_VALID, OutlineAttribute.VALID, HostMessageType.Information);
                        Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(11657), OutlineAttribute.APP_NAME, Application.ProductVersion, CommandEventArgs.b_);
                        // Only this branch makes cancelLength and namesID visible.
                        cancelLength.Visible = true;
                        namesID.Visible = true;
                    }
                    else
                    {
                        foreach (var plugin in cm)
                        {
                            // The two values entered in the dialog are checked against each
                            // plugin's FeatureId; on a match they are stored for that plugin's
                            // name and the loop stops.
                            if (WindowCollection.DetachAddin(unlockKeys.GenerateCondition, unlockKeys.DetachAddin, plugin.FeatureId))
                            {
                                WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile, plugin.PluginName, unlockKeys.GenerateCondition, unlockKeys.DetachAddin);
                                this.GenerateCondition(OutlineAttribute.LIC_VALID, OutlineAttribute.VALID, HostMessageType.Information);
                                Text = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(11657), OutlineAttribute.APP_NAME, Application.ProductVersion, CommandEventArgs.b_);
                                break;
                            }
                        }
                    }
                }
            }

            TopMost = Config.IncreaseToolbar;
            dn.Start();
        }


        public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
        {
            // The original command is returned unchanged unless the dialog closes with OK.
            var result = command;
            dn.Stop();
            TopMost = false;
            using (var dialog = new BitmapEventArgs(command, requiresQuotesForSpaces, disabledMacros))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    result = dialog.GenerateCondition;
                }
            }
            TopMost = Config.IncreaseToolbar;
            dn.Start();
            return result;
        }

        /// <summary>
        /// A balloon is used when Config.GenerateCondition is true, the type is not Error and
        /// forceDialog is false; this path always returns OK. Otherwise a box is shown only for
        /// Error, CriticalError or forceDialog, so a Confirm without forceDialog while balloons are
        /// off shows nothing and returns OK, never Yes.
        /// </summary>
        private DialogResult GenerateCondition(string message, string caption,
            HostMessageType messageType, bool forceDialog = false)
        {
            var useBalloon = Config.GenerateCondition;
            if (messageType == HostMessageType.Error)
            {
                useBalloon = false;
            }
            if (useBalloon && !forceDialog)
            {
                var icon = ToolTipIcon.None;
                // Question and Information both get the Info icon, and Confirm falls to the
                // default Warning icon.
                switch (messageType)
                {
                    case HostMessageType.Question:
                        icon = ToolTipIcon.Info;
                        break;
                    case HostMessageType.Information:
                        icon = ToolTipIcon.Info;
                        break;
                    case HostMessageType.Error:
                        icon = ToolTipIcon.Error;
                        break;
                    default:
                        icon = ToolTipIcon.Warning;
                        break;
                }
                // Config.GenerateCondition is passed here as the balloon's timeout argument.
                dk.ShowBalloonTip(Config.GenerateCondition, caption, message, icon);
            }
            else
            {
                // Confirm is the only type given Yes/No buttons; every other type gets a single OK
                // button.
                var buttons = MessageBoxButtons.OK;
                var icon = MessageBoxIcon.None;
                switch (messageType)
                {
                    case HostMessageType.Question:
                        icon = MessageBoxIcon.Question;
                        break;
                    case HostMessageType.Information:
                        icon = MessageBoxIcon.Information;
                        break;
                    case HostMessageType.Confirm:
                        icon = MessageBoxIcon.Information;
                        buttons = MessageBoxButtons.YesNo;
                        break;
                    case HostMessageType.Error:
                        icon = MessageBoxIcon.Error;
                        break;
                    case HostMessageType.CriticalError:
                        icon = MessageBoxIcon.Error;
                        break;
                    default:
                        buttons = MessageBoxButtons.OK;
                        icon = MessageBoxIcon.Warning;
                        break;
                }
                if (messageType == HostMessageType.Error
                    || messageType == HostMessageType.CriticalError
                    || forceDialog)
                {
                    // Returns the button the user pressed, with the first button as the default.
                    return IconService.GenerateCondition(this, message, caption, buttons, icon,
                                            MessageBoxDefaultButton.Button1, 0);
                }
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Restores the window only when db is false, and sets dc to true while the restore runs.
        /// It un-minimizes and activates the form, shows sessionInstance and rootData, calls
        /// CleanView(true), clears cq and calls EnableStream().
        /// </summary>
        private void RemoveMemory()
        {
            if (!db)
            {
                dc = true;
                this.da = true;
                Show();
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                sessionInstance.Visible = true;
                rootData.Visible = true;
                Activate();
                CleanView(true);
                cq.Clear();
                EnableStream();
                // dc is cleared only after every restore step has run.
                dc = false;
            }
        }
    }
}
