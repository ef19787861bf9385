/*
 * Event handlers for a form that hosts monitoring plugins, tying its controls to a set of file
 * system monitors held in fb. Log events are marshalled onto iu's thread. There each entry is
 * written with a colour per level, the text is trimmed once it gets large, and the error, warning
 * and information counts are shown in ip, io and it. Monitoring events queued in ez are drained in
 * batches by R, which builds one balloon tip per run of events with the same directory and event
 * title and resets timer gy. Start, stop, toggle, check and duplicate actions read the selected
 * grid rows in hk and run the monitor work through Task.Factory.StartNew with ey as the
 * cancellation token. Flags fm, fj and fh are shared between M and the code it calls, and ez is
 * accessed under its SyncRoot lock.
 */
namespace A
{
    using Microsoft.WindowsAPICodePack.Dialogs;
    using Microsoft.WindowsAPICodePack.Taskbar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.DirectoryMonitor.UI.Properties;
    using SyroNor.Utility;
    using NetSparkle;
    using CG.Controls.Grid;
    using System.Windows.Forms;
    using System.Linq;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Globalization;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.ServiceProcess;
    using System.Resources;
    using System.Xml.Linq;

    public sealed partial class ETI : Form, IMonitoringPluginHost
    {
        private void D(object sender, LogEventArgs e)
        {
            // Log events carrying a ThreadAbortException are dropped. The type test is exact, so
            // subclasses would not match.
            if (e.Error != null && e.Error.GetType().Equals(typeof(ThreadAbortException)))
            {
                return;
            }

            // Off iu's thread the handler re-enters itself through Invoke. If iu has no handle
            // yet, the entry is discarded rather than queued.
            if (iu.InvokeRequired)
            {
                if (iu.IsHandleCreated)
                {
                    iu.Invoke(() => D(sender, e));
                }
            }
            else
            {
                try
                {
                    // Once the text passes 1,000,000 characters, about the first half is replaced
                    // by the YPI.REMOVED marker.
                    if (iu.TextLength > 1000000)
                    {
                        // The cut ends just after the first newline at or beyond offset 500000, so
                        // whole lines are removed. With no newline, IndexOf gives -1, which
                        // becomes 0 and is raised to 500000 below. A newline at 500010 gives a
                        // removal length of 500011.
                        int removeLength = iu.Text.IndexOf('\n', 500000) + 1;

                        if (removeLength < 500000)
                        {
                            removeLength = 500000;
                        }
                        iu.Select(0, removeLength);
                        iu.SelectionFont = new Font(iu.SelectionFont.FontFamily, iu.SelectionFont.SizeInPoints, FontStyle.Regular);
                        iu.SelectionColor = Color.Orange;
                        iu.SelectedText = string.Format(CultureInfo.CurrentCulture, "{0}", YPI.REMOVED);
                    }

                    // Moving the caret to the end makes each SelectedText assignment below append
                    // rather than overwrite.
                    iu.SelectionStart = iu.TextLength;
                    iu.SelectionFont = new Font(iu.SelectionFont.FontFamily, iu.SelectionFont.SizeInPoints, FontStyle.Bold);

                    // Only Error and Fatal raise fn, Warning raises fo and Information raises fp.
                    // Debug and Trace change only the colour, and a level with no case keeps the
                    // previous selection colour.
                    switch (e.Level)
                    {
                        case LogLevel.Error:
                            fn = fn + 1;
                            iu.SelectionColor = Color.FromArgb(149, 9, 0);
                            // When Config.D is set, only the first line of a multi-line message is
                            // passed on with the error title.
                            if (SyroNor.DirectoryMonitor.UI.Config.D)
                            {
                                var Id = this.D(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), ETI.YPI.ERROR, HostMessageType.Error);
                            }

                            break;
                        case LogLevel.Warning:
                            fo = fo + 1;
                            iu.SelectionColor = Color.FromArgb(190, 143, 0);
                            if (SyroNor.DirectoryMonitor.UI.Config.D)
                            {
                                this.D(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), ETI.YPI.WARNING, HostMessageType.Warning);
                            }

                            break;
                        case LogLevel.Information:
                            fp = fp + 1;
                            iu.SelectionColor = Color.FromArgb(0, 85, 149);
                            break;
                        case LogLevel.Fatal:
                            fn = fn + 1;
                            iu.SelectionColor = Color.Black;
                            if (SyroNor.DirectoryMonitor.UI.Config.D)
                            {
                                this.D(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), ETI.YPI.ERROR, HostMessageType.Error);
                            }

                            break;
                        case LogLevel.Debug:
                            iu.SelectionColor = Color.FromArgb(198, 198, 198);
                            break;
                        case LogLevel.Trace:
                            iu.SelectionColor = Color.FromArgb(214, 214, 214);
                            break;
                    }

