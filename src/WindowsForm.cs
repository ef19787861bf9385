/*
 * Handles the main window's menu, context-menu and dialog events for a directory-monitoring
 * program. The context-menu handlers act on the row selected in _TreeListView and find its monitor
 * in _Manager.Monitors by matching the row's Tag against each monitor's Id. Enable, disable and
 * refresh run on background tasks, with SetUIStatus as the continuation. Copy, remove and import
 * change _Manager, update the tree and then call _Manager.Save so the list is persisted. Dialogs
 * switch the form's TopMost off while they are open and then set it back to
 * Config.TopMostOnDialogs.
 */
#region .NET Libraries

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Controls;
using SyroNor.DirectoryMonitor.UI.Generic;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Dialogs;

#endregion

namespace SyroNor.DirectoryMonitor.UI
{
#pragma warning disable CA1001
    public sealed partial class MainForm : Form, IMonitoringPluginHost
#pragma warning restore CA1001
    {
        //
        // Called when [connect files to folder].
        //
        private void OnBrowseFolders(object sender, EventArgs e)
        {
            // Uses the newer common dialog when the platform supports it, and otherwise falls back
            // to the classic FolderBrowserDialog; each branch reads its own subfolder setting from
            // Config.
            if(CommonFileDialog.IsPlatformSupported)
            {
                // Every dialog option comes from Config, so IsFolderPicker may be false and the
                // chosen name may then be a file rather than a folder.
                using(var f = new CommonOpenFileDialog())
                {
                    f.EnsurePathExists  = Config.CommonDialogEnsurePathExists;
                    f.EnsureValidNames  = Config.CommonDialogEnsureValidNames;
                    f.IsFolderPicker    = Config.CommonDialogIsFolderPicker;
                    f.Multiselect       = Config.CommonDialogMultiSelect;
                    // TopMost is cleared before the dialog opens so the dialog is not kept behind
                    // this form; it is set back after the dialog closes, whatever the result.
                    TopMost             = false;

                    if(f.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        var _SelectedPath = f.FileName;

                        // Walks up from the chosen path to the nearest folder that exists, so a
                        // chosen file leads to its folder. For example, C:\a\b\file.txt becomes
                        // C:\a\b, which is the path that is monitored.
                        while(!Directory.Exists(_SelectedPath))
                        {
                            try
                            {
                                // GetParent throws ArgumentException for an invalid path; that
                                // exception is caught and ignored, and the loop tests the path
                                // again.
                                var _Output = Directory.GetParent(_SelectedPath);

                                if(_Output != null)
                                {
                                    _SelectedPath = _Output.FullName;
                                }
                            }
                            catch(ArgumentException)
                            {
                            }
                        }

                        AddFolder(_SelectedPath, Config.CommonDialogMonitorSubFolders);
                    }

                    TopMost = Config.TopMostOnDialogs;
                }
            }
            else
            {
                using(var folderBrowser = new FolderBrowserDialog())
                {
                    TopMost = false;

                    if(folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        AddFolder(folderBrowser.SelectedPath, Config.FolderDialogMonitorSubFolders);
                    }

                    TopMost = Config.TopMostOnDialogs;
                }
            }
        }

        //
        // Event for label links.
        //
        private void OnLinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Hands the link text to the shell, which opens it with the default handler. The
                // using block disposes the returned Process handle straight away, and a
                // Win32Exception from a failed launch is ignored.
                using(Process.Start(e.LinkText))
                {
                }
            }
            catch(Win32Exception)
            {
            }
        }

        //
        // Yes/No button shortcuts.
        //
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks Y, N and Escape as handled so they go no further. Keys.Y and Keys.N equal the
            // upper-case character codes 89 and 78, so lower-case y (121) and n (110) are not
            // matched.
            e.Handled = e.KeyChar == (char)Keys.Y
                     || e.KeyChar == (char)Keys.N
                     || e.KeyChar == (char)Keys.Escape;
        }

        //
        // Event handler for row double-click.
        //
        private void OnDoubleClickTreeListView(object sender, EventArgs e)
        {
            // A double-click does the same thing as the edit command.
            EditMonitor(sender, e);
        }

        //
        // Event for "Enable" right-click menu item.
        //
        private void OnEnable(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; a multiple selection does nothing.
            if(_TreeListView.SelectedElements.Count == 1)
            {
                Action<Task<bool>> setUIStatus = SetUIStatus;
                Func<bool>         enable      = Enable;

                // Sets the image in the row's fourth cell (index 3) and repaints the tree at once,
                // before the background work starts.
                _TreeListView.Rows[_TreeListView.SelectedElements[0].SelectionIndex].Cells[3].CellImage = getCellImage(ImageIndex.Play); _TreeListView.Refresh();

                // Looks up the monitor whose Id equals the row's Tag. If none matches, the menus
                // and the task are skipped, but the cell image set above stays.
                var _MonitorManagerObject = _Manager.Monitors.FirstOrDefault(m => m.Id.Equals(_TreeListView.SelectedElements[0].Tag));

                if(_MonitorManagerObject != null)
                {
                    // The context menu now offers Disable in place of Enable, to match the state
                    // being requested.
                    _EnableToolStripMenuItem.Visible = false;
                    _DisableToolStripMenuItem.Visible = true;
                    _PropertiesToolStripMenuItem.Visible = true;
                    _OpenToolStripMenuItem.Visible = true;
                    _CopyToolStripMenuItem.Visible = true;
                    _ExportToolStripMenuItem.Visible = true;
                    // Runs Enable on the thread pool. SetUIStatus is called only if that task runs
                    // to completion, so it is skipped when the task faults or is cancelled by
                    // _CancellationToken. TaskScheduler.Default runs the continuation on a pool
                    // thread, not the UI thread.
                    Task.Factory.StartNew(enable, _CancellationToken).ContinueWith(setUIStatus, _CancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
                }
            }
        }

        //
        // Event for "Disable" right-click menu item.
        //
        private void OnDisable(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                Action<Task<bool>> setUIStatus = SetUIStatus;
                Func<bool>         disable     = Disable;

                // Sets the same cell image as the Enable and Refresh handlers before the
                // background work runs.
                _TreeListView.Rows[_TreeListView.SelectedElements[0].SelectionIndex].Cells[3].CellImage = getCellImage(ImageIndex.Play); _TreeListView.Refresh();

                var _MonitorManagerObject = _Manager.Monitors.FirstOrDefault(m => m.Id.Equals(_TreeListView.SelectedElements[0].Tag));

                if(_MonitorManagerObject != null)
                {
                    // The reverse of the Enable handler: Enable is shown again and Disable is
                    // hidden.
                    _EnableToolStripMenuItem.Visible = true;
                    _DisableToolStripMenuItem.Visible = false;
                    _PropertiesToolStripMenuItem.Visible = true;
                    _OpenToolStripMenuItem.Visible = true;
                    _CopyToolStripMenuItem.Visible = true;
                    _ExportToolStripMenuItem.Visible = true;
                    // Runs Disable in the background; the continuation works the same way as in
                    // the Enable handler.
                    Task.Factory.StartNew(disable, _CancellationToken).ContinueWith(setUIStatus, _CancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
                }
            }
        }

        //
        // Event for "Refresh" right-click menu item.
        //
        private void OnRefreshSelected(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                Action<Task<bool>> setUIStatus = SetUIStatus;
                Func<bool>         refresh     = RefreshMonitor;

                // Sets the same cell image as the Enable and Disable handlers.
                _TreeListView.Rows[_TreeListView.SelectedElements[0].SelectionIndex].Cells[3].CellImage = getCellImage(ImageIndex.Play); _TreeListView.Refresh();

                var _MonitorManagerObject = _Manager.Monitors.FirstOrDefault(m => m.Id.Equals(_TreeListView.SelectedElements[0].Tag));

                if(_MonitorManagerObject != null)
                {
                    // Unlike Enable and Disable, refreshing leaves the visibility of the Enable
                    // and Disable menu items unchanged.
                    _PropertiesToolStripMenuItem.Visible = true;
                    _OpenToolStripMenuItem.Visible = true;
                    _CopyToolStripMenuItem.Visible = true;
                    _ExportToolStripMenuItem.Visible = true;
                    // Runs RefreshMonitor in the background; SetUIStatus follows only when it runs
                    // to completion.
                    Task.Factory.StartNew(refresh, _CancellationToken).ContinueWith(setUIStatus, _CancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
                }
            }
        }

        //
        // Event for the "New" menu item.
        //
        private void OnNewMonitorClick(object sender, EventArgs e)
        {
            // Guid.Empty is passed as the identifier for a new monitor, as opposed to the selected
            // monitor's Id, which the Properties handler passes.
            EditMonitor(Guid.Empty);
        }

        //
        // Event for "Properties" right-click menu item.
        //
        private void OnPropertiesClicked(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                EditMonitor(SelectedMonitorManagerObjectId());
            }
        }

        //
        // Event for "Copy" right-click menu item.
        //
        private void OnCopy(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                // Duplicates a monitor by a round trip through XML: the one matching monitor is
                // serialized as a list, edited, and read back as a new FileSystemMonitor.
                var _MonitorManagerObject = _Manager.Monitors.Where(m => m.Id.Equals(SelectedMonitorManagerObjectId())).ToList();
                var _Content              = XmlSerializerHelper.ToXml(_MonitorManagerObject);

                if(!string.IsNullOrEmpty(_Content))
                {
                    var _XmlDocument = XDocument.Parse(_Content);
                    var _Element = _XmlDocument.Root.Descendants("Monitor").FirstOrDefault();

                    if(_Element != null)
                    {
                        // Removes the ID and IsLicensed attributes from the first Monitor element,
                        // so the object read back does not carry the source's values for them.
                        _Element.Attribute("ID").Remove();
                        _Element.Attribute("IsLicensed").Remove();
                    }

                    try
                    {
                        // Only the first deserialized monitor is added, and it is registered with
                        // the same change and plugin-error callbacks used on import.
                        var _Monitor = _Manager.Add(XmlSerializerHelper.FromXml<FileSystemMonitor>(_XmlDocument.ToString()).First(), OnFileChanged, OnPluginError);

                        if(_Monitor != null)
                        {
                            // The copy is paused at once and its plugin settings are loaded before
                            // its row is added and the list is saved.
                            var _Value = _Monitor.PauseMonitoring();

                            _Monitor.LoadPluginSettings();
                            AddMonitorToTreeView(_Monitor, Config.METADATA);
                            _Manager.Save();
                        }
                    }
                    catch(ReflectionTypeLoadException _Error)
                    {
                        // A ReflectionTypeLoadException holds a separate exception for each type
                        // that failed to load; the non-null ones are joined one per line so the
                        // log shows them all.
                        var _StringBuilder = new StringBuilder();

                        foreach(var _Exception in _Error.LoaderExceptions)
                        {
                            if(_Exception != null)
                            {
                                _StringBuilder.AppendLine(_Exception.ToString());
                            }
                        }

                        Log.Error(_Error, "Copy to clipboard", _StringBuilder.ToString());
                        var _Result = ShowMessage(Config.TRACKING_STATUS_DEFAULT, Resources.MSG_PLUGIN_LOADING_ERROR, Resources.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Information);
                    }
                    catch(InvalidOperationException _Error)
                    {
                        Log.Error(_Error, "OnCopy");
                        ShowMessage(Config.TRACKING_STATUS_DEFAULT, _Error.Message, Resources.ERROR, HostMessageType.Warning);
                    }
                }
            }
        }

        //
        // Event for "Remove" right-click menu item.
        //
        private void OnRemove(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count > 0)
            {
                var _OkToDelete = false;

                if(_TreeListView.SelectedElements.Count == 1)
                {
                    // With one row selected, the confirmation names that monitor's directory path;
                    // with several selected, a generic message is shown. Only a Yes answer leads
                    // to removal.
                    _OkToDelete = (ShowMessage(string.Format(CultureInfo.CurrentCulture, Resources.MSG_CONFIRM_REMOVE, _Manager.GetDirectoryPathFromId(SelectedMonitorManagerObjectId())), Resources.CONFIRM, HostMessageType.Question) == DialogResult.Yes);
                }
                else
                {
                    _OkToDelete = ((ShowMessage(Resources.MSG_CONFIRM_REMOVE_MULTIPLE, Resources.CONFIRM, HostMessageType.Question) == DialogResult.Yes));
                }

                if(_OkToDelete)
                {
                    // Layout is suspended while rows are removed so the tree redraws once at the
                    // end.
                    _TreeListView.SuspendLayout();

                    foreach(TreeListRow _Selected in _TreeListView.SelectedElements)
                    {
                        // The row's Tag is turned into a Guid through its string form, which
                        // requires the Tag's text to be a valid Guid.
                        _Manager.Remove(new Guid(((object)_Selected.Tag).ToString()));

                        // Each monitor has a failure folder named after its Id under
                        // FailureDirectory; it is deleted along with the monitor. Directory.Delete
                        // without the recursive flag removes the folder only if it is empty.
                        if(Directory.Exists(Path.Combine(_PathHelper.FailureDirectory, ((object)_Selected.Tag).ToString())))
                        {
                            Directory.Delete(Path.Combine(_PathHelper.FailureDirectory, ((object)_Selected.Tag).ToString()));
                        }
                    }

                    _TreeListView.RemoveSelectedRows();
                    // Calls the selection-changed handler directly so the menus match the
                    // now-empty selection.
                    On_TreeListView_SelectedRowChanged(this, EventArgs.Empty);
                    _TreeListView.ResumeLayout();
                    _TreeListView.Refresh();
                    // Updates the monitor count, then saves the reduced list.
                    RefreshNumbersOfMonitorsLabel();
                    _Manager.Save();
                }
            }
        }

        private void OnOpen(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                try
                {
                    // Opens Explorer on the selected monitor's directory; a Win32Exception from
                    // the launch is logged.
                    using(Process.Start("explorer.exe", _Manager.GetDirectoryPathFromId(SelectedMonitorManagerObjectId())))
                    {
                    }
                }
                catch(Win32Exception error)
                {
                    Log.Error("Error opening {0}", "explorer.exe");
                }
            }
        }

        //
        // Event for "Copy path" right-click menu item.
        //
        private void OnCopyPath(object sender, EventArgs e)
        {
            if(_TreeListView.SelectedElements.Count == 1)
            {
                try
                {
                    // Copies the directory path to the clipboard and keeps it there after the
                    // program exits; the clipboard is tried up to 5 times, 100 ms apart, before
                    // ExternalException is thrown.
                    Clipboard.SetDataObject(_Manager.GetDirectoryPathFromId(SelectedMonitorManagerObjectId()), true, 5, 100);
                }
                catch(ExternalException error)
                {
                    Log.Warn(error, "Error copying the directory path to the clipboard");
                }
            }
        }

        //
        // This event handles the "Save Settings" menu option.
        //
        private void SaveSettings(object sender, EventArgs e)
        {
            Func<FileSystemMonitor, bool> isLicensed = f => f.IsLicensed;

            // The suggested file name is the product name with spaces removed plus "_Export"; for
            // example "My App" gives "MyApp_Export".
            _SaveFileDialog.FileName = string.Format(CultureInfo.CurrentCulture, "{0}_Export", ProductInfo.ProductName.Replace(" ", string.Empty));
            _SaveFileDialog.Title = Resources.EXPORT_DIRECTORIES;

            if(_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Exporting monitoring directories to {0}", _SaveFileDialog.FileName);

                try
                {
                    // When some but not all rows are selected and the user does not answer Yes,
                    // only monitors whose IsLicensed is true are written. In every other case,
                    // including no selection, all monitors are written.
                    if(_TreeListView.SelectedElements.Count != 0
                    && _TreeListView.SelectedElements.Count != (_Manager.Monitors.Count())
                    && ShowMessage(string.Format(CultureInfo.CurrentCulture, Resources.MSG_EXPORT, _TreeListView.SelectedElements.Count), Resources.TITLE_EXPORT, HostMessageType.Question) != DialogResult.Yes)
                    {
                        // The file is written as UTF-8 and replaces any file already at that path.
                        File.WriteAllText(_SaveFileDialog.FileName, XmlSerializerHelper.ToXml(_Manager.Monitors.Where(isLicensed).ToList()), Encoding.UTF8);
                    }
                    else
                    {
                        File.WriteAllText(_SaveFileDialog.FileName, XmlSerializerHelper.ToXml(_Manager.Monitors.ToList()), Encoding.UTF8);
                    }
                }
                catch(ArgumentException error)
                {
                    Log.Error(error, "Error saving {0}", _SaveFileDialog.FileName);
                    ShowMessage(Config.TRACKING_STATUS_DEFAULT, error.Message, Resources.ERROR, HostMessageType.Warning);
                }
                catch(IOException error)
                {
                    Log.Error(error, "Error saving {0}", _SaveFileDialog.FileName);
                    var _Result = ShowMessage(Config.TRACKING_STATUS_DEFAULT, error.Message, Resources.ERROR, HostMessageType.Warning);
                }
                catch(UnauthorizedAccessException error)
                {
                    Log.Error(error, "Error saving {0}", _SaveFileDialog.FileName);
                    var _Result = ShowMessage(Config.TRACKING_STATUS_DEFAULT, error.Message, Resources.ERROR, HostMessageType.Warning);
                }
            }

            // TopMost is set back even when the dialog is cancelled.
            TopMost = Config.TopMostOnDialogs;
        }

        //
        // This event handles the "Load Settings" menu option.
        //
        private void OnLoadMonitoringDirectories(object sender, EventArgs e)
        {
            if(_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Importing monitoring directories from {0}", _OpenFileDialog.FileName);

                try
                {
                    Cursor = Cursors.WaitCursor;

                    // The extension test ignores case. A .xml file is read as plain text, one
                    // folder path per line; any other extension is parsed as serialized monitors.
                    if(Path.GetExtension(_OpenFileDialog.FileName).ToUpperInvariant() == ".XML")
                    {
                        var _Lines = File.ReadAllLines(_OpenFileDialog.FileName);

                        for(var i = 0; i < _Lines.Length; i++)
                        {
                            var _Line0 = _Lines[i];

                            if(!string.IsNullOrWhiteSpace(_Line0))
                            {
                                // Every non-blank line is added as a folder with its subfolders
                                // monitored.
                                AddFolder(_Line0, true);
                            }

                            // DoEvents lets the window repaint and respond between entries during
                            // a long import.
                            Application.DoEvents();
                        }

                        _Manager.Save();
                        // After saving, DoSomething is called on every monitor, using a snapshot
                        // of the list.
                        _Manager.Monitors.ToList().ForEach(DoSomething);
                    }
                    else
                    {
                        try
                        {
                            foreach(var _LoadedMonitor in XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(_OpenFileDialog.FileName)))
                            {
                                // Monitors read from the file are added with the same callbacks
                                // used for copies.
                                var _Monitor = _Manager.Add(_LoadedMonitor, OnFileChanged, OnPluginError);

                                if (_Monitor != null)
                                {
                                    // Any row that already shows the same Id is removed before the
                                    // new row is added, so re-importing a monitor does not leave
                                    // two rows for it.
                                    foreach (TreeListRow _MonitorManagerObject in _TreeListView.Rows)
                                    {
                                        if (_LoadedMonitor.Id.Equals(_MonitorManagerObject.Tag))
                                        {
                                            _TreeListView.Remove(_MonitorManagerObject);
                                            break;
                                        }
                                    }

                                    AddMonitorToTreeView(_Monitor, Config.TRACKING_STATUS_DEFAULT);
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (IOException error)
                        {
                            Log.Error(error, "Error loading {0}", _OpenFileDialog.FileName);
                            Cursor = Cursors.Default;
                            // On an IOException the cursor is reset before the message box
                            // appears, and whatever was added before the failure is still saved
                            // below.
                            var dlgRes = ShowMessage(error.Message, Resources.ERROR, HostMessageType.Warning);
                        }

                        _Manager.Save();
                        _Manager.Monitors.ToList().ForEach(DoSomething);
                    }
                }
                finally
                {
                    // The finally block resets the wait cursor, whichever branch ran and even if
                    // an exception was not caught.
                    Cursor = Cursors.Default;
                }
            }

            TopMost = Config.TopMostOnDialogs;
        }

        /// <summary>
        ///  Event fired when [resume all monitors click].
        /// </summary>
        private void OnResumeAllMonitorsClick(object sender, EventArgs e)
        {
            StartMonitoring();
        }

        /// <summary>
        ///  Event fired when [suspend all monitors click].
        /// </summary>
        private void OnSuspendAllMonitorsClick(object sender, EventArgs e)
        {
            StopMonitoring();
        }

        /// <summary>
        /// Event fired when [about click].
        /// </summary>
        private void OnAboutClick(object sender, EventArgs e)
        {
            Display(Config.METADATA);
        }

        /// <summary>
        /// Event fired when [options click].
        /// </summary>
        private void OnOptionsClick(object sender, EventArgs e)
        {
            ShowOptions(null);
        }

        /// <summary>
        /// Event fired when [close all windows click].
        /// </summary>
        private void OnCloseAllWindowsClick(object sender, EventArgs e)
        {
            CloseAllMonitorProperties(false, false, false);
        }

        /// <summary>
        /// Event fired when "Clear events screen"
        /// is clicked.
        /// </summary>
        private void On_ClearAll_Clicked(object sender, EventArgs e)
        {
            ClearEvents();
        }

        /// <summary>
        /// This event handles the view activity log item.
        /// </summary>
        private void OnViewActivityLog(object sender, EventArgs e)
        {
            try
            {
                // Opens Explorer on the folder that contains the activity log file, not on the log
                // file itself.
                using(Process.Start("explorer.exe", new DirectoryInfo(PathHelper.ActivityLog).Parent.FullName))
                {
                }
            }
            catch(Win32Exception error)
            {
                Log.Error("Error opening {0}", "explorer.exe");
            }
        }

        /// <summary>
        /// Event fired when the statistics are cleared.
        /// </summary>
        private void OnClearStatistics(object sender, EventArgs e)
        {
            // Resets the three processing counters, hides their status labels and clears the
            // events text box.
            _ProcessedSuccessful = 0;
            _ProcessedFailed = 0;
            _ResultingFiles = 0;
            _ProcessedSuccessfulStatusLabel.Visible = false;
            _ProcessedFailedStatusLabel.Visible = false;
            _ResultingFilesStatusLabel.Visible = false;
            _EventsRichTextBox.Clear();
        }

        /// <summary>
        /// Event fired when [not now click] [the l_ activate_ click].
        /// </summary>
        private void OnNotNowClick(object sender, EventArgs e)
        {
            // Opens the unlock dialog in activation mode, passing an empty string and 0 as its
            // other arguments.
            ShowUnlockDialog((short)Lockdown.Activation, string.Empty, 0);
        }

        /// <summary>
        /// Event fired when [deactivate click] [the l_ deactivate_ clicked].
        /// </summary>
        private void OnDeactivateClick(object sender, EventArgs e)
        {
            // Deactivation happens only after the user answers Yes. The license is deactivated
            // through the unlock keys file, and both license menu items are hidden.
            if(ShowMessage(Config.TRACKING_STATUS_DEFAULT, Resources.MSG_CONFIRM_DEACTIVATE, Resources.DEACTIVATE, HostMessageType.Question) == DialogResult.Yes)
            {
                LicenseHelper.DeactivateLicense(PathHelper.UnlockKeysFile, false);
                _ActivatedToolStripMenuItem.Visible = false;
                _DeactivateToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Event fired when [documentation].
        /// </summary>
        private void OnDocumentation(object sender, EventArgs e)
        {
            try
            {
                // HelpNamespace is handed to the shell and opened with its default handler; a
                // launch failure is logged.
                using(Process.Start(_HelpProvider.HelpNamespace))
                {
                }
            }
            catch(Win32Exception error)
            {
                Log.Error("Error opening {0}", _HelpProvider.HelpNamespace);
            }
        }

        /// <summary>
        /// Event fired when [about toolstrip clicked].
        /// </summary>
        private void OnAboutToolstripClicked(object sender, EventArgs e)
        {
            // TopMost is cleared while the About dialog is open and set back when it closes.
            TopMost = false;

            using(var f = new AboutDialog())
            {
                var _Result = f.ShowDialog(this);
            }

            TopMost = Config.TopMostOnDialogs;
        }

        private void OnToggleExceptionDetails(object sender, EventArgs e)
        {
            // Works on an activity log file at a fixed path, which is read only if it exists and
            // is parsed as XML.
            if(File.Exists(@"C:\ProgramData\EvreVio Inc\DirectoryMonitor\DirectoryMonitor.activity.log"))
            {
                var xml = XDocument.Parse(File.ReadAllText(@"C:\ProgramData\EvreVio Inc\DirectoryMonitor\DirectoryMonitor.activity.log"));

                // The menu item's checked state decides the direction. When checked, the text
                // "Minimum" is replaced with "Verbose" ignoring case, and when unchecked "Verbose"
                // is replaced with "Minimum". The result is then written back over the same file.
                if(_IncludeExceptionDetailsToolStripMenuItem.Checked)
                {
                    File.WriteAllText(@"C:\ProgramData\EvreVio Inc\DirectoryMonitor\DirectoryMonitor.activity.log", xml.ToString(SaveOptions.None).Replace2("Minimum", "Verbose", StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    File.WriteAllText(@"C:\ProgramData\EvreVio Inc\DirectoryMonitor\DirectoryMonitor.activity.log", xml.ToString(SaveOptions.None).Replace2("Verbose", "Minimum", StringComparison.OrdinalIgnoreCase));
                }
            }
        }
    }
}
