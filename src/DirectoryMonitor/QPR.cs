/*
 * Part of the main window that restores saved layout and grid view settings, sets localized
 * captions, maps monitoring event types to display text, keeps a Start Menu shortcut in line with
 * Config, starts the timers, runs the settings dialog, and tears the application down. Config is
 * the shared source of truth that every method here reads. ShowSettings writes plugin settings,
 * re-applies global filter changes to each monitor, then calls StartTimers and
 * UpdateStartMenuShortcut so new values take effect. ExitToService and any other shutdown path go
 * through ShutdownApplicationAndCleanUp, which runs only once because of the ek flag.
 */
namespace SyroNor.DirectoryMonitor.UI
{
    using CG.Controls.Grid.Data;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.Utility;
    using IWshRuntimeLibrary;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml;
    using File = Alphaleonis.Win32.Filesystem.File;
    using Path = Alphaleonis.Win32.Filesystem.Path;
    using MonitoringEventTypes = SyroNor.Core.Plugin.MonitoringEventTypes;

    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Applies the saved window state in a fixed order: topmost flag, size and location,
        /// splitter, captions, then the saved grid view. A failure in one step is logged and does
        /// not stop the later steps.
        /// </summary>
        private void LoadWindowSettings()
        {
            TopMost = Config.TopMostEnabled;

            this.Size = Config.GetWindowSize(this.Size);
            this.Location = Config.GetWindowLocation();

            try
            {
                // A saved distance of 200 or less is ignored, so the designer's splitter position
                // stays. For example, a saved 150 is skipped and a saved 350 is applied.
                if (Config.SplitterDistance > 200)
                {
                    this.fc.SplitterDistance = Config.SplitterDistance;
                }
            }
            catch (InvalidOperationException ex)
            {
                // When the window is minimized the exception is swallowed without a log entry or
                // reset. Otherwise the splitter falls back to 200, the same lower bound used
                // above.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Log.Warn(ex, "Failed to update the GUI with your saved splitter location.");
                    this.fc.SplitterDistance = 200;
                }
            }

            UpdateResources();

            // Enabled before the saved view is loaded, so the loaded settings can replace whatever
            // the menu affects.
            this.gl.CustomizeMenuEnabled = true;