                    // The level name is written bold in the level colour. Then the font and colour
                    // are reset so the timestamp and message appear regular and black.
                    iu.SelectedText = e.Level.ToString();
                    iu.SelectionFont = new Font(iu.SelectionFont.FontFamily, iu.SelectionFont.SizeInPoints, FontStyle.Regular);
                    iu.SelectionColor = Color.Black;
                    // The bracketed stamp is the DateTime.Now string already formatted with the
                    // current culture's long pattern, followed by the message and a newline.
                    iu.SelectedText = string.Format(CultureInfo.CurrentCulture, "[{0:dd/MM/yyyy HH:mm:ss}] {1}{2}", DateTime.Now.ToString("dddd d 'de' MMMM 'de' yyyy HH:mm:ss", CultureInfo.CurrentCulture), e.Message, Environment.NewLine);
                    iu.SelectionStart = iu.TextLength;
                    // Auto-scroll happens only when tab ir is selected and iu does not hold focus.
                    // ScrollToCaret COM failures are ignored.
                    if (hh.SelectedTab == ir)
                    {
                        if (!iu.ContainsFocus)
                        {
                            try
                            {
                                iu.ScrollToCaret();
                            }
                            catch (COMException)
                            {
                            }
                        }
                    }

                    // Each counter label is hidden while its count is zero and otherwise shows the
                    // count as text.
                    ip.Visible = fn > 0;
                    ip.Text = fn.ToString(CultureInfo.CurrentCulture);

                    io.Visible = fo > 0;
                    io.Text = fo.ToString(CultureInfo.CurrentCulture);

