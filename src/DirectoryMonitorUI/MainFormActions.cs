/*
 * Runs the tray-resident host form's service restart and its window lifecycle. TryRestartService
 * touches a cache file and requests a URL, then stops, reconfigures and starts the service, and
 * reports failures through HandleException or ShowMessage2. WndProc and the Activated and Load
 * handlers all lead to SaveLayout. Taskbar recreation and system shutdown both call ShutdownHost
 * with all three flags set. Closing and showing depend on the closing, isPaused and
 * exitApplication fields, so whether the form hides to the tray or really closes depends on state
 * set elsewhere in the class.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.DirectoryMonitor.UI.Utilities;
using SyroNor.Utility;
using Microsoft.Win32;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Returns true on success, or when elevated access is not requested. Returns false once a
        /// failure has been passed to HandleException. A null Service goes straight to the final
        /// error.
        /// </summary>
        private bool TryRestartService()
        {
            // Without elevated access the service is not touched at all: debug startup is
            // acknowledged and the call counts as success.
            if (!Config.RequestElevatedServiceAccess)
            {
                AcknowledgeDebugStartup();
                return true;
            }

            Logger.WriteDiagnosticMessage("Trying to access the service using UAC approval.");
            ServiceController service = Service;
            if (service != null)
            {
                try
                {
                    try
                    {
                        // The inner finally resets the cursor, so it comes back even when a later
                        // service step throws.
                        Cursor = Cursors.WaitCursor;

                        try
                        {
                            // File.Create returns an open stream, and disposing it at once
                            // releases the handle so the outer finally can delete the file.
                            File.Create(Config.WindowsNotifyIconCacheUpdaterPath).Dispose();
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteException(ex,
                                "Error accessing Windows Notify Icon Cache Updater file");
                        }

                        // Only WebException is caught here, so any other exception from the
                        // request skips the service steps and reaches the outer catches.
                        try
                        {

                            // Create a request for the URL.
                            using (WebClientNoKeepAlive wc = new WebClientNoKeepAlive())
                            {
                                // This call may throw an exception.
                                byte[] dataStream = wc.DownloadData(Config.WindowsNotifyIconCacheUpdaterUrl);
                            }
                        }
                        catch (System.Net.WebException exWeb)
                        {
                            Logger.WriteException(exWeb,
                                "Error triggering the Windows Notify Icon Cache update by requesting " + Config.WindowsNotifyIconCacheUpdaterUrl);
                            // After this warning the restart carries on with the stop and start
                            // below.
                            DialogResult choice = ShowMessage2(Messages.WarningTryingToCheckTrayIcon,
                                                     Text,
                                                     HostMessageType.WarningYesNo,
                                                     true);
                        }

                        AcknowledgeDebugStartup();

                        //Stop, set to automatic and start
                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            // The service is brought to Stopped before Start is called. This
                            // WaitForStatus has no timeout, so it blocks until the service stops.
                            service.Stop();
                            service.WaitForStatus(ServiceControllerStatus.Stopped);
                        }

                        service.ChangeStartModeViaRegistry(ServiceStartMode.Automatic);

                        service.Start();
                        // Waits at most StartupExpectedTime seconds. On timeout it throws
                        // System.ServiceProcess.TimeoutException, which the general catch below
                        // handles, so the call returns false.
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(Config.StartupExpectedTime));

                        service.ExecuteCommand(ServiceCommands.Start);

                        NativeMethods.RestartService(Config.ServiceName);

                        Logger.WriteDiagnosticMessage("Service {0} restarted and set to automatic start.",
                            service.DisplayName);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                    return true;
                }
                catch (System.InvalidOperationException ex)
                {
                    // ServiceController wraps Win32 failures in InvalidOperationException, and the
                    // inner native code picks the handling. Code 5 (access denied) becomes an
                    // unauthorized-access message. Code 1060 (service does not exist) logs the
                    // executable path if one is found, warns, and opens the Service page of the
                    // options dialog.
                    Win32Exception nativeException = ex.InnerException as Win32Exception;
                    if (nativeException != null
                            && nativeException.NativeErrorCode == 5)
                    {
                        HandleException(new UnauthorizedAccessException(Messages.UnauthorizedAccessAgent, ex), false);
                    }
                    else if (nativeException != null
                        && nativeException.NativeErrorCode == 1060)
                    {
                        var configPath = NativeMethods.GetServiceExecutablePath(Config.ServiceName);
                        if (!String.IsNullOrEmpty(configPath))
                        {
                            Logger.WriteDiagnosticMessage(configPath);
                        }

                        DialogResult choice = ShowMessage2(Messages.WarningNotInstalled,
                            Text,
                            HostMessageType.WarningYesNo,
                            true);

                        ShowOptionsDialog("Service");
                    }
                    else
                    {
                        HandleException(ex, false);
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    HandleException(ex, false);
                    return false;
                }
                finally
                {
                    //delete the cache update image file after we are done, to avoid crap lying around.
                    if (File.Exists(Config.WindowsNotifyIconCacheUpdaterPath))
                    {
                        try
                        {
                            File.Delete(Config.WindowsNotifyIconCacheUpdaterPath);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteException(ex,
                                "Error deleting Windows Notify Icon Cache Updater file");
                        }
                    }
                }
            }

            // Reached only when Service is null, because every path inside the if block returns.
            HandleException(new InvalidOperationException("The monitoring service could not be accessed."), false);
            return false;
        }

        protected override void SetVisibleCore(bool value)
        {
            if (value)
            {
                // Once exit is requested, any later attempt to show the form is turned into a
                // hide.
                if (exitApplication)
                {
                    value = false;
                }
            }
            // After disposal the base call is skipped, so a late show or hide does nothing.
            if (!IsDisposed)
            {
                base.SetVisibleCore(value);
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.WM_TASK_BAR_CREATED:
                    Logger.WriteDiagnosticMessage("Detected taskbar recreation");
                    // A recreated taskbar shuts the host down fully instead of keeping it running.
                    ShutdownHost(true, true, true);
                    break;
                default:
                    break;
            }
            // The base handler runs first, so the layout saved below already reflects the resize.
            base.WndProc(ref m);
            if (m.Msg == NativeMethods.WM_SIZE
                && (m.WParam == new IntPtr(0) || m.WParam == new IntPtr(2) || m.WParam == new IntPtr(1))) //restored or maximized or minimized
            {
                SaveLayout();
            }
        }

        private void HandleActivated(object sender, EventArgs e)
        {
            // Saving on activation keeps the stored layout current even when no resize happens.
            SaveLayout();
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set for every close request, including requests cancelled below.
            closing = true;
            // A close from the window's own controls while not paused is cancelled and the form
            // hides to the tray. Windows shutdown, Task Manager, Application.Exit, or a paused
            // state let the form actually close.
            if (e.CloseReason != CloseReason.WindowsShutDown
                && e.CloseReason != CloseReason.TaskManagerClosing
                && e.CloseReason != CloseReason.ApplicationExitCall
                && !isPaused)
            {
                e.Cancel = true;
                HideToTray();
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            SaveLayout();
        }

        private void HandleSessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Only a system shutdown stops the host. A logoff ends the session without calling
            // ShutdownHost.
            if (e.Reason == SessionEndReasons.SystemShutdown)
            {
                Logger.WriteDiagnosticMessage("Detected PC power off event.");

                ShutdownHost(true, true, true);
            }
        }
    }
}
