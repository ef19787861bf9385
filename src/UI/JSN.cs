/*
 * Handles the main window's menu, button and context-menu events for a directory monitor, plus its
 * exception hooks. Imports read either a plain list of directory paths or an XML list of
 * FileSystemMonitor items. Changes go into this.fb and the grid this.hk, and a single Save
 * follows. Each grid row's Tag carries the monitor's Id as text, which links rows to entries in
 * this.fb for removal, export, path lookup and clipboard copy. Exceptions from the UI thread, the
 * AppDomain and the TaskScheduler reach NotifyMessage overloads; the one shown here picks a log
 * entry and message from the exception's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Dialogs;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    ///  Main window of the directory monitor.
    /// </summary>
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region void OpenFileForImport(object sender, EventArgs e)
        /// <summary>
        /// Opens the file for import.
        /// </summary>
        private void OpenFileForImport(object sender, EventArgs e)
        {
            // Open the file dialog
            if (DialogResult.OK == this.gg.ShowDialog())
            {
                // Runs only when the dialog returns OK. The extension picks the format: ".MON" in
                // any letter case (upper-cased with ToUpperInvariant before comparing) is read as
                // text with one path per line, and any other extension is parsed as XML.
                Log.Info("{0} Extracting Import Configuration. ", this.gg.FileName);
                try
                {
                    // The wait cursor is set inside the try so the finally puts Default back on
                    // every exit, including exceptions that are not caught here, such as a failed
                    // ReadAllLines in the ".MON" branch.
                    this.Cursor = Cursors.WaitCursor;

                    // Build from existing implementation
                    if (Path.GetExtension(this.gg.FileName).ToUpperInvariant().Equals(".MON"))
                    {
                        // Each line is one candidate path. For example, lines "C:\a", "" and
                        // "C:\b" give three entries; the whitespace test skips the empty one, so
                        // AddMonitor runs twice.
                        var directoryPaths = File.ReadAllLines(this.gg.FileName);
                        for (int i = 0; i < directoryPaths.Length; i++)
                        {
                            string path = directoryPaths[i];
                            if (!String.IsNullOrWhiteSpace(path))
                            {
                                this.AddMonitor(path);
                            }

                            // DoEvents pumps pending window messages after every line, so the form
                            // keeps repainting during a long import; it also lets other queued
                            // handlers run partway through the loop.
                            Application.DoEvents();
                        }

                        // Save runs once, after all lines are added. Start is then called on every
                        // entry of Monitors, including monitors that existed before the import.
                        // ToList is needed because ForEach is a List method, and it also makes the
                        // loop run over a snapshot.
                        this.fb.Save();

                        this.fb.Monitors.ToList().ForEach(fsm => fsm.Start());
                    }
                    else
                    {
                        try
                        {
                            // FromXml turns the whole file text into a sequence of
                            // FileSystemMonitor items. Only IOException is caught below; any other
                            // failure, such as malformed XML, leaves through the outer finally
                            // without the Save and Start calls.
                            var monitors = XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(this.gg.FileName));
                            foreach (var item in monitors)
                            {
                                // Save the path if it was added
                                var addedMonitor = this.fb.Add(item, this.OnMonitoringEvent, this.OnPluginError);
                                // Add returns null for an item it did not add, and such items
                                // leave the grid alone. Otherwise any existing row with the same
                                // Id is removed and a new row is built from the returned monitor,
                                // so re-importing a known monitor replaces its row rather than
                                // duplicating it.
                                if (addedMonitor != null)
                                {
                                    // Attempt to remove the item from the list first, and add it again.
                                    foreach (TreeListRow row in this.hk.Rows)
                                    {
                                        // The break right after Remove stops the foreach from
                                        // going on over the Rows collection it has just changed;
                                        // only the first matching row is removed.
                                        if (item.Id.Equals(row.Tag))
                                        {
                                            this.hk.Remove(row);
                                            break;
                                        }
                                    }

                                    // Add to the grid after attempting to remove
                                    this.PopulateGridRow(addedMonitor, true);
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (IOException exc)
                        {
                            // The cursor is reset before the message box so the dialog does not
                            // appear with a wait cursor. Execution then goes on to Save and Start,
                            // so items added before the read failed are still saved and started.
                            Log.Error(exc, "An unauthorized access operation occurred while exporting to {0}.", this.gg.FileName);
                            this.Cursor = Cursors.Default;
                            var result = this.ShowMessage(exc.Message, Resources.ERROR, HostMessageType.Error);
                        }

                        // Saving then starting matches the ".MON" branch: Start is called on the
                        // whole Monitors list once the file has been handled.
                        this.fb.Save();
                        this.fb.Monitors.ToList().ForEach(fsm => fsm.Start());
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            // TopMost is reapplied from configuration on every path out of the method, including a
            // cancelled dialog.
            TopMost = Config.BehaviorKeepFormOnTop;
        }
        #endregion

        #region void admin_button_Click(object sender, EventArgs e)
        /// <summary>
        /// Handles the click event for the Admin <see cref="button" />.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs" /> object that contains the event data.</param>
        private void admin_button_Click(object sender, EventArgs e)
        {
            this.OpenUnlockionsumptiondialog(true);
        }
        #endregion

        private void versionCheckerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool success = VersionChecker.Launch();
        }

        #region void addDirectoryButton_Click(object sender, EventArgs e)
        /// <summary>
        /// Handles the click event for the add directory button.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs" /> object that contains the event data.</param>
        private void addDirectoryButton_Click(object sender, EventArgs e)
        {
            this.AddMonitor();
        }
        #endregion

        private void resetStatusMenuItem_Click(object sender, EventArgs e)
        {
            this.ResetStatus();
        }

        private void startServiceMenuItem_Click(object sender, EventArgs e)
        {
            this.ExecuteSc(Directives.Start);
        }

        private void runAsAdministratorMenuItem_Click(object sender, EventArgs e)
        {
            this.RestartAsAdministrator();
        }

        #region void RemoveMonitorContextMenu_Click(object sender, EventArgs e)
        /// <summary>
        /// Handles the click event for the Remove Monitor Context Menu.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs" /> object that contains the event data.</param>
        private void RemoveMonitorContextMenu_Click(object sender, EventArgs e)
        {
            // With no selected rows the handler does nothing, and no confirmation is shown.
            if (hk.SelectedElements.Count > 0)
            {
                bool remove = false;

                // If there's just one monitor selected, append the path in the message.
                if (hk.SelectedElements.Count == 1)
                {
                    // With one row selected, the confirmation text includes that monitor's
                    // directory path. The path is looked up from the selected monitor id and
                    // formatted with the current culture into MSG_CONFIRM_REMOVE.
                    remove = ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_CONFIRM_REMOVE, new object[] { this.fb.GetDirectoryPathFromId(this.GetSelectedMonitorId()) }), Resources.CONFIRM, HostMessageType.YesNo) == DialogResult.Yes;
                }
                else
                {
                    // There are multiple monitors selected, and not appending the path information in the message.
                    remove = this.ShowMessage(Resources.MSG_CONFIRM_REMOVE_MULTIPLE, Resources.CONFIRM, HostMessageType.YesNo) == DialogResult.Yes;
                }


                // Removal happens only on Yes; No or closing the dialog leaves monitors, rows and
                // folders untouched.
                if (remove)
                {
                    // Layout is suspended while rows and monitors are removed, so the grid is not
                    // laid out again after each change; ResumeLayout below ends this.
                    this.hk.SuspendLayout();
                    foreach (TreeListRow row in hk.SelectedElements)
                    {
                        // The Tag text is parsed with new Guid, which throws FormatException if it
                        // is not a valid Guid string. A throw here would also skip ResumeLayout
                        // and Save.
                        this.fb.Remove(new Guid(row.Tag.ToString()));

                        // Remove the directory in the failure directory if it exists.
                        if (Directory.Exists(Path.Combine(this.fa.FailureDirectory, row.Tag.ToString()) as String))
                        {
                            Directory.Delete(Path.Combine(this.fa.FailureDirectory, row.Tag.ToString()) as String, true);
                        }
                    }

                    // Rows are removed only after the loop, because the foreach is still
                    // enumerating SelectedElements; removing them inside the loop would change the
                    // collection being walked.
                    hk.RemoveSelectedRows();
                    // After the rows are gone the form re-runs its resize logic, resumes and
                    // refreshes the grid, and runs CheckGridLastRow. Save comes last, so the disk
                    // is written only after every selected monitor has been removed.
                    this.OnResize(this, EventArgs.Empty);
                    this.hk.ResumeLayout();
                    this.hk.Refresh();
                    this.CheckGridLastRow();

                    // Save the changes to disk
                    this.fb.Save();
                }
            }
        }
        #endregion

        #region void openDirectoryMenuItem_Click(object sender, EventArgs e)
        /// <summary>
        /// open the windows explorer of the selected row.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs"/> object that contains the event data.</param>
        private void openDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when exactly one row is selected; zero or several selected rows are
            // ignored.
            if (hk.SelectedElements.Count == 1)
            {
                try
                {
                    // Quotes wrap the path so a directory whose name contains spaces reaches the
                    // explorer command as one argument. The using block disposes the returned
                    // Process object at once and does not wait for the process to end; in C# a
                    // null result in a using block is simply not disposed.
                    using (Process.Start(Constants.WindowsExplorerCommand, "\"" + this.fb.GetDirectoryPathFromId(this.GetSelectedMonitorId()) + "\""))
                    {
                    }
                }
                catch (Win32Exception)
                {
                    // A failure to launch is only logged; the user sees no message.
                    Log.Error("{0:NamesFile} is not configured to open {1:NamesFile} elements. Verify the Windows setup are configured to handle this common {1:NamesFile} operation by default.", Constants.WindowsExplorerCommand);
                }
            }
        }
        #endregion

        #region void copyFullPathMenuItem_Click(object sender, EventArgs e)
        /// <summary>
        /// Copies the full path to the clipboard.
        /// </summary>
        /// <remarks>
        /// The full path to the directory is obtained using the command: <see cref="MonitorManager.GetDirectoryPathFromId"/>.
        /// </remarks>
        private void copyFullPathMenuItem_Click(object sender, EventArgs e)
        {
            // Validate that only one row is selected before attempting to get the item.
            if (hk.SelectedElements.Count == 1)
            {
                try
                {
                    // The arguments are: copy true keeps the text on the clipboard after this
                    // process exits, and the call retries up to 10 times, 100 milliseconds apart,
                    // while the clipboard is busy. ExternalException is thrown if every attempt
                    // fails, and that is logged as a warning.
                    Clipboard.SetDataObject(this.fb.GetDirectoryPathFromId(this.GetSelectedMonitorId()), true, 10, 100);
                }
                catch (ExternalException exc)
                {
                    Log.Warn(exc, "Failed to copy the path with the selected directory. ");
                }
            }
        }
        #endregion

        #region void exportMenuItem_Click(object sender, EventArgs e)
        /// <summary>
        /// Exports the current set of directories to disk.
        /// </summary>
        private void exportMenuItem_Click(object sender, EventArgs e)
        {
            // The default file name is the product name with every dot removed, plus ".mon". For
            // example, "Dir.Mon" becomes "DirMon.mon".
            this.hj.FileName = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}.mon", ProductInfo.ProductName.Replace(".", String.Empty));
            this.hj.Title = Resources.EXPORT_DIRECTORIES;
            if (DialogResult.OK == this.hj.ShowDialog())
            {
                Log.Info("{0} Exporting Monitoring Configuration. ", this.hj.FileName);

                try
                {
                    // The choice of what to export: with no selected rows, or with every monitor
                    // selected, all monitors are written. With only some selected, the user is
                    // asked. Yes writes just the selected monitors and No writes all. For example,
                    // 5 monitors with 2 selected shows a prompt with the count 2, and Yes writes
                    // those 2.
                    if (hk.SelectedElements.Count != 0)
                    {
                        if (hk.SelectedElements.Count != this.fb.Monitors.Count())
                        {
                            // A monitor is selected when some selected row's Tag text equals its
                            // Id text, so the XML keeps the Monitors order, not the selection
                            // order.
                            if (DialogResult.Yes == this.ShowMessage(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_EXPORT, new object[] { this.hk.SelectedElements.Count }), Resources.TITLE_EXPORT, HostMessageType.YesNo))
                            {
                                // Export Specific Monitors
                                File.WriteAllText(this.hj.FileName, this.fb.Monitors.Where(item => hk.SelectedElements.Cast<TreeListRow>().Any(r => item.Id.ToString().Equals(r.Tag.ToString()))).ToList().ToXml(), System.Text.Encoding.UTF8);
                            }
                            else
                            {
                                // Export All
                                File.WriteAllText(this.hj.FileName, this.fb.Monitors.ToList().ToXml(), System.Text.Encoding.UTF8);
                            }
                        }
                        else
                        {
                            // Export All since every monitor is selected.
                            File.WriteAllText(this.hj.FileName, this.fb.Monitors.ToList().ToXml(), System.Text.Encoding.UTF8);
                        }
                    }
                    else
                    {
                        // Every branch writes the whole XML text in UTF-8 and replaces any
                        // existing file at that name.
                        File.WriteAllText(this.hj.FileName, this.fb.Monitors.ToList().ToXml(), System.Text.Encoding.UTF8);
                    }
                }
                catch (ArgumentException exc)
                {
                    // ArgumentException, IOException and UnauthorizedAccessException are handled
                    // the same way: log the error, then show the exception text in an error
                    // dialog. Other exception types are not caught here.
                    Log.Error(exc, "An unauthorized access operation occurred while exporting to {0}.", hj.FileName);
                    DialogResult result = this.ShowMessage(true, exc.Message, Resources.ERROR, HostMessageType.Error);
                }
                catch (IOException exc)
                {
                    Log.Error(exc, "An unauthorized access operation occurred while exporting to {0}.", hj.FileName);
                    DialogResult result = this.ShowMessage(true, exc.Message, Resources.ERROR, HostMessageType.Error);
                }
                catch (UnauthorizedAccessException exc)
                {
                    Log.Error(exc, "An unauthorized access operation occurred while exporting to {0}.", hj.FileName);
                    DialogResult result = this.ShowMessage(true, exc.Message, Resources.ERROR, HostMessageType.Error);
                }
            }
            // As with import, TopMost is restored from configuration whether the dialog was
            // accepted or cancelled.
            TopMost = Config.BehaviorKeepFormOnTop;
        }
        #endregion

        #region void clearMenuItem_Click(object sender, EventArgs e)
        private void clearMenuItem_Click(object sender, EventArgs e)
        {
            this.ClearEvents();
        }
        #endregion

        #region void helpLogsMenuItem_Click(object sender, EventArgs e)
        private void helpLogsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder that holds the activity log: the parent directory of
                // PathHelper.ActivityLog, not the log file itself.
                using (Process.Start(Constants.WindowsExplorerCommand, new DirectoryInfo(PathHelper.ActivityLog).Parent.FullName))
                {
                }
            }
            catch (Win32Exception)
            {
                Log.Error("{0:NamesFile} is not configured to open {1:NamesFile} elements. Verify the Windows setup are configured to handle this common {1:NamesFile} operation by default.", Constants.WindowsExplorerCommand);
            }
        }
        #endregion

        #region void helpResetMenuItem_Click(object sender, EventArgs e)
        private void helpResetMenuItem_Click(object sender, EventArgs e)
        {
            this.fp = 0;
            this.fo = 0;
            this.fn = 0;
            this.ip.Visible = false;
            this.io.Visible = false;
            this.it.Visible = false;
            this.iu.Clear();
        }
        #endregion


        #region void menuEnterKey_Click(object sender, EventArgs e)
        private void menuEnterKey_Click(object sender, EventArgs e)
        {
            // Unlock the product.
            ShowUnlockDialog(0, string.Empty, 0);
        }
        #endregion

        #region void deactivateToolStripMenuItem_Click(object sender, EventArgs e)
        private void deactivateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Verify that the user wanted to deactivate the product.
            if (DialogResult.Yes == this.ShowMessage(true, Resources.MSG_CONFIRM_DEACTIVATE, Resources.DEACTIVATE, HostMessageType.YesNo))
            {
                // The unlock keys file is deleted before the two visibility changes, so if the
                // delete throws, both controls keep their current visibility.
                Alphaleonis.Win32.Filesystem.File.Delete(PathHelper.UnlockKeysFile, true);
                this.jh.Visible = false;
                this.ia.Visible = true;
            }
        }
        #endregion

        #region void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool success = ExternalProcessHelper.LaunchUrl(this.ig.HelpNamespace);
        }
        #endregion

        #region void helpAboutMenuItem_Click(object sender, EventArgs e)
        private void helpAboutMenuItem_Click(object sender, EventArgs e)
        {
            // TopMost is switched off while the About dialog is shown modally with this form as
            // its owner, then restored from configuration. The using block disposes the dialog
            // once it closes.
            this.TopMost = false;
            using (AboutDialog aboutDialog = new AboutDialog())
            {                
                DialogResult result = aboutDialog.ShowDialog(this);
            }
            this.TopMost = Config.BehaviorKeepFormOnTop;
        }
        #endregion

        #region void toggleCollapseMenuItem_Click(object sender, EventArgs e)
        private void toggleCollapseMenuItem_Click(object sender, EventArgs e)
        {
            // If the file is missing, nothing happens. The text is parsed as XML first, so
            // malformed content throws before anything is written. The check state picks the
            // direction: checked turns a false EventsCollapsed element into true, and unchecked
            // does the reverse. Matching ignores case. If no exactly matching element text exists,
            // the document is written back with only its formatting changed.
            if (File.Exists(Directives.HelpEvents_Filename))
            {
                XDocument document = XDocument.Parse(File.ReadAllText(Directives.HelpEvents_Filename));
                if (this.ih.Checked)
                {
                    File.WriteAllText(Directives.HelpEvents_Filename,
                        document.ToString(SaveOptions.None).Replace2(@"<EventsCollapsed>false</EventsCollapsed>", @"<EventsCollapsed>true</EventsCollapsed>", StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    File.WriteAllText(Directives.HelpEvents_Filename,
                        document.ToString(SaveOptions.None).Replace2(@"<EventsCollapsed>true</EventsCollapsed>", @"<EventsCollapsed>false</EventsCollapsed>", StringComparison.OrdinalIgnoreCase));
                }
            }
        }
        #endregion

        #region void helpReportBugMenuItem_Click(object sender, EventArgs e)
        /// <summary>
        /// Handles the click event for the Help - Report Bugs Menu Item.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs" /> object that contains the event data.</param>
        private void helpReportBugMenuItem_Click(object sender, EventArgs e)
        {
            // A newly created ProblemReportException is passed instead of a caught one, with the
            // Information icon, to the NotifyMessage overload that takes a title, text and icon.
            this.NotifyMessage(new ProblemReportException(), Resources.TITLE_REPORT_BUG, Resources.MSG_REPORT_BUG, MessageBoxIcon.Information);
        }
        #endregion

        #region void helpOrderMenuItem_Click(object sender, EventArgs e)
        private void helpOrderMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region void NotifyMessage(Exception exception)
        /// <summary>
        /// Notifies the developer of the unhandled exception.
        /// </summary>
        private void NotifyMessage(Exception exception, bool terminating = false)
        {
            // ResetStatus runs first for every exception. The type tests then run in order, and
            // each matching branch returns, so at most one branch handles a given exception;
            // anything that matches none reaches the generic message at the end.
            this.ResetStatus();

            var timeoutException = exception as System.ServiceProcess.TimeoutException;
            if (timeoutException != null)
            {
                Log.Warn("Unable to start a service in the time specified by a ServiceController.");
                DialogResult result = this.ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, exception.Message }), Resources.CONFIGURATION_ERROR, HostMessageType.Error);
                return;
            }

            var threadStateException = exception as System.Threading.ThreadStateException;
            if (threadStateException != null)
            {
                Log.Warn(exception, "Thread state exception occurred while trying to configure services.");
                return;
            }

            var invalidOperationException = exception as InvalidOperationException;
            if (invalidOperationException != null)
            {
                // An InvalidOperationException is logged and shown only when its InnerException is
                // a Win32Exception, and then the inner exception's message is displayed. Otherwise
                // the method returns without logging or showing anything.
                if (exception.InnerException as Win32Exception != null)
                {
                    Log.Warn(exception, "The authorization file could not be found.");
                    DialogResult result = this.ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, exception.InnerException.Message }), Resources.CONFIGURATION_ERROR, HostMessageType.Error);
                }
                return;
            }

            var win32Exception = exception as Win32Exception;
            if (win32Exception != null)
            {
                // Only native error code 0x7E shows CLOSE_SERVICE_CONSOLE and then calls ExecuteSc
                // with "Service-Monitor". Every other Win32 code is reported with the
                // INVALID_USERNAME_OR_PASSWORD text, formatted with the current user name.
                if (win32Exception.NativeErrorCode == 0x7E)
                {
                    Log.Warn(exception, "Unable to start service because a service console was already opened.");
                    this.ShowMessage(Resources.CLOSE_SERVICE_CONSOLE, Resources.CONFIGURATION_ERROR, HostMessageType.Error);
                    this.ExecuteSc("Service-Monitor");
                    return;
                }

                Log.Warn(exception, "Invalid username or password.");
                DialogResult result = this.ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.INVALID_USERNAME_OR_PASSWORD, IdentityHelper.GetCurrentUserName()), Resources.CONFIGURATION_ERROR, HostMessageType.Error);
                return;
            }

            var securityException = exception as UnauthorizedAccessException;
            if (securityException != null)
            {
                Log.Error(exception, "Directory Monitor has encountered an unhandled exception error.");
                // When the process is not terminating, the user is offered a restart as
                // administrator, and Yes triggers it. When it is terminating, no restart is
                // offered and only an error message with the exception text is shown.
                if (!terminating)
                {
                    if (DialogResult.Yes == this.ShowMessage(Resources.ERROR_INSUFFICIENT_ACCESS, Resources.CONFIGURATION_ERROR, HostMessageType.YesNo))
                    {
                        this.RestartAsAdministrator();
                    }
                    return;
                }
                else
                {
                    DialogResult result = this.ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, exception.Message }), Resources.CONFIGURATION_ERROR, HostMessageType.Error);
                    return;
                }
            }

            // Fallback for any other type: logged as an error and shown with
            // ERROR_CONFIGURE_SERVICE, formatted with the exception message.
            Log.Error(exception, "Directory Monitor has encountered an unhandled exception error.");
            DialogResult result2 = this.ShowMessage(String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ERROR_CONFIGURE_SERVICE, new object[] { exception.Message }), Resources.CONFIGURATION_ERROR, HostMessageType.Error);
        }
        #endregion

        #region void OnThreadException(object sender, ThreadExceptionEventArgs e)
        /// <summary>
        /// Handles the thread exception handler for the application.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="ThreadExceptionEventArgs" /> instance containing the event data.</param>
        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only log the exception while another one is being handled.
            if (this.fj)
            {
                // When this.fj is true the exception is only logged. Otherwise it goes to the
                // four-argument NotifyMessage with a text built from ERROR_EMAIL, where {0} gets
                // every nested error message and {1} gets a newline.
                Log.Error(e.Exception, "Handling thread exception with debugger attached.");
            }
            else
            {
                this.NotifyMessage(e.Exception, Resources.THREAD_EXCEPTION,
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ERROR_EMAIL, new object[] { e.Exception.GetAllErrorMessages(), System.Environment.NewLine }), MessageBoxIcon.Error);
            }
        }
        #endregion

        #region void OnUnhandled(object sender, UnhandledExceptionEventArgs e)
        /// <summary>
        /// Handles the unhandled exception event from the <see cref="AppDomain">AppDomain</see>.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="UnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private void OnUnhandled(object sender, UnhandledExceptionEventArgs e)
        {
            // When this.fj is true and the object is an Exception, it is logged as a warning and
            // the method returns before the checks below.
            if (this.fj)
            {
                var exception = e.ExceptionObject as Exception;
                if (exception != null)
                {
                    Log.Warn(exception, "Handling Unhandled Exceptions with debugger attached.");
                    return;
                }
            }

            // Handle the exception for the current environment.
            if (this.fj)
            {
                Log.Error((Exception)e.ExceptionObject, "Handling Unhandled Exceptions with debugger attached.");
            }
            else
            {
                // With this.fj false, an object that is an Exception is logged at error level, and
                // no message is shown on this branch.
                if (e.ExceptionObject as Exception != null)
                {
                    Log.Error((Exception)e.ExceptionObject, "Handling Unhandled Exceptions.");
                }
                else
                {
                this.NotifyMessage((Exception)e.ExceptionObject, Resources.UNHANDLED_EXCEPTION,
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ERROR_EMAIL, new object[] { ((Exception)e.ExceptionObject).GetAllErrorMessages(), System.Environment.NewLine }), MessageBoxIcon.Error, e.IsTerminating);
                }
            }
        }
        #endregion

        #region void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        /// <summary>
        /// Handles the unobserved task exception event from the <see cref="TaskScheduler">TaskScheduler</see>.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="UnobservedTaskExceptionEventArgs" /> instance containing the event data.</param>
        private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // TaskScheduler wraps faulted-task errors in an AggregateException;
            // GetAllErrorMessages builds the dialog text from it.
            AggregateException exception = e.Exception;
            this.NotifyMessage(exception, Resources.UNOBSERVED_EXCEPTION,
                    string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ERROR_EMAIL, new object[] { e.Exception.GetAllErrorMessages(), System.Environment.NewLine }), MessageBoxIcon.Error);
            // SetObserved marks the exception as handled, so the runtime does not escalate the
            // unobserved task exception. It runs after the notification, so it is skipped if
            // NotifyMessage throws.
            e.SetObserved();
        }
        #endregion
    }
}