                    it.Visible = fp > 0;
                    it.Text = fp.ToString(CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                }
            }
        }

        private void V(object sender, EventArgs e)
        {
            this.D("Unlock");
        }

        private void O(object sender, EventArgs e)
        {
            hh.SelectTab(ir);
        }

        private void T(object sender, EventArgs e)
        {
            S();
        }


        private void S(object sender, EventArgs e)
        {
            S();
        }

        private void C(object sender, EventArgs e)
        {
            // Alternates fu.Icon between ff and fg by reference. Any other current icon is
            // replaced by ff.
            fu.Icon = ReferenceEquals(fu.Icon, ff)
                        ? fg
                        : ff;
        }

        private void W(object sender, EventArgs e)
        {
            // Runs only when Config.R is set. A remaining time other than TimeSpan.MinValue is
            // reported as TotalDays, which may be fractional, and nothing else happens.
            if (SyroNor.DirectoryMonitor.UI.Config.R)
            {
                var a = PathHelper.UnlockKeysFile.GetTimeToExpire();
                if (a != TimeSpan.MinValue)
                {
                    var q = this.D(string.Format(CultureInfo.CurrentCulture, ETI.YPI.MSG_TRIAL_DAYS_REMAINING, a.TotalDays), ETI.YPI.INFORMATION, HostMessageType.Information, true);
                    return;
                }

                // The MinValue case reports zero days, calls Config.D with config_Unregistered set
                // and every other argument null, and then opens the unlock dialog.
                var w = this.D(string.Format(CultureInfo.CurrentCulture, ETI.YPI.MSG_TRIAL_DAYS_REMAINING, 0), ETI.YPI.WARNING, HostMessageType.Warning, true);

                SyroNor.DirectoryMonitor.UI.Config.D(null, null, null, null, null, null, null, null, null, null, null, null, null, null, config_Unregistered: true);

                ShowUnlockDialog(0, string.Empty, 0);
            }
        }

        private void R(object sender, EventArgs e)
        {
            // Nothing is shown while the screensaver runs or the workstation is locked. The queued
            // events stay in ez for a later tick.
            if (ez.Count > 0)
            {
                if (SyroNor.DirectoryMonitor.UI.Config.D)
                {
                    if (!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
                    {
                        // Locking ez.SyncRoot keeps the scan and the removal below in step with
                        // whatever adds to ez elsewhere.
                        lock (ez.SyncRoot)
                        {
                            var count = 0;
                            var directoryPath = ez[0].DirectoryPath;
                            var eventTitle = D(ez[0].EventType);
                            var sb = new StringBuilder();

                            // Takes only the leading run of events whose directory (compared
                            // case-insensitively) and event title match the first event. The first
                            // mismatch ends the batch.
                            foreach (var monitoringEventArgs in ez)
                            {
                                if (!monitoringEventArgs.DirectoryPath.Equals(directoryPath, StringComparison.OrdinalIgnoreCase)
                                    || !D(monitoringEventArgs.EventType).Equals(eventTitle, StringComparison.OrdinalIgnoreCase))
                                {
                                    break;
                                }

                                if (sb.Length == 0)
                                {
                                    // The first event contributes a header line built from its
                                    // event type and directory. Each file name follows on its own
                                    // line, indented by ten spaces.
                                    sb.AppendLine(D(monitoringEventArgs.EventType, monitoringEventArgs.DirectoryPath));
                                }
                                else
                                {
                                    sb.Append(Environment.NewLine);
                                }

                                sb.Append("          ");
                                sb.Append(monitoringEventArgs.FileName);

                                count += 1;

                                // The body is capped near 2000 characters. At 2050 characters it
                                // is cut back to 1986 and "..." is added, giving 1989. The event
                                // that overflowed still counts as consumed.
                                if (sb.Length > 2000)
                                {
                                    sb.Remove(2000 - 14, sb.Length - 2000 + 14);
                                    sb.Append("...");
                                    break;
                                }
                            }

                            // Removing from the highest index down deletes exactly the first count
                            // events without shifting the ones still to be removed.
                            for (var i = count - 1; i >= 0; i -= 1)
                            {
                                ez.RemoveAt(i);
                            }

                            if (ez.Count > 0)
                            {
                                // With events left, the next tick waits 5000 ms plus Config.D
                                // seconds, capped at 300000 ms. Config.D = 10 gives 15000 ms, and
                                // Config.D = 400 gives 300000. Zero or less, or an empty queue,
                                // gives 5000 ms.
                                if (SyroNor.DirectoryMonitor.UI.Config.D > 0)
                                {
                                    if (SyroNor.DirectoryMonitor.UI.Config.D * 1000 > 300000)
                                    {
                                        gy.Interval = 300000;
                                    }
                                    else
                                    {
                                        gy.Interval = 5000 + (SyroNor.DirectoryMonitor.UI.Config.D * 1000);
                                    }
                                }
                                else
                                {
                                    gy.Interval = 5000;
                                }
                            }
                            else
                            {
                                gy.Interval = 5000;
                            }

                            if (WindowState == FormWindowState.Minimized || !this.Visible)
                            {
                                V(false);
                            }

                            if (SyroNor.DirectoryMonitor.UI.Config.D)
                            {
                                // The balloon's title is the shared event title and its text is
                                // the batched body. Config.D supplies the display timeout.
                                fu.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.D, eventTitle, sb.ToString(), ToolTipIcon.Info);
                            }
                        }
                    }
                }
            }
        }

        private void N(object sender, EventArgs e)
        {
            this.D(false);
        }

        private void Z(object sender, EventArgs e)
        {
            try
            {
                // A null result means the service was not found. The icon then depends on
                // Config.T.
                var s = ServiceHelper.GetService(SyroNor.DirectoryMonitor.Common.Constants.ServiceName);

                if (s != null)
                {
                    switch (s.Status)
                    {
                        case ServiceControllerStatus.Running:
                            jn.Image = jl.Images[4];
                            jn.Text = YPI.STATUS_SERVICE_RUNNING;
                            break;

                        case ServiceControllerStatus.Paused:
                        case ServiceControllerStatus.PausePending:
                            jn.Image = jl.Images[3];
                            jn.Text = YPI.STATUS_SERVICE_PAUSED;
                            break;

                        // StopPending, StartPending and ContinuePending all show the stopped
                        // image. Only PausePending is grouped with Paused.
                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.ContinuePending:
                            jn.Image = jl.Images[2];
                            jn.Text = YPI.STATUS_SERVICE_STOPPED;
                            break;

                        // Any status not listed here, and a missing service when Config.T is
                        // false, clear both the icon and the text.
                        default:
                            jn.Image = Resources.Transparent_1px;
                            jn.Text = string.Empty;
                            break;
                    }
                }
                else
                {
                    if (SyroNor.DirectoryMonitor.UI.Config.T)
                    {
                        jn.Image = jl.Images[5];
                        jn.Text = YPI.STATUS_SERVICE_WARNING;
                    }
                    else
                    {
                        jn.Image = Resources.Transparent_1px;
                        jn.Text = string.Empty;
                    }
                }
            }
            catch (ExternalException ex)
            {
                // Only ExternalException and its subclasses, such as Win32Exception, are caught
                // and logged. Other exceptions propagate.
                Log.Error(ex, "Failed to check the service status. Details: {ExceptionDetail}");
            }
        }

        private void M(object sender, EventArgs e)
        {
            // fm and fj both block a new check, so only one background check can be in progress
            // from this handler.
            if (!fm && !fj)
            {
                if (fb.HasMonitors)
                {
                    fm = true;

                    // " - " is inserted only when gs already has text, so an empty status becomes
                    // just the checking message.
                    gs.Text = string.Concat(gs.Text, (gs.Text.Length > 0) ? " - " : string.Empty, YPI.CHECKING_DIRECTORIES);

                    // The UI context is captured here, on the UI thread, so both continuations run
                    // there.
                    var fromCurrentSynchronizationContext = TaskScheduler.FromCurrentSynchronizationContext();

                    // The check runs as a long-running task on the default scheduler and can be
                    // cancelled through ey. A cancelled task triggers neither continuation.
                    var checkTask = Task.Factory.StartNew(() => this.D(Guid.Empty) , ey, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                    checkTask
                        .ContinueWith(task =>
                        {
                            this.D(true);
                        }, ey, TaskContinuationOptions.OnlyOnRanToCompletion, fromCurrentSynchronizationContext);
                    checkTask
                        .ContinueWith(task =>
                        {
                            // On failure the busy flag is cleared before R() runs, so a later tick
                            // can start another check.
                            fm = false;
                            R();
                        }, ey, TaskContinuationOptions.OnlyOnFaulted, fromCurrentSynchronizationContext);
                }
                else
                {
                    // With no monitors there is nothing to check. fh is set, the busy indicator on
                    // hk is stopped and R() runs directly.
                    fh = true;
                    hk.StopBusyWait();
                    R();
                }
            }
        }

        private void D(object sender, SplitterEventArgs e)
        {
            W();
        }

        private void D(object sender, TabControlEventArgs e)
        {
            if (hh.SelectedTab == ir)
            {
                try
                {
                    iu.ScrollToCaret();
                }
                catch (COMException)
                {
                }
            }
        }

        private void B(object sender, EventArgs e)
        {
            gz.PerformClick();
        }

        private void D(object sender, KeyEventArgs e)
        {
            // Each shortcut clicks the matching control and returns, so one key event triggers at
            // most one action: Ctrl+C clicks gh, F2 fz, F5 ga and F10 gw.
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    gh.PerformClick();
                    return;
                }
            }

            if (e.KeyCode == Keys.F2)
            {
                fz.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F5)
            {
                ga.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F10)
            {
                gw.PerformClick();
            }
        }

        private void L(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace clicks gl instead. fr is cleared in both
            // cases.
            if (!string.IsNullOrWhiteSpace(fr.Text))
            {
                this.D(fr.Text, true);
            }
            else
            {
                gl.PerformClick();
            }

            fr.Text = string.Empty;
        }

        private void E(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var folderDialog = new CommonOpenFileDialog
                {
                    EnsurePathExists = true,
                    EnsureValidNames = true,
                    IsFolderPicker = true,
                    Multiselect = false
                })
                {
                    // The form is made topmost while the dialog is open and afterwards returns to
                    // the Config.O setting.
                    TopMost = true;

                    if (folderDialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        var path = folderDialog.FileName;

                        // Walks up from the chosen path to the nearest existing ancestor. C:\a\b
                        // with b missing becomes C:\a. A path with no existing ancestor, or one
                        // GetParent rejects, becomes empty and is not added.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                var parent = Directory.GetParent(path);

                                if (parent != null)
                                {
                                    path = parent.FullName;
                                }
                                else
                                {
                                    path = string.Empty;
                                    break;
                                }
                            }
                            catch (ArgumentException)
                            {
                                path = string.Empty;
                                break;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(path))
                        {
                            this.D(path, true);
                        }
                    }

                    TopMost = SyroNor.DirectoryMonitor.UI.Config.O;
                }
            }
            else
            {
                // FolderBrowserDialog is used when the common file dialog is not supported on the
                // platform.
                using (var folderDialog = new FolderBrowserDialog())
                {
                    TopMost = true;

                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(folderDialog.SelectedPath))
                        {
                            this.D(folderDialog.SelectedPath, true);
                        }
                    }

                    TopMost = SyroNor.DirectoryMonitor.UI.Config.O;
                }
            }
        }

        private void D(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // The link text is started through the shell, and the returned Process is disposed
                // at once. A Win32Exception, as when no handler is registered for the text, is
                // ignored.
                Process.Start(e.LinkText).Dispose();
            }
            catch (Win32Exception)
            {
            }
        }

        private void D(object sender, KeyPressEventArgs e)
        {
            // Marking the key press handled stops [, ], {, } and \ from being typed into the
            // control.
            e.Handled = e.KeyChar == '['
                || e.KeyChar == ']'
                || e.KeyChar == '{'
                || e.KeyChar == '}'
                || e.KeyChar == '\\';
        }

        private void U(object sender, EventArgs e)
        {
            var activeMonitors = new List<FileSystemMonitor>();

            // Selected rows are matched to monitors by their ID cell. Rows with no matching
            // monitor are skipped and left unchanged.
            foreach (RowElement element in hk.SelectedElements)
            {
                var monitor = element;

                var activeMonitor = fb.Monitors.FirstOrDefault(k => k.Id.Equals(monitor.Cells["ID"].Value));

                if (activeMonitor != null)
                {
                    // The row's image and toggle cell are updated at once, before the background
                    // work starts.
                    monitor.Cells["Img"].CellImage = this.D(EOI.Starting);
                    monitor.Cells["ToggleMonitoring"].Value = true;

                    activeMonitors.Add(activeMonitor);
                }
            }

            if (activeMonitors.Any())
            {
                // The continuation runs only after successful completion and is scheduled on
                // TaskScheduler.Default, not on a captured UI context.
                Task.Factory.StartNew(() => D(activeMonitors), ey)
                    .ContinueWith(task =>
                    {
                        this.D(true);
                    }, ey, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
            }

            hk.Refresh();
        }

        private void A(object sender, EventArgs e)
        {
            var inactiveMonitors = new List<FileSystemMonitor>();

            foreach (RowElement element in hk.SelectedElements)
            {
                var monitor = element;

                // Same row-to-monitor matching as the start handler, but the rows are marked as
                // stopping and the list goes to DD.
                var inactiveMonitor = fb.Monitors.FirstOrDefault(k => k.Id.Equals(monitor.Cells["ID"].Value));

                if (inactiveMonitor != null)
                {
                    monitor.Cells["Img"].CellImage = this.D(EOI.Stopping);
                    monitor.Cells["ToggleMonitoring"].Value = false;

                    inactiveMonitors.Add(inactiveMonitor);
                }
            }

            if (inactiveMonitors.Any())
            {
                Task.Factory.StartNew(() => DD(inactiveMonitors), ey)
                    .ContinueWith(task =>
                    {
                        this.D(true);
                    }, ey, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
            }

            hk.Refresh();
        }

        private void Y(object sender, EventArgs e)
        {
            var monitorsToToggle = new List<FileSystemMonitor>();

            foreach (RowElement element in hk.SelectedElements)
            {
                var monitor = element;

                // Rows are marked as starting whatever state the monitor was in, and the collected
                // list is passed to D.
                var monitorToToggle = fb.Monitors.FirstOrDefault(k => k.Id.Equals(monitor.Cells["ID"].Value));

                if (monitorToToggle != null)
                {
                    monitor.Cells["Img"].CellImage = this.D(EOI.Starting);
                    monitor.Cells["ToggleMonitoring"].Value = true;

                    monitorsToToggle.Add(monitorToToggle);
                }
            }

            if (monitorsToToggle.Any())
            {
                Task.Factory.StartNew(() => this.D(monitorsToToggle), ey)
                    .ContinueWith(task =>
                    {
                        this.D(true);
                    }, ey, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
            }

            hk.Refresh();
        }

        private void XD(object sender, EventArgs e)
        {
            M(sender, e);
        }

        private void DD(object sender, EventArgs e)
        {
            this.D(Guid.Empty);
        }

        private void JD(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected. Multiple or zero selections do nothing.
            if (hk.SelectedElements.Count == 1)
            {
                this.D(qf());
            }
        }

        private void FD(object sender, EventArgs e)
        {
            if (hk.SelectedElements.Count == 1)
            {
                // Serializes the monitors that pass filter J and uses the first FileSystemMonitor
                // element as the template for a copy.
                var monitorsXml = fb.Monitors.Where(J).ToList().ToXml();

                if (!string.IsNullOrEmpty(monitorsXml))
                {
                    var xdoc = XDocument.Parse(monitorsXml);
                    var xel = xdoc.Root.Descendants("FileSystemMonitor").FirstOrDefault();

                    if (xel != null)
                    {
                        // Dropping Id and IsMonitoring means the deserialized copy carries neither
                        // value from its source.
                        xel.Attribute("Id").Remove();
                        xel.Attribute("IsMonitoring").Remove();
                    }

                    try
                    {
                        // The copy is paused and its plugin settings loaded before it is passed to
                        // D and fb.Save persists the monitor set.
                        var monitorToAdd = fb.Add(XmlSerializerHelper.FromXml<FileSystemMonitor>(xdoc.ToString()).First(), this.D, this.D);

                        if (monitorToAdd != null)
                        {
                            monitorToAdd.PauseMonitoring();
                            monitorToAdd.LoadPluginSettings();

                            this.D(monitorToAdd, true);

                            fb.Save();
                        }
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        var sb = new StringBuilder();

                        // LoaderExceptions can contain null entries, so only non-null ones are
                        // added to the log text.
                        foreach (var exception in ex.LoaderExceptions)
                        {
                            if (exception != null)
                            {
                                sb.AppendLine(exception.ToString());
                            }
                        }

                        Log.Error(ex, "Error loading plugin. More info: {0}", sb.ToString());

                        ShowMessage(false, YPI.MSG_PLUGIN_LOADING_ERROR, YPI.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Error(ex, "Target site threw an exception when deserializing a monitor. {ExceptionDetail}");

                        var dr = ShowMessage(false, ex.Message, YPI.ERROR, HostMessageType.Error);
                    }
                }
            }
        }

    }
}
