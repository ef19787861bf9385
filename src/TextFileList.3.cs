/*
 * Menu and grid handlers for the monitor list form. Each one reads the selection in the grid eg,
 * finds the matching FileSystemMonitor entries in cs, and then acts on them: it runs background
 * work, duplicates, removes, exports, imports, opens or copies a directory path. Handlers that
 * change the monitor collection finish with cs.Save so the change is persisted. Guard counts,
 * flags, loop bounds and enum values come from DriveManager.GenerateCondition, and text keys come
 * from AspectOptions.GenerateCondition, so each handler's exact branch depends on what those calls
 * return. Handlers that open a file dialog restore TopMost from Config.IncreaseToolbar afterwards,
 * whether or not the dialog was accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    public sealed partial class TextFileList : Form, IMonitoringPluginHost
    {
        private void timerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the selection count equals the guard value. The row lookup
            // below indexes into SelectedElements, so it relies on this check having passed.
            if (DriveManager.GenerateCondition(3784) == eg.SelectedElements.Count)
            {
                // The state object carries the form reference and the monitor that is found below.
                // Both delegates handed to the task factory are methods on this object, so they
                // share that data without touching the form's fields.
                StreamLayout state = new StreamLayout();
                state.ja = this;

                // The selected row's cell image is changed and the grid is refreshed before the
                // monitor lookup. The image therefore changes even when no monitor matches and no
                // work is started.
                eg
                    .Rows[
                        eg.SelectedElements[DriveManager.GenerateCondition(3788)].
                            SelectionIndex].Cells[DriveManager.GenerateCondition(3792)].CellImage =
                    GenerateCondition((AddinSerializer) DriveManager.GenerateCondition(3796));
                eg.Refresh();

                // DetachAddin is the filter. FirstOrDefault yields null when no monitor matches,
                // and in that case the toolbar changes and the task are skipped.
                state.timerInitialized =
                    cs.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(DetachAddin));

                if (null != state.timerInitialized)
                {
                    previousMessage.Visible = DriveManager.GenerateCondition(3800) != 0;
                    lastVariable.Visible = DriveManager.GenerateCondition(3804) != 0;
                    colorLength.Visible = DriveManager.GenerateCondition(3808) != 0;
                    sessionEnabled.Visible = DriveManager.GenerateCondition(3812) != 0;
                    rootVariable.Visible = DriveManager.GenerateCondition(3816) != 0;
                    lastAddress.Visible = DriveManager.GenerateCondition(3820) != 0;

                    // The first delegate runs on the default scheduler and yields a bool. The
                    // continuation receives that Task<bool>. Both calls take the token cp, so
                    // cancelling cp can stop either stage from running. Because
                    // TaskScheduler.Default is passed, the continuation runs on a thread-pool
                    // thread, not the UI thread.
                    Task.Factory.StartNew(new Func<bool>(state.GenerateCondition), cp)
                        .ContinueWith(
                            new Action<Task<bool>>(state.GenerateCondition),
                            cp,
                            (TaskContinuationOptions) DriveManager.GenerateCondition(3824),
                            TaskScheduler.Default);
                }
            }
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DriveManager.GenerateCondition(3828) == eg.SelectedElements.Count)
            {
                // Same flow as the timer handler, with three differences: ContextAttribute holds
                // the state, EnableStream picks the monitor, and only four toolbar items change;
                // previousMessage and lastVariable keep their current visibility.
                ContextAttribute state = new ContextAttribute();
                state.jb = this;

                eg
                    .Rows[
                        eg.SelectedElements[DriveManager.GenerateCondition(3832)].
                            SelectionIndex].Cells[DriveManager.GenerateCondition(3836)].CellImage =
                    GenerateCondition((AddinSerializer) DriveManager.GenerateCondition(3840));
                eg.Refresh();

                // A null result means no monitor matched; the cell image set above stays and no
                // task starts.
                state.timerInitialized =
                    cs.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(EnableStream));

                if (null != state.timerInitialized)
                {
                    colorLength.Visible = DriveManager.GenerateCondition(3844) != 0;
                    sessionEnabled.Visible = DriveManager.GenerateCondition(3848) != 0;
                    rootVariable.Visible = DriveManager.GenerateCondition(3852) != 0;
                    lastAddress.Visible = DriveManager.GenerateCondition(3856) != 0;

                    Task.Factory.StartNew(new Func<bool>(state.GenerateCondition), cp)
                        .ContinueWith(
                            new Action<Task<bool>>(state.GenerateCondition),
                            cp,
                            (TaskContinuationOptions) DriveManager.GenerateCondition(3860),
                            TaskScheduler.Default);
                }
            }
        }

        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DriveManager.GenerateCondition(3864) == eg.SelectedElements.Count)
            {
                // Same flow as the timer handler, with PluginCollection holding the state and
                // CleanView picking the monitor. The same six items are updated.
                PluginCollection state = new PluginCollection();
                state.jc = this;

                eg
                    .Rows[
                        eg.SelectedElements[DriveManager.GenerateCondition(3868)].
                            SelectionIndex].Cells[DriveManager.GenerateCondition(3872)].CellImage =
                    GenerateCondition((AddinSerializer) DriveManager.GenerateCondition(3876));
                eg.Refresh();

                state.timerInitialized =
                    cs.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(CleanView));

                if (null != state.timerInitialized)
                {
                    previousMessage.Visible = DriveManager.GenerateCondition(3880) != 0;
                    lastVariable.Visible = DriveManager.GenerateCondition(3884) != 0;
                    colorLength.Visible = DriveManager.GenerateCondition(3888) != 0;
                    sessionEnabled.Visible = DriveManager.GenerateCondition(3892) != 0;
                    rootVariable.Visible = DriveManager.GenerateCondition(3896) != 0;
                    lastAddress.Visible = DriveManager.GenerateCondition(3900) != 0;

                    Task.Factory.StartNew(new Func<bool>(state.GenerateCondition), cp)
                        .ContinueWith(
                            new Action<Task<bool>>(state.GenerateCondition),
                            cp,
                            (TaskContinuationOptions) DriveManager.GenerateCondition(3904),
                            TaskScheduler.Default);
                }
            }
        }

        private void resetViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards the original sender and event args unchanged, so SelectWindow sees the menu
            // item as the source.
            SelectWindow(sender, e);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateCondition(Guid.Empty);
        }

        private void descriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when the selection count equals the guard value. jh() is evaluated only
            // after this check.
            if (DriveManager.GenerateCondition(3908) == eg.SelectedElements.Count)
            {
                GenerateCondition(jh());
            }
        }

        private void duplicateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DriveManager.GenerateCondition(3912) == eg.SelectedElements.Count)
            {
                // IncreaseToolbar filters the monitors to copy. The copy is made by a round trip
                // through XML rather than by cloning objects.
                List<FileSystemMonitor> selectedMonitors =
                    cs.Monitors.Where(new Func<FileSystemMonitor, bool>(IncreaseToolbar)).ToList();
                string monitorXml = XmlSerializerHelper.ToXml<FileSystemMonitor>(selectedMonitors);

                if (!string.IsNullOrEmpty(monitorXml))
                {
                    XDocument doc = XDocument.Parse(XmlSerializerHelper.ToXml<FileSystemMonitor>(selectedMonitors));
                    // Only the first descendant with this element name is edited. If none exists,
                    // the XML is deserialized unchanged.
                    XElement monitorElement =
                        doc.Root.Descendants(ServerScope.GenerateCondition(AspectOptions.GenerateCondition(15145))).FirstOrDefault();

                    if (null != monitorElement)
                    {
                        // Both attributes are stripped before deserializing, so the new monitor is
                        // built without the values they held.
                        monitorElement.Attribute(ServerScope.GenerateCondition(AspectOptions.GenerateCondition(15180))).Remove();
                        monitorElement.Attribute(ServerScope.GenerateCondition(AspectOptions.GenerateCondition(15185))).Remove();
                    }

                    try
                    {
                        // Only the first deserialized monitor is added; First throws if the XML
                        // yields none. The two handlers passed in wire the copy's monitoring
                        // events and plugin errors to this form.
                        FileSystemMonitor copiedMonitor = cs.Add(
                            XmlSerializerHelper.FromXml<FileSystemMonitor>(doc.ToString()).First(),
                            new EventHandler<MonitoringEventArgs>(GenerateCondition),
                            new EventHandler<PluginErrorEventArgs>(GenerateCondition));

                        // cs.Add can return null. In that case the copy is not shown and nothing
                        // is saved.
                        if (null != copiedMonitor)
                        {
                            // The copy is paused before its plugin settings load and before it is
                            // added to the grid. It is then shown and saved in that paused state.
                            copiedMonitor.PauseMonitoring();
                            copiedMonitor.LoadExternalPluginSettings();
                            GenerateCondition(copiedMonitor, DriveManager.GenerateCondition(3916) != 0);
                            cs.Save();
                        }
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        StringBuilder loaderErrors = new StringBuilder();
                        // LoaderExceptions can contain null entries, so each entry is checked
                        // before it is appended. The log then gets one line per type that failed
                        // to load.
                        Exception[] loaderExceptions = ex.LoaderExceptions;

                        for (var i = DriveManager.GenerateCondition(3920); i < loaderExceptions.Length; i += DriveManager.GenerateCondition(3924))
                        {
                            Exception loaderException = loaderExceptions[i];
                            if (null != loaderException)
                            {
                                loaderErrors.AppendLine(loaderException.ToString());
                            }
                        }

                        // The collected loader details go only to the log. The user sees the
                        // generic plugin-loading message and title.
                        Log.Error(ex, AspectOptions.GenerateCondition(9493), loaderErrors.ToString());
                        ShowMessage(
                            DriveManager.GenerateCondition(3936) != 0,
                            OutlineAttribute.MSG_PLUGIN_LOADING_ERROR,
                            OutlineAttribute.TITLE_PLUGIN_LOADING_ERROR,
                            (HostMessageType) DriveManager.GenerateCondition(3940));
                    }
                }
            }
        }

        private void Header(object sender, EventArgs e)
        {
            // Removal needs the selection count to exceed this guard. The next check then picks
            // which confirmation text to show.
            if (DriveManager.GenerateCondition(3944) < eg.SelectedElements.Count)
            {
                bool remove =
                    DriveManager.GenerateCondition(3948) != 0;
                // When the count equals this second guard, the prompt names the directory found
                // through jh(). Any other count gets the generic multiple-item message.
                if (DriveManager.GenerateCondition(3952) == eg.SelectedElements.Count)
                {
                    // Removal goes ahead only when the dialog returns exactly the expected result.
                    // Any other answer leaves remove false.
                    remove =
                        (DialogResult) DriveManager.GenerateCondition(3972) ==
                        GenerateCondition(
                            string.Format(
                                CultureInfo.CurrentCulture,
                                OutlineAttribute.MSG_CONFIRM_REMOVE, cs.GetDirectoryPathFromId(jh())),
                            OutlineAttribute.CONFIRM, (HostMessageType)
                                             DriveManager.GenerateCondition(3964),
                            DriveManager.GenerateCondition(3968) != 0);
                }
                else
                {
                    remove =
                        (DialogResult) DriveManager.GenerateCondition(3984) ==
                        GenerateCondition(
                            OutlineAttribute.MSG_CONFIRM_REMOVE_MULTIPLE, OutlineAttribute.CONFIRM, (HostMessageType)
                                                                     DriveManager.GenerateCondition(3976),
                            DriveManager.GenerateCondition(3980) != 0);
                }

                if (remove)
                {
                    // Layout is suspended while rows are dropped and resumed before the refresh,
                    // so the grid redraws once instead of once per row.
                    eg.SuspendLayout();

                    // Each monitor is removed from cs by parsing its row Tag as a Guid. This must
                    // happen before RemoveSelectedRows, which discards the rows that hold those
                    // ids. A Tag that is not a Guid string makes new Guid throw.
                    foreach (TreeListRow monitorRow in eg.SelectedElements)
                    {
                        cs.Remove(new Guid(monitorRow.Tag.ToString()));
                    }

                    eg.RemoveSelectedRows();
                    GenerateCondition(this, ContextSerializer.timerInitialized);
                    eg.ResumeLayout();
                    eg.Refresh();

                    // The collection is saved only after the grid and ToggleReference have been
                    // updated. A cancelled removal saves nothing.
                    ToggleReference();
                    cs.Save();
                }
            }
        }

        private void treeListView_DoubleClick(object sender, EventArgs e)
        {
            // Only acts when the selection count equals the guard value.
            if (DriveManager.GenerateCondition(3988) == eg.SelectedElements.Count)
            {
                try
                {
                    // Starts a program named by the AspectOptions key, with the selected monitor's
                    // directory path as its argument. The using block disposes only the Process
                    // handle, not the started program. Process.Start may return null, which using
                    // accepts.
                    using (Process.Start(AspectOptions.GenerateCondition(15202), cs.GetDirectoryPathFromId(jh())))
                    {
                    }
                }
                catch (Win32Exception)
                {
                    // A Win32Exception, for example when the executable cannot be started, is only
                    // logged with the program name. The user gets no message.
                    Log.Error(AspectOptions.GenerateCondition(6456), AspectOptions.GenerateCondition(15202));
                }
            }
        }

        private void resetalllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DriveManager.GenerateCondition(4000) == eg.SelectedElements.Count)
            {
                try
                {
                    // This overload of SetDataObject takes the data, whether it stays on the
                    // clipboard after exit, a retry count and a retry delay in milliseconds. All
                    // three settings come from DriveManager.
                    Clipboard.SetDataObject(
                        cs.GetDirectoryPathFromId(jh()),
                        DriveManager.GenerateCondition(4004) != 0,
                        DriveManager.GenerateCondition(4008),
                        DriveManager.GenerateCondition(4012));
                }
                catch (ExternalException ex)
                {
                    // An ExternalException means the clipboard could not be reached even after the
                    // retries. It is logged as a warning and the path is not copied.
                    Log.Warn(ex, AspectOptions.GenerateCondition(15227));
                }
            }
        }

        private void exportDirectoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The suggested file name is the formatted application name with one substring
            // removed.
            ef.FileName = string.Format(
                CultureInfo.CurrentCulture,
                AspectOptions.GenerateCondition(15336),
                OutlineAttribute.APP_NAME.Replace(
                    AspectOptions.GenerateCondition(6428), string.Empty));
            ef.Title = OutlineAttribute.EXPORT_DIRECTORIES;
            if ((DialogResult) DriveManager.GenerateCondition(4028) == ef.ShowDialog())
            {
                Log.Info(AspectOptions.GenerateCondition(15363), ef.FileName);

                try
                {
                    // A partial export happens only when some but not all monitors are selected
                    // and the prompt's answer differs from the given result. Example: with 3 of 10
                    // selected, the prompt is shown. With 0 or all 10 selected, all monitors are
                    // written without asking.
                    if (0 != eg.SelectedElements.Count &&
                        eg.SelectedElements.Count !=
                        cs.Monitors.Count() &&
                        (DialogResult) DriveManager.GenerateCondition(4056) !=
                        GenerateCondition(
                            string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_EXPORT,
                                          eg.SelectedElements.Count), OutlineAttribute.TITLE_EXPORT, (HostMessageType)
                                                                           DriveManager.GenerateCondition(4048),
                            DriveManager.GenerateCondition(4052) != 0))
                    {
                        // FreeCondition chooses which monitors go into the partial export.
                        File.WriteAllText(ef.FileName,
                                          XmlSerializerHelper.ToXml<FileSystemMonitor>(
                                              cs.Monitors.Where(new Func<FileSystemMonitor, bool>(FreeCondition)).ToList()));
                    }
                    else
                    {
                        File.WriteAllText(ef.FileName,
                                          XmlSerializerHelper.ToXml<FileSystemMonitor>(cs.Monitors.ToList()));
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Error(ex, AspectOptions.GenerateCondition(15440), ef.FileName);
                    ShowMessage(DriveManager.GenerateCondition(4068) != 0, ex.Message, OutlineAttribute.ERROR,
                                (HostMessageType) DriveManager.GenerateCondition(4072));
                }
            }

            // This line is outside the dialog check, so TopMost is reset even when the export
            // dialog is cancelled.
            TopMost =
                SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar;
        }

        private void importDirectoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((DialogResult) DriveManager.GenerateCondition(4076) ==
                        dx.ShowDialog())
            {
                Log.Info(AspectOptions.GenerateCondition(15511), dx.FileName);
                // directoryPath holds the most recently read line of a text import.
                var directoryPath = string.Empty;

                try
                {
                    // The wait cursor is reset in the finally block on every path, including an
                    // exception from the text-file branch.
                    Cursor = Cursors.WaitCursor;

                    // The file extension is upper-cased before the comparison, so its case does
                    // not matter. A match means a plain list of directory paths, one per line.
                    // Anything else is read as serialized monitors.
                    if (DockingPaneSettings.GenerateCondition(Path.GetExtension(dx.FileName).ToUpperInvariant(),
                                          AspectOptions.GenerateCondition(15592)))
                    {
                        string[] monitorPaths = File.ReadAllLines(dx.FileName);

                        for (var i = DriveManager.GenerateCondition(4088); i < monitorPaths.Length; i += DriveManager.GenerateCondition(4096))
                        {
                            directoryPath = monitorPaths[i];

                            // Blank or whitespace-only lines are skipped. Every other line is
                            // passed as a directory path to add a monitor.
                            if (!string.IsNullOrWhiteSpace(directoryPath))
                            {
                                GenerateCondition(directoryPath, DriveManager.GenerateCondition(4092) != 0);
                            }

                            // DoEvents lets the form process messages between lines, which keeps
                            // it responsive during long imports. It also lets other handlers run
                            // before the loop finishes.
                            Application.DoEvents();
                        }

                        cs.Save();

                        // ToList copies the collection first, and jj then runs for each monitor in
                        // that copy.
                        cs.Monitors.ToList().ForEach(jj);
                    }
                    else
                    {
                        try
                        {
                            foreach (
                                FileSystemMonitor monitor in
                                    XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(dx.FileName)))
                            {
                                // Each deserialized monitor is added with this form's event
                                // handlers. A null result skips the grid update for that monitor.
                                FileSystemMonitor loadedMonitor = cs.Add(
                                    monitor,
                                    new EventHandler<MonitoringEventArgs>(GenerateCondition),
                                    new EventHandler<PluginErrorEventArgs>(GenerateCondition));

                                if (null != loadedMonitor)
                                {
                                    // An existing row whose Tag equals the monitor's Id is removed
                                    // before the new row is added, so re-importing a monitor does
                                    // not show it twice. Only the first match is removed.
                                    foreach (TreeListRow monitorRow in eg.Rows)
                                    {
                                        if (monitor.Id.Equals(monitorRow.Tag))
                                        {
                                            eg.Remove(monitorRow);
                                            break;
                                        }
                                    }

                                    GenerateCondition(loadedMonitor,
                                               DriveManager.GenerateCondition(4100) != 0);
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (IOException ex)
                        {
                            Log.Error(ex, AspectOptions.GenerateCondition(15601), dx.FileName);
                            // The cursor is reset here, before the message box, so the wait cursor
                            // is not shown while the error is on screen.
                            Cursor = Cursors.Default;
                            GenerateCondition(ex.Message, OutlineAttribute.ERROR, (HostMessageType)
                                                    DriveManager.GenerateCondition(4112),
                                              DriveManager.GenerateCondition(4116) != 0);
                        }

                        // This save runs even after an IOException, so monitors added before the
                        // failure are kept.
                        cs.Save();

                        // jk is applied to each monitor in a copy of the collection, as jj is in
                        // the text branch.
                        cs.Monitors.ToList().ForEach(jk);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            TopMost =
                SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar;
        }

        private void explainerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckPartition();
        }

        private void packagingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveMemory();
        }

        private void formatterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateCondition(DriveManager.GenerateCondition(4120) != 0);
        }

        private void tabTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyBookmark();
        }

        private void simplifyQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableStream(
                DriveManager.GenerateCondition(4124) != 0,
                DriveManager.GenerateCondition(4128) != 0,
                DriveManager.GenerateCondition(4132) != 0);
        }

        private void clearArrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearEvents();
        }

        private void resetAllTimersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dd = DriveManager.GenerateCondition(4136);
            de = DriveManager.GenerateCondition(4140);
            df = DriveManager.GenerateCondition(4144);
            fb.Visible = DriveManager.GenerateCondition(4148) != 0;
            fa.Visible = DriveManager.GenerateCondition(4152) != 0;
            fe.Visible = DriveManager.GenerateCondition(4156) != 0;
            ff.Clear();
        }

        private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The unlock dialog gets a short code, an empty string and an integer, all except the
            // string taken from DriveManager.
            ShowUnlockDialog((short) DriveManager.GenerateCondition(4160), string.Empty, DriveManager.GenerateCondition(4164));
        }

        private void deactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deactivation needs the confirmation to return exactly the expected DialogResult.
            if ((DialogResult) DriveManager.GenerateCondition(4176) ==
                ShowMessage(
                    DriveManager.GenerateCondition(4168) != 0,
                    OutlineAttribute.MSG_CONFIRM_DEACTIVATE,
                    OutlineAttribute.DEACTIVATE,
                    (HostMessageType) DriveManager.GenerateCondition(4172)))
            {
                // The unlock keys file path is passed to WindowCollection before the two menu
                // items change visibility.
                WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile);
                cancelLength.Visible = DriveManager.GenerateCondition(4180) != 0;
                namesID.Visible = DriveManager.GenerateCondition(4184) != 0;
            }
        }

        private void helpFArToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens ex.HelpNamespace through Process.Start and disposes the returned handle at
                // once. A Win32Exception is logged with that value and nothing is shown to the
                // user.
                using (Process.Start(ex.HelpNamespace))
                {
                }
            }
            catch (Win32Exception)
            {
                Log.Error(AspectOptions.GenerateCondition(6456), ex.HelpNamespace);
            }
        }

        private void showThemeOptions_Click(object sender, EventArgs e)
        {
            // TopMost is set while the modal MethodTree window is open and restored from
            // configuration afterwards. The using block disposes the form, because ShowDialog does
            // not dispose it on close.
            TopMost = DriveManager.GenerateCondition(4196) != 0;
            using (MethodTree methodTree = new MethodTree())
            {
                methodTree.ShowDialog(this);
            }
            TopMost =
                SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar;
        }

        private void showCurrentPluginInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when the file exists. Parsing first means a malformed file throws before
            // anything is written back.
            if (File.Exists(AspectOptions.GenerateCondition(15654)))
            {
                XDocument doc =
                    XDocument.Parse(File.ReadAllText(AspectOptions.GenerateCondition(15654)));

                // The checkbox sets the direction of the swap. Checked replaces the first key's
                // text with the second, unchecked does the reverse. The file is then rewritten
                // with the SaveOptions formatting that is passed in.
                if (cancel.Checked)
                {
                    File.WriteAllText(AspectOptions.GenerateCondition(15654),
                                      SyroNor.Core.Plugin.Extensions.Replace2(
                                          doc.ToString((SaveOptions) DriveManager.GenerateCondition(4200)),
                                          AspectOptions.GenerateCondition(15677),
                                          AspectOptions.GenerateCondition(15708),
                                          (StringComparison) DriveManager.GenerateCondition(4204)));
                }
                else
                {
                    File.WriteAllText(AspectOptions.GenerateCondition(15654),
                                      SyroNor.Core.Plugin.Extensions.Replace2(
                                          doc.ToString((SaveOptions) DriveManager.GenerateCondition(4208)),
                                          AspectOptions.GenerateCondition(15708),
                                          AspectOptions.GenerateCondition(15677),
                                          (StringComparison) DriveManager.GenerateCondition(4212)));
                }
            }
        }

        private void showExceptionlessMessageReportFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new BugReportException, together with the bug-report title and message, is passed
            // to the report form overload.
            GenerateCondition(
                new BugReportException(),
                        OutlineAttribute.TITLE_REPORT_BUG,
                        OutlineAttribute.MSG_REPORT_BUG, (MessageBoxIcon) DriveManager.GenerateCondition(4216), DriveManager.GenerateCondition(4220) != 0);
        }

        private void TextFileList_Load(object sender, EventArgs e)
        {
        }
    }
}
