/*
 * Event handlers for the main window of a directory-monitoring tool. They handle start-up,
 * colour-coded log output, balloon notifications, periodic monitor checks, keyboard shortcuts and
 * folder selection. Log events arrive on any thread and are re-posted to the UI thread before the
 * rich text box ff is touched. The notification handler drains the shared queue cq under its
 * SyncRoot and retunes timer eb. The monitor check handler holds cy while it reconciles the grid
 * eg with cs.Monitors. The counters dd, de and df carry log totals between calls and feed the
 * status badges fb, fa and fe.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;

using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace DirectoryMonitor
{
    /// <summary>
    /// This is the main form for the Directory Monitor application.
    /// </summary>
    public sealed partial class TextFileList : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Start-up handler: sets control visibility, optionally runs an update check and, when
        /// childManager is set, shows a trial warning and the unlock dialog. Both
        /// DeploymentList.DetachAddin and the parameterless EnableStream overload run before any
        /// prompt appears.
        /// </summary>
        private void DetachAddin(object sender, EventArgs e)
        {
            // When db is true, none of the start-up work below runs.
            if (db) return;
            dc = DriveManager.GenerateCondition(3176) != 0;
            // With RemoveMemory set, the visibility comes straight from one condition value.
            // Otherwise it is true only when CopyBookmark, expressed as 0 or 1, equals another
            // value.
            var visible = SyroNor.DirectoryMonitor.UI.Config.RemoveMemory
                ? DriveManager.GenerateCondition(3184) != 0
                : (SyroNor.DirectoryMonitor.UI.Config.CopyBookmark ? 1 : 0) == DriveManager.GenerateCondition(3180);
            cancelLength.Visible = visible;
            // namesID follows cancelLength: the 0 or 1 form of visible is compared with a
            // condition value, so the two controls can be shown together or in opposite states.
            namesID.Visible = (visible ? 1 : 0) == DriveManager.GenerateCondition(3188);
            EnableStream();

            if (SyroNor.DirectoryMonitor.UI.Config.DetachAddin)
            {
                // These two calls run only when the DetachAddin config flag is set, and they run
                // before the unconditional call that follows.
                GenerateCondition(DriveManager.GenerateCondition(3192), OutlineAttribute.SPLASH_UPDATES, DriveManager.GenerateCondition(3196) != 0);
                GenerateCondition(DriveManager.GenerateCondition(3200) != 0);
            }

            GenerateCondition(DriveManager.GenerateCondition(3204), string.Empty, DriveManager.GenerateCondition(3208) != 0);
            // The deployment list is set up before the update prompt. Any modal dialog below
            // therefore opens over a populated list.
            DeploymentList.DetachAddin();

            if (!SyroNor.DirectoryMonitor.UI.Config.DetachAddin)
            {
                // Then check for new version.
                if (ActivityConverter.GenerateCondition(SyroNor.DirectoryMonitor.UI.Config.PleaseUpdateCheck, DateTime.Now.AddMonths(-1)))
                {
                    // The update branch runs only when ActivityConverter.GenerateCondition accepts
                    // the stored PleaseUpdateCheck value against the time one month before now.
                    if (ShowMessage(DriveManager.GenerateCondition(3216) != 0, OutlineAttribute.MSG_PLEASE_UPDATE, OutlineAttribute.TITLE_PLEASE_UPDATE, (HostMessageType)DriveManager.GenerateCondition(3220)) == DialogResult.Yes)
                    {
                        GenerateCondition(DriveManager.GenerateCondition(3228) != 0);
                    }
                    else
                    {
                        // Declining stores the current time plus one month as the fourteenth Save
                        // argument, with every other argument null. This defers the next prompt.
                        SyroNor.DirectoryMonitor.UI.Config.Save(null, null, null, null, null, null, null, null, null, null, null, null, null, DateTime.Now.AddMonths(1), null);
                    }
                }
            }
            // Focus returns to the form after the optional dialogs, whichever branch ran.
            Focus();

            if (childManager)
            {
                // When childManager is set, the trial message is followed by a config save and the
                // unlock dialog, in that order. CopyBookmark repeats the same three steps.
                GenerateCondition(string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_TRIAL_DAYS_REMAINING, DriveManager.GenerateCondition(3244)), OutlineAttribute.WARNING, (HostMessageType)DriveManager.GenerateCondition(3248), DriveManager.GenerateCondition(3252) != 0);
                SyroNor.DirectoryMonitor.UI.Config.Save(null, null, null, null, null, null, null, null, null, null, null, null, null, null, DriveManager.GenerateCondition(3256) != 0);
                ShowUnlockDialog((short)DriveManager.GenerateCondition(3260), string.Empty, DriveManager.GenerateCondition(3264));
            }
        }

        /// <summary>
        /// Delegates to the parameterless SelectWindow overload, which performs the monitor check
        /// outside any event.
        /// </summary>
        private void EnableStream(object sender, EventArgs e)
        {
            SelectWindow();
        }

        private void GenerateCondition(object sender, SessionEndingEventArgs e)
        {
            // Only a logoff reacts. Any other session-end reason leaves the watchers running.
            if (e.Reason == SessionEndReasons.Logoff)
            {
                Log.Debug(AspectOptions.GenerateCondition(14910));
                // We need to disable the file system watchers so that we do not get errors when the user logs off as the system drive is removed.
                EnableStream(true, true, true);
            }
        }

        /// <summary>
        /// Appends one log entry to ff with a bold coloured level name, a timestamp and the
        /// message, and updates the error, warning and fatal badges.
        /// </summary>
        private void GenerateCondition(object sender, LogEventArgs e)
        {
            if (e.Error != null)
            {
                // Errors whose runtime type matches the type resolved from PcitureSet's handle are
                // dropped without being displayed or counted.
                if (DriveAttribute.GenerateCondition(e.Error.GetType(), Type.GetTypeFromHandle(PcitureSet.GenerateCondition())))
                { return; }
            }

            // If we are updating from an event thread, then switch to UI thread.
            if (ff.InvokeRequired)
            {
                // A fresh LogEventArgs copy is queued for the UI thread and the method returns.
                // BeginInvoke does not wait, so the logging thread never blocks on the window.
                ff.BeginInvoke(new EventHandler<LogEventArgs>(GenerateCondition), this, new LogEventArgs(e.Message, e.Level, e.Error));
                return;
            }

            // Any exception inside this block is swallowed, so a failure to render one log line
            // never escapes from the logging event.
            try
            {
                // Once the box holds more than 50,000 characters, a leading block is replaced in
                // orange by a removal notice so the control does not keep growing. The block ends
                // at the index of a character found after a start position, plus an offset. If the
                // character is missing, IndexOf returns -1, and the floor check below lifts a
                // too-small result to a minimum.
                if (ff.TextLength > 50000)
                {
                    var index = ff.Text.IndexOf((char)DriveManager.GenerateCondition(3300), DriveManager.GenerateCondition(3304)) + DriveManager.GenerateCondition(3308);
                    if (index < DriveManager.GenerateCondition(3312))
                    {
                        index = DriveManager.GenerateCondition(3316);
                    }
                    // The selection runs from a fixed start for index characters. Assigning
                    // SelectedText then overwrites it with the notice.
                    ff.Select(DriveManager.GenerateCondition(3320), index);
                    ff.SelectionFont = new Font(ff.SelectionFont.FontFamily, ff.SelectionFont.SizeInPoints, (FontStyle)DriveManager.GenerateCondition(3324));
                    ff.SelectionColor = Color.Orange;
                    ff.SelectedText = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(15033), OutlineAttribute.REMOVED);
                }
                // The caret moves to the end so that each SelectedText assignment below appends
                // instead of overwriting.
                ff.SelectionStart = ff.TextLength;
                ff.SelectionFont = new Font(ff.SelectionFont.FontFamily, ff.SelectionFont.SizeInPoints, (FontStyle)DriveManager.GenerateCondition(3336));
                // Fatal and Debug both add to dd, Error adds to de and Warn adds to df. Info and
                // Trace only change the colour and are never counted.
                switch (e.Level)
                {
                    case LogLevel.Fatal:
                        dd += DriveManager.GenerateCondition(3340);
                        ff.SelectionColor = Color.Red;
                        break;
                    case LogLevel.Error:
                        de += DriveManager.GenerateCondition(3344);
                        ff.SelectionColor = Color.Gold;
                        break;
                    case LogLevel.Warn:
                        df += DriveManager.GenerateCondition(3348);
                        ff.SelectionColor = Color.Blue;
                        break;
                    case LogLevel.Debug:
                        dd += DriveManager.GenerateCondition(3352);
                        ff.SelectionColor = Color.Black;
                        break;
                    case LogLevel.Info:
                        ff.SelectionColor = Color.Green;
                        break;
                    case LogLevel.Trace:
                        ff.SelectionColor = Color.Purple;
                        break;
                }
                // The level name is written in the colour chosen above. The font and colour are
                // then reset so the timestamp and message appear in black.
                ff.SelectedText = ((object)e.Level).ToString();
                ff.SelectionFont = new Font(ff.SelectionFont.FontFamily, ff.SelectionFont.SizeInPoints, (FontStyle)DriveManager.GenerateCondition(3356));
                ff.SelectionColor = Color.Black;
                ff.SelectedText = string.Format(CultureInfo.CurrentCulture, AspectOptions.GenerateCondition(15050), DateTime.Now.ToString(AspectOptions.GenerateCondition(15079), CultureInfo.CurrentCulture), e.Message, Environment.NewLine);
                // The caret is moved to the end again so the next entry and the scroll below start
                // after the text just written.
                ff.SelectionStart = ff.TextLength;
                {
                    // Scroll to caret.
                    if (ed.SelectedTab == fd)
                    {
                        // The box scrolls only when the messages tab is selected and the box lacks
                        // focus, so a user reading or selecting text is not moved. ScrollToCaret
                        // can raise COMException, which is ignored.
                        if (!ff.ContainsFocus)
                        {
                            try
                            {
                                ff.ScrollToCaret();
                            }
                            catch (COMException) { }
                        }
                    }
                }
                // Each badge is visible only while its counter exceeds its threshold. The text is
                // refreshed on every entry, even when the badge stays hidden.
                fb.Visible = dd > DriveManager.GenerateCondition(3376);
                fb.Text = dd.ToString(CultureInfo.CurrentCulture);
                fa.Visible = de > DriveManager.GenerateCondition(3380);
                fa.Text = de.ToString(CultureInfo.CurrentCulture);
                fe.Visible = df > DriveManager.GenerateCondition(3384);
                fe.Text = df.ToString(CultureInfo.CurrentCulture);
            }
            catch (Exception) { }
        }

        private void CleanView(object sender, EventArgs e)
        {
            // Switch to the messages tab.
            ed.SelectTab(fd);
        }

        /// <summary>
        /// This handler and FreeCondition both call the parameterless RemoveMemory overload, so
        /// either event triggers the same notification path.
        /// </summary>
        private void IncreaseToolbar(object sender, EventArgs e)
        {
            RemoveMemory();
        }

        private void FreeCondition(object sender, EventArgs e)
        {
            RemoveMemory();
        }

        private void ReplacePlugin(object sender, EventArgs e)
        {
            // Flips the tray icon between cw and cx on each call, for example cw to cx and back to
            // cw. Any icon other than cw becomes cw.
            dk.Icon = dk.Icon == cw ? cx : cw;
        }

        /// <summary>
        /// Runs only when the RemoveMemory config flag is set. It reads the remaining trial time
        /// from the unlock keys file and tests it against TimeSpan.MinValue.
        /// </summary>
        private void CopyBookmark(object sender, EventArgs e)
        {
            if (SyroNor.DirectoryMonitor.UI.Config.RemoveMemory)
            {
                // Check to see the license status.
                var trialExpiration = SyroNor.Utility.WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile);
                if (Assembly.GenerateCondition(trialExpiration, TimeSpan.MinValue))
                {
                    // TotalDays is a fractional double, so the format string receives a value such
                    // as 12.5 rather than a whole day count. The method returns here without
                    // saving or opening the unlock dialog.
                    GenerateCondition(string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_TRIAL_DAYS_REMAINING, trialExpiration.TotalDays), OutlineAttribute.INFORMATION, (HostMessageType)DriveManager.GenerateCondition(3396), DriveManager.GenerateCondition(3400) != 0);
                    return;
                }

                // This path mirrors the start-up trial handling: a warning, then a config save
                // with only the last argument set, then the unlock dialog.
                GenerateCondition(string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_TRIAL_DAYS_REMAINING, DriveManager.GenerateCondition(3412)), OutlineAttribute.WARNING, (HostMessageType)DriveManager.GenerateCondition(3416), DriveManager.GenerateCondition(3420) != 0);
                SyroNor.DirectoryMonitor.UI.Config.Save(null, null, null, null, null, null, null, null, null, null, null, null, null, null, DriveManager.GenerateCondition(3424) != 0);
                ShowUnlockDialog((short)DriveManager.GenerateCondition(3428), string.Empty, DriveManager.GenerateCondition(3432));
            }
        }

        /// <summary>
        /// Shows one balloon for a batch of queued changes. It takes entries from the head of cq
        /// while their directory and event text match the first entry, up to three. For example,
        /// from [A created f1, A created f2, B created f3] it shows f1 and f2, and f3 waits for the
        /// next run.
        /// </summary>
        private void RemoveMemory(object sender, EventArgs e)
        {
            // If there are messages.
            if (cq.Count > 0)
            {
                // If not disabled.
                if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications)
                {
                    // If not screen saver running.
                    if (!SyroNor.Utility.NativeMethods.IsScreensaverRunning())
                    {
                        // If our workstation isn't locked.
                        if (!SyroNor.Utility.NativeMethods.IsWorkstationLocked())
                        {
                            var lockTaken = false;
                            try
                            {
                                // Holding cq.SyncRoot across the scan, the removal and the balloon
                                // keeps the entries read and the entries removed the same. Any
                                // other code that locks this root waits until the balloon has been
                                // raised.
                                Monitor.Enter(cq.SyncRoot, ref lockTaken);

                                var index = 0;
                                var firstPath = cq[0].DirectoryPath;
                                var firstEvent = GenerateCondition(cq[0].EventType);
                                var getHandle = new StringBuilder();

                                // The first entry is compared against its own path and event text.
                                // The header line comes from that entry, and each later file name
                                // goes on a new line.
                                foreach (var resultCallback in cq)
                                {
                                    if (!resultCallback.DirectoryPath.Equals(firstPath, StringComparison.CurrentCultureIgnoreCase) ||
                                        !GenerateCondition(resultCallback.EventType).Equals(firstEvent, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        break;
                                    }
                                    if (getHandle.Length == 0)
                                    {
                                        getHandle.AppendLine(GenerateCondition(resultCallback.EventType, resultCallback.DirectoryPath));
                                    }
                                    else
                                    {
                                        getHandle.Append(Environment.NewLine);
                                    }
                                    getHandle.Append(AspectOptions.GenerateCondition(15082));
                                    getHandle.Append(resultCallback.FileName);

                                    ++index;
                                    // At most three files go into one balloon. Any further
                                    // matching entries stay queued for later runs.
                                    if (index == 3) break;
                                }

                                // Remove the reported files from the queue.
                                for (var i = index - 1; i >= 0; --i)
                                {
                                    cq.RemoveAt(i);
                                }

                                // Decay timer.
                                if (cq.Count > 1)
                                {
                                    if (SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout * 1000 > 8000)
                                    {
                                        eb.Interval = 8000;
                                    }
                                    else
                                    {
                                        eb.Interval = 2000 + SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout * 1000;
                                    }
                                }
                                else
                                {
                                    eb.Interval = 250;
                                }

                                // If in tray or hidden.
                                if (WindowState == FormWindowState.Minimized || !Visible)
                                {
                                    CleanView(true);
                                }
                                dk.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout, firstEvent, getHandle.ToString(), (ToolTipIcon)DriveManager.GenerateCondition(3516));
                            }
                            finally
                            {
                                // The lock is released only if Enter actually acquired it, which
                                // the lockTaken flag records.
                                if (lockTaken) Monitor.Exit(cq.SyncRoot);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls the bool overload of GenerateCondition with true.
        /// </summary>
        private void CheckPartition(object sender, EventArgs e)
        {
            GenerateCondition(true);
        }

        /// <summary>
        /// Re-checks every monitor and updates the grid's state cells and icons. The branches are
        /// tested in a fixed order: paused, disabled, enabled state changed elsewhere, and
        /// directory missing. Only the third branch writes monitor.Enabled back into the grid.
        /// </summary>
        private void SelectWindow(object sender, EventArgs e)
        {
            var lockTaken = false;
            try
            {
                // Lock the monitors and collection to prevent issues cause if this timer fires more than once.
                Monitor.Enter(cy, ref lockTaken);

                // If we have monitors to check.
                if (cs.HasMonitors)
                {
                    Log.Trace(AspectOptions.GenerateCondition(15091));

                    // Indicate what we are doing.
                    dz.Text = ServerConverter.GenerateCondition(dz.Text, dz.Text.Length > DriveManager.GenerateCondition(3528) ? AspectOptions.GenerateCondition(15138) : string.Empty, OutlineAttribute.CHECKING_DIRECTORIES);

                    // Compare to the current monitor state.
                    cs.CheckAvailability(this);

                    foreach (var item in eg.Rows)
                    {
                        // PackageInfo captures the current row so that its GenerateCondition
                        // method can serve as the FirstOrDefault predicate. A row with no matching
                        // monitor yields null and is left unchanged.
                        var request = new PackageInfo();
                        request.timerInitialized = ResourceSettings.GenerateCondition(item);
                        var monitor = cs.Monitors.FirstOrDefault(request.GenerateCondition);

                        // If we have a monitor.
                        if (monitor != null)
                        {
                            // If the monitor is paused.
                            if (monitor.Paused)
                            {
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3532)].Value = DriveManager.GenerateCondition(3536) != 0;
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3540)].CellImage = GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3544));
                            }
                            // if the monitor is disabled.
                            else if (monitor.Disabled)
                            {
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3548)].Value = DriveManager.GenerateCondition(3552) != 0;
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3556)].CellImage = GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3560));
                            }
                            // Else the monitor enabled state may have changed externally most likely by the order enforcer.
                            else if (monitor.Enabled != (bool)request.timerInitialized.Cells[DriveManager.GenerateCondition(3564)].Value)
                            {
                                // Update the monitor.
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3568)].Value = monitor.Enabled;

                                // Because && binds tighter than ||, the warning icon appears when
                                // the monitor is enabled but needs an elevation the process lacks.
                                // It also appears whenever event-user detection is requested but
                                // not running, whether or not the monitor is enabled.
                                if (monitor.Enabled && (monitor.RequiresAdmin && !SyroNor.Utility.UacHelper.IsProcessElevated()) ||
                                    monitor.IncludeEventUser && !monitor.UserDetectionRunning)
                                {
                                    request.timerInitialized.Cells[DriveManager.GenerateCondition(3572)].CellImage = GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3576));
                                }
                                else
                                {
                                    // Update the colour for the enabled property.
                                    request.timerInitialized.Cells[DriveManager.GenerateCondition(3580)].CellImage = monitor.Enabled ? GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3588)) : GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3584));
                                }
                                // A directory-available balloon is raised only when cz is set and
                                // the monitor has just become enabled. Disabling a monitor never
                                // raises one.
                                if (cz && monitor.Enabled)
                                {
                                    // Notify the user.
                                    if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications && !SyroNor.Utility.NativeMethods.IsScreensaverRunning())
                                    {
                                        if (!SyroNor.Utility.NativeMethods.IsWorkstationLocked())
                                        {
                                            dk.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout,
                                                OutlineAttribute.DIRECTORY_AVAILABLE, string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_DIRECTORY_AVAILABLE, monitor.PathToMonitor), (ToolTipIcon)DriveManager.GenerateCondition(3600));
                                        }
                                    }
                                }
                            }
                            // Else if the directory no longer exists show a warning, don't change the state though.
                            else if (!Directory.Exists(monitor.PathToMonitor))
                            {
                                request.timerInitialized.Cells[DriveManager.GenerateCondition(3604)].CellImage = GenerateCondition((AddinSerializer)DriveManager.GenerateCondition(3608));
                            }
                        }
                    }

                    // Refresh the view.
                    eg.Refresh();
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(cy);
            }
            // ToggleReference runs after the lock is released, and it runs even when cs has no
            // monitors.
            ToggleReference();
        }

        private void GenerateCondition(object sender, SplitterEventArgs e)
        {
            // Moving the splitter triggers the same monitor check as the timer.
            SelectWindow();
        }

        /// <summary>
        /// When the messages tab is shown, the log box scrolls to its caret. COMException from the
        /// scroll is ignored, as it is in the log handler.
        /// </summary>
        private void GenerateCondition(object sender, TabControlEventArgs e)
        {
            // If this is the messages tab.
            if (ed.SelectedTab == fd)
            {
                // Scroll to caret.
                try
                {
                    ff.ScrollToCaret();
                }
                catch (COMException) { }
            }
        }

        private void ToggleReference(object sender, EventArgs e)
        {
            // Clicks dr, the same button the F7 shortcut triggers.
            dr.PerformClick();
        }

        /// <summary>
        /// Maps shortcuts to toolbar buttons, and at most one button fires per key. F6, F7 and F8
        /// are checked without looking at modifiers, so Ctrl+F7 also clicks dr. Ctrl+N clicks
        /// nameLength only while Control is held.
        /// </summary>
        private void GenerateCondition(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl + N
                if (e.KeyCode == Keys.N)
                {
                    nameLength.PerformClick();
                    return;
                }
            }
            // F6
            if (e.KeyCode == Keys.F6)
            {
                dq.PerformClick();
                return;
            }
            // F7
            if (e.KeyCode == Keys.F7)
            {
                dr.PerformClick();
                return;
            }
            // F8
            if (e.KeyCode == Keys.F8)
            {
                optionsID.PerformClick();
            }
        }

        /// <summary>
        /// Non-blank text in dh is added through GenerateCondition. A blank or whitespace-only box
        /// clicks pathDisposed instead. The box is cleared in both cases.
        /// </summary>
        private void ReduceDomain(object sender, EventArgs e)
        {
            // Only if we have text to display.
            if (!string.IsNullOrWhiteSpace(dh.Text))
            {
                // Add the content.
                GenerateCondition(dh.Text, DriveManager.GenerateCondition(3716) != 0);
            }
            else
            {
                pathDisposed.PerformClick();
            }
            // Clear the text box.
            dh.Text = string.Empty;
        }

        /// <summary>
        /// Lets the user pick a folder and adds it. The shell folder picker is used where
        /// CommonFileDialog is supported, and FolderBrowserDialog otherwise. TopMost is forced on
        /// while each dialog is open and then reset from the IncreaseToolbar setting, whether or
        /// not a folder was chosen.
        /// </summary>
        private void InsertTemplate(object sender, EventArgs e)
        {
            // If we are on vista or above.
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var goal = new CommonOpenFileDialog())
                {
                    goal.EnsurePathExists = true;
                    goal.EnsureValidNames = true;
                    goal.IsFolderPicker = true;
                    goal.Multiselect = false;

                    // This seems to fix the TopMost on the CommonOpenFileDialog
                    TopMost = true;
                    if (goal.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        var path = goal.FileName;
                        // Correct for shortcuts and not directories.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                var parent = Directory.GetParent(path);
                                if (parent != null)
                                {
                                    path = parent.FullName;    // Remove the file portion of the string.
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (ArgumentException) { break; }
                        }
                        GenerateCondition(path, DriveManager.GenerateCondition(3744) != 0);
                    }
                    // Put the topmost back to what the user set it to.
                    TopMost = SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar;
                }
            }
            else
            {
                // This fallback returns SelectedPath directly, so it applies no parent-directory
                // correction.
                using (var navigator = new FolderBrowserDialog())
                {
                    TopMost = true;
                    if (navigator.ShowDialog() == DialogResult.OK)
                    {
                        GenerateCondition(navigator.SelectedPath, DriveManager.GenerateCondition(3756) != 0);
                    }
                    // Put the topmost back to what the user set it to.
                    TopMost = SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar;
                }
            }
        }

        /// <summary>
        /// Filters key presses: four specific characters set Handled from a fixed condition value.
        /// Any other character is handled only if it equals one further value, and all remaining
        /// characters pass through.
        /// </summary>
        private void GenerateCondition(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == DriveManager.GenerateCondition(3760) ||
                e.KeyChar == DriveManager.GenerateCondition(3764) ||
                e.KeyChar == DriveManager.GenerateCondition(3768) ||
                e.KeyChar == DriveManager.GenerateCondition(3772))
            {
                e.Handled = DriveManager.GenerateCondition(3780) != 0;
            }
            else
            {
                e.Handled = e.KeyChar == DriveManager.GenerateCondition(3776);
            }
        }
    }
}
