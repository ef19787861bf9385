/*
 * Runs the lifecycle of a tray-resident monitoring host. It creates or removes a desktop shortcut
 * based on config, and arms the refresh, heartbeat, notification and auto-save timers. It picks
 * tray icons and tears the host down. StartMonitoring refreshes the registry start entry through
 * StartupHelper and then always calls ShutdownHost with startService set. ShutdownHost sets
 * isPaused on its first run and never clears it, so later calls do nothing. It stops timers,
 * disposes managers, icons and views, and unsubscribes global handlers, then restarts or, in
 * manual mode, deletes the lock file and may start the service before exiting or closing.
 */
namespace MonitorForms
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Common.Communication;
    using SyroNor.DirectoryMonitor.UI;
    using Microsoft.Win32;

    /// <summary>
    /// Monitor Main Form
    /// </summary>
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        #region Static Methods
        /// <summary>
        /// When Config.CreateDesktopShortcut is set, it builds a .lnk through the WScript Shell COM
        /// object; otherwise it deletes any existing shortcut at the same path. showRetry limits
        /// deletion retries: an IOException on delete waits a second and calls the method again
        /// with false, so a second failure is only logged.
        /// </summary>
        private static void CreateStartupShortcut(bool showRetry = true)
        {
            // The same path is used for creating and for deleting, so the shortcut name must stay
            // in step between the two branches.
            var desktopPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Resource.DirectoryMonitor + Resource.Dotlnk);

            if (Config.CreateDesktopShortcut) 
            {
                try 
                {
                    // The shell object is created late-bound from the CLSID in the resources, and
                    // failures here surface as the COMException caught below.
                    var shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(Resource.WShellGuid)));
                    var shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(desktopPath);

                    shortcut.TargetPath = Application.ExecutablePath;
                    // Only an Auto start mode, matched case-insensitively, gives the shortcut the
                    // Resource.Wm argument; Manual or any other mode launches it with no
                    // arguments.
                    shortcut.Arguments = PluginHostState.StartMode.Equals(Resource.Auto, StringComparison.OrdinalIgnoreCase) ? Resource.Wm : string.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = Resource.AutomatedWatchFolderMonitoringService + Resource.DescriptionSeparator + Resource.DirectoryMonitor;

                    // See if there is an icon embedded in the .exe
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, Resource.DirectoryMonitorExe);

                    // Check if we should use an custom icon for this monitor
                    if (Config.UseRedShortcutIcon)
                    {
                        // If the custom icon file exists use it for our .lnk instead
                        // Else just use the default specified above
                        if (File.Exists(Path.Combine(Application.StartupPath, Resource.TrollMode, Resource.DirectoryMonitorExe)))
                        {
                            // The alternate icon replaces the exe's own icon only when that file
                            // actually exists in the subfolder; otherwise the default set above
                            // stays.
                            shortcut.IconLocation = Path.Combine(Application.StartupPath, Resource.TrollMode, Resource.DirectoryMonitorExe);                                
                        }
                    }

                    // Save writes the file; IO, access and COM failures are logged and the
                    // creation path is never retried.
                    shortcut.Save();

                    Log.Message(Resource.CreatedDesktopShortcut, desktopPath);
                } 
                catch (IOException ex) 
                {
                    // Sometimes the desktop links can't be created for reasons unknown
                    // Log the exception and the user can deal with it
                    Log.Exception(ex, Resource.DesktopShortcutCreationFailure, desktopPath);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Sometimes the desktop links can't be created for reasons unknown
                    // Log the exception and the user can deal with it
                    Log.Exception(ex, Resource.DesktopShortcutCreationFailure, desktopPath);
                }
                catch (COMException ex) 
                {
                    // Sometimes the desktop links can't be created for reasons unknown
                    // Log the exception and the user can deal with it
                    Log.Exception(ex, Resource.DesktopShortcutCreationFailure, desktopPath);
                }
            } 
            else if (File.Exists(desktopPath)) 
            {
                // if it exists let's remove the shortcut
                try 
                {
                    // A file held open or locked typically raises IOException and takes the retry
                    // path; access denied is only logged.
                    File.Delete(desktopPath);

                    Log.Message(Resource.RemovedDesktopShortcut, desktopPath);
                }
                catch (IOException ex) 
                {
                    Log.Exception(ex, Resource.DesktopShortcutRemovalFailure, desktopPath);

                    if (showRetry)
                    {
                        // This blocks the calling thread for one second before the single retry.
                        // The retry rereads Config.CreateDesktopShortcut, so it may create the
                        // shortcut instead if the setting has changed.
                        Thread.Sleep(1000);
                        CreateStartupShortcut(false); // only retry once hard coded, this prevent any weird recursion going on
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Somehow we can't remove it try to log the error and let the user deal with it manually
                    Log.Exception(ex, Resource.DesktopShortcutRemovalAccessDenied, desktopPath);
                }
            }
        }
        #endregion Static Methods

        #region Methods
        /// <summary>
        /// RefreshMonitors runs once immediately so the first data does not wait a full timer
        /// interval. The heartbeat only runs when the troubleshoot shortcut is configured or the
        /// start mode is Manual.
        /// </summary>
        private void ApplyTimerSettings()
        {
            RefreshMonitors(this, EventArgs.Empty);
            refreshTimer.Enabled = true;

            if (Config.CreateTroubleShootShortcut || PluginHostState.StartMode.Equals(Resource.Manual, StringComparison.OrdinalIgnoreCase))
            {
                UpdateServiceStatus(this, EventArgs.Empty);
                heartbeatTimer.Enabled = true;
            }

            if (Config.EnableNotifications)
            {
                // NotificationInterval is in milliseconds; the log shows hours, so 7200000 is
                // logged as 2.
                Log.Message(Resource.NotificationIntervalSet, TimeSpan.FromMilliseconds(Config.NotificationInterval).TotalHours);

                // The interval is reassigned only if it differs or the timer is off, so a running
                // timer with the same interval is left as it is.
                if (notifyTimer.Interval != Config.NotificationInterval || !notifyTimer.Enabled)
                {
                    notifyTimer.Interval = Config.NotificationInterval;
                    notifyTimer.Enabled = true;
                }
            }
            else
            {
                notifyTimer.Enabled = false;
            }

            if (Config.AutoSave)
            {
                // Auto-save is fixed at 60000 ms, one minute, regardless of other settings.
                autoSaveTimer.Interval = 60000;
                autoSaveTimer.Enabled = true;
            }
            else
            {
                autoSaveTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Registry errors of type InvalidOperationException are logged as a permissions issue and
        /// do not stop the shutdown. ShutdownHost always follows with startService true and no
        /// waiting.
        /// </summary>
        private void StartMonitoring()
        {
            try
            {
                StartupHelper.Refresh();

                var started = StartupHelper.ModifyRegistry(PluginHostState.StartMode, true);
            }
            catch (InvalidOperationException ex)
            {
                Log.Exception(ex, Resource.PermissionsIssue);
            }

            ShutdownHost(false, true, false);
        }

        /// <summary>
        /// restart hands off to PluginHostState.Restart and skips everything after teardown.
        /// startService and waitForService only matter in Manual start mode with Config.AutoStart
        /// on.
        /// </summary>
        private void ShutdownHost(bool restart, bool startService, bool waitForService)
        {
            if (!isPaused)
            {
                // Setting isPaused first makes any later call skip the whole body. closing is
                // cleared at the same time.
                isPaused = true;
                closing = false;

                Log.Message(Resource.MonitorShutDown, Resource.ShutdownSource);

                if (monitorCancellation != null)
                {
                    monitorCancellation.Cancel();
                    // Nulling the source after Cancel keeps a later path from cancelling or
                    // reusing it.
                    monitorCancellation = null;
                }

                // The finally block makes sure the global handlers are removed even if a disposal
                // or SaveLayout throws. That exception still propagates and skips the restart,
                // service and close steps.
                try
                {
                    if (autoSaveTimer != null)
                    {
                        autoSaveTimer.Stop();
                    }

                    if (heartbeatTimer != null)
                    {
                        heartbeatTimer.Stop();
                    }

                    if (refreshTimer != null)
                    {
                        refreshTimer.Stop();
                    }

                    if (monitorManager != null)
                    {
                        monitorManager.Dispose();
                    }

                    if (eventsManager != null)
                    {
                        eventsManager.Dispose();
                    }

                    if (alertTimer != null)
                    {
                        alertTimer.Stop();
                    }

                    if (expiryTimer != null)
                    {
                        expiryTimer.Stop();
                    }

                    if (defaultIcon != null)
                    {
                        defaultIcon.Dispose();
                    }
            
                    if (alertIcon != null)
                    {
                        alertIcon.Dispose();
                    }

                    if (DefaultIcon != null)
                    {
                        DefaultIcon.Dispose();
                    }

                    if (controlHost != null)
                    {
                        controlHost.Dispose();
                    }

                    // clear any pending events
                    pendingEvents.Clear();

                    // save the layout and dispose of the views
                    SaveLayout();
                    foreach (IView view in views)
                    {
                        ((IDisposable)view).Dispose();
                    }
                }
                finally
                {
                    // unsubscribe from events
                    Log.Messages -= AppendLogEntry;
                    // These static events hold references to this form's handlers, so removing
                    // them stops callbacks into a torn-down host.
                    Application.ThreadException -= OnThreadException;
                    AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
                    TaskScheduler.UnobservedTaskException -= OnUnobservedTaskException;
                    SystemEvents.SessionEnding -= HandleSessionEnding;
                }

                if (restart)
                {
                    // The return here skips the manual-mode service handling and the Exit or Close
                    // call below.
                    PluginHostState.Restart();
                    return;
                }

                if (PluginHostState.StartMode.Equals(Resource.Manual, StringComparison.OrdinalIgnoreCase))
                {
                    HideToTray();

                    // The lock file is removed before the service is started, so only manual mode
                    // clears it.
                    if (File.Exists(StartupHelper.GetLockFilePath()))
                    {
                        File.Delete(StartupHelper.GetLockFilePath());
                    }

                    try
                    {
                        StartupHelper.Refresh();

                        if (startService)
                        {
                            if (Config.AutoStart)
                            {
                                // The service is started with a 30000 ms timeout only if it is not
                                // already running. waitForService is passed through to that check.
                                if (!StartupHelper.IsServiceRunning(PluginHostState.StartMode, waitForService))
                                {
                                    StartupHelper.StartService(PluginHostState.StartMode, 30000);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Message(Resource.ServiceStartFailure);
                        // Any failure while refreshing or starting the service is logged and
                        // handed to HandleException with false, and shutdown continues to the exit
                        // step.
                        HandleException(ex, false);
                    }
                }

                try
                {
                    // exitApplication chooses between ending the whole application and closing
                    // just this form.
                    if (exitApplication)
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
                    Log.Exception(ex, Resource.MonitorFailedToFinish);

                    // If Exit or Close throws, the process is ended with exit code 1.
                    Environment.Exit(1);
                }
            }
        }

        private Image GetIconImage(ChangeKind changeKind)
        {
            try
            {
                // The enum's numeric value is the image index, so ChangeKind values must line up
                // with the order of images in iconList. For example, a value of 2 shows the third
                // image.
                return iconList.Images[(int)changeKind];
            }
            catch (ExternalException ex)
            {
                Log.Exception(ex, Resource.NoTrayImageWhereInstructed, changeKind.ToString());
            }

            // Callers get null when the image could not be loaded and must handle that.
            return null;
        }

        /// <summary>
        /// Set tray icon based on current status
        /// </summary>
        /// <param name="isMonitoring">indicates if we are monitoring</param>
        private void UpdateTrayIcon(bool isMonitoring)
        {
            try
            {
                // Not monitoring stops the alert timer first, so it cannot later swap the icon
                // away from defaultIcon.
                if (!isMonitoring)
                {
                    alertTimer.Enabled = false;
                    trayIcon.Icon = defaultIcon;
                }
                else if (Config.ShowInactiveIcon)
                {
                    // With ShowInactiveIcon on, the icon is not set here; this branch only enables
                    // alertTimer.
                    alertTimer.Enabled = true;
                }
                else
                {
                    // This branch uses the DefaultIcon property, which is separate from the
                    // defaultIcon field used when not monitoring.
                    trayIcon.Icon = DefaultIcon;
                }
            }
            catch (ExternalException ex)
            {
                Log.Exception(ex, Resource.NoTrayImageDueToError);
            }
        }
        #endregion Methods
    }
}
