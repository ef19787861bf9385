/*
 * Handles the main window's log view, its timers and its toolbar, tree and menu events for the
 * directory monitors. Log entries reach myLog_EntryLogged from any thread and are moved onto the
 * UI thread before they are written, coloured and counted in txtLog. Three timers do background
 * work: one drains the entriesToDisplayAndLog queue into tray balloons, one polls the Windows
 * service, and one starts a background check of monitored directories whose results come back on
 * the UI thread. The pause, stop and remove handlers match selected tree elements to monitors by
 * comparing element Tag with the monitor's TreeTag. They update the tree icons at once and then do
 * the slow monitor calls on a background task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Dialogs;
using FileAttributes = System.IO.FileAttributes;

namespace SyroNor.DirectoryMonitor.UI
{
    public sealed partial class FormMain : IMonitoringPluginHost
    {
        #region Debugging / Event Logging Event Handlers

        /// <summary>
        /// Writes one log entry into txtLog as a coloured level name followed by a bold black
        /// timestamp and message, then refreshes the per-level counter labels.
        /// </summary>
        void myLog_EntryLogged(object sender, LogEventArgs e)
        {
            if (e.Error != null)
            {
                // The exact type is compared, so only a plain OperationCanceledException is
                // dropped here; subclasses of it are not caught by this check and are logged.
                if (e.Error.GetType() == typeof(OperationCanceledException))
                {
                    return;
                }
            }

            // When called off the UI thread, the method calls itself again through Invoke. If the
            // box's handle does not exist yet, the entry is discarded, because Invoke needs a
            // window handle.
            if (txtLog.InvokeRequired)
            {
                if (txtLog.IsHandleCreated)
                {
                    txtLog.Invoke(() => myLog_EntryLogged(sender, e));
                }

                return;
            }

            // Any failure while writing is swallowed, so a broken write loses that one entry
            // instead of throwing back into the logger.
            try
            {
                // Trims the oldest text once the log grows past MAX_LOG_SIZE, so the box cannot
                // grow without bound.
                if (txtLog.TextLength > Const.MAX_LOG_SIZE)
                {
                    // The cut ends just past the first carriage return at or after index 600. For
                    // example, a '\r' at 640 gives pos 642, and characters 0 to 641 are replaced.
                    // If no '\r' is found, IndexOf returns -1, pos becomes 1, and the fallback
                    // below sets it to 48.
                    var pos = txtLog.Text.IndexOf('\r', 600) + 2;

                    if (pos < 26)
                    {
                        pos = 48;
                    }

                    // Selecting the head and assigning SelectedText replaces it with the bold
                    // orange REMOVED marker on its own line, showing the reader that earlier
                    // entries were cut.
                    txtLog.Select(0, pos);
                    txtLog.SelectionFont = new Font(txtLog.SelectionFont.FontFamily, txtLog.SelectionFont.SizeInPoints, FontStyle.Bold);
                    txtLog.SelectionColor = Color.Orange;
                    txtLog.SelectedText = string.Format(CultureInfo.CurrentCulture, Environment.NewLine + "[{0}]" + Environment.NewLine, Resources.REMOVED);
                }

                // Moves the caret to the end and resets the font to regular, so the level name is
                // not bold even if the trim marker or the previous entry left a bold selection
                // font.
                txtLog.SelectionStart = txtLog.TextLength;
                txtLog.SelectionFont = new Font(txtLog.SelectionFont.FontFamily, txtLog.SelectionFont.SizeInPoints, FontStyle.Regular);

                // Chooses the level colour and bumps the matching counter. Error and Fatal both
                // count as errors, while Debug and Trace are coloured but not counted.
                switch (e.Level)
                {
                    case LogLevel.Error:
                        myTotalLogEntriesError += 1;
                        txtLog.SelectionColor = Color.FromArgb(255, 0, 0);

                        // With HIGHLIGHT_EXCEPTIONS set, a message box also shows the entry, but
                        // only its first line; a multi-line message with a stack trace shows just
                        // the top line.
                        if (Config.HIGHLIGHT_EXCEPTIONS)
                        {
                            var drBlock = ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.ERROR, HostMessageType.AutoRetry);
                        }

                        break;

                    case LogLevel.Warn:
                        myTotalLogEntriesWarn += 1;
                        txtLog.SelectionColor = Color.FromArgb(255, 126, 0);

                        if (Config.HIGHLIGHT_EXCEPTIONS)
                        {
                            var drBlock = ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.WARNING, HostMessageType.AutoRetry);
                        }

                        break;

                    case LogLevel.Info:
                        myTotalLogEntriesInfo += 1;
                        txtLog.SelectionColor = Color.FromArgb(60, 179, 113);

                        break;

                    case LogLevel.Fatal:
                        myTotalLogEntriesError += 1;
                        txtLog.SelectionColor = Color.Black;

                        if (Config.HIGHLIGHT_EXCEPTIONS)
                        {
                            var drBlock = ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.ERROR, HostMessageType.AutoRetry);
                        }

                        break;

                    case LogLevel.Debug:
                        txtLog.SelectionColor = Color.FromArgb(0, 0, 255);

                        break;

                    case LogLevel.Trace:
                        txtLog.SelectionColor = Color.FromArgb(0, 0, 0);

                        break;
                }

                // The level name is inserted in the colour chosen above. The font and colour are
                // then switched, so the text that follows is bold black.
                txtLog.SelectedText = e.Level.ToString();
                txtLog.SelectionFont = new Font(txtLog.SelectionFont.FontFamily, txtLog.SelectionFont.SizeInPoints, FontStyle.Bold);
                txtLog.SelectionColor = Color.Black;

                // Each entry ends with two newlines, leaving a blank line between entries, for
                // example "Info [time]: text" followed by an empty line.
                txtLog.SelectedText = string.Format(CultureInfo.CurrentCulture, " [{0}]: {1}{2}{2}",
                            DateTime.Now.ToString(Const.DATE_FORMAT, CultureInfo.CurrentCulture),
                            e.Message,
                            Environment.NewLine);

                // Puts the caret back at the end so the next entry is appended rather than
                // inserted inside the text.
                txtLog.SelectionStart = txtLog.TextLength;

                // Auto-scrolls only while the Log tab is shown and the user is not working inside
                // the box, so reading or selecting older text is not interrupted. A COMException
                // from ScrollToCaret is ignored.
                if (tabPageLog.Equals(tabControlMain.SelectedTab))
                {
                    if (!txtLog.ContainsFocus)
                    {
                        try
                        {
                            txtLog.ScrollToCaret();
                        }
                        catch (COMException)
                        {
                        }
                    }
                }

                // Each counter label stays hidden until its count is above zero.
                lblCountErrors.Visible = myTotalLogEntriesError > 0;
                lblCountErrors.Text = myTotalLogEntriesError.ToString(CultureInfo.CurrentCulture);
                lblCountWarnings.Visible = myTotalLogEntriesWarn > 0;
                lblCountWarnings.Text = myTotalLogEntriesWarn.ToString(CultureInfo.CurrentCulture);
                lblCountInfos.Visible = myTotalLogEntriesInfo > 0;
                lblCountInfos.Text = myTotalLogEntriesInfo.ToString(CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region UI EventHandlers

        void cmiBrowseForDirectory_Click(object sender, EventArgs e)
        {
            // Passes an empty string as the starting path.
            BrowseForDirectory("");
        }

        void cmiGotoLog_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectTab(tabPageLog);
        }

        /// <summary>
        /// The flyout and the regular menu item share the same pause toggle.
        /// </summary>
        void cmiPauseMonitoringFlyout_Click(object sender, EventArgs e)
        {
            TogglePauseMonitoring();
        }

        void cmiPauseMonitoring_Click(object sender, EventArgs e)
        {
            TogglePauseMonitoring();
        }

        void trayIconBlinkTimer_Tick(object sender, EventArgs e)
        {
            // Blinks by swapping between the two stored icons on each tick; the comparison is by
            // reference to the stored original icon.
            notificationTrayIcon.Icon = notificationTrayIcon.Icon == myOriginalTrayIcon ? myOriginalTrayIconQuiet : myOriginalTrayIcon;
        }

        /// <summary>
        /// For a trial license, reports the days left. When the remaining time comes back as
        /// TimeSpan.MinValue, it warns that zero days remain, resets the trial settings and opens
        /// the unlock dialog.
        /// </summary>
        void cmiTrialLicense_Click(object sender, EventArgs e)
        {
            if (Config.IS_TRIAL_LICENSE)
            {
                var trialDaysLeft = GetTrialUnlockEndTimeRemaining(PathHelper.UnlockKeysFile);

                // TimeSpan.MinValue is the value that means no trial time remains; any other value
                // is shown through TotalDays.
                if (trialDaysLeft != TimeSpan.MinValue)
                {
                    var drOverLimit = ShowMessage(String.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, trialDaysLeft.TotalDays), Resources.INFORMATION);
                    return;
                }
                var drNoSeat = ShowMessage(String.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, 0), Resources.WARNING);

                //Reset Trial License
                Config.SaveSettings(null, null, null, null, null, null, null, null, null, null, null, null, null, null, true);

                ShowUnlockDialog();
            }
        }

        /// <summary>
        /// Shows one balloon per tick. The balloon covers the leading run of queued entries that
        /// share the first entry's directory and event display name, and only those entries are
        /// removed from the queue.
        /// </summary>
        void displayAndLogTimer_Tick(object sender, EventArgs e)
        {
            if (entriesToDisplayAndLog.Count > 0)
            {
                if (Config.ENABLE_BALLOONS)
                {
                    // While the screensaver runs or the workstation is locked, nothing is shown or
                    // removed, so the entries wait in the queue for a later tick.
                    if (!NativeMethods.IsScreensaverRunning()
                        && !NativeMethods.IsWorkstationLocked())
                    {
                        // The queue is locked for the whole build-and-remove step so the producers
                        // cannot change indices while the first entries are counted and removed.
                        lock (entriesToDisplayAndLog.SyncRoot)
                        {
                            var counter = 0;
                            // The first entry sets the group; both comparisons below ignore case.
                            var lastEventDir = entriesToDisplayAndLog[0].DirectoryPath;
                            var lastEventType = GetEventDisplayName(entriesToDisplayAndLog[0].EventType);
                            var sbEvent = new StringBuilder();

                            foreach (var eventArgs in entriesToDisplayAndLog)
                            {
                                if (!eventArgs.DirectoryPath.Equals(lastEventDir, StringComparison.OrdinalIgnoreCase)
                                    || !GetEventDisplayName(eventArgs.EventType).Equals(lastEventType, StringComparison.OrdinalIgnoreCase))
                                {
                                    break;
                                }

                                // The header line, built from the event name and directory, is
                                // written once per balloon. Later files are only separated by a
                                // newline.
                                if (sbEvent.Length == 0)
                                {
                                    sbEvent
                                        .AppendLine(GetEventDisplayName(eventArgs.EventType, eventArgs.DirectoryPath));
                                }
                                else
                                {
                                    sbEvent.Append(Environment.NewLine);
                                }

                                sbEvent
                                    .Append(" - ")
                                    .Append(eventArgs.FileName);
                                counter++;

                                // Caps the balloon text. For example, at 1010 characters
                                // Remove(512, 497) keeps characters 0 to 511 plus the last
                                // character, and "  (...)" is appended. The loop then stops, with
                                // the current entry already counted.
                                if (sbEvent.Length > 1000)
                                {
                                    sbEvent.Remove(512, sbEvent.Length - 512 - 1);
                                    sbEvent.Append("  (...)");

                                    break;
                                }
                            }

                            // The grouped entries are always the first counter items, so they are
                            // removed from index counter-1 down to 0; going backwards keeps the
                            // remaining indices valid.
                            for (var i = counter; i >= 1; i--)
                            {
                                entriesToDisplayAndLog.RemoveAt(i - 1);
                            }

                            // While entries remain and balloons have a duration, the next tick
                            // waits for the balloon plus one second, capped at 15 seconds; for
                            // example, BALLOON_TIME 5 gives 6000 ms and 20 gives 15000 ms.
                            // Otherwise the timer polls every second.
                            if ((entriesToDisplayAndLog.Count > 0) && (Config.BALLOON_TIME > 0))
                            {
                                if (Config.BALLOON_TIME * 1000 > 15000)
                                {
                                    displayAndLogTimer.Interval = 15000;
                                }
                                else
                                {
                                    displayAndLogTimer.Interval = 1000 + (Config.BALLOON_TIME * 1000);
                                }
                            }
                            else
                            {
                                displayAndLogTimer.Interval = 1000;
                            }

                            // While the window is minimized or hidden, Toggle is called with
                            // doNotToggleWindow set before the balloon is shown.
                            if (WindowState == FormWindowState.Minimized || !Visible)
                            {
                                Toggle(doNotToggleWindow: true);
                            }

                            if (Config.ENABLE_BALLOONS)
                            {
                                notificationTrayIcon.ShowBalloonTip(Config.BALLOON_TIME, lastEventType, sbEvent.ToString(), ToolTipIcon.None);
                            }
                        }
                    }
                }
            }
        }

        void notificationTrayIcon_MouseClick(object sender, EventArgs e)
        {
            Toggle();
        }

        /// <summary>
        /// Maps the service state to a status image. Index 0 is running, 1 is paused or pausing,
        /// and 2 is stopped or any other pending state; a missing service while USE_SERVICE is on
        /// shows warning image 3.
        /// </summary>
        void serviceStatusTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                var service = ServiceHelper.GetService(Const.SERVICE_NAME);

                if (service != null)
                {
                    switch (service.Status)
                    {
                        case ServiceControllerStatus.Running:
                            lblServiceStatus.Image = imageListStatus.Images[0];
                            lblServiceStatus.Text = Resources.STATUS_SERVICE_RUNNING;

                            break;

                        case ServiceControllerStatus.PausePending:
                        case ServiceControllerStatus.Paused:
                            lblServiceStatus.Image = imageListStatus.Images[1];
                            lblServiceStatus.Text = Resources.STATUS_SERVICE_PAUSED;

                            break;

                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.ContinuePending:
                            lblServiceStatus.Image = imageListStatus.Images[2];
                            lblServiceStatus.Text = Resources.STATUS_SERVICE_STOPPED;

                            break;

                        default:
                            lblServiceStatus.Image = null;
                            lblServiceStatus.Text = string.Empty;

                            break;
                    }
                }
                else if (Config.USE_SERVICE)
                {
                    lblServiceStatus.Image = imageListStatus.Images[3];
                    lblServiceStatus.Text = Resources.STATUS_SERVICE_WARNING;
                }
                else
                {
                    lblServiceStatus.Image = null;
                    lblServiceStatus.Text = string.Empty;
                }
            }
            catch (ExternalException exc)
            {
                // An ExternalException from querying the service is logged and the label keeps its
                // previous state.
                Log.Error(exc, MethodInfo.GetCurrentMethod().GetFullName());
            }
        }

        /// <summary>
        /// Starts a directory check unless one is already running or initialization is still under
        /// way. isProcessingAdd is set here and acts as the guard against starting a second check.
        /// </summary>
        void checkDirectoriesTimer_Tick(object sender, EventArgs e)
        {
            if (!isProcessingAdd)
            {
                if (!isInitializationInProgress)
                {
                    if (myManager.HasMonitors)
                    {
                        isProcessingAdd = true;
                        // Appends the checking message to any existing status text, using " | " as
                        // the separator.
                        lblStatus.Text = string.Concat(lblStatus.Text, lblStatus.Text.Length > 0 ? " | " : string.Empty, Resources.CHECKING_DIRECTORIES);

                        // The scheduler must be captured here, on the UI thread, so the two
                        // continuations can touch controls. The check itself runs on the thread
                        // pool.
                        var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                        // Each stage takes myCancellationToken, so cancelling it keeps the
                        // continuations that have not started yet from running.
                        Task.Factory.StartNew(CheckMonitoredDirectories, myCancellationToken, TaskCreationOptions.None, TaskScheduler.Default)
                            .ContinueWith(OnMonitoredDirectoriesChecked, myCancellationToken, TaskContinuationOptions.None, uiScheduler)
                            .ContinueWith(OnDirectoryCheckFinished, myCancellationToken, TaskContinuationOptions.None, uiScheduler);

                        return;
                    }

                    // With no monitors there is nothing to check, so the first-start state is
                    // cleared, the busy indicator is stopped and the status is refreshed directly.
                    isFirstMonitoringProcessStart = false;
                    tvMonitors.StopBusyWait();
                    UpdateMonitoringStatus();
                }
            }
        }

        void splitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter position is saved on every move.
            SaveSplitterPosition();
        }

        void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            // Jumps to the newest entry when the Log tab is opened, because writes skip scrolling
            // while the tab is hidden.
            if (tabPageLog.Equals(tabControlMain.SelectedTab))
            {
                try
                {
                    txtLog.ScrollToCaret();
                }
                catch (COMException)
                {
                }
            }
        }

        void tvMonitors_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a monitor reuses the edit menu item's click logic.
            cmiEditMonitor.PerformClick();
        }

        /// <summary>
        /// Keyboard shortcuts forward to toolbar buttons: Ctrl+N creates, Delete removes, F2 edits
        /// and F5 pauses. Each return keeps a key press to a single action.
        /// </summary>
        void tvMonitors_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                tsbCreateMonitor.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                tsbRemoveMonitor.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F2)
            {
                tsbEditMonitor.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F5)
            {
                tsbMonitoringPause.PerformClick();
            }
        }

        /// <summary>
        /// Non-blank text is added as a monitor; blank text opens the folder picker instead. The
        /// box is cleared in both cases.
        /// </summary>
        void txtAddMonitor_KeyDown(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtAddMonitor.Text))
            {
                AddG(txtAddMonitor.Text);
            }
            else
            {
                tscbGlobalAddFolders.PerformClick();
            }

            txtAddMonitor.Text = string.Empty;
        }

        /// <summary>
        /// Opens the Vista-style folder picker where the platform supports it and the classic
        /// FolderBrowserDialog otherwise. The form is kept TopMost while either dialog is open and
        /// then set back to IS_TOPMOST.
        /// </summary>
        void tscbGlobalAddFolders_Click(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var cfd = new CommonOpenFileDialog { EnsurePathExists = true, EnsureValidNames = true, IsFolderPicker = true, Multiselect = true, })
                {
                    TopMost = true;

                    if (cfd.ShowDialog().Equals(CommonFileDialogResult.Ok))
                    {
                        // Only cfd.FileName is read, even though the dialog allows several
                        // selections.
                        var path = cfd.FileName;

                        // Walks up parent directories until it reaches one that exists, so a path
                        // that vanished after selection still adds its nearest existing ancestor.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                var p = Directory.GetParent(path);

                                if (p != null)
                                {
                                    path = p.FullName;
                                }
                            }
                            catch (ArgumentException)
                            {
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(path))
                        {
                            AddG(path);
                        }
                    }

                    TopMost = Config.IS_TOPMOST;
                }
            }
            else
            {
                using (var fbd = new FolderBrowserDialog())
                {
                    TopMost = true;

                    if (fbd.ShowDialog().Equals(DialogResult.OK))
                    {
                        if (!string.IsNullOrWhiteSpace(fbd.SelectedPath))
                        {
                            AddG(fbd.SelectedPath);
                        }
                    }

                    TopMost = Config.IS_TOPMOST;
                }
            }
        }

        void txtLog_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // A link clicked in the log is opened through ExternalProcessHelper.
            var result = ExternalProcessHelper.LaunchUrl(e.LinkText);
        }

        void txtAddMonitor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the key press as handled for \ / | " and <, so those characters are never
            // typed into the add box.
            e.Handled = e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == '|' || e.KeyChar == '"' || e.KeyChar == '<';
        }

        /// <summary>
        /// Shows the pause icon on each selected monitor at once, then pauses the monitors on a
        /// background task. Afterwards, TogglePauseMonitoring runs on the thread pool, not on the
        /// UI thread. Elements without a matching monitor are skipped.
        /// </summary>
        void tsbPauseMonitoring_Click(object sender, EventArgs e)
        {
            var selectedElements = new List<FileSystemMonitor>();

            foreach (TreeListElement element in tvMonitors.SelectedElements)
            {
                var monitor = myManager.Monitors.FirstOrDefault(fsm => element.Tag.Equals(fsm.TreeTag));
                if (monitor == null)
                {
                    continue;
                }

                element.Cells[1].CellImage = GetImageFromList(ImagesTreeList.ImgPause);
                element.Cells[1].Value = true;
                selectedElements.Add(monitor);
            }

            if (selectedElements.Any())
            {
                Task.Factory.StartNew(() =>
                {
                    foreach (var monitor in selectedElements)
                    {
                        monitor.PauseMonitoring();
                    }
                }, myCancellationToken).ContinueWith(task => TogglePauseMonitoring(), myCancellationToken, TaskContinuationOptions.None, TaskScheduler.Default);
            }

            tvMonitors.Refresh();
        }

        /// <summary>
        /// Uses the same pattern as pausing, but with the stop icon and StopMonitoring.
        /// </summary>
        void tsbMonitoringStop_Click(object sender, EventArgs e)
        {
            var selectedElements = new List<FileSystemMonitor>();

            foreach (TreeListElement element in tvMonitors.SelectedElements)
            {
                var monitor = myManager.Monitors.FirstOrDefault(fsm => element.Tag.Equals(fsm.TreeTag));
                if (monitor == null)
                {
                    continue;
                }

                element.Cells[1].CellImage = GetImageFromList(ImagesTreeList.ImgStop);
                element.Cells[1].Value = true;
                selectedElements.Add(monitor);
            }

            if (selectedElements.Any())
            {
                var task = Task.Factory.StartNew(() =>
                {
                    foreach (var monitor in selectedElements)
                    {
                        monitor.StopMonitoring();
                    }
                }, myCancellationToken).ContinueWith(task2 => TogglePauseMonitoring(), myCancellationToken, TaskContinuationOptions.None, TaskScheduler.Default);
            }

            tvMonitors.Refresh();
        }

        /// <summary>
        /// Stops each selected monitor and removes it from the manager. The manager is saved once
        /// after the loop, and GlobalUpdateMonitored then runs on the thread pool.
        /// </summary>
        void tsbGlobalRemove_Click(object sender, EventArgs e)
        {
            var selectedElements = new List<FileSystemMonitor>();

            foreach (TreeListElement element in tvMonitors.SelectedElements)
            {
                var monitor = myManager.Monitors.FirstOrDefault(fsm => element.Tag.Equals(fsm.TreeTag));
                if (monitor == null)
                {
                    continue;
                }

                element.Cells[1].CellImage = GetImageFromList(ImagesTreeList.ImgDelete);
                element.Cells[1].Value = true;
                selectedElements.Add(monitor);
            }

            if (selectedElements.Any())
            {
                Task.Factory.StartNew(() =>
                {
                    foreach (var monitor in selectedElements)
                    {
                        monitor.StopMonitoring();
                        myManager.Remove(monitor);
                    }
                    myManager.Save();
                }, myCancellationToken).ContinueWith(task => GlobalUpdateMonitored(), myCancellationToken, TaskContinuationOptions.None, TaskScheduler.Default);
            }

            tvMonitors.Refresh();
        }

        void tsbGlobalUpdate_Click(object sender, EventArgs e)
        {
            // Runs the directory check at once through the timer handler, so the same busy and
            // initialization guards apply.
            checkDirectoriesTimer_Tick(sender, e);
        }

        void tsbCreateMonitor_Click(object sender, EventArgs e)
        {
            // Guid.Empty asks Add for a new monitor rather than an existing one.
            Add(Guid.Empty);
        }

        void tsbEditMonitor_Click(object sender, EventArgs e)
        {
            // Editing, like cloning, acts only when exactly one monitor is selected.
            if ( tvMonitors.SelectedElements.Count == 1 )
            {
                LoadMonitorSettings(FindMonitor());
            }
        }

        /// <summary>
        /// Clones the selected monitor through an XML round trip. The Id and TreeTag attributes are
        /// removed, so the copy does not carry the original's values. The copy is then added
        /// paused, given its plugin settings, placed in the tree and saved.
        /// </summary>
        void tsbCloneMonitor_Click(object sender, EventArgs e)
        {
            if ( tvMonitors.SelectedElements.Count == 1 )
            {
                try
                {
                    var xml = XmlSerializerHelper.ToXml<FileSystemMonitor>(myManager.Monitors.Where(IsSelectedMonitor).ToList());

                    if ( !string.IsNullOrEmpty(xml) )
                    {
                        var document = XDocument.Parse(xml);
                        var monitorElement = document.Root.Descendants("FileSystemMonitor").FirstOrDefault();

                        if ( monitorElement != null )
                        {
                            var idAttribute = monitorElement.Attribute("Id");
                            var treeTagAttribute = monitorElement.Attribute("TreeTag");

                            if ( idAttribute != null )
                            {
                                idAttribute.Remove();
                            }

                            if ( treeTagAttribute != null )
                            {
                                treeTagAttribute.Remove();
                            }
                        }

                        try
                        {
                            // The copy is wired to the same event and plugin-error handlers as the
                            // other monitors. If deserialization yields no monitor, First throws
                            // InvalidOperationException, which the handler below reports.
                            var monitor = myManager.Add(XmlSerializerHelper.FromXml<FileSystemMonitor>(document.ToString()).First(), myMonitor_Event, myMonitor_PluginError);

                            if ( monitor != null )
                            {
                                var paused = monitor.PauseMonitoring();
                                monitor.LoadPluginSettings();
                                AddMonitorToTree(monitor, true);
                                myManager.Save();
                            }
                        }
                        catch ( ReflectionTypeLoadException exc )
                        {
                            // Collects every non-null loader exception into one log entry before
                            // the plugin-loading error message is shown.
                            var sbLoaderErrors = new StringBuilder();

                            foreach ( var loaderException in exc.LoaderExceptions )
                            {
                                if ( loaderException != null )
                                {
                                    sbLoaderErrors.AppendLine(loaderException.ToString());
                                }
                            }

                            Log.Error(exc, "Plugin loader exceptions: {0}", sbLoaderErrors.ToString());
                            ShowMessage(true, Resources.MSG_PLUGIN_LOADING_ERROR, Resources.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
                        }
                        catch ( InvalidOperationException exc )
                        {
                            Log.Error(exc, MethodInfo.GetCurrentMethod().GetFullName());
                            var drCloneError = ShowMessage(true, exc.Message, Resources.ERROR, HostMessageType.Error);
                        }
                    }
                }
                catch ( NullReferenceException exc )
                {
                    Log.Error(exc, MethodInfo.GetCurrentMethod().GetFullName());
                    var drCloneError = ShowMessage(true, exc.Message, Resources.ERROR, HostMessageType.Error);
                }
            }
        }

        #endregion
        
    }
}
