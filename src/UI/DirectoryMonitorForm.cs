/*
 * These are event and helper methods of the main window. They keep a Windows Startup shortcut in
 * line with configuration and switch the periodic members on or off from Config. They also run the
 * shutdown sequence, which can hand work to the monitoring service, and they show the modal
 * dialogs. Options, monitor editing, unlocking and macro editing all follow one pattern: stop fo,
 * clear TopMost, show the dialog, then restore TopMost from Config.AlwaysOnTop and start fo again.
 * State is shared through the static Config, the monitor collection es, the plugin list em and the
 * open views in en.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;
using System.IO;

using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.Common.Configuration;
using SyroNor.DirectoryMonitor.Properties;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.DirectoryMonitor.UI.Views;

using CG.Controls.Grid.Data;

using NetSparkle;

namespace A
{
    public sealed partial class MIT : Form, IMonitoringPluginHost
    {
        #region Classic Startup / Exit
        /// <summary>
        /// Creates or rewrites the shortcut in the user's Startup folder when
        /// Config.ManageWindowsStartup is set, and deletes it otherwise. Failures are logged as
        /// warnings and never thrown, so callers carry on either way. CanTryAgain allows exactly
        /// one retry, and only for a delete that fails with IOException.
        /// </summary>
        static void GACRemoverOutput(bool CanTryAgain = true)
        {
            // Both branches use this same path, built from the product name plus
            // Strings.StartupShortcutPostfix. Changing either part means an older shortcut under
            // the previous name would no longer be found or deleted.
            string startupShortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), ProductInfo.ProductName + Strings.StartupShortcutPostfix);
            if (Config.ManageWindowsStartup)
            {
                // if it doesn't exist, create it or if it needs an update, create it!
                try
                {
                    // CreateShortcut returns a shortcut object for the path whether or not the
                    // file already exists, and nothing is written until Save. Because every
                    // property below is set on each call, an existing shortcut is updated in
                    // place.
                    IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut startupShortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(startupShortcutPath);

                    startupShortcut.TargetPath = Application.ExecutablePath; // as this app is the shortcut target
                    // Only the instance whose name exactly equals Constants.SingleUserName gets
                    // the single-user arguments. The comparison is ordinal and case-sensitive, and
                    // any other instance is launched with no arguments.
                    startupShortcut.Arguments = string.Equals(Program.InstanceName, Constants.SingleUserName) ? Constants.SingleUserAppArguments : string.Empty;
                    startupShortcut.WorkingDirectory = Application.StartupPath;
                    startupShortcut.Description = String.Format(CultureInfo.InvariantCulture, "{0} - {1}", Strings.LAUNCH, ProductInfo.ProductName);

                    // The icon next to the executable is the default. When Config.x86 is set and a
                    // copy exists under the bootstrap folder, that copy is used instead; otherwise
                    // the default path stays, even if no file is there.
                    startupShortcut.IconLocation = Path.Combine(Application.StartupPath, @"GACRemover.ico");
                    if (Config.x86)
                    {
                        if (File.Exists(Path.Combine(Application.StartupPath, @"bootstrap\", @"GACRemover.ico")))
                        {
                            startupShortcut.IconLocation = Path.Combine(Application.StartupPath, @"bootstrap\", @"GACRemover.ico");
                        }
                    }
                    startupShortcut.Save();
                    Log.Debug("Windows startup shortcut updated or created successfully. Path is: {0}", startupShortcutPath);
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, "Could not write Windows startup shortcut. Path is: {0}", startupShortcutPath);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, "Could not write Windows startup shortcut. Path is: {0}", startupShortcutPath);
                }
                catch (COMException ex)
                {
                    Log.Warn(ex, "Could not write Windows startup shortcut. Path is: {0}", startupShortcutPath);
                }
            }
            else if (File.Exists(startupShortcutPath))
            {
                // remove the shortcut as the app is not run on Windows startup
                try
                {
                    File.Delete(startupShortcutPath);
                    Log.Debug(@"The Windows startup shortcut was deleted successfully; it is no longer required. Path is: {0}", startupShortcutPath);
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, "Could not remove Windows startup shortcut. Path is: {0}", startupShortcutPath);
                    // Example: the first delete throws IOException, so the method waits 100 ms and
                    // calls itself with false. If the second delete succeeds, success is logged;
                    // if it throws IOException again, that is only logged. The retry re-reads
                    // Config.ManageWindowsStartup. UnauthorizedAccessException is never retried.
                    if (CanTryAgain)
                    {
                        Thread.Sleep(100);
                        GACRemoverOutput(false);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, "Could not remove Windows startup shortcut, access denied. Path is: {0}", startupShortcutPath);
                }
            }
        }

        /// <summary>
        /// Applies the current Config to the periodic members. StatsTimer_Tick runs once directly
        /// before fo is enabled. This method is called again after the Options dialog is accepted,
        /// which is why the ia and gp branches also disable when their flag is off. jc is only ever
        /// enabled here, never disabled.
        /// </summary>
        void GACRemoverCoach()
        {
            this.StatsTimer_Tick(this, EventArgs.Empty);
            this.fo.Enabled = true;

            // The service handler runs and jc is enabled if Config says to run as a service, or if
            // a service named after this instance is already installed. So an installed service is
            // polled even when RunAsService is off.
            if (Config.RunAsService || ServiceHelper.ServiceExists(Program.InstanceName))
            {
                this.ServicesTimer_Tick(this, EventArgs.Empty);
                this.jc.Enabled = true;
            }

            // DeleteOldOutputInterval is in milliseconds: it goes straight into ia.Interval and is
            // converted to hours only for the log message. For example, 86400000 is logged as 24
            // hours.
            if (Config.DeleteOldOutput)
            {
                string message = "Delete Old Output Every: {0} Hours";
                object[] debugArgs = new object[]
                {
                    TimeSpan.FromMilliseconds(Config.DeleteOldOutputInterval).TotalHours
                };
                Log.Debug(message, debugArgs);

                this.ia.Interval = Config.DeleteOldOutputInterval;
                this.ia.Enabled = true;
            }
            else
            {
                this.ia.Enabled = false;
            }

            if (Config.ShowNotificationAreaIcon)
            {
                // gp always uses a fixed interval of 1000, whatever the configuration.
                this.gp.Interval = 1000;
                this.gp.Enabled = true;
            }
            else
            {
                this.gp.Enabled = false;
            }
        }
        #endregion

        #region Open/Close
        /// <summary>
        /// Stops the heartbeat and this instance's service, then closes with restart,
        /// startProcessing and firstRun all false. That keeps HomeClosed from starting the service
        /// again.
        /// </summary>
        void ExitAndStopService()
        {
            ServiceHelper.StopServiceHeartbeat();
            ServiceHelper.StopService(Program.InstanceName, true);
            HomeClosed(false, false, false);
        }

        /// <summary>
        /// The fa flag makes the body run only on the first call; later calls return without doing
        /// anything. The order is: cancel background work, stop or dispose members and save
        /// monitors, detach global handlers, then restart, or optionally pass processing to the
        /// service and finally exit or close.
        /// </summary>
        void HomeClosed(bool restart, bool startProcessing, bool firstRun)
        {
            if (!fa)
            {
                fa = true;
                fb = false;
                Log.Info("{0} is closing.", Product.Name);

                // cancel everything that's running in the background
                // this is so that app can exit promptly instead of waiting
                // forever for asynch threads that have absolutely no point in continuing
                if (this.eo != null)
                {
                    // Cancel comes before Dispose so work watching eo can stop. Setting it to null
                    // makes the null check skip it if it is reached again.
                    this.eo.Cancel();
                    this.eo.Dispose();
                    this.eo = null;
                }

                // Every member is null-checked. If one Stop or Dispose throws, however, the rest
                // of this block is skipped, including SaveMonitors and the disposal of views; the
                // finally below still runs.
                try
                {
                    if (gp != null) gp.Stop();
                    if (jc != null) jc.Stop();
                    if (fo != null) fo.Stop();
                    if (es != null) es.Dispose();
                    if (et != null) et.Dispose();
                    if (gz != null) gz.Stop();
                    if (ix != null) ix.Stop();
                    if (MIT.ev != null) MIT.ev.Dispose();
                    if (MIT.ex != null) MIT.ex.Dispose();
                    if (MIT.ew != null) MIT.ew.Dispose();
                    if (eu != null) eu.Dispose();
                    if (ek != null) ek.Dispose();
                    eq.Clear();

                    SaveMonitors();

                    // Each entry in en is cast to IDisposable. An entry that does not implement it
                    // throws here and ends the loop.
                    foreach (var form in en)
                    {
                        ((IDisposable)form).Dispose();
                    }
                }
                finally
                {
                    // The handlers are detached in a finally, so even a failed cleanup leaves no
                    // logging, exception or session-ending callbacks pointing at this form.
                    Log.LogEvent -= Log_LogEvent;
                    Application.ThreadException -= HandleThreadException;
                    System.AppDomain.CurrentDomain.UnhandledException -= HandleThreadException;
                    System.Threading.Tasks.TaskScheduler.UnobservedTaskException -= HandleThreadException2;
                    Microsoft.Win32.SystemEvents.SessionEnding -= this.Application_SessionEnding;
                }

                // A restart returns straight after Program.Restart, skipping both the service
                // handling and the Exit or Close below.
                if (restart)
                {
                    Program.Restart();
                    return;
                }

                // These service steps run only when a service named after this instance exists.
                // The view is refreshed and the test-mode file is deleted before the heartbeat is
                // stopped.
                if (ServiceHelper.ServiceExists(Program.InstanceName))
                {
                    RefreshView();
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        File.Delete(PathHelper.TestModeFile);
                    }

                    try
                    {
                        ServiceHelper.StopServiceHeartbeat();
                        // Processing is handed to the service only if the caller asks for it and
                        // Config.ManageMonitoringService is set. If StartService returns false,
                        // the ProcessNewFiles custom command is sent to the service instead. Any
                        // exception is logged and passed to HandleException with false, and
                        // closing continues.
                        if (startProcessing && Config.ManageMonitoringService)
                        {
                            if (!ServiceHelper.StartService(Program.InstanceName, firstRun))
                            {
                                ServiceHelper.SendServiceCommand(Program.InstanceName, (int)MonitoringControlService.CustomCommands.ProcessNewFiles);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("There was a problem when attempting to stop/start the {0} service. Sorry for the inconvenience, please try again. " +
                                 "(You may need to Quit the application from the DirectoryMonitor Service Manager, if DirectoryMonitor is running in a service)");
                        HandleException(ex, false);
                    }
                }

                try
                {
                    // exit the application if we shoud, otherwise just close the form
                    if (ez)
                    {
                        Application.Exit();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to dispose Main Controller Resources... try again?");
                    Environment.Exit(127); // Emergency Exit
                }
            }
        }
        #endregion

        #region Notification Area
        /// <summary>
        /// Indexes fn.Images by the numeric value of state, so the NotificationIconState values
        /// must match the image order. An ExternalException is logged and null is returned; any
        /// other exception, such as an index out of range, passes through to the caller.
        /// </summary>
        Image GetTrayIcon(NotificationIconState state)
        {
            try
            {
                return fn.Images[(int)state];
            }
            catch (ExternalException ex)
            {
                Log.Error(ex, "Unable to Get Tray Icon {0}", state.ToString());
            }
            return null;
        }

        /// <summary>
        /// There are three outcomes. When inactive, gz is disabled and the icon becomes ev. When
        /// active with Config.ShowMonitoringActivity, gz is enabled and the icon is not set here.
        /// When active without it, the icon becomes ew and gz is left as it was.
        /// </summary>
        void UpdateNotificationAreaIcon(bool active)
        {
            try
            {
                if (!active)
                {
                    gz.Enabled = false;
                    fl.Icon = ev;
                }
                else if (Config.ShowMonitoringActivity)
                {
                    gz.Enabled = true;
                }
                else
                {
                    fl.Icon = ew;
                }
            }
            catch (ExternalException ex)
            {
                Log.Warn(ex, "Unable to Set NotificationAreaIcon");
            }
        }
        #endregion

        #region Options dialog
        /// <summary>
        /// Builds one options view per plugin and shows the Options dialog, preselecting
        /// pluginName. On OK it saves plugin settings, reapplies Config, optionally pushes global
        /// filter changes into every monitor, updates the service and refreshes the startup
        /// shortcut. The cursor, TopMost and fo are restored at the end only if nothing above
        /// throws.
        /// </summary>
        void OptionsSelected(string pluginName)
        {
            this.Cursor = Cursors.WaitCursor;
            fo.Stop();

            TopMost = false;

            // If the settings file does not exist, the list stays empty and Options opens with no
            // plugin views.
            var optionsViews = new List<IOptionsView>();
            if (System.IO.File.Exists(er.ExternalPluginSettingsFile))
            {
                var settingsFileContents = System.IO.File.ReadAllText(er.ExternalPluginSettingsFile);
                foreach (var plugin in em.OrderBy(p => p.LoadingOrder))
                {
                    try
                    {
                        var optionsView = plugin.GetOptionsView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, settingsFileContents));
                        // Views are kept in LoadingOrder, and plugin names are compared
                        // case-insensitively, so only the first view for a name is kept. For
                        // example, "Copy" at order 1 and "copy" at order 2 both return views, and
                        // only the order 1 view is added.
                        if (optionsView != null && !optionsViews.Any(ov => string.Equals(ov.PluginName, optionsView.PluginName, StringComparison.OrdinalIgnoreCase)))
                            optionsViews.Add(optionsView);
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        Log.Error(ex, "The saved settings file {0} was corrupt, resetting....", er.ExternalPluginSettingsFile);
                        File.Delete(er.ExternalPluginSettingsFile);
                        File.Delete(er.ExternalPluginSettingsFileFast);
                        er.CreateFiles();
                    }
                }
            }

            using (Options options = new Options(optionsViews, pluginName))
            {
                // The global filter lists are captured before the dialog so they can be compared
                // with the Config values after OK.
                var previousGlobalMonitorsFilter = Config.FilterMonitorsPatternType;
                var previousGlobalFilter = Config.FilterFilePatternType;
                if (options.ShowDialog(this) == DialogResult.OK)
                {
                    // One XML chunk per view is appended as a line, and the whole fast settings
                    // file is overwritten with the result. Each open view with the same name
                    // (case-insensitive) reloads the new settings.
                    var updatedPluginViews = new StringBuilder();
                    foreach (var pluginView in optionsViews)
                    {
                        updatedPluginViews.AppendLine(XmlSerializerHelper.SettingsToXml(pluginView.PluginName, pluginView.GetSettings()));

                        var viewInstance = en.FirstOrDefault(v => String.Equals(v.PluginName, pluginView.PluginName, StringComparison.OrdinalIgnoreCase));
                        if (viewInstance != null)
                            viewInstance.LoadSettings(pluginView.GetSettings());
                    }

                    // The write below runs whether the lock wait succeeds or not; a failed wait is
                    // only logged.
                    if (!FileLockHelper.WaitForFileLock(er.ExternalPluginSettingsFileFast))
                    {
                        Log.Warn("Could not lock file for reading {0} probably because it was too busy", er.ExternalPluginSettingsFileFast);
                    }
                    System.IO.File.WriteAllText(er.ExternalPluginSettingsFileFast, updatedPluginViews.ToString());
                    GACRemoverCoach();

                    if (es.HasMonitors)
                    {
                        // Four case-insensitive set differences. Example: before {*.txt}, after
                        // {*.TXT, *.log}; added is {*.log} and removed is empty, because *.TXT
                        // matches *.txt. Except is deferred, so each is recomputed every time it
                        // is enumerated in the loop below.
                        IEnumerable<string> includeFiltersAdded = Config.FilterMonitorsPatternType.Except(previousGlobalMonitorsFilter, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> excludeFiltersAdded = Config.FilterFilePatternType.Except(previousGlobalFilter, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> includeFiltersRemoved = previousGlobalMonitorsFilter.Except(Config.FilterMonitorsPatternType, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> excludeFiltersRemoved = previousGlobalFilter.Except(Config.FilterFilePatternType, StringComparer.OrdinalIgnoreCase);
                        if (includeFiltersAdded.Any() || excludeFiltersAdded.Any() || includeFiltersRemoved.Any() || excludeFiltersRemoved.Any())
                        {
                            // Any answer other than No applies the changes. For each monitor,
                            // removals are applied before additions.
                            if (DialogResult.No
                                != ShowMessage(Strings.MSG_GLOBAL_FILTERS, Strings.TITLE_GLOBAL_FILTERS, HostMessageType.QuestionYesNo))
                            {
                                Func<string, string> wrapPattern = p => p;
                                foreach (var monitor in es.Monitors)
                                {
                                    foreach (var filter in includeFiltersRemoved)
                                        monitor.IncludePatterns.Remove(wrapPattern(filter));

                                    foreach (var filter in excludeFiltersRemoved)
                                        monitor.ExcludePatterns.Remove(wrapPattern(filter));

                                    foreach (var filter in includeFiltersAdded)
                                        monitor.IncludePatterns.Add(wrapPattern(filter));

                                    foreach (var filter in excludeFiltersAdded)
                                        monitor.ExcludePatterns.Add(wrapPattern(filter));

                                    // The grid row is found by a Tag equal to the monitor's Id.
                                    // The hi and hj cells get the patterns joined with
                                    // Constants.PathsSeparatorString, and the search stops at the
                                    // first match.
                                    foreach (TreeListRow row in hb.Rows)
                                    {
                                        if (monitor.Id.Equals(row.Tag))
                                        {
                                            row.Cells[hi.Name].Value = String.Join(Constants.PathsSeparatorString, monitor.IncludePatterns);
                                            row.Cells[hj.Name].Value = String.Join(Constants.PathsSeparatorString, monitor.ExcludePatterns);
                                            break;
                                        }
                                    }
                                }

                                // Saving and refreshing happen once, after every monitor has been
                                // updated.
                                es.Save();
                                hb.Refresh();
                            }
                        }
                    }
                    // With RunAsService the service is updated; otherwise its heartbeat is
                    // stopped. The startup shortcut is then brought in line with the possibly
                    // changed ManageWindowsStartup.
                    if (Config.RunAsService)
                    {
                        UpdateMonitoringService();
                    }
                    else
                    {
                        ServiceHelper.StopServiceHeartbeat();
                    }
                    GACRemoverOutput();
                }
            }

            this.Cursor = Cursors.Default;
            TopMost = Config.AlwaysOnTop;

            fo.Start();
        }
        #endregion

        #region Edit monitor
        /// <summary>
        /// Guid.Empty stands for a new monitor. For an existing id, Single must find exactly one
        /// monitor. With zero or several matches it throws, the count is logged, and activePlugins
        /// stays an empty list, so every plugin view starts with empty settings.
        /// </summary>
        void EditMonitor(Guid id)
        {
            this.Cursor = Cursors.WaitCursor;
            fo.Stop();

            TopMost = false;

            IEnumerable<IMonitoringPlugin> activePlugins = new List<IMonitoringPlugin>();
            if (id != Guid.Empty)
            {
                try
                {
                    activePlugins = this.es.Monitors.Single(fsm => fsm.Id == id).MonitorPlugins;
                }
                catch (InvalidOperationException)
                {
                    Log.Error("Found {0} monitors with settings Id of {1}", this.es.Monitors.Count(fsm => fsm.Id == id), id.ToString());
                }
            }
            // The directory path for id, including Guid.Empty, is given to every plugin's settings
            // view.
            string path = es.GetDirectoryPathFromId(id);

            List<ISettingsView> settingsViews = new List<ISettingsView>();
            foreach (var pluginUI in em.OrderBy(p => p.LoadingOrder))
            {
                IMonitoringPlugin activePlugin;
                // Each plugin starts with a fresh case-insensitive dictionary. It is replaced only
                // when the monitor already has that plugin, matched by exact, case-sensitive
                // PluginName.
                IDictionary<string, object> activePluginSettings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (activePlugins != null)
                {
                    activePlugin = activePlugins.FirstOrDefault(p => p.PluginName == pluginUI.PluginName);
                    if (activePlugin != null) activePluginSettings = activePlugin.GetSettings();
                }

                var settingsView = pluginUI.GetSettingsView(activePluginSettings, path);
                if (settingsView != null) settingsViews.Add(settingsView);
            }

            // The dialog gets the existing monitor, or null from FirstOrDefault when id matches
            // none.
            using (Monitor monitor = new Monitor(this.es.Monitors.FirstOrDefault(fsm => fsm.Id == id), settingsViews))
            {
                if (monitor.ShowDialog(this) == DialogResult.OK)
                {
                    // An edit is a replace. When exactly one grid element is selected and id is
                    // set, the row is removed, MonitorTimer_Tick runs and the old monitor is
                    // removed from es. The new one then takes the same Id. If the selection count
                    // is not 1, the old entry is not removed before Add.
                    if (hb.SelectedElements.Count == 1)
                    {
                        if (id != Guid.Empty)
                        {
                            hb.RemoveSelectedRows();
                            MonitorTimer_Tick(this, EventArgs.Empty);
                            es.Remove(id);
                        }
                    }

                    if (id != Guid.Empty)
                        monitor.Monitor.Id = id;
                    // Add wires this form's monitoring and plugin-error handlers. Plugin settings
                    // are loaded after it, passing Config.UseExistingFilesAsCache. MonitorAdded
                    // and es.Save then update the form and persist the monitors.
                    FileSystemMonitor fileSystemMonitor = es.Add(monitor.Monitor, MonitorManager_MonitoringEvent, MonitorManager_PluginError);

                    foreach (var setting in settingsViews)
                    {
                        fileSystemMonitor.LoadPluginSettings(setting.PluginName, setting.GetSettings(), Config.UseExistingFilesAsCache);
                    }

                    MonitorAdded(fileSystemMonitor, true);

                    es.Save();
                }
            }

            this.Cursor = Cursors.Default;
            TopMost = Config.AlwaysOnTop;

            fo.Start();
        }
        #endregion

        #region Unlock/Buy dialog
        /// <summary>
        /// Uses Links.BuyNowUrl as the purchase link.
        /// </summary>
        public void ShowUnlockDialog(short amount, string pluginName, int featureId)
        {
            ShowUnlockDialog(amount, pluginName, featureId, Links.BuyNowUrl);
        }

        /// <summary>
        /// After OK there are three cases: trial, feature already unlocked, or verifying the
        /// entered key. In the trial case the end date is today plus the remaining days. For
        /// example, 10.5 days remaining gives noon ten days from today, and ToShortDateString shows
        /// that day.
        /// </summary>
        public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
        {
            fo.Stop();

            TopMost = false;

            using (Unlock unlockForm = new Unlock(amount, pluginName, buyNowUrl))
            {
                if (unlockForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (Config.IsTrial)
                    {
                        this.Text = String.Format(CultureInfo.CurrentCulture, Strings.TRIAL_LICENCE_TITLE, ProductInfo.ProductName, Application.ProductVersion,
                                                  Program.InstanceName, Strings.TRIAL,
                                                  DateTime.Today.AddDays(UnlockKeysHelper.GetTrialTimeRemaining(PathHelper.UnlockKeysFile).TotalDays).ToShortDateString());
                        hr.Visible = false;
                    }
                    else if (UnlockKeysHelper.IsFeatureUnlocked(PathHelper.UnlockKeysFile, pluginName, featureId))
                    {
                        ShowMessage(Strings.LIC_VALID, Strings.VALID, HostMessageType.Exclamation);
                        this.Text = String.Format(CultureInfo.CurrentCulture, Strings.LICENCE_TITLE, ProductInfo.ProductName, Application.ProductVersion,
                                                  Program.InstanceName);
                        iy.Visible = false;
                        hr.Visible = false;
                    }
                    else
                    {
                        // The key is checked against each plugin's FeatureId in em order. The
                        // first match writes the key under that plugin's name and stops; if none
                        // match, no message is shown.
                        foreach (var plugin in em)
                        {
                            if (UnlockKeysHelper.VerifyKey(unlockForm.LicenseKey, unlockForm.LicenseSeral, plugin.FeatureId))
                            {
                                UnlockKeysHelper.WriteKey(PathHelper.UnlockKeysFile, plugin.PluginName, unlockForm.LicenseKey, unlockForm.LicenseSeral);
                                ShowMessage(Strings.LIC_VALID, Strings.VALID, HostMessageType.Exclamation);
                                this.Text = String.Format(CultureInfo.CurrentCulture, Strings.LICENCE_TITLE, ProductInfo.ProductName, Application.ProductVersion,
                                                          Program.InstanceName);
                                hr.Visible = false;
                                break;
                            }
                        }
                    }
                }
            }

            TopMost = Config.AlwaysOnTop;

            fo.Start();
        }
        #endregion

        #region Macros dialog
        /// <summary>
        /// Returns the command unchanged unless the editor closes with OK, in which case its edited
        /// Command is returned. fo and TopMost are handled the same way as for the other dialogs.
        /// </summary>
        public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
        {
            string updatedCommand = command;

            fo.Stop();

            TopMost = false;

            using (MacroEditor macroEditor = new MacroEditor(command, requiresQuotesForSpaces, disabledMacros))
            {
                if (macroEditor.ShowDialog(this) == DialogResult.OK)
                {
                    updatedCommand = macroEditor.Command;
                }
            }

            TopMost = Config.AlwaysOnTop;

            fo.Start();

            return updatedCommand;
        }
        #endregion
    }
}
