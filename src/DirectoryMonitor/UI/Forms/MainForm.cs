/*
 * Runs the main window's lifecycle work: keeping the startup shortcut in step with the
 * configuration, arming timers, tearing down on exit and handing monitoring to the service,
 * updating the tray icon, and showing message boxes and modal dialogs. Every dialog method stops
 * the keep-alive timer and clears TopMost before showing its dialog, then restores TopMost from
 * Config and restarts the timer. PerformOptions is the hub: it saves plugin option settings, calls
 * DoEnableForm to re-apply timers, pushes pattern changes into every monitor in mWatcher, installs
 * or removes the service, and rewrites the startup shortcut. The mExiting flag shared by
 * DoExitApplication and RestoreFromTray stops a window from being restored once shutdown has
 * begun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using CG.Controls.Theming;
using CG.Controls.Theming.Themes;
using CG.GUtility.IO;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Plugin.Views;
using SyroNor.DirectoryMonitor.UI.Helpers;
using SyroNor.Utility;
using NetSparkle;
using IWshRuntimeLibrary;
using NetSparkle.ObjectModel;
using Application = System.Windows.Forms.Application;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Core.Logging;
using Common = SyroNor.DirectoryMonitor.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Taskbar;
using File = System.IO.File;
using System.Globalization;
using System.Threading.Tasks;
using CG.Controls.Grid.Data;
using System.Threading;
using SyroNor.DirectoryMonitor.Service;
using frmOptions = A.SettingsDialog;
using frmUnlock = A.BPR;
using frmSettings = DirectoryMonitor.SelectionInvoker;
using frmCommandMacros = DirectoryMonitor.BitmapEventArgs;
using frmEditMonitor = SyroNor.DirectoryMonitor.UI.Forms.PropertiesDialog;
using Exceptionless;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Methods

        // Create shortcut in startup folder. This could be done with shell api,
        // but that was more complicated than just referencing the windows script object.
        private static void CreateStartupShortcut(bool retry)
        {
            // The shortcut is named after the product and lives in the per-user Startup folder, so
            // both the create and delete branches act on this one file.
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Strings.ProductName + ".lnk");

            // When enabled, the shortcut is rewritten on every call, replacing any existing one.
            // When disabled, it is deleted only if it exists, so a missing shortcut is not an
            // error.
            if (Config.RunAutomatically)
            {
                try
                {
                    // Throwing here sends the Mono case into the COMException handler below, so it
                    // ends as a logged warning like any other activation failure.
                    if (Type.GetType("Mono.Runtime") != null) throw new COMException("Mono has no Windows Script Host."); // Mono's COM activation can abort the process
                    // The shell object is created late-bound from the CLSID held in Constants
                    // rather than with new, so Windows Script Host is resolved through COM at run
                    // time.
                    var shell = (WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(Constants.WshShellClassId)));
                    var shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);
                    shortcut.TargetPath = Application.ExecutablePath;
                    // Only the instance whose name equals Constants.SingleUserName gets the
                    // start-in-tray argument; every other instance's shortcut has empty arguments.
                    shortcut.Arguments = InstanceHelper.GetInstanceName() == Constants.SingleUserName ? Constants.CommandLine.StartInTray : String.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = Strings.ShortcutDescription + " - " + Strings.ProductName;
                    // The icon is taken from the icon file beside the executable, so the
                    // shortcut's icon depends on that file still being there.
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, Constants.IconFile);
                    shortcut.Save();

                    Log.Debug("Create startup shortcut complete: {0}", shortcutPath);
                }
                catch (IOException exception)
                {
                    // Only these four exception types are caught; each is logged as a warning and
                    // swallowed, so a failed shortcut never interrupts the options dialog that
                    // calls this. Any other exception reaches the caller.
                    Log.Warn(exception, "Create startup shortcut failed: {0}", shortcutPath);
                }
                catch (UnauthorizedAccessException exception)
                {
                    Log.Warn(exception, "Create startup shortcut failed: {0}", shortcutPath);
                }
                catch (COMException exception)
                {
                    Log.Warn(exception, "Create startup shortcut failed: {0}", shortcutPath);
                }                
                catch (System.Reflection.TargetInvocationException exception)
                {
                    // Reflection-based activation can wrap a failure in TargetInvocationException,
                    // so it is logged the same way as the direct COM and file errors.
                    Log.Warn(exception, "Create startup shortcut failed: {0}", shortcutPath);
                }
            }
            else if (File.Exists(shortcutPath))
            {
                try
                {
                    File.Delete(shortcutPath);
                    Log.Debug("Delete startup shortcut complete: {0}", shortcutPath);
                }
                catch (IOException exception)
                {
                    // A delete can fail with an IOException while something else holds the file
                    // open, which is the only case given a second attempt.
                    Log.Warn(exception, "Delete startup shortcut failed: {0}", shortcutPath);

                    // Try again after a short pause
                    if (retry)
                    {
                        // This pauses the calling thread for one second, then recurses with retry
                        // false, so there is at most one extra attempt. RunAutomatically is still
                        // false, so the recursive call goes back to this delete branch.
                        Thread.Sleep(1000);
                        CreateStartupShortcut(false);
                    }
                }
                catch (UnauthorizedAccessException exception)
                {
                    // Access-denied failures are not retried, because waiting would not change the
                    // permissions.
                    Log.Warn(exception, "Delete startup shortcut failed: {0}", shortcutPath);
                }
            }
        }

        /// <summary>
        /// Re-applies the configuration to the running form. Each timer is explicitly enabled or
        /// disabled, so calling this again after the options change leaves no stale timer running.
        /// </summary>
        private void DoEnableForm()
        {
            EnableFunctionality(this, EventArgs.Empty);
            mTimerKeepAlive.Enabled = true;
            toolStripMenuItemStartup.Checked = Config.RunAutomatically;

            if (Config.UpdateCheckEnabled && mSparkle != null)
            {
                // UpdateCheckFrequency is in milliseconds and is also used as the timer interval.
                // For example, 86,400,000 is logged as 24 hours.
                Log.Debug("Timer check enabled, polling for updates every {0} hours.", TimeSpan.FromMilliseconds(Config.UpdateCheckFrequency).TotalHours);

                // Configure update timer interval
                mUpdateTimer.Interval = Config.UpdateCheckFrequency;
                // Update polling runs only when checks are enabled and an updater object exists;
                // otherwise the timer is switched off below.
                mUpdateTimer.Enabled = true;
            }
            else
            {
                mUpdateTimer.Enabled = false;
            }

            if (Config.ShowInTray)
            {
                // The import timer uses a fixed 4000 ms (four-second) interval and runs only while
                // the app is configured to live in the tray.
                mImportTimer.Interval = 4000;
                mImportTimer.Enabled = true;
            }
            else
            {
                mImportTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Shuts down the application in order: save window settings, cancel the running monitor,
        /// dispose watchers, timers, icons and the updater, then either log off or hand monitoring
        /// to the service and close the window.
        /// </summary>
        private void DoExitApplication(bool appLogoff, bool wasUpdated)
        {
            if (!mExiting)
            {
                // The flag is set before any teardown, so a second call made while this one is
                // running returns at once. RestoreFromTray also checks this flag and refuses to
                // show the window.
                mExiting = true;
                mHandleEvents = true;
                SaveWindowSettings();
                Log.Info("Exiting application.");

                if (mMonitor != null)
                {
                    // The monitor is nulled after Cancel so later code cannot reach a cancelled
                    // monitor.
                    mMonitor.Cancel();
                    mMonitor = null;
                }

                try
                {
                    if (mTimerKeepAlive != null)
                    {
                        mTimerKeepAlive.Stop();
                    }

                    if (mWatcher != null)
                    {
                        mWatcher.Dispose();
                    }

                    if (mDirectoryWatcher != null)
                    {
                        mDirectoryWatcher.Dispose();
                    }

                    if (mBlinkTimer != null)
                    {
                        mBlinkTimer.Stop();
                    }

                    if (mImportTimer != null)
                    {
                        mImportTimer.Stop();
                    }

                    if (mMonitoredIcon != null)
                    {
                        mMonitoredIcon.Dispose();
                    }

                    if (mUnmonitoredIcon != null)
                    {
                        mUnmonitoredIcon.Dispose();
                    }

                    if (mImportedIcon != null)
                    {
                        mImportedIcon.Dispose();
                    }

                    if (mNaIcon != null)
                    {
                        mNaIcon.Dispose();
                    }

                    if (mSparkle != null)
                    {
                        mSparkle.Dispose();
                    }

                    // Plugin entries and cached icons are released only after the icons and
                    // updater that may still refer to them have been disposed.
                    mPlugins.Clear();

                    DestroyIconCache();
                }
                finally
                {
                    // These handlers are removed in a finally block so the static Application,
                    // AppDomain, TaskScheduler and SystemEvents events stop referring to this form
                    // even if a Dispose above throws.
                    Log.LogEvent -= Log_LogEvent;
                    Application.ThreadException -= Application_ThreadException;
                    AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
                    TaskScheduler.UnobservedTaskException -= TaskScheduler_UnobservedTaskException;
                    SystemEvents.SessionEnding -= SystemEvents_SessionEnding;
                }

                // On logoff, control passes to InstanceHelper.Logoff. The service hand-off and
                // window close below are skipped entirely.
                if (appLogoff)
                {
                    InstanceHelper.Logoff();
                }
                else
                {
                    if (Config.DirectoryMonitoringEnabled)
                    {
                        // With monitoring enabled, the service state is saved and the test-mode
                        // marker file is removed before the service is asked to take over.
                        SaveServiceState();

                        if (File.Exists(PathHelper.TestModeFile))
                        {
                            File.Delete(PathHelper.TestModeFile);
                        }

                        try
                        {
                            // The heartbeat is stopped first. If StartService reports false, a
                            // numeric command is sent to the named instance instead.
                            ServiceHelper.StopServiceHeartbeat();

                            if (!ServiceHelper.StartService(InstanceHelper.GetInstanceName(), wasUpdated))
                            {
                                ServiceHelper.SendServiceCommand(InstanceHelper.GetInstanceName(), 131);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to reach the service is logged and passed to
                            // HandleException, but exit still continues to the close step below.
                            Log.Warn("Unable to contact service; it may need to be restarted.");
                            HandleException(ex, true);
                        }
                    }

                    try
                    {
                        // mExitToUpdate chooses Application.Exit, which ends the whole message
                        // loop, over Close, which closes only this form. RestoreFromTray resets
                        // the flag to false.
                        if (mExitToUpdate)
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
                        Log.Error(ex, "Exception during exit.");
                        // If closing throws, the process is ended outright with exit code 99
                        // rather than left half shut down.
                        Environment.Exit(99);
                    }
                }
            }
        }

        /// <summary>
        /// When blinkEvent is false, any blinking is stopped and the monitored icon is shown. When
        /// it is true, either the blink timer is started (the icon itself is not changed here) or,
        /// with blinking turned off, the imported icon is set directly.
        /// </summary>
        private void UpdateTrayIcon(bool blinkEvent)
        {
            try
            {
                if (!blinkEvent)
                {
                    mBlinkTimer.Enabled = false;
                    mTrayIcon.Icon = mMonitoredIcon;
                }
                else if (Config.TrayIconBlinkEnabled)
                {
                    mBlinkTimer.Enabled = true;
                }
                else
                {
                    mTrayIcon.Icon = mImportedIcon;
                }
            }
            catch (ExternalException exception)
            {
                // Icon failures that surface as ExternalException are logged and ignored, so a
                // tray refresh never breaks the caller.
                Log.Warn(exception, "Suppressing icon update error.");
            }
        }

        /// <summary>
        /// Shows the settings dialog modally. On OK, only the eighth argument of
        /// UpdateConfiguration is given a value and every other argument is null. On any other
        /// result, the instance's service and its heartbeat are stopped.
        /// </summary>
        private void PerformSettings()
        {
            mTimerKeepAlive.Stop();
            TopMost = false;

            using (var frmSettings = new frmSettings())
            {
                if (frmSettings.ShowDialog(this) == DialogResult.OK)
                {
                    // Update the configuration path
                    Config.UpdateConfiguration(null, null, null, null, null, null, null, IsExportShownAsOpen(), null, null, null, null, null, null);
                }
                else
                {
                    ServiceHelper.StopService(InstanceHelper.GetInstanceName(), false);
                    ServiceHelper.StopServiceHeartbeat();
                }
            }

            TopMost = Config.AlwaysOnTopEnabled;
            mTimerKeepAlive.Start();
        }

        /// <summary>
        /// Builds one options view per plugin from the external plugin settings file and shows the
        /// options dialog. On OK it saves plugin settings, re-applies timers, and then syncs
        /// patterns, the service and the startup shortcut with the new configuration.
        /// </summary>
        private void PerformOptions()
        {
            mTimerKeepAlive.Stop();
            TopMost = false;

            var optionViews = new List<IOptionsView>();

            if (File.Exists(mPluginSettingsPaths.ExternalPluginSettingsFile))
            {
                string settings = File.ReadAllText(mPluginSettingsPaths.ExternalPluginSettingsFile);

                // Plugins are visited in Ordinal order and a view is skipped if its
                // OptionsViewIdentifier is already present. If plugins with Ordinal 1 and 3 return
                // the same identifier, only the Ordinal 1 view is shown.
                foreach (var pluginUi in mPluginUis.OrderBy(p => p.Ordinal))
                {
                    try
                    {
                        var optionView = pluginUi.GetOptionsView(XmlSerializerHelper.SettingsFromXml(pluginUi.PluginName, settings));

                        // Add the options view to the list of options views
                        if (optionView != null && !optionViews.Any(o => o.OptionsViewIdentifier == optionView.OptionsViewIdentifier))
                        {
                            optionViews.Add(optionView);
                        }
                    }
                    catch (Exception exception) when (exception is DirectoryNotFoundException || exception is System.Xml.XmlException)
                    {
                        // A missing directory or malformed XML causes both settings files to be
                        // deleted and recreated. The loop still carries on with the text already
                        // read into memory.
                        Log.Error(exception, "Error reading external plugin settings file\r\n{0}", mPluginSettingsPaths.ExternalPluginSettingsFile);
                        File.Delete(mPluginSettingsPaths.ExternalPluginSettingsFile);
                        File.Delete(mPluginSettingsPaths.ExternalPluginSettingsFileFast);
                        mPluginSettingsPaths.CreateFiles();
                    }
                }
            }

            var frmOptions = new frmOptions(optionViews, null);
            try
            {
                // The pattern lists are captured before the dialog opens so they can be compared
                // with the values the dialog leaves in Config.
                var originalIncludes = Config.ImportIncludePatterns;
                var originalExcludes = Config.ImportExcludePatterns;

                if (frmOptions.ShowDialog(this) == DialogResult.OK)
                {
                    var sb = new StringBuilder();

                    // Loop through each of the option views and have it save its settings.
                    foreach (var optionView in optionViews)
                    {
                        // One XML block per view is appended, and the combined text becomes the
                        // fast settings file written below.
                        sb.AppendLine(XmlSerializerHelper.SettingsToXml(optionView.PluginName, optionView.GetSettings()));

                        // A loaded plugin view whose PluginFile matches the options view's Id
                        // receives the new settings at once, without a restart.
                        var pluginView = mPluginViews.FirstOrDefault(p => p.PluginFile == optionView.Id);
                        if (pluginView != null)
                        {
                            pluginView.LoadSettings(optionView.GetSettings());
                        }
                    }

                    // The write below goes ahead even if the lock is not obtained within the wait
                    // of 5; the failure is only logged.
                    if (!FileLockHelper.WaitForFileLock(mPluginSettingsPaths.ExternalPluginSettingsFileFast, 5))
                    {
                        Log.Warn("Failed to obtain lock on external plugin fast settings file: {0}", mPluginSettingsPaths.ExternalPluginSettingsFileFast);
                    }

                    try
                    {
                        // Only the fast settings file is rewritten here; a write IOException is
                        // logged and the rest of the OK handling continues.
                        File.WriteAllText(mPluginSettingsPaths.ExternalPluginSettingsFileFast, sb.ToString());
                    }
                    catch (IOException exception)
                    {
                        Log.Warn(exception, "Failed to write external plugin fast settings file: {0}", mPluginSettingsPaths.ExternalPluginSettingsFileFast);
                    }

                    // Timers and menu state are re-applied from the configuration the dialog just
                    // saved.
                    DoEnableForm();

                    if (mWatcher.HasMonitors)
                    {
                        // Differences are computed case-insensitively, in both directions. If the
                        // old includes were {*.txt} and the new ones are {*.TXT, *.log}, then
                        // added is {*.log} and removed is empty.
                        var addedIncludes = Config.ImportIncludePatterns.Except(originalIncludes, StringComparer.OrdinalIgnoreCase);
                        var addedExcludes = Config.ImportExcludePatterns.Except(originalExcludes, StringComparer.OrdinalIgnoreCase);

                        var removedIncludes = originalIncludes.Except(Config.ImportIncludePatterns, StringComparer.OrdinalIgnoreCase);
                        var removedExcludes = originalExcludes.Except(Config.ImportExcludePatterns, StringComparer.OrdinalIgnoreCase);

                        if (addedIncludes.Any() || addedExcludes.Any() || removedIncludes.Any() || removedExcludes.Any())
                        {
                            // The user is asked only when a pattern actually changed. On Yes, the
                            // differences are applied to each monitor, so patterns a monitor had
                            // beyond the global lists are kept.
                            if (ShowMessageBox(Strings.SettingsChangedText,
                                Strings.SettingsChangedCaption,
                                HostMessageType.Confirmation, true) == DialogResult.Yes)
                            {
                                foreach (var monitor in mWatcher.Monitors)
                                {
                                    foreach (string pattern in removedIncludes)
                                    {
                                        monitor.IncludePatterns.Remove(pattern);
                                    }

                                    foreach (string pattern in removedExcludes)
                                    {
                                        monitor.ExcludePatterns.Remove(pattern);
                                    }

                                    foreach (string pattern in addedIncludes)
                                    {
                                        monitor.IncludePatterns.Add(pattern);
                                    }

                                    foreach (string pattern in addedExcludes)
                                    {
                                        monitor.ExcludePatterns.Add(pattern);
                                    }

                                    // The grid row for a monitor is the one whose Tag equals the
                                    // monitor's Id. Its pattern columns are rebuilt as
                                    // comma-separated text, and the search stops at the first
                                    // match.
                                    foreach (TreeListRow row in dgData.Rows)
                                    {
                                        if (monitor.Id.Equals(row.Tag))
                                        {
                                            row.Cells[colIncludes.Name].Value = String.Join(", ", monitor.IncludePatterns);
                                            row.Cells[colExcludes.Name].Value = String.Join(", ", monitor.ExcludePatterns);
                                            break;
                                        }
                                    }
                                }

                                // The updated monitors are saved before the grid is redrawn, so
                                // the file and the display agree.
                                mWatcher.Save();

                                dgData.Refresh();
                            }
                        }
                    }

                    // With monitoring enabled, a missing service sends the user through
                    // PerformSettings; an installed one just receives the configuration update.
                    if (Config.DirectoryMonitoringEnabled)
                    {
                        if (ServiceHelper.GetService(InstanceHelper.GetInstanceName()) == null)
                        {
                            PerformSettings();
                        }
                        else
                        {
                            Config.UpdateConfiguration(null, null, null, null, null, null, null, IsExportShownAsOpen(), null, null, null, null, null, null);
                        }
                    }
                    else
                    {
                        // With monitoring disabled, the heartbeat is stopped and the service
                        // uninstalled only if StopService succeeds; any installer message is
                        // logged.
                        if (ServiceHelper.StopService(InstanceHelper.GetInstanceName(), true))
                        {
                            ServiceHelper.StopServiceHeartbeat();
                            string message = String.Empty;
                            SyroNor.DirectoryMonitor.Service.DirectoryMonitorServiceInstaller.Uninstall(InstanceHelper.GetInstanceName(), out message);

                            if (!String.IsNullOrEmpty(message))
                            {
                                Log.Info(message);
                            }
                        }
                    }

                    // Re-write the start up shortcut
                    CreateStartupShortcut(true);
                }
            }
            finally
            {
                // The dialog is disposed in finally. The TopMost and timer restore after it runs
                // only when no exception escaped.
                frmOptions.Dispose();
            }

            TopMost = Config.AlwaysOnTopEnabled;
            mTimerKeepAlive.Start();
        }

        /// <summary>
        /// Guid.Empty means a new monitor, so no plugin settings are looked up. For an existing id,
        /// the monitor's plugins supply each plugin UI's current settings.
        /// </summary>
        private void PerformMonitorsSettings(Guid directoryMonitorId)
        {
            mTimerKeepAlive.Stop();
            TopMost = false;

            IEnumerable<IMonitoringPlugin> monitorPlugins = new List<IMonitoringPlugin>();
            if (directoryMonitorId != Guid.Empty)
            {
                try
                {
                    monitorPlugins = mWatcher.Monitors.Single(m => m.Id == directoryMonitorId).Plugins;
                }
                catch (InvalidOperationException)
                {
                    // Single throws when zero or several monitors share the id. The log records
                    // how many matched, and the plugins stay as the empty list, so every view
                    // opens with defaults.
                    Log.Error(Common.Constants.LogMessages.MonitorIdNotFoundFormatString, mWatcher.Monitors.Count(m => m.Id == directoryMonitorId), directoryMonitorId.ToString());
                }
            }

            // Cache all the plugin option views for the new dialog
            var settingViews = new List<ISettingsView>();

            foreach (var pluginUi in mPluginUis.OrderBy(p => p.Ordinal))
            {
                // Each plugin starts from an empty, case-insensitive settings dictionary, replaced
                // only when the edited monitor has a plugin with the same PluginFile.
                IDictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (monitorPlugins != null)
                {
                    var plugin = monitorPlugins.FirstOrDefault(p => p.PluginFile == pluginUi.PluginFile);
                    if (plugin != null)
                    {
                        settings = plugin.GetSettings();
                    }
                }

                // Each view receives the monitor's directory path, and plugins that return no view
                // are left out of the dialog.
                var settingsView = pluginUi.GetSettingsView(settings, mWatcher.GetDirectoryPathFromId(directoryMonitorId));

                if (settingsView != null)
                {
                    settingViews.Add(settingsView);
                }
            }

            // The dialog receives null when no monitor has this id, as with a new monitor.
            // SingleOrDefault still throws if several monitors match.
            var frmEditMonitor = new frmEditMonitor(mWatcher.Monitors.SingleOrDefault(m => m.Id == directoryMonitorId), settingViews);
            try
            {
                if (frmEditMonitor.ShowDialog(this) == DialogResult.OK)
                {
                    // If editing an existing item, remove this item so it can be replaced.
                    if (dgData.SelectedElements.Count == 1 && directoryMonitorId != Guid.Empty)
                    {
                        dgData.RemoveSelectedRows();
                        DirectoryMonitor_SelectionChanged(this, null);
                        mWatcher.Remove(directoryMonitorId);
                    }

                    // Loop through each of the setting views and have it save its settings.
                    foreach (var settingView in settingViews)
                    {
                        // Each view's saved values are loaded into the dialog's plugin manager
                        // under that view's plugin name.
                        frmEditMonitor.GetPluginManager().LoadExternalPluginSettings(settingView.PluginName,
                            settingView.GetSettings(), null);
                    }

                    // The error and event handlers are attached before the monitors start, so
                    // events raised as soon as monitoring begins are handled.
                    frmEditMonitor.GetPluginManager().PluginError += HandlePluginError;
                    frmEditMonitor.GetPluginManager().MonitoringEvent += HandleMonitoringEvent;

                    // Start the monitoring threads
                    EnableMonitors(frmEditMonitor.GetPluginManager(), true);

                    // Save out the XML file
                    mWatcher.Save();
                }
            }
            finally
            {
                frmEditMonitor.Dispose();
            }

            TopMost = Config.AlwaysOnTopEnabled;

            mTimerKeepAlive.Start();
        }

        public void ShowUnlockDialog(short amount, string pluginName)
        {
            // Forwards with no buy-now address.
            ShowUnlockDialog(amount, pluginName, null);
        }

        /// <summary>
        /// On Yes there are three branches. In trial mode it reports success and puts the trial key
        /// in the title. If the license file already verifies for this plugin, it reports success
        /// and disables the unlock menu. Otherwise it tries the entered activation code against
        /// each plugin UI.
        /// </summary>
        public void ShowUnlockDialog(short amount, string pluginName, Uri buyNowUrl)
        {
            mTimerKeepAlive.Stop();
            TopMost = false;
            var frmUnlock = new frmUnlock(amount, pluginName, buyNowUrl);

            try
            {
                if (frmUnlock.ShowDialog(this) == DialogResult.Yes)
                {
                    if (Config.TrialMode)
                    {
                        ShowMessageBox(Strings.TrialSuccessText, Strings.TrialSuccessCaption, HostMessageType.Info, true);

                        Text = String.Format(CultureInfo.CurrentCulture, Constants.MainFormTitleFormatString,
                            Strings.ProductName,
                            Application.ProductVersion, InstanceHelper.GetInstanceName(), LicenseChecker.TrialKey);
                    }
                    else if (LicenseChecker.VerifyLicenseFile(PathHelper.UnlockKeysFile, pluginName))
                    {
                        ShowMessageBox(Strings.UnlockSuccessText, Strings.UnlockSuccessCaption, HostMessageType.Info, true);

                        Text = String.Format(CultureInfo.CurrentCulture, Constants.MainFormTitleFormatString, Strings.ProductName,
                            Application.ProductVersion, InstanceHelper.GetInstanceName());
                        unlockToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        foreach (var pluginUi in mPluginUis)
                        {
                            // The code is checked against ProductId joined to the plugin name; for
                            // example, ProductId 100 with plugin Ftp is checked as 100Ftp. The
                            // first plugin that matches gets a license file, and the loop stops.
                            // If none match, nothing is shown.
                            if (LicenseChecker.IsValid(
                                Config.ProductId + pluginUi.PluginName, frmUnlock.ActivationCode))
                            {
                                LicenseChecker.CreateLicenseFile(PathHelper.UnlockKeysFile, pluginUi.PluginName,
                                    Config.ProductId,
                                    frmUnlock.ActivationCode);

                                ShowMessageBox(Strings.UnlockSuccessText, Strings.UnlockSuccessCaption, HostMessageType.Info, true);

                                Text = String.Format(CultureInfo.CurrentCulture, Constants.MainFormTitleFormatString,
                                    Strings.ProductName, Application.ProductVersion, InstanceHelper.GetInstanceName());
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                frmUnlock.Dispose();
            }

            TopMost = Config.AlwaysOnTopEnabled;
            mTimerKeepAlive.Start();
        }

        public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
        {
            // The caller's command is returned unchanged unless the editor closes with OK, in
            // which case GenerateCondition is returned.
            string result = command;

            mTimerKeepAlive.Stop();
            TopMost = false;
            var frm = new frmCommandMacros(command, requiresQuotesForSpaces, disabledMacros);

            try
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    result = frm.GenerateCondition;
                }
            }
            finally
            {
                frm.Dispose();
            }

            TopMost = Config.AlwaysOnTopEnabled;
            mTimerKeepAlive.Start();
            return result;
        }
        #endregion

        /// <summary>
        /// Shows a message either as a tray balloon or as a message box. It returns the box's
        /// result, or DialogResult.None when a balloon or nothing was shown, so only a Confirmation
        /// can ever yield Yes.
        /// </summary>
        private DialogResult ShowMessageBox(string message, string title, HostMessageType messageType, bool allowBalloon)
        {
            bool showInTray = Config.ShowInTray;

            // If we're asking to confirm something, do not show it in a balloon tip as it could get lost.
            if (messageType == HostMessageType.Confirmation)
            {
                showInTray = false;
            }

            // A balloon is used only when the app is in the tray and allowBalloon is false.
            // Confirmation and EventSuccess get no balloon icon.
            if (showInTray && !allowBalloon)
            {
                ToolTipIcon iconType = ToolTipIcon.None;
                switch (messageType)
                {
                    case HostMessageType.Error:
                        iconType = ToolTipIcon.Error;
                        break;

                    case HostMessageType.Info:
                        iconType = ToolTipIcon.Info;
                        break;

                    case HostMessageType.Warning:
                        iconType = ToolTipIcon.Warning;
                        break;

                    default:
                        iconType = ToolTipIcon.None;
                        break;
                }

                mTrayIcon.ShowBalloonTip(Config.ToolTipTimeout, title, message, iconType);
            }
            else
            {
                var buttons = MessageBoxButtons.OK;
                var style = MessageBoxIcon.None;

                switch (messageType)
                {
                    case HostMessageType.Error:
                        style = MessageBoxIcon.Error;
                        break;

                    case HostMessageType.Info:
                        style = MessageBoxIcon.Information;
                        break;

                    case HostMessageType.Confirmation:
                        style = MessageBoxIcon.Question;
                        buttons = MessageBoxButtons.YesNo;
                        break;

                    case HostMessageType.Warning:
                        style = MessageBoxIcon.Warning;
                        break;

                    case HostMessageType.EventSuccess:
                        // EventSuccess is given the Warning icon, the same as Warning.
                        style = MessageBoxIcon.Warning;
                        break;

                    default:
                        buttons = MessageBoxButtons.OK;
                        style = MessageBoxIcon.None;
                        break;
                }

                // If we're asking something, it is critical to show in a messagebox.
                if (messageType == HostMessageType.Error ||
                    messageType == HostMessageType.Confirmation || allowBalloon)
                {
                    return MessageBoxHelper.Show(this, message, title, buttons, style, MessageBoxDefaultButton.Button1, 0);
                }
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Brings the window back from the tray unless exit has begun. While restoring,
        /// mHandleEvents is false; it is set back to true only after the window is shown,
        /// un-minimized, given the correct menu items, reset to the monitored icon, and the monitor
        /// grid has been rebuilt.
        /// </summary>
        private void RestoreFromTray()
        {
            if (!mExiting)
            {
                mHandleEvents = false;
                // Restoring the window cancels any pending exit-to-update, so a later exit closes
                // only this form.
                mExitToUpdate = false;
                base.Show();

                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                hideToolStripMenuItem.Visible = true;
                showToolStripMenuItem.Visible = false;
                Activate();
                // Passing false stops any blinking and shows the monitored icon again.
                UpdateTrayIcon(false);
                mPlugins.Clear();
                RefreshMonitorGrid();
                mHandleEvents = true;
            }
        }
    }
}
