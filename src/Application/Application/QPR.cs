/*
 * Menu and event handlers for the main window, which lists file-system monitors in the grid gl and
 * keeps them in the collection ec. Most handlers read the grid selection and find the matching
 * FileSystemMonitor in ec.Monitors through a predicate method. They then act on it: start, pause,
 * stop, duplicate, remove, export, open or copy its path. Start, pause and stop hand a small state
 * object, holding the form and the monitor, to a background task and a continuation. Handlers that
 * change the monitor set end with ec.Save(). Handlers that show a dialog change TopMost first and
 * afterwards restore it from Config.I.
 */
namespace SyroNor.DirectoryMonitor
{
    using CG.Controls.Grid.Data;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using Microsoft.WindowsAPICodePack.Dialogs;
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
    public sealed partial class QPR : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Uses CommonOpenFileDialog when CommonFileDialog.IsPlatformSupported is true, otherwise
        /// FolderBrowserDialog. Each dialog flag comes from an HTR.W lookup, and any non-zero
        /// result counts as true.
        /// </summary>
        private void AddDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
                {
                    dialog.EnsurePathExists = HTR.W(4576) != 0;
                    dialog.EnsureValidNames = HTR.W(4580) != 0;
                    dialog.IsFolderPicker = HTR.W(4584) != 0;
                    dialog.Multiselect = HTR.W(4588) != 0;
                    TopMost = HTR.W(4592) != 0;
                    // The dialog result is cast to int and compared with a looked-up value, so
                    // only that result adds a directory.
                    if ((int)dialog.ShowDialog() == HTR.W(4596))
                    {
                        string path = dialog.FileName;
                        // FileName may not name an existing directory, so the loop walks up
                        // through parents until one exists. It stops early when AIR.W rejects the
                        // parent or GetParent throws ArgumentException, and then path keeps its
                        // last value, which may not exist. Example: for a missing C:\a\b\c with an
                        // existing C:\a\b, path becomes C:\a\b.
                        while (!Alphaleonis.Win32.Filesystem.Directory.Exists(path))
                        {
                            try
                            {
                                Alphaleonis.Win32.Filesystem.DirectoryInfo parent = Alphaleonis.Win32.Filesystem.Directory.GetParent(path);
                                if (AIR.W(parent, VIR.W))
                                {
                                    path = parent.FullName;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (ArgumentException)
                            {
                                break;
                            }
                        }
                        // The same (string, bool) overload of this.W is used for each non-blank
                        // line of a text import below.
                        this.W(path, HTR.W(4600) != 0);
                    }
                    // Restores the topmost setting that was changed before the dialog opened,
                    // whatever the dialog result.
                    TopMost = Config.I;
                }
            }
            else
            {
                using (System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    TopMost = HTR.W(4604) != 0;
                    if ((int)folderDialog.ShowDialog() == HTR.W(4608))
                    {
                        this.W(folderDialog.SelectedPath, HTR.W(4612) != 0);
                    }
                    TopMost = Config.I;
                }
            }
        }
        /// <summary>
        /// Hands the link text to the shell. A Win32Exception, raised for example when nothing can
        /// open the target, is swallowed, so the click then does nothing.
        /// </summary>
        private void OnLinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                using (Process.Start(e.LinkText))
                {
                }
            }
            catch (Win32Exception)
            {
            }
        }
        /// <summary>
        /// Four looked-up characters get Handled from one looked-up flag. Any other character is
        /// handled only if it equals a fifth looked-up value.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            bool handled;
            if (e.KeyChar == HTR.W(4616) || e.KeyChar == HTR.W(4620) || e.KeyChar == HTR.W(4624) || e.KeyChar == HTR.W(4628))
            {
                handled = HTR.W(4636) != 0;
            }
            else
            {
                handled = e.KeyChar == HTR.W(4632);
            }
            e.Handled = handled;
        }
        /// <summary>
        /// Acts only when the selection count equals a looked-up value. The row's image changes and
        /// the grid refreshes before the monitor is looked up, so the new image shows at once.
        /// </summary>
        private void StartMonitorMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4640))
            {
                // JPR carries the form (oj) and the monitor (oi) into the background task and its
                // continuation.
                JPR state = new JPR();
                state.oj = this;
                gl.Rows[gl.SelectedElements[HTR.W(4644)].SelectionIndex].Cells[HTR.W(4648)].CellImage = this.W((NSR)HTR.W(4652));
                gl.Refresh();
                // Predicate R picks the monitor. If none matches, nothing more happens.
                state.oi = ec.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(this.R));
                if (state.oi != null)
                {
                    ih.Visible = HTR.W(4656) != 0;
                    ii.Visible = HTR.W(4660) != 0;
                    hw.Visible = HTR.W(4664) != 0;
                    ht.Visible = HTR.W(4668) != 0;
                    hx.Visible = HTR.W(4672) != 0;
                    hu.Visible = HTR.W(4676) != 0;
                    // state.W runs on a background task that takes the CancellationToken dz. The
                    // continuation also receives dz and is scheduled on TaskScheduler.Default, the
                    // thread pool, not the UI thread.
                    Task<bool> task = Task.Factory.StartNew(new Func<bool>(state.W), dz);
                    task.ContinueWith(
                        new Action<Task<bool>>(state.W),
                        dz,
                        (TaskContinuationOptions) HTR.W(4680),
                        TaskScheduler.Default);
                }
            }
        }
        /// <summary>
        /// Same flow as starting, with CPR and predicate S. Only four menu items change visibility
        /// here.
        /// </summary>
        private void PauseMonitorMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4684))
            {
                CPR state = new CPR();
                state.ol = this;
                gl.Rows[gl.SelectedElements[HTR.W(4688)].SelectionIndex].Cells[HTR.W(4692)].CellImage = this.W((NSR)HTR.W(4696));
                gl.Refresh();
                state.ok = ec.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(this.S));
                if (state.ok != null)
                {
                    hw.Visible = HTR.W(4700) != 0;
                    ht.Visible = HTR.W(4704) != 0;
                    hx.Visible = HTR.W(4708) != 0;
                    hu.Visible = HTR.W(4712) != 0;
                    Task<bool> task = Task.Factory.StartNew(new Func<bool>(state.W), dz);
                    task.ContinueWith(
                        new Action<Task<bool>>(state.W),
                        dz,
                        (TaskContinuationOptions) HTR.W(4716),
                        TaskScheduler.Default);
                }
            }
        }
        /// <summary>
        /// Same flow again, with LPR holding the form (oo) and the monitor (om), and predicate T
        /// choosing the monitor.
        /// </summary>
        private void StopMonitorMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4720))
            {
                LPR state = new LPR();
                state.oo = this;
                gl.Rows[gl.SelectedElements[HTR.W(4724)].SelectionIndex].Cells[HTR.W(4728)].CellImage = this.W((NSR)HTR.W(4732));
                gl.Refresh();
                state.om = ec.Monitors.FirstOrDefault(new Func<FileSystemMonitor, bool>(T));
                if (state.om != null)
                {
                    ih.Visible = HTR.W(4736) != 0;
                    ii.Visible = HTR.W(4740) != 0;
                    hw.Visible = HTR.W(4744) != 0;
                    ht.Visible = HTR.W(4748) != 0;
                    hx.Visible = HTR.W(4752) != 0;
                    hu.Visible = HTR.W(4756) != 0;
                    Task<bool> task = Task.Factory.StartNew(new Func<bool>(state.W), dz);
                    task.ContinueWith(
                        new Action<Task<bool>>(state.W),
                        dz,
                        (TaskContinuationOptions) HTR.W(4760),
                        TaskScheduler.Default);
                }
            }
        }
        private void ShortcutMenuItem_Click(object sender, EventArgs e)
        {
            N(sender, e);
        }
        /// <summary>
        /// Guid.Empty is passed where the edit handler passes the selected id from ow().
        /// </summary>
        private void NewMonitorMenuItem_Click(object sender, EventArgs e)
        {
            this.W(Guid.Empty);
        }
        /// <summary>
        /// ow() gives the selected monitor's id, the same value other handlers pass to
        /// ec.GetDirectoryPathFromId.
        /// </summary>
        private void EditMonitorMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4764))
            {
                this.W(ow());
            }
        }
        /// <summary>
        /// Copies a monitor by round-tripping it through XML. The selected monitors, chosen by
        /// predicate I, are serialized, two attributes are removed, and the text is deserialized
        /// again.
        /// </summary>
        private void DuplicateMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4768))
            {
                List<FileSystemMonitor> selected = ec.Monitors.Where(new Func<FileSystemMonitor, bool>(I)).ToList();
                string xml = SyroNor.Utility.XmlSerializerHelper.ToXml<FileSystemMonitor>(selected);
                if (!string.IsNullOrEmpty(xml))
                {
                    XDocument document = XDocument.Parse(xml);
                    // Only the first descendant with the looked-up name loses the two attributes,
                    // so the copy is made without their values.
                    XElement element = document.Root.Descendants(HER.W(DTR.W(20840))).FirstOrDefault();
                    if (element != null)
                    {
                        element.Attribute(HER.W(DTR.W(20875))).Remove();
                        element.Attribute(HER.W(DTR.W(20880))).Remove();
                    }
                    try
                    {
                        // Only the first deserialized monitor is added. ec.Add also takes two
                        // callbacks from this form and may return null, in which case nothing is
                        // shown or saved.
                        FileSystemMonitor monitor = ec.Add(
                            SyroNor.Utility.XmlSerializerHelper.FromXml<FileSystemMonitor>(document.ToString()).First(),
                            this.W,
                            this.W);
                        if (monitor != null)
                        {
                            // The copy is paused before its plugin settings load and its row is
                            // added, and then the collection is saved.
                            monitor.PauseMonitoring();
                            monitor.LoadPluginSettings();
                            this.W(monitor, HTR.W(4772) != 0);
                            ec.Save();
                        }
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        StringBuilder builder = new StringBuilder();
                        Exception[] loaderExceptions = ex.LoaderExceptions;
                        // The index starts and steps by looked-up values, with XIR.W of the array
                        // as the bound.
                        for (int index = HTR.W(4776); index < (int) XIR.W(loaderExceptions); index += HTR.W(4780))
                        {
                            Exception loaderException = loaderExceptions[index];
                            if (loaderException != null)
                            {
                                builder.AppendLine(loaderException.ToString());
                            }
                        }
                        Log.Error(ex, DTR.W(10310), new object[] {builder.ToString()});
                        ShowMessage(HTR.W(4792) != 0, PTR.MSG_PLUGIN_LOADING_ERROR, PTR.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)HTR.W(4796));
                    }
                    catch (InvalidOperationException ex)
                    {
                        Log.Error(ex, DTR.W(20897), ZXR.W(HTR.W(4800)));
                        // The user is shown the exception's own message under the generic error
                        // title.
                        ShowMessage(HTR.W(4804) != 0, ex.Message, PTR.ERROR, (HostMessageType)HTR.W(4808));
                    }
                }
            }
        }
        /// <summary>
        /// Runs when more rows are selected than a looked-up count. A single selection gets a
        /// confirmation naming its directory, and several get one generic prompt.
        /// </summary>
        private void RemoveMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count > HTR.W(4812))
            {
                bool confirmed = (byte) HTR.W(4816) != 0;
                if (gl.SelectedElements.Count == HTR.W(4820))
                {
                    // The prompt's result is compared with a looked-up value to decide
                    // confirmation.
                    confirmed = (int)this.W(string.Format(CultureInfo.CurrentCulture, PTR.MSG_CONFIRM_REMOVE, new object[] {ec.GetDirectoryPathFromId(ow())}), PTR.CONFIRM, (HostMessageType)HTR.W(4832), HTR.W(4836) != 0) == HTR.W(4840);
                }
                else
                {
                    confirmed = (int)this.W(PTR.MSG_CONFIRM_REMOVE_MULTIPLE, PTR.CONFIRM, (HostMessageType)HTR.W(4844), HTR.W(4848) != 0) == HTR.W(4852);
                }
                if (confirmed)
                {
                    // Layout is suspended for the batch so the grid is not laid out for each
                    // removed monitor.
                    gl.SuspendLayout();
                    foreach (TreeListRow row in gl.SelectedElements)
                    {
                        // row.Tag is parsed as a Guid from its text, so a Tag that is not Guid
                        // text makes the Guid constructor throw FormatException.
                        ec.Remove(new Guid(row.Tag.ToString()));
                        // The parts FailureDirectory and the monitor id are combined into that
                        // monitor's folder under the failure directory. The same path is built
                        // again for the delete.
                        string[] failurePathParts = AXR.W(HTR.W(4856));
                        failurePathParts[HTR.W(4860)] = eb.FailureDirectory;
                        failurePathParts[HTR.W(4864)] = row.Tag.ToString();
                        if (Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.Combine(failurePathParts)))
                        {
                            string[] deletePathParts = AXR.W(HTR.W(4868));
                            deletePathParts[HTR.W(4872)] = eb.FailureDirectory;
                            deletePathParts[HTR.W(4876)] = row.Tag.ToString();
                            // The folder is deleted only if it exists, with two looked-up flags
                            // passed to Delete.
                            Alphaleonis.Win32.Filesystem.Directory.Delete(Alphaleonis.Win32.Filesystem.Path.Combine(deletePathParts), HTR.W(4880) != 0, HTR.W(4884) != 0);
                        }
                    }
                    // All rows are dropped in one call after the loop has read each row's Tag.
                    // Then this.W, C() and ec.Save() run while layout is still suspended, before
                    // the refresh.
                    gl.RemoveSelectedRows();
                    this.W(this, DER.W);
                    gl.ResumeLayout();
                    gl.Refresh();
                    C();
                    ec.Save();
                }
            }
        }
        /// <summary>
        /// Starts the program named by DTR.W(20958) with the monitor's directory path as its
        /// argument. The same program opens the log folder below.
        /// </summary>
        private void OpenDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4888))
            {
                try
                {
                    using (Process.Start(DTR.W(20958), ec.GetDirectoryPathFromId(ow())))
                    {
                    }
                }
                catch (Win32Exception)
                {
                    // A launch failure is only logged, with the program name as argument. No
                    // message is shown.
                    Log.Error(DTR.W(7265), new object[] {DTR.W(20958)});
                }
            }
        }
        private void CopyPathMenuItem_Click(object sender, EventArgs e)
        {
            if (gl.SelectedElements.Count == HTR.W(4900))
            {
                try
                {
                    // Uses the Clipboard.SetDataObject overload that takes a copy flag, a retry
                    // count and a retry delay, all from lookups here.
                    Clipboard.SetDataObject(ec.GetDirectoryPathFromId(ow()), HTR.W(4904) != 0, HTR.W(4908), HTR.W(4912));
                }
                catch (ExternalException ex)
                {
                    // ExternalException means the clipboard stayed unavailable. It is logged as a
                    // warning and not shown to the user.
                    Log.Warn(ex, DTR.W(20983), ZXR.W(HTR.W(4916)));
                }
            }
        }
        private void ExportMenuItem_Click(object sender, EventArgs e)
        {
            // The suggested file name is a formatted string around the product name, with one
            // looked-up substring removed from that name.
            gk.FileName = string.Format(CultureInfo.CurrentCulture, DTR.W(21092), new object[] {ProductInfo.ProductName.Replace(DTR.W(7194), string.Empty)});
            gk.Title = PTR.EXPORT_DIRECTORIES;
            if ((int)gk.ShowDialog() == HTR.W(4928))
            {
                Log.Info(DTR.W(21119), new object[] {gk.FileName});
                try
                {
                    // Asks only when some, but not all, monitors are selected, and
                    // short-circuiting skips the prompt otherwise. Example: 3 of 10 selected leads
                    // to a prompt, while 0 or 10 selected exports all 10 without asking.
                    bool exportSelected = gl.SelectedElements.Count != 0
                        && gl.SelectedElements.Count != ec.Monitors.Count()
                        && (int)this.W(string.Format(CultureInfo.CurrentCulture, PTR.MSG_EXPORT, new object[] {gl.SelectedElements.Count}), PTR.TITLE_EXPORT, (HostMessageType)HTR.W(4948), HTR.W(4952) != 0) != HTR.W(4956);
                    if (!exportSelected)
                    {
                        // The file is written as UTF-8 XML, and the whole collection is exported
                        // when exportSelected is false.
                        Alphaleonis.Win32.Filesystem.File.WriteAllText(gk.FileName, SyroNor.Utility.XmlSerializerHelper.ToXml<FileSystemMonitor>(ec.Monitors.ToList()), Encoding.UTF8);
                    }
                    else
                    {
                        Alphaleonis.Win32.Filesystem.File.WriteAllText(
                            gk.FileName,
                            SyroNor.Utility.XmlSerializerHelper.ToXml<FileSystemMonitor>(ec.Monitors.Where(new Func<FileSystemMonitor, bool>(E)).ToList()),
                            Encoding.UTF8);
                    }
                }
                catch (ArgumentException ex)
                {
                    Log.Error(ex, DTR.W(21196), new object[] {gk.FileName});
                    ShowMessage(HTR.W(4968) != 0, ex.Message, PTR.ERROR, (HostMessageType)HTR.W(4972));
                }
                catch (IOException ex)
                {
                    Log.Error(ex, DTR.W(21196), new object[] {gk.FileName});
                    ShowMessage(HTR.W(4984) != 0, ex.Message, PTR.ERROR, (HostMessageType)HTR.W(4988));
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Error(ex, DTR.W(21196), new object[] {gk.FileName});
                    ShowMessage(HTR.W(5000) != 0, ex.Message, PTR.ERROR, (HostMessageType)HTR.W(5004));
                }
            }
            // Restores the topmost setting from configuration whether or not the dialog was
            // accepted.
            TopMost = Config.I;
        }
        /// <summary>
        /// Imports in one of two formats, chosen by file extension. A matching extension is read as
        /// lines, anything else as serialized monitors.
        /// </summary>
        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            if ((int)fh.ShowDialog() == HTR.W(5008))
            {
                Log.Info(DTR.W(21267), new object[] {fh.FileName});
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The extension is upper-cased invariantly before SXR.W compares it, so letter
                    // case in the file name does not matter.
                    if (SXR.W(Alphaleonis.Win32.Filesystem.Path.GetExtension(fh.FileName).ToUpperInvariant(), DTR.W(21348)))
                    {
                        string[] lines = Alphaleonis.Win32.Filesystem.File.ReadAllLines(fh.FileName);
                        for (int index = HTR.W(5020); index < (int) EIR.W(lines); index += HTR.W(5028))
                        {
                            string line = lines[index];
                            if (!string.IsNullOrWhiteSpace(line))
                            {
                                // Each non-blank line is treated like a directory picked in the
                                // add dialog.
                                this.W(line, HTR.W(5024) != 0);
                            }
                            // DoEvents lets the window repaint and react between entries during a
                            // long import.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        ec.Save();
                        // After saving, oz is applied to a snapshot list of all monitors, not only
                        // the imported ones.
                        ec.Monitors.ToList().ForEach(new Action<FileSystemMonitor>(oz));
                    }
                    else
                    {
                        try
                        {
                            foreach (FileSystemMonitor imported in SyroNor.Utility.XmlSerializerHelper.FromXml<FileSystemMonitor>(Alphaleonis.Win32.Filesystem.File.ReadAllText(fh.FileName)))
                            {
                                // ec.Add may return null, and such entries are skipped.
                                FileSystemMonitor added = ec.Add(imported, this.W, this.W);
                                if (added != null)
                                {
                                    // Any existing row whose Tag equals the imported id is removed
                                    // before the new row is added, so the grid does not list it
                                    // twice. The loop stops at the first match, so at most one row
                                    // goes and enumeration does not continue over the changed
                                    // rows.
                                    foreach (TreeListRow row in gl.Rows)
                                    {
                                        Guid id = imported.Id;
                                        if (id.Equals(row.Tag))
                                        {
                                            gl.Remove(row);
                                            break;
                                        }
                                    }
                                    this.W(added, HTR.W(5032) != 0);
                                }
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                        catch (IOException ex)
                        {
                            Log.Error(ex, DTR.W(21357), new object[] {fh.FileName});
                            // The cursor is reset before the message box so the box does not show
                            // a wait cursor. The finally block resets it again.
                            Cursor = Cursors.Default;
                            this.W(ex.Message, PTR.ERROR, (HostMessageType)HTR.W(5044), HTR.W(5048) != 0);
                        }
                        // Saves even after a read error, keeping whatever monitors were added
                        // before it, and then applies pa to a snapshot of all monitors.
                        ec.Save();
                        ec.Monitors.ToList().ForEach(new Action<FileSystemMonitor>(pa));
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            // Restores the topmost setting from configuration after the import dialog, accepted or
            // not.
            TopMost = Config.I;
        }
        private void ActionMenuItem_Click(object sender, EventArgs e)
        {
            this.A();
        }
        private void ViewMenuItem_Click(object sender, EventArgs e)
        {
            V();
        }
        private void ToggleMenuItem_Click(object sender, EventArgs e)
        {
            this.W(HTR.W(5052) != 0);
        }
        private void CommandMenuItem_Click(object sender, EventArgs e)
        {
            this.W(CXR.W);
        }
        private void RefreshMenuItem_Click(object sender, EventArgs e)
        {
            this.S(HTR.W(5056) != 0, HTR.W(5060) != 0, HTR.W(5064) != 0);
        }
        private void ClearEventsMenuItem_Click(object sender, EventArgs e)
        {
            ClearEvents();
        }
        private void OpenLogFolderMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder that contains PathHelper.ActivityLog, using the same program
                // and the same error logging as opening a monitor's directory.
                using (Process process = Process.Start(DTR.W(20958), new Alphaleonis.Win32.Filesystem.DirectoryInfo(PathHelper.ActivityLog).Parent.FullName))
                {
                }
            }
            catch (Win32Exception)
            {
                Log.Error(DTR.W(7265), new object[] {DTR.W(20958)});
            }
        }
        /// <summary>
        /// Resets the three counters eo, ep and eq to looked-up values, changes the visibility of
        /// three items and clears hs.
        /// </summary>
        private void ClearStatisticsMenuItem_Click(object sender, EventArgs e)
        {
            eo = HTR.W(5076);
            ep = HTR.W(5080);
            eq = HTR.W(5084);
            ho.Visible = HTR.W(5088) != 0;
            hn.Visible = HTR.W(5092) != 0;
            hr.Visible = HTR.W(5096) != 0;
            hs.Clear();
        }
        private void UnlockMenuItem_Click(object sender, EventArgs e)
        {
            ShowUnlockDialog((short) HTR.W(5100), string.Empty, HTR.W(5104));
        }
        private void DeactivateMenuItem_Click(object sender, EventArgs e)
        {
            // Only a prompt result equal to a looked-up value goes on to USW.W on the unlock keys
            // file and to changing the visibility of ig and hb.
            if ((int)ShowMessage(HTR.W(5108) != 0, PTR.MSG_CONFIRM_DEACTIVATE, PTR.DEACTIVATE, (HostMessageType)HTR.W(5112)) == HTR.W(5116))
            {
                USW.W(PathHelper.UnlockKeysFile, HTR.W(5120) != 0);
                ig.Visible = HTR.W(5124) != 0;
                hb.Visible = HTR.W(5128) != 0;
            }
        }
        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // hg.HelpNamespace is passed straight to the shell, and a launch failure is only
                // logged.
                using (Process process = Process.Start(hg.HelpNamespace))
                {
                }
            }
            catch (Win32Exception)
            {
                Log.Error(DTR.W(7265), new object[] {hg.HelpNamespace});
            }
        }
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            // The topmost setting is changed only while the modal DSR dialog, owned by this form,
            // is open.
            TopMost = HTR.W(5140) != 0;
            using(DSR dialog = new DSR())
            {
              dialog.ShowDialog(this);
            } 
            TopMost = Config.I;
        }
        /// <summary>
        /// Rewrites the file DTR.W(21410), if it exists, by swapping one text for another. The
        /// direction depends on hh.Checked.
        /// </summary>
        private void ToggleConfigMenuItem_Click(object sender, EventArgs e)
        {
            if (Alphaleonis.Win32.Filesystem.File.Exists(DTR.W(21410)))
            {
                // The file is parsed as XML and written back through XDocument.ToString with
                // looked-up SaveOptions, so its formatting may change. A file that is not
                // well-formed XML throws during parsing and is left unchanged.
                XDocument document = XDocument.Parse(Alphaleonis.Win32.Filesystem.File.ReadAllText(DTR.W(21410)));
                if (hh.Checked)
                {
                    // With hh checked, DTR.W(21433) becomes DTR.W(21464), and the return stops the
                    // reverse swap below from running.
                    Alphaleonis.Win32.Filesystem.File.WriteAllText(DTR.W(21410), document.ToString((SaveOptions) HTR.W(5144)).Replace2(DTR.W(21433), DTR.W(21464), (StringComparison) HTR.W(5148)));
                    return;
                }
                // With hh unchecked, DTR.W(21464) becomes DTR.W(21433).
                Alphaleonis.Win32.Filesystem.File.WriteAllText(DTR.W(21410), document.ToString((SaveOptions) HTR.W(5152)).Replace2(DTR.W(21464), DTR.W(21433), (StringComparison) HTR.W(5156)));
            }
        }
    }
}
