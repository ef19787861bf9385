/*
 * Main window for a directory-monitoring host, split across partial class files. It hides itself
 * when asked, shuts the application down when the session ends, and turns ordinary close requests
 * into a shutdown request. It switches the monitoring service to automatic start and restarts it
 * in test mode. Log entries are written into the coloured log box, with running counts per level
 * shown in the status bar. Queued monitoring events are grouped into tray balloon tips, directory
 * checks run on a worker task whose result comes back on the UI thread, and plugin views are
 * turned into tabs and menus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;
using Microsoft.Win32;
using Alphaleonis.Win32.Filesystem;

namespace A
{
    public sealed partial class QPR : Form, IMonitoringPluginHost
    {
        #region Protected

        /// <summary>
        /// Forces the form to stay hidden while ej is set: any request to show it becomes a request
        /// to hide it, and a request to hide it is passed through unchanged.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && ej)
            {
                // Turning the value to false before calling the base keeps the window off screen
                // even when Show() or Visible = true is called.
                value = false;
            }

            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Detects if a session is ending. 
        /// </summary>
        /// <param name="m">
        /// The Windows Message to process.
        /// </param>
        protected override void WndProc(ref Message m)
        {
            const int wmQueryendsession = 17;

            // WM_QUERYENDSESSION (17) arrives when Windows asks whether the session may end. The
            // application is shut down before the base handler answers the message.
            if (m.Msg == wmQueryendsession)
            {
                Log.Debug("Session is ending.");

                ShutdownApplication(false, false, false);
            }

            // The base handler still runs for every message, including this one, so default window
            // behaviour is unchanged.
            base.WndProc(ref m);
        }

        #endregion
        #region Form Events

        /// <summary>
        /// Resize and SizeChanged both re-lay out the plugin views, so they follow the form
        /// whatever way its size changes.
        /// </summary>
        private void QPR_Resize(object sender, EventArgs e)
        {
            ResizeViews();
        }

        private void QPR_FormClosing(object sender, FormClosingEventArgs e)
        {
            // el is cleared on every close attempt, whether or not the close is then cancelled.
            el = false;

            switch (e.CloseReason)
            {
                // Closes started by Application.Exit, Task Manager or Windows shutdown are let
                // through with no shutdown request, so the form closes at once.
                case CloseReason.ApplicationExitCall:
                case CloseReason.TaskManagerClosing:
                case CloseReason.WindowsShutDown:
                    break;

                default:
                    {
                        // When ek is set, a user or other close goes ahead. Otherwise the close is
                        // cancelled and routed through RequestShutdownApplication, which decides
                        // whether and how to exit.
                        if (ek)
                        {
                            break;
                        }

                        e.Cancel = true;

                        RequestShutdownApplication();

                        break;
                    }
            }
        }

        private void QPR_SizeChanged(object sender, EventArgs e)
        {
            ResizeViews();
        }

        private void SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // Only a logoff triggers shutdown here. Other session-ending reasons fall through to
            // the WndProc query-end-session path.
            if (e.Reason == SessionEndReasons.Logoff)
            {
                Log.Debug("User is logging off.");

                ShutdownApplication(false, false, false);
            }
        }

        /// <summary>
        /// Sets the monitoring service to start automatically and starts it.
        /// </summary>
        /// <returns><c>true</c> if the service is not used or was started; otherwise <c>false</c>.</returns>
        private bool ServiceAction()
        {
            const int errorAccessDenied = 5;
            const int errorServiceLogonFailed = 1069;

            // When the service is not used, only the heartbeat is stopped and the call counts as a
            // success.
            if (!Config.UseService)
            {
                ServiceHelper.StopServiceHeartbeat();

                return true;
            }

            Log.Info("Attempting to set service to run automatically...");

            // A null controller means the service is not installed, and that case goes to the
            // final else branch with a reinstall message.
            var controller = ServiceHelper.GetService(Constants.ServiceName);

            if (controller != null)
            {
                try
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        try
                        {
                            // The test-mode file must exist before the service is stopped and
                            // started, so the service can see it at start-up. The finally block
                            // below deletes it again whatever the outcome. Failing to create it is
                            // only logged.
                            File.Create(PathHelper.TestModeFile).Dispose();
                        }
                        catch (Exception exception)
                        {
                            Log.Warn(exception, "Failed to create the Test Mode file.");
                        }

                        // The heartbeat is stopped before the service is stopped, and it is
                        // started again only after the service reports Running.
                        ServiceHelper.StopServiceHeartbeat();

                        // STOP SERVICE AND ALLOW IT TO START IN TEST MODE
                        if (controller.Status == ServiceControllerStatus.Running)
                        {
                            controller.Stop();
                            // WaitForStatus with no timeout blocks the UI thread until the service
                            // actually stops.
                            controller.WaitForStatus(ServiceControllerStatus.Stopped);
                        }

                        NativeMethods.SetServiceStartMode(controller, ServiceStartMode.Automatic);

                        controller.Start();

                        // If the service is not Running within 40 seconds, WaitForStatus throws a
                        // System.ServiceProcess.TimeoutException. The generic catch below shows it
                        // and returns false.
                        controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(40));

                        // START THE HEARTBEAT
                        controller.ExecuteCommand(128);

                        ServiceHelper.StartServiceHeartbeat(Constants.ServiceName);

                        Log.Info("Started {service}.", controller.DisplayName);
                    }
                    finally
                    {
                        // The wait cursor is reset in an inner finally, so it is restored before
                        // any catch shows a dialog.
                        Cursor = Cursors.Default;
                    }
                }
                catch (InvalidOperationException invalidOperationException)
                {
                    // ServiceController wraps Win32 failures in an InvalidOperationException. The
                    // inner exception's native code picks the message: 5 (access denied) asks for
                    // elevation, and 1069 (service logon failed) triggers a reinstall.
                    if (invalidOperationException.InnerException.GetWin32ErrorCode() != null && invalidOperationException.InnerException.GetWin32ErrorCode().NativeErrorCode == errorAccessDenied)
                    {
                        ShowException(new UnauthorizedAccessException("You have insufficient privileges to start the service. Please run this application as an elevated user.", invalidOperationException), false);
                    }
                    else if (invalidOperationException.InnerException.GetWin32ErrorCode() != null && invalidOperationException.InnerException.GetWin32ErrorCode().NativeErrorCode == errorServiceLogonFailed)
                    {
                        // REINSTALL SERVICE
                        var result = string.Empty;
                        // On logon failure the service is uninstalled, the user is told, and then
                        // reinstalled through the same "/install" command that the install menu
                        // uses.
                        SyroNor.DirectoryMonitor.Service.DirectoryMonitorServiceInstaller.Uninstall(Constants.ServiceName, out result);

                        if (!string.IsNullOrEmpty(result))
                        {
                            Log.Info(result);
                        }

                        ShowMessage(PTR.MSG_SERVICE_LOGON_ERROR, PTR.TITLE_SERVICE_ERROR, HostMessageType.Error, false);

                        Process("/install");
                    }
                    else
                    {
                        ShowException(invalidOperationException, false);
                    }

                    // Every failure path returns false, and the finally block still removes the
                    // test-mode file.
                    return false;
                }
                catch (Exception exception)
                {
                    ShowException(exception, false);
                    return false;
                }
                finally
                {
                    // The delete runs only if the file exists, and a failed delete is only logged,
                    // so cleanup never hides the result of the start attempt.
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        try
                        {
                            File.Delete(PathHelper.TestModeFile);
                        }
                        catch (Exception exception)
                        {
                            Log.Warn(exception, "Failed to delete the Test Mode file.");
                        }
                    }
                }
            }
            else
            {
                ShowException(new GeneralException("The monitoring service was unable to start. Please reinstall the software and try again."), false);
                return false;
            }

            return true;
        }

        #endregion
        #region Command Events

        private void LogAppended(object sender, LogEventArgs e)
        {
            if (e.Error != null)
            {
                // Cancellations are dropped completely: they are neither shown nor counted. The
                // type is compared exactly, so subclasses such as TaskCanceledException are still
                // shown.
                if (e.Error.GetType() == typeof(OperationCanceledException))
                {
                    return;
                }
            }

            // Log events can arrive from any thread. The handler re-enters itself on the UI thread
            // and drops the entry if the control's handle does not exist yet.
            if (hs.InvokeRequired)
            {
                if (hs.IsHandleCreated)
                {
                    hs.Invoke(() => LogAppended(sender, e));
                }
            }
            else
            {
                try
                {
                    // Once the log text passes 100000 characters, the start of the text is cut.
                    // The text is cut from position 0 to 3 characters past the first '-' found at
                    // or after position 75000. That span is replaced with a bold orange notice, so
                    // roughly the oldest 75000 characters go in one step.
                    if (hs.TextLength > 100000)
                    {
                        var index = hs.Text.IndexOf('-', 75000) + 3;

                        if (index < 0)
                        {
                            index = hs.TextLength;
                        }

                        hs.Select(0, index);
                        var fontStyle = new Font(hs.SelectionFont.FontFamily, hs.SelectionFont.SizeInPoints, FontStyle.Bold);
                        hs.SelectionFont = fontStyle;
                        hs.SelectionColor = Color.Orange;
                        hs.SelectedText = string.Format(CultureInfo.CurrentCulture, "{0} (entries removed from display to conserve memory)" + Environment.NewLine, PTR.REMOVED);
                    }

                    // Moving the caret to the end before each write makes every SelectedText
                    // assignment below append rather than overwrite.
                    hs.SelectionStart = hs.TextLength;

                    var fontStyle2 = new Font(hs.SelectionFont.FontFamily, hs.SelectionFont.SizeInPoints, FontStyle.Regular);
                    hs.SelectionFont = fontStyle2;

                    // The level chooses both the colour of the level word and which counter goes
                    // up: Error and Fatal both add to eo, Warn to ep and Info to eq. Debug and
                    // Trace are coloured but not counted.
                    switch (e.Level)
                    {
                        case LogLevel.Error:
                            eo++;
                            hs.SelectionColor = Color.FromArgb(0xB0, 0x20, 0x20);

                            if (Config.ShowNotifications)
                            {
                                // The notification shows only the first line of the message, so
                                // multi-line entries such as stack traces give a one-line popup.
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), PTR.ERROR, HostMessageType.Error, true);
                            }
                            break;

                        case LogLevel.Warn:
                            ep++;
                            hs.SelectionColor = Color.FromArgb(0xE0, 0xA0, 0x20);

                            if (Config.ShowNotifications)
                            {
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), PTR.WARNING, HostMessageType.Warning, true);
                            }
                            break;

                        case LogLevel.Info:
                            eq++;
                            hs.SelectionColor = Color.FromArgb(0, 0x50, 0xB0);
                            break;

                        case LogLevel.Fatal:
                            eo++;
                            hs.SelectionColor = Color.Black;

                            if (Config.ShowNotifications)
                            {
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), PTR.ERROR, HostMessageType.Error, true);
                            }
                            break;

                        case LogLevel.Debug:
                            hs.SelectionColor = Color.FromArgb(0x20, 0x20, 0x20);
                            break;

                        case LogLevel.Trace:
                            hs.SelectionColor = Color.FromArgb(0x40, 0x40, 0x40);
                            break;
                    }

                    // Each entry is written in pieces: the level name in the level colour, then
                    // the timestamp and message in black regular text, then a newline.
                    hs.SelectedText = e.Level.ToString();
                    var fontStyle3 = new Font(hs.SelectionFont.FontFamily, hs.SelectionFont.SizeInPoints, FontStyle.Regular);
                    hs.SelectionFont = fontStyle3;
                    hs.SelectionColor = Color.Black;
                    hs.SelectedText = string.Format(CultureInfo.CurrentCulture, " @ {0:d-MMM-yyyy HH:mm:ss} {1}.{2}", DateTime.Now.ToString("d-MMM-yyyy HH:mm:ss", CultureInfo.CurrentCulture), e.Message, Environment.NewLine);

                    hs.SelectionStart = hs.TextLength;

                    // The log box auto-scrolls only while the log tab is visible and the user is
                    // not working inside it, so reading or selecting text is not disturbed.
                    // COMException from ScrollToCaret is ignored.
                    if (gi.SelectedTab == hq)
                    {
                        if (!hs.ContainsFocus)
                        {
                            try
                            {
                                hs.ScrollToCaret();
                            }
                            catch (COMException)
                            {
                            }
                        }
                    }

                    // STATUS BAR
                    ho.Visible = eo > 0;
                    // Each status-bar count is hidden while it is zero and shows its running total
                    // once at least one matching entry has been logged.
                    ho.Text = eo.ToString(CultureInfo.CurrentCulture);

                    hn.Visible = ep > 0;
                    hn.Text = ep.ToString(CultureInfo.CurrentCulture);

                    hr.Visible = eq > 0;
                    hr.Text = eq.ToString(CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>Executes the install service command action.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void InstallServiceCommand(object sender, EventArgs e)
        {
            Process("/install");
        }

        /// <summary>Executes the select log tab command action.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void SelectLogTabCommand(object sender, EventArgs e)
        {
            gi.SelectTab(hq);
        }

        /// <summary>
        /// Called when the notify icon is double clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnNotifyIconDoubleClick(object sender, EventArgs e)
        {
            RestoreWindow();
        }

        /// <summary>
        /// Called when [balloon tip clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnBalloonTipClicked(object sender, EventArgs e)
        {
            RestoreWindow();
        }

        /// <summary>
        /// Switches the notify icon between its two images.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFlashTimerTick(object sender, EventArgs e)
        {
            // Each tick swaps the tray icon between eg and eh; any other current icon becomes eg.
            ev.Icon = ev.Icon == eg ? eh : eg;
        }

        /// <summary>
        /// Shows the remaining trial time or, once it has run out, the unlock dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnTrialCheck(object sender, EventArgs e)
        {
            // Nothing happens for non-trial configurations.
            if (!Config.IsTrial)
            {
                return;
            }

            var remaining = TrialHelper.GetRemainingTime(PathHelper.UnlockKeysFile);

            // TimeSpan.MinValue from GetRemainingTime is treated as no time left. Any other value
            // is shown as the remaining days, formatted from TotalDays.
            if (remaining != TimeSpan.MinValue)
            {
                ShowMessage(string.Format(CultureInfo.CurrentCulture, PTR.MSG_TRIAL_DAYS_REMAINING, remaining.TotalDays), PTR.INFORMATION, HostMessageType.Information, false);
                return;
            }

            // When the trial has run out, a zero-days warning is shown, the configuration is saved
            // with only the last argument set, and the unlock dialog opens.
            ShowMessage(string.Format(CultureInfo.CurrentCulture, PTR.MSG_TRIAL_DAYS_REMAINING, 0), PTR.WARNING, HostMessageType.Warning, false);

            Config.Save(null, null, null, null, null, null, null, null, null, null, null, null, null, null, true);

            ShowUnlockDialog(0, string.Empty, 0);
        }

        /// <summary>
        /// Called when [monitoring plugin balloon tip].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnMonitoringPluginBalloonTip(object sender, EventArgs e)
        {
            // ea holds queued monitoring events. An empty queue, notifications turned off, or an
            // active screen saver or locked workstation all skip this tick and leave the queue
            // unchanged.
            if (ea.Count == 0)
            {
                return;
            }

            if (!Config.ShowNotifications)
            {
                return;
            }

            // SUPPRESS DURING SCREEN SAVER
            if (NativeMethods.IsScreensaverRunning() || NativeMethods.IsWorkstationLocked())
            {
                return;
            }

            var lockObject = ea.SyncRoot;
            var lockWasTaken = false;

            try
            {
                // The overload with lockWasTaken ensures Monitor.Exit in the finally block runs
                // only if the lock was actually acquired.
                Monitor.Enter(lockObject, ref lockWasTaken);

                // lastIndex counts how many events from the front of the queue went into this
                // balloon, starting at -1 so that one event gives 0.
                var lastIndex = -1;

                var directoryPath = ea[0].DirectoryPath;
                var eventTypeString = GetEventTypeString(ea[0].EventType);
                var text = new StringBuilder();

                // Only the leading run of events with the same directory and event type (compared
                // case-insensitively) is grouped. The first mismatch ends the balloon, and later
                // events wait for a later tick.
                foreach (var monitoringEventArgs in ea)
                {
                    if (!monitoringEventArgs.DirectoryPath.Equals(directoryPath, StringComparison.CurrentCultureIgnoreCase))
                    {
                        break;
                    }

                    if (!GetEventTypeString(monitoringEventArgs.EventType).Equals(eventTypeString, StringComparison.CurrentCultureIgnoreCase))
                    {
                        break;
                    }

                    if (text.Length == 0)
                    {
                        // The first event adds a header line describing the event type and
                        // directory, and each file name follows as a bullet on its own line.
                        text.AppendLine(GetEventTypeString(monitoringEventArgs.EventType, monitoringEventArgs.DirectoryPath));
                    }
                    else
                    {
                        text.Append(Environment.NewLine);
                    }

                    text.Append("• ");
                    text.Append(monitoringEventArgs.FileName);
                    lastIndex++;

                    // Text is capped at 512 characters. For example, at 530 characters the 21
                    // characters from position 509 onward are removed and an ellipsis is added,
                    // giving 510. The event that overflowed still counts as shown.
                    if (text.Length > 512)
                    {
                        text.Remove(512 - 3, text.Length - 512 + 3);
                        text.Append("\u2026");
                        break;
                    }
                }

                // The shown events are removed from the end of that range back to index 0, so
                // earlier indexes stay valid while later ones are removed.
                for (var index = lastIndex; index >= 0; index--)
                {
                    ea.RemoveAt(index);
                }

                // If events remain, the next balloon waits for the display time plus 2 seconds,
                // capped at 30 seconds. For example, BalloonTipTime 5 gives 7000 ms and 40 gives
                // 30000 ms. An empty queue sets the interval back to a 250 ms poll.
                if (ea.Count > 0)
                {
                    if (Config.BalloonTipTime * 1000 > 30000)
                    {
                        fz.Interval = 30000;
                    }
                    else
                    {
                        fz.Interval = 2000 + Config.BalloonTipTime * 1000;
                    }
                }
                else
                {
                    fz.Interval = 250;
                }

                if (WindowState == FormWindowState.Minimized || !Visible)
                {
                    // While the window is minimised or hidden, SyncWithService(true) runs before
                    // the balloon is shown.
                    SyncWithService(true);
                }

                ev.ShowBalloonTip(Config.BalloonTipTime, eventTypeString, text.ToString(), ToolTipIcon.None);
            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }

        /// <summary>
        /// Executes the command to display the settings dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ConfigureCommand(object sender, EventArgs e)
        {
            ShowSettings(false);
        }

        /// <summary>
        /// Shows the state of the monitoring service in the status bar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void UpdateServiceStatus(object sender, EventArgs e)
        {
            var service = ServiceHelper.GetService(Constants.ServiceName);

            // A missing service shows the warning image (index 3) only when the configuration
            // requires the service; otherwise the status is cleared.
            if (service == null)
            {
                if (Config.ServiceRequired)
                {
                    il.Image = ij.Images[3];
                    il.Text = PTR.STATUS_SERVICE_WARNING;

                    return;
                }

                il.Image = null;
                il.Text = string.Empty;

                return;
            }

            // Image indexes follow the status: 0 for running, 1 for paused or pausing, and 2 for
            // stopped and every pending state. Any other status clears the panel.
            switch (service.Status)
            {
                case ServiceControllerStatus.Running:
                    {
                        il.Image = ij.Images[0];
                        il.Text = PTR.STATUS_SERVICE_RUNNING;
                        break;
                    }
                case ServiceControllerStatus.Paused:
                case ServiceControllerStatus.PausePending:
                    {
                        il.Image = ij.Images[1];
                        il.Text = PTR.STATUS_SERVICE_PAUSED;
                        break;
                    }
                case ServiceControllerStatus.Stopped:
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.ContinuePending:
                    {
                        il.Image = ij.Images[2];
                        il.Text = PTR.STATUS_SERVICE_STOPPED;
                        break;
                    }
                default:
                    {
                        il.Image = null;
                        il.Text = string.Empty;
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks the monitored directories for changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            // IS THE TIMER ALREADY RUNNING?
            if (en)
            {
                // en is set here and checked first, so while a check is in progress, later timer
                // ticks return at once instead of starting overlapping checks.
                return;
            }

            // With no monitors, ei is cleared and the busy indicator stops without touching en or
            // starting a task.
            if (!ec.HasMonitors)
            {
                ei = false;
                gl.StopBusyWait();

                // NOTHING TO DO HERE!
                return;
            }

            // SET FLAG
            en = true;

            // STATUS BAR
            ft.Text = string.Concat(ft.Text, ft.Text.Length > 0 ? "; " : string.Empty, PTR.CHECKING_DIRECTORIES);

            // GET COMPLETION TASK SCHEDULER
            var uiTask = TaskScheduler.FromCurrentSynchronizationContext();

            // START WORKER THREAD
            var task = Task.Factory.StartNew(CheckDirectories, dz, TaskCreationOptions.LongRunning, TaskScheduler.Default);

            // REGISTER WHAT WE NEED TO DO WHEN THE TASK COMPLETES
            task.ContinueWith(OnCheckDirectoriesCompleted, dz, TaskContinuationOptions.None, uiTask);
        }

        private void SplitContainerControl1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ResizeViews();
        }

        /// <summary>
        /// Handles the Selected event of the tabControl1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TabControlEventArgs" /> instance containing the event data.</param>
        private void TabControlSelected(object sender, TabControlEventArgs e)
        {
            // On switching to the log tab, the log box scrolls to its caret, which sits at the end
            // after each append. COMException is ignored as in LogAppended.
            if (gi.SelectedTab == hq)
            {
                try
                {
                    hs.ScrollToCaret();
                }
                catch (COMException)
                {
                }
            }
        }

        /// <summary>Executes the force check directories command.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ForceCheckDirectoriesCommand(object sender, EventArgs e)
        {
            ga.PerformClick();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F11, F2, F4 and F7 act as shortcuts by clicking their existing buttons, so each
            // key runs exactly the same handler as the button. F2, F4 and F7 match with or without
            // modifier keys.
            if (e.Control && e.KeyCode == Keys.F11)
            {
                fi.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F2)
            {
                fa.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F4)
            {
                fb.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F7)
            {
                fx.PerformClick();
            }
        }

        /// <summary>Executes the TryAgainSyncAgainCommand.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TryAgainSyncAgainCommand(object sender, EventArgs e)
        {
            // Text in es is handled as heartbeat input. When es is empty or only whitespace, the
            // fm button is clicked instead. es is cleared in both cases.
            if (!string.IsNullOrWhiteSpace(es.Text))
            {
                ProcessHeartbeat(es.Text, false);
            }
            else
            {
                fm.PerformClick();
            }

            es.Text = string.Empty;
        }
        #endregion
        #region Methods

        /// <summary>Loads the plugin views and adds their tabs and menus.</summary>
        /// <param name="progress">The splash screen progress.</param>
        private void LoadViews(int progress)
        {
            // The settings file is read once into one XML string, and each plugin's settings are
            // picked out of it by plugin name. With no file, every plugin gets settings parsed
            // from an empty string.
            var value = string.Empty;

            if (File.Exists(eb.ExternalPluginSettingsFile))
            {
                value = File.ReadAllText(eb.ExternalPluginSettingsFile);
            }

            dx.Clear();

            // Plugins are loaded in GetPluginOrder order. A null view is skipped, and a later view
            // with an already-loaded PluginName is dropped, so the first one wins.
            foreach (var plugin in dw.OrderBy(GetPluginOrder))
            {
                try
                {
                    var view = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, value));

                    if (view != null)
                    {
                        UpdateSplash(progress, string.Format(CultureInfo.CurrentCulture, PTR.SPLASH_VIEW, view.PluginName), false);

                        if (!dx.Any(v => v.PluginName.Equals(view.PluginName)))
                        {
                            dx.Add(view);
                        }
                    }
                }
                catch (System.IO.DirectoryNotFoundException exception)
                {
                    // A DirectoryNotFoundException deletes the settings file and recreates the
                    // files. That plugin's view is skipped on this pass, and later plugins still
                    // use the settings string read earlier.
                    Log.Error(exception, "Failed to read the plugin settings file {file}; it will be recreated.", eb.ExternalPluginSettingsFile);

                    File.Delete(eb.ExternalPluginSettingsFile);
                    eb.CreateFiles();
                }
            }

            // Tabs are rebuilt from scratch. The log tab hq is added back at the end, after all
            // plugin tabs.
            gi.TabPages.Clear();

            foreach (var view in dx)
            {
                var userControl = view.GetUserControl();
                TabPage tabPageEx = null;

                // A tab page and menu entry are built for every view, but only views enabled in
                // the configuration get their tab added now. Disabled views keep a detached page
                // that the menu can add later.
                view.Enabled = Config.IsViewEnabled(view.PluginName);

                try
                {
                    tabPageEx = new TabPage(userControl.Text);

                    tabPageEx.Dock = DockStyle.Fill;
                    tabPageEx.Padding = new Padding(3);
                    tabPageEx.Name = string.Concat("tabPage", view.PluginName);
                    tabPageEx.Tag = view;
                    tabPageEx.Controls.Add(userControl);
                    userControl.Dock = DockStyle.Fill;

                    if (view.Enabled)
                    {
                        gi.TabPages.Add(tabPageEx);
                    }

                    // A tab is selected and its view marked active only when its
                    // "tabPage"+PluginName name exactly matches the saved ActiveToolTab.
                    if (Config.ActiveToolTab.Equals(tabPageEx.Name, StringComparison.Ordinal))
                    {
                        gi.SelectedTab = tabPageEx;
                        view.Active = true;
                    }

                    var toolStripMenuItem = new ToolStripMenuItem();
                    toolStripMenuItem.Text = userControl.Text;
                    toolStripMenuItem.CheckOnClick = true;
                    toolStripMenuItem.Checked = view.Enabled;
                    // OnHideView is asked on every click. If it refuses, the checkbox goes back to
                    // the view's current state and nothing else changes.
                    toolStripMenuItem.Click += (o, a) =>
                        {
                            // CAN WE DISABLE?
                            if (!view.OnHideView())
                            {
                                ((ToolStripMenuItem)o).Checked = view.Enabled;
                                return;
                            }

                            view.Enabled = ((ToolStripMenuItem)o).Checked;

                            // IS IT NOW ENABLED?
                            if (view.Enabled)
                            {
                                if (!gi.TabPages.Contains(tabPageEx))
                                {
                                    // Inserting at Count - 1 places a re-enabled tab just before
                                    // the last tab, which keeps the log tab at the end.
                                    gi.TabPages.Insert(gi.TabPages.Count - 1, tabPageEx);
                                }

                                // IT IS, THEREFORE SYNC IT
                                view.OnPageShow();

                                return;
                            }

                            // ARE WE ON THE LAST ACTIVE TAB?
                            if (ReferenceEquals(gi.SelectedTab, tabPageEx))
                            {
                                // CAN WE FIND ANOTHER TAB TO GO TO?
                                var tabPage = gi.TabPages.Cast<TabPage>().FirstOrDefault(t => !ReferenceEquals(t, tabPageEx));

                                // Before a selected tab is removed, selection moves to the first
                                // other tab, if there is one.
                                if (tabPage != null)
                                {
                                    // CHANGE TO DIFFERENT TAB
                                    gi.SelectedTab = tabPage;
                                }
                            }

                            gi.TabPages.Remove(tabPageEx);
                        };

                    hi.DropDownItems.Add(toolStripMenuItem);
                }
                catch (Exception)
                {
                    // If building the tab or menu item fails, the partly built page is disposed
                    // and the view gets no tab or toggle item. Its own menu below is still added.
                    if (tabPageEx != null)
                    {
                        if (!tabPageEx.IsDisposed)
                        {
                            // DISPOSE TAB PAGE
                            tabPageEx.Dispose();
                        }
                    }
                }

                var toolStripDropDown = view.GetMenu();

                if (toolStripDropDown != null)
                {
                    // A view's own drop-down menu goes into the gu menu strip just before its last
                    // item, so that item stays last.
                    var menuItem = new ToolStripMenuItem(userControl.Text, null, default(EventHandler), string.Concat("ToolStripMenuItem", view.PluginName));
                    menuItem.DropDown = toolStripDropDown;
                    gu.Items.Insert(gu.Items.Count - 1, menuItem);
                }
            }

            // ADD LOG TAB
            gi.TabPages.Add(hq);
            // The tab-change handler is attached only after all tabs, including the log tab, are
            // in place, so adding and selecting them during the rebuild does not raise it.
            gi.SelectedIndexChanged += OnTabSelectedIndexChanged;

            Log.Info("Successfully loaded {views} views", dx.Count);
        }

        #endregion
    }
}