            if (!string.IsNullOrEmpty(Config.ViewSettings))
            {
                try
                {
                    // The sort is re-run right after loading so rows follow the restored sort
                    // settings. If loading throws, DoSort is skipped and the grid keeps its
                    // defaults.
                    this.gl.LoadSettings(Config.ViewSettings);
                    this.gl.DoSort();
                }
                catch (ArgumentException ex)
                {
                    Log.Warn(ex, "Failed to load the treeGrid settings");
                }
                catch (XmlException ex)
                {
                    Log.Warn(ex, "Failed to load the treeGrid settings");
                }
            }
        }

        /// <summary>
        /// Reassigns every caption from the PTR strings, so calling it again after the resource
        /// strings change refreshes the text in place.
        /// </summary>
        private void UpdateResources()
        {
            this.gl.BusyWaitText = PTR.LOADING;

            this.gn.Text = PTR.GRID_DIRECTORY;
            this.go.Text = PTR.GRID_EVENTS;
            this.gp.Text = PTR.GRID_SUBDIRECTORIES;
            this.gq.Text = PTR.GRID_PROPERTIES;
            this.gr.Text = PTR.GRID_DETECT_USERS;
            this.he.Text = PTR.GRID_SNAPSHOTS;
            this.gs.Text = PTR.GRID_INCLUDE_PATTERNS;
            this.gt.Text = PTR.GRID_EXCLUDE_PATTERNS;
            this.hz.Text = PTR.GRID_TYPES;
            this.im.Text = PTR.GRID_DESCRIPTION;
        }

        /// <summary>
        /// Moves the shared progress value toward the target in small steps instead of jumping to
        /// it. A target of 0 does nothing. Example: current 40, target 60 gives 40+2=42, then
        /// 60-42=18 is at least 10, so 47 is set. Current 58, target 60 gives 60. Current 70,
        /// target 60 is left at 70. When completeProgress is true, the exact target is set straight
        /// after the stepped value.
        /// </summary>
        private static void ProgressBarControlSend(int progress, string message, bool completeProgress)
        {
            if (progress == 0)
            {
                return;
            }

            var currentProgress = OperationProgressEventArgs.ProgressPercentage;

            if (currentProgress < progress)
            {
                currentProgress += 2;
            }

            if (progress - currentProgress >= 10)
            {
                currentProgress += 5;
            }

            OperationProgressEventArgs.SetProgress(currentProgress, message);

            if (completeProgress)
            {
                OperationProgressEventArgs.SetProgress(progress, message);
            }
        }

        /// <summary>
        /// Returns the caption for a single event type. Any value outside the five handled cases,
        /// including a combined value, throws InvalidOperationException, so callers must pass one
        /// defined member.
        /// </summary>
        private static string GetUserFriendlyNameForMonitoringEvent(MonitoringEventTypes eventType)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return PTR.NEW_FILES;

                case MonitoringEventTypes.Changed:
                    return PTR.CHANGED_FILES;

                case MonitoringEventTypes.Renamed:
                    return PTR.RENAMED_FILES;

                case MonitoringEventTypes.Deleted:
                    return PTR.DELETED_FILES;

                case MonitoringEventTypes.Accessed:
                    return PTR.ACCESSED_FILES;

                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Same mapping as the overload above, but each case formats its PTR message with fullName
        /// as the only argument, using the current culture. Unknown values throw in the same way.
        /// </summary>
        private static string GetUserFriendlyNameForMonitoringEvent(MonitoringEventTypes eventType, string fullName)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return string.Format(CultureInfo.CurrentCulture, PTR.MSG_NEW_FILES, fullName);
                case MonitoringEventTypes.Changed:
                    return string.Format(CultureInfo.CurrentCulture, PTR.MSG_CHANGED_FILES, fullName);
                case MonitoringEventTypes.Deleted:
                    return string.Format(CultureInfo.CurrentCulture, PTR.MSG_DELETED_FILES, fullName);
                case MonitoringEventTypes.Renamed:
                    return string.Format(CultureInfo.CurrentCulture, PTR.MSG_RENAMED_FILES, fullName);
                case MonitoringEventTypes.Accessed:
                    return string.Format(CultureInfo.CurrentCulture, PTR.MSG_ACCESSED_FILES, fullName);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Works on the enum's text instead of a switch, so nothing throws. Each of the five member
        /// names found in the string is replaced by its caption. Any text that matches none of them
        /// comes back unchanged.
        /// </summary>
        private static string GetUserFriendlyName(MonitoringEventTypes eventType)
        {
            return eventType.ToString().Replace(MonitoringEventTypes.Created.ToString(), PTR.NEW_FILES).Replace(MonitoringEventTypes.Changed.ToString(), PTR.MODIFICATIONS).Replace(MonitoringEventTypes.Deleted.ToString(), PTR.DELETIONS).Replace(MonitoringEventTypes.Renamed.ToString(), PTR.RENAMES).Replace(MonitoringEventTypes.Accessed.ToString(), PTR.ACCESS_FILES);
        }

        /// <summary>
        /// Keeps a shortcut named after the product in the current user's Start Menu folder in line
        /// with Config.ShortcutEnabled. When enabled it creates or overwrites the .lnk file; when
        /// disabled it deletes it. The retry flag allows exactly one extra delete attempt.
        /// </summary>
        private static void UpdateStartMenuShortcut(bool retry = true)
        {
            var startMenuFolder = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);

            var startMenuFolderPath = Path.Combine(startMenuFolder, ProductInfo.ProductName + ".lnk");

            if (Config.ShortcutEnabled)
            {
                try
                {
                    // The shortcut is built through the Windows Script Host COM object, which is
                    // why COMException is caught next to the file errors. Creation failures are
                    // logged only and are not retried.
                    var shell = new WshShell();

                    var shortcut = (IWshShortcut)shell.CreateShortcut(startMenuFolderPath);

                    shortcut.TargetPath = Application.ExecutablePath;
                    // The "--tray-only" argument is added only when STR.b_ equals
                    // Constants.SingleUserName; otherwise the shortcut has no arguments.
                    shortcut.Arguments = STR.b_ == Constants.SingleUserName ? "--tray-only" : string.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = string.Format(PTR.LAUNCH, "Publisher", ProductInfo.ProductName);
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, "Resources\\dm2.ico");

                    // Both settings must hold before the GreenWindmill icon replaces the default:
                    // the option must be enabled and the alternate icon file must exist under the
                    // startup folder. Otherwise the default icon path set above stays.
                    if (Config.GreenWindmillEnabled)
                    {
                        if (File.Exists(Path.Combine(Application.StartupPath, "GreenWindmill", "Resources\\dm2.ico")))
                        {
                            shortcut.IconLocation = Path.Combine(Application.StartupPath, "GreenWindmill", "Resources\\dm2.ico");
                        }
                    }

                    shortcut.Save();

                    Log.Debug("Created shortcut file: \"{0}\".", startMenuFolderPath);
                }
                catch (IOException io)
                {
                    Log.Warn(io, "Failed to create shortcut file {0}.", startMenuFolderPath);
                }
                catch (UnauthorizedAccessException ua)
                {
                    Log.Warn(ua, "Failed to create shortcut file {0}.", startMenuFolderPath);
                }
                catch (COMException co)
                {
                    Log.Warn(co, "Failed to create shortcut file {0}.", startMenuFolderPath);
                }
            }
            else
            {
                if (File.Exists(startMenuFolderPath))
                {
                    try
                    {
                        File.Delete(startMenuFolderPath);
                        Log.Debug("Deleted shortcut file {0}.", startMenuFolderPath);
                    }
                    catch (IOException io)
                    {
                        Log.Warn(io, "Failed to delete shortcut file {0}.", startMenuFolderPath);
                        // Only an IOException gets a second try. The recursive call passes false
                        // after a 2-second pause, so it ends after one retry. An access error is
                        // logged without a retry.
                        if (retry)
                        {
                            Thread.Sleep(2000);
                            UpdateStartMenuShortcut(false);
                        }
                    }
                    catch (UnauthorizedAccessException ua)
                    {
                        Log.Warn(ua, "Failed to delete shortcut file {0}.", startMenuFolderPath);
                    }
                }
            }
        }

        /// <summary>
        /// Each tick handler is called once directly before its timer is enabled, so the work runs
        /// now instead of one full interval later. Calling this again, as ShowSettings does,
        /// re-applies the current Config to every timer.
        /// </summary>
        private void StartTimers()
        {
            snapshotTimer_Tick(this, EventArgs.Empty);
            ey.Enabled = true;

            // ik runs if the background service is enabled in Config or if a service named STR.b_
            // is already installed.
            if (Config.BackgroundServiceEnabled || ServiceHelper.ServiceExists(STR.b_))
            {
                refreshTimer_Tick(this, EventArgs.Empty);
                ik.Enabled = true;
            }

            // hk needs both the update option and a non-null du; otherwise it is disabled, which
            // also turns it off when the setting is cleared. UpdateCheckInterval is in
            // milliseconds, so 86400000 is logged as 24 hours.
            if (Config.CheckForUpdates && du != null)
            {
                Log.Debug("Checking for upates every {0} hours.", TimeSpan.FromMilliseconds(Config.UpdateCheckInterval).TotalHours);
                hk.Interval = Config.UpdateCheckInterval;
                hk.Enabled = true;
            }
            else
            {
                hk.Enabled = false;
            }

            // fz uses a fixed 200 ms interval and, like hk, is turned off again when its option is
            // cleared.
            if (Config.UseWindmillTimer)
            {
                fz.Interval = 200;
                fz.Enabled = true;
            }
            else
            {
                fz.Enabled = false;
            }
        }

        /// <summary>
        /// Stops the heartbeat and calls ServiceHelper.StopService for STR.b_, then shuts the GUI
        /// down with service updating and waiting turned on. As a result, the shutdown path below
        /// starts the service again when Config.TrackFileEvents is set.
        /// </summary>
        private void ExitToService()
        {
            ServiceHelper.StopServiceHeartbeat();
            var cleanUp = ServiceHelper.StopService(STR.b_, true);
            this.ShutdownApplicationAndCleanUp(false, true, true);
        }

        /// <summary>
        /// Runs its body at most once, because ek is set before any work. Later calls, including
        /// re-entry through Close or Application.Exit, return at once. cleanUpOnly stops after
        /// releasing resources. Otherwise it goes on to update the service and close the
        /// application.
        /// </summary>
        private void ShutdownApplicationAndCleanUp(bool cleanUpOnly, bool updateService, bool waitForService)
        {
            if (!ek)
            {
                ek = true;
                el = true;

                Log.Info("CLEAN UP BEGIN. Method: {0}", "shutdownApplicationAndCleanUp()");

                // dy is cancelled before it is disposed and then set to null, so nothing later can
                // reach a disposed object through it.
                if (dy != null)
                {
                    dy.Cancel();
                    dy.Dispose();
                    dy = null;
                }

                try
                {
                    // Timers are stopped before the objects they may use are disposed. Every
                    // dispose is null-guarded because teardown can run before all of these exist.
                    if (fz != null)
                    {
                        fz.Stop();
                    }

                    if (ik != null)
                    {
                        ik.Stop();
                    }

                    if (ey != null)
                    {
                        ey.Stop();
                    }

                    if (ec != null)
                    {
                        ec.Dispose();
                    }

                    if (ed != null)
                    {
                        ed.Dispose();
                    }

                    if (gj != null)
                    {
                        gj.Stop();
                    }

                    if (ie != null)
                    {
                        ie.Stop();
                    }

                    if (ef != null)
                    {
                        ef.Dispose();
                    }

                    if (eh != null)
                    {
                        eh.Dispose();
                    }

                    if (eg != null)
                    {
                        eg.Dispose();
                    }

                    if (ee != null)
                    {
                        ee.Dispose();
                    }

                    if (du != null)
                    {
                        du.Dispose();
                    }

                    ea.Clear();

                    ReleasePlugins();

                    foreach (var view in dx)
                    {
                        view.Dispose();
                    }
                }
                finally
                {
                    Log.LogEvent -= Log_LogEvent;
                    Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
                    AppDomain.CurrentDomain.UnhandledException -= UnhandledExceptionTrapper;
                    TaskScheduler.UnobservedTaskException -= new EventHandler<UnobservedTaskExceptionEventArgs>(this.TaskScheduler_UnobservedTaskException);
                    SystemEvents.SessionEnding -= new SessionEndingEventHandler(this.SystemEvents_SessionEnding);
                }

                if (cleanUpOnly)
                {
                    STR.W();
                    return;
                }

                // This step only runs when a service named STR.b_ is installed. Log output is
                // redirected to the console before talking to it.
                if (ServiceHelper.ServiceExists(STR.b_))
                {
                    RedirectLogToConsole();

                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        File.Delete(PathHelper.TestModeFile);
                    }

                    try
                    {
                        ServiceHelper.StopServiceHeartbeat();

                        // Starts the service only when updateService and Config.TrackFileEvents
                        // are both true. If StartService returns false, command 128 is sent to the
                        // service. Any failure here is logged and reported, and shutdown goes on.
                        if (updateService)
                        {
                            if (Config.TrackFileEvents)
                            {
                                if (!ServiceHelper.StartService(STR.b_, waitForService))
                                {
                                    ServiceHelper.SendServiceCommand(STR.b_, 128);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("Failed to update the service from shutdownApplicationAndCleanUp() because we cannot talk to it from the GUI");
                        ReportException(ex, false);
                    }
                }

                try
                {
                    // ej chooses between ending the whole application and closing only this form.
                    // If either call throws, the process ends with exit code 1.
                    if (ej)
                    {
                        Application.Exit();
                    }
                    else
                    {
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Application is terminating ungracefully.");
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// The enum value is cast to int and used as an index into ex.Images. Only
        /// ExternalException is caught, and in that case null is returned, so callers must handle
        /// null. Other exceptions, such as an index out of range, propagate.
        /// </summary>
        private Image GetImage(ImageState image)
        {
            try
            {
                return this.ex.Images[(int)image];
            }
            catch (ExternalException exception)
            {
                Log.Error(exception, "Failed to get image: {0}.", image.ToString());
            }

            return null;
        }

        /// <summary>
        /// An invalid state disables gj and shows ef. A valid state enables gj when the animation
        /// option is on. With the option off, the static icon eg is shown.
        /// </summary>
        private void SetTrayIconState(bool valid)
        {
            try
            {
                if (!valid)
                {
                    gj.Enabled = false;
                    ev.Icon = ef;
                }
                else if (Config.AnimateTrayIcon)
                {
                    gj.Enabled = true;
                }
                else
                {
                    ev.Icon = eg;
                }
            }
            catch (ExternalException ex)
            {
                Log.Warn(ex, "Failed to set tray icon.");
            }
        }

        /// <summary>
        /// ey is paused and TopMost is cleared while the dialog is open. Both are restored at the
        /// end whether the dialog returns OK or not.
        /// </summary>
        private void ShowSettings(string option)
        {
            this.Cursor = Cursors.WaitCursor;
            ey.Stop();

            TopMost = false;

            var pluginSettingsViews = new List<IOptionsView>();

            // Plugin options views are built only when the external settings file exists. Each
            // plugin gets its own section of that file's XML, picked by PluginName.
            if (File.Exists(eb.ExternalPluginSettingsFile))
            {
                var pluginSettings = File.ReadAllText(eb.ExternalPluginSettingsFile);

                // Plugins are visited in ascending Priority order, and a view is skipped if one of
                // the same type is already in the list. So when two plugins return the same view
                // type, the one with the lower Priority value keeps its place.
                foreach (var pluginUI in dw.OrderBy(x => x.Priority))
                {
                    try
                    {
                        var optionsView = pluginUI.GetOptionsView(XmlSerializerHelper.SettingsFromXml(pluginUI.PluginName, pluginSettings));
                        if (optionsView != null)
                        {
                            if (!pluginSettingsViews.Any(x => x.GetType() == optionsView.GetType()))
                            {
                                pluginSettingsViews.Add(optionsView);
                            }
                        }
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        Log.Error(ex, "Failed to load plugin settings because the plugin folder " +
                            "{0} does not exist. Plugin will be ignored.", eb.ExternalPluginSettingsFile);

                        // Both settings files are deleted and recreated through eb.CreateFiles.
                        // The loop then continues with the text already read, so the remaining
                        // plugins still get their views.
                        File.Delete(eb.ExternalPluginSettingsFile);
                        File.Delete(eb.ExternalPluginSettingsFileFast);
                        eb.CreateFiles();
                    }
                }
            }

            using (var settingsForm = new SettingsForm(pluginSettingsViews, option))
            {
                // The filter lists are captured before the dialog so they can be compared with the
                // values it saves.
                var originalValid = Config.Filters;
                var originalInvalid = Config.ExcludeFilters;

                if (settingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    var externalPluginsSettings = new StringBuilder();

                    // Each edited view's settings are written to one XML line and also loaded into
                    // the live view in dx of the same type. This keeps the running views in step
                    // with the file.
                    foreach (var pluginOptionsView in pluginSettingsViews)
                    {
                        externalPluginsSettings.AppendLine(XmlSerializerHelper.SettingsToXml(pluginOptionsView.PluginName, pluginOptionsView.GetSettings()));

                        var optionsView = dx.FirstOrDefault(view => view.GetType() == pluginOptionsView.GetType());
                        if (optionsView != null)
                        {
                            optionsView.LoadSettings(pluginOptionsView.GetSettings());
                        }
                    }

                    // Waits up to 5000 ms for the lock. If the wait fails, a warning is logged and
                    // the write is still attempted below.
                    if (!FileLockHelper.WaitForFileLock(eb.ExternalPluginSettingsFileFast, 5000))
                    {
                        Log.Warn("Failed to get a lock on the plugin settings file {0}", eb.ExternalPluginSettingsFileFast);
                    }

                    try
                    {
                        File.WriteAllText(eb.ExternalPluginSettingsFileFast, externalPluginsSettings.ToString());
                    }
                    catch (IOException ex)
                    {
                        Log.Warn(ex, "Failed to write the plugin settings file {0}", eb.ExternalPluginSettingsFileFast);
                    }

                    StartTimers();

                    // Differences are compared without regard to case and with set semantics.
                    // Example: original Filters {"*.txt"} and new {"*.TXT", "*.log"} give newValid
                    // {"*.log"} and an empty prunedValid. The user is asked only when one of the
                    // four differences is non-empty.
                    if (ec.HasMonitors)
                    {
                        var newValid = Config.Filters.Except(originalValid, StringComparer.OrdinalIgnoreCase);
                        var newInvalid = Config.ExcludeFilters.Except(originalInvalid, StringComparer.OrdinalIgnoreCase);
                        var prunedValid = originalValid.Except(Config.Filters, StringComparer.OrdinalIgnoreCase);
                        var prunedInvalid = originalInvalid.Except(Config.ExcludeFilters, StringComparer.OrdinalIgnoreCase);

                        if (newValid.Any() || (newInvalid.Any() || (prunedValid.Any() || prunedInvalid.Any())))
                        {
                            var result = ShowMessageOrExceptionDialog(PTR.MSG_GLOBAL_FILTERS,
                                PTR.TITLE_GLOBAL_FILTERS, HostMessageType.YesNo, false);

                            if (result == DialogResult.Yes)
                            {
                                // Turns wildcard patterns into the form stored on monitors: '?'
                                // becomes '.' and '*' becomes ".*". For example, "*.log" becomes
                                // ".*.log" and "a?.txt" becomes "a..txt".
                                var convertInclusionExclusionRuleForMatching = (Func<string, string>)(x => x.Replace('?', '.').Replace("*", ".*"));

                                // Removals run before additions for every monitor, so a pattern
                                // that appears in both a pruned list and a new list for the same
                                // kind ends up present.
                                foreach (FileSystemMonitor monitorSpecification in ec.Monitors)
                                {
                                    foreach (var pattern in prunedValid)
                                    {
                                        var removed = monitorSpecification.IncludePatterns.Remove(convertInclusionExclusionRuleForMatching(pattern));
                                    }

                                    foreach (var pattern in prunedInvalid)
                                    {
                                        var removed = monitorSpecification.ExcludePatterns.Remove(convertInclusionExclusionRuleForMatching(pattern));
                                    }

                                    foreach (var pattern in newValid)
                                    {
                                        var added = monitorSpecification.IncludePatterns.Add(convertInclusionExclusionRuleForMatching(pattern));
                                    }

                                    foreach (var pattern in newInvalid)
                                    {
                                        var added = monitorSpecification.ExcludePatterns.Add(convertInclusionExclusionRuleForMatching(pattern));
                                    }

                                    // Finds the grid row whose Tag equals the monitor's Id, writes
                                    // the updated pattern sets to it joined by "|", and stops at
                                    // the first match.
                                    foreach (TreeListRow row in this.gl.Rows)
                                    {
                                        if (monitorSpecification.Id.Equals(row.Tag))
                                        {
                                            row.Cells[this.gs.Name].Value = string.Join("|", monitorSpecification.IncludePatterns);
                                            row.Cells[this.gt.Name].Value = string.Join("|", monitorSpecification.ExcludePatterns);

                                            break;
                                        }
                                    }
                                }

                                // Monitors are saved once, after all of them have been updated.
                                // The grid is refreshed so the new cell values are shown.
                                ec.Save();
                                this.gl.Refresh();
                            }
                        }
                    }

                    // With the background service enabled, ReinstallService is called. Otherwise
                    // only the heartbeat is stopped. The shortcut is then synced with the possibly
                    // changed option.
                    if (Config.BackgroundServiceEnabled)
                    {
                        var reinstallService = ReinstallService();
                    }
                    else
                    {
                        ServiceHelper.StopServiceHeartbeat();
                    }

                    UpdateStartMenuShortcut();
                }
            }

            this.Cursor = Cursors.Default;
            TopMost = Config.TopMostEnabled;
            ey.Start();
        }
    }
}
