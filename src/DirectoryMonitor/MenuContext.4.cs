/*
 * Handles the form's menu and toolbar events and routes every error the form meets into one
 * reporting path. Export writes the monitors in co.Monitors to an XML file, either all of them or
 * only those whose Id matches a selected row's Tag. Import reads either a text file of directory
 * paths or an XML list of monitors, then saves co and calls ResetState on each monitor. The
 * DeployForm overloads turn service and runtime exceptions into logged messages and dialogs. The
 * thread, unhandled and unobserved-task handlers feed one overload that logs the error, submits
 * it, writes an error report and, if the user agrees, zips the diagnostic files and sends them
 * through AddinService; the cx flag lets several handlers log without showing any dialog.
 */
namespace DirectoryMonitor
{
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.DirectoryMonitor.UI.Exceptions;
    using SyroNor.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.Eventing.Reader;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using System.ServiceModel;

    public sealed partial class MenuContext : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Exports monitors to the file picked in eb. The suggested name drops the
        /// registered-trademark sign from APP_NAME, so a name "Dir®" would give
        /// "DirectoryMonitorExport-Dir.xml".
        /// </summary>
        private void RebuildRegistry(object sender, EventArgs e)
        {
            eb.FileName = string.Format(CultureInfo.CurrentCulture, "DirectoryMonitorExport-{0}.xml",
                                                    Messages.APP_NAME.Replace("®", string.Empty));
            eb.Title = Messages.EXPORT_DIRECTORIES;

            if (eb.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Saving monitors to file {0}...", eb.FileName);
                try
                {
                    // Stays true when no rows are selected or when every monitor is selected. Only
                    // a partial selection asks the user: Yes exports everything, any other answer
                    // exports only the selection. With 3 of 10 rows selected and No, just those 3
                    // monitors are written.
                    var exportAll = true;

                    // Check if DataGridView Selection exists.
                    if (ec.SelectedElements.Count > 0)
                    {
                        // Check if all Tree Elements Selected.
                        if (ec.SelectedElements.Count != co.Monitors.Count())
                        {
                            // Prompt User.
                            exportAll = DeployForm(string.Format(CultureInfo.CurrentCulture,
                                    Messages.MSG_EXPORT, ec.SelectedElements.Count),
                                        Messages.TITLE_EXPORT, HostMessageType.Confirmation,
                                        false) == DialogResult.Yes;
                        }
                    }

                    // The filtered branch keeps a monitor only when its Id equals the Tag of some
                    // selected TreeListRow; selected elements of other types are skipped by
                    // OfType.
                    if (exportAll)
                        // Write All Tree Elements to File.
                        File.WriteAllText(eb.FileName,
                        // Convert Tree to XML Document.
                        XmlSerializerHelper.ToXml(co.Monitors.ToList()));
                    else
                        // Write Selected Tree Elements to File.
                        File.WriteAllText(eb.FileName,
                            // Convert XML Document to String.
                            XmlSerializerHelper.ToXml(co.Monitors
                                .Where(m => ec.SelectedElements.OfType<CG.Controls.Grid.Data.TreeListRow>().Any(row => m.Id.Equals(row.Tag))).ToList()));
                }
                // ReSharper disable once RedundantCatchClause
                catch (UnauthorizedAccessException ex)
                {
                    // Only UnauthorizedAccessException is caught here; any other exception from
                    // writing or serializing leaves this handler.
                    Log.Error(ex, "An error occured while exporting directories to {0}.", eb.FileName);
                    var result = ShowMessage(false, ex.Message, Messages.ERROR, HostMessageType.Error);
                }
            }

            // TopMost goes back to the configured value whatever the dialog returned.
            TopMost = Config.GenerateDevice;
        }

        /// <summary>
        /// Imports monitors from the file picked in dt. The file's extension picks the parser: text
        /// or XML.
        /// </summary>
        private void TestGroup(object sender, EventArgs e)
        {
            if (dt.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Importing monitors from file {0}...", dt.FileName);
                try
                {
                    // The wait cursor is reset in the outer finally on every path out of the try.
                    Cursor = Cursors.WaitCursor;
                    // The upper-case invariant comparison lets ".txt", ".TXT" and ".Txt" all take
                    // the text branch; every other extension is read as XML.
                    if (Path.GetExtension(dt.FileName).ToUpperInvariant().Equals(".TXT"))
                    {
                        var directories = File.ReadAllLines(dt.FileName);
                        for (int i = 0; i < directories.Length; i++)
                        {
                            var directory = directories[i];
                            // Blank or whitespace-only lines are skipped, but DoEvents still runs
                            // for them, so the UI keeps pumping messages on every line of a long
                            // list.
                            if (!string.IsNullOrWhiteSpace(directory))
                            {
                                DeployForm(directory, false);
                            }
                            Application.DoEvents();
                        }
                        // Saving and resetting happen once after the loop, not per line. ToList
                        // takes a snapshot so ResetState never iterates the live sequence.
                        co.Save();
                        co.Monitors.ToList().ForEach(m => ResetState(m));
                    }
                    else
                    {
                        try
                        {
                            var text = File.ReadAllText(dt.FileName);
                            // Each deserialized monitor goes through co.Add, which takes
                            // DeployForm twice as callbacks; a null result means that monitor was
                            // not added, and the tree is left alone.
                            var monitors = XmlSerializerHelper.FromXml<FileSystemMonitor>(text);
                            foreach (var monitor in monitors)
                            {
                                var newMonitor = co.Add(monitor, DeployForm,
                                    DeployForm);
                                if (newMonitor != null)
                                {
                                    // Remove the old monitor with the same id as the one added to the treeview
                                    foreach (CG.Controls.Grid.Data.TreeListRow row in ec.Rows)
                                    {
                                        // Only the first row whose Tag equals the imported Id is
                                        // removed; the break stops the search, and the new monitor
                                        // is then added to the tree as a row of its own.
                                        if (monitor.Id.Equals(row.Tag))
                                        {
                                            // This is now the object inside of the co.Monitors collection.
                                            // Therefore, to avoid a collection not found error, we need to remove
                                            // it from the tree and add the new one.
                                            ec.Remove(row);
                                            break;
                                        }
                                    }

                                    this.DeployForm(newMonitor, true);
                                }
                                Application.DoEvents();
                            }
                        }
                        // ReSharper disable once RedundantCatchClause
                        catch (IOException ex)
                        {
                            Log.Error(ex, "An error occured while importing directories to {0}.", dt.FileName);
                            // The cursor goes back to default before the error dialog, so the
                            // dialog does not show the wait cursor.
                            Cursor = Cursors.Default;
                            this.DeployForm(ex.Message, Messages.ERROR, HostMessageType.Error);
                        }
                        // Runs even after a caught IOException, so monitors added before the
                        // failure are still saved and reset.
                        co.Save();
                        co.Monitors.ToList().ForEach(m => ResetState(m));
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            // Restores the configured TopMost state after the import dialog, as export does.
            TopMost = Config.GenerateDevice;
        }

        private void CopyPane(object sender, EventArgs e)
        {
            PrintPartition();
        }

        private void UpdateSymbol(object sender, EventArgs e)
        {
            SaveSelection();
        }

        private void QuoteTreeNode(object sender, EventArgs e)
        {
            this.DeployForm(true);
        }

        private void ShowForm(object sender, EventArgs e)
        {
            SelectActivator();
        }

        private void SortBookmark(object sender, EventArgs e)
        {
            this.ExtractTemplate(false, false, false);
        }

        private void AddAspect(object sender, EventArgs e)
        {
            ClearEvents();
        }

        private void SortWindow(object sender, EventArgs e)
        {
            cz = 0;
            da = 0;
            db = 0;
            ex.Visible = false;
            ew.Visible = false;
            fa.Visible = false;
            fb.Clear();
        }

        private void TestOutline(object sender, EventArgs e)
        {
            // The enum value is cast to short because ShowUnlockDialog takes the key type as a
            // short.
            ShowUnlockDialog((short)UnlockKeyType.DisableRegistry);
        }

        private void RebuildTreeNode(object sender, EventArgs e)
        {
            // Deactivation happens only on an explicit Yes; deleting the unlock keys file and
            // hiding the two items go together.
            if (ShowMessage(false, Messages.MSG_CONFIRM_DEACTIVATE,
                Messages.DEACTIVATE, HostMessageType.Confirmation) == DialogResult.Yes)
            {
                // File.Delete does not throw when the file itself is already gone.
                File.Delete(PathHelper.UnlockKeysFile);
                parentAddress.Visible = false;
                urlCache.Visible = false;
            }
        }

        private void DisableCommand(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the Process handle straight away; the help viewer keeps
                // running on its own.
                using (Process.Start(et.HelpNamespace))
                {
                }
            }
            catch (Win32Exception)
            {
                // A failed start, such as a missing file or no program tied to it, is only logged
                // and the user sees nothing.
                Log.Error("Could not open CHM file {0}.", et.HelpNamespace);
            }
        }

        private void SelectDockingPane(object sender, EventArgs e)
        {
            // When the form loses focus, it goes behind other windows; therefore, we need
            TopMost = true;
            // TopMost is forced on for the length of the modal dialog and then set back to the
            // configured value.
            using (var showHide = new Partition())
            {
                var result = showHide.ShowDialog(this);
            }

            TopMost = Config.GenerateDevice;
        }

        private void EnableGroup(object sender, EventArgs e)
        {
            // _backup.xml is a relative path, so it resolves against the current working
            // directory, and nothing happens when it is absent there.
            if (File.Exists("_backup.xml"))
            {
                var settingsFile = XDocument.Parse(File.ReadAllText("_backup.xml"));
                if (filter.Checked)
                {
                    // The document is written out on one line and the ShowSystemEntries value is
                    // swapped as text, case-insensitively. A checked filter writes False and an
                    // unchecked one writes True; if the tag is missing the file is rewritten
                    // without formatting but otherwise unchanged.
                    var obj = settingsFile.ToString(SaveOptions.DisableFormatting)
                        .Replace2("<ShowSystemEntries>True</ShowSystemEntries>",
                            "<ShowSystemEntries>False</ShowSystemEntries>",
                            StringComparison.InvariantCultureIgnoreCase);
                    File.WriteAllText("_backup.xml", obj);
                }
                else
                {
                    File.WriteAllText("_backup.xml",
                        settingsFile.ToString(SaveOptions.DisableFormatting).Replace2("<ShowSystemEntries>False</ShowSystemEntries>",
                            "<ShowSystemEntries>True</ShowSystemEntries>",
                            StringComparison.InvariantCultureIgnoreCase));
                }
            }
        }

        private void ResolveNode(object sender, EventArgs e)
        {
            // Passes true as session, so this report is logged as Fatal, tagged " [Fatal]" when
            // submitted, and ends with ViewEventArgs.ju().
            DeployForm(new BugReportException(), Messages.TITLE_REPORT_BUG,
                        Messages.MSG_REPORT_BUG, MessageBoxIcon.Exclamation, true);
        }

        private void NavigateDockingPane(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps an exception from the monitoring service to a log entry and an error dialog; a
        /// TimeoutException is only logged. The checks use "is", so a derived type takes the first
        /// branch it matches, and their order decides which message is shown.
        /// </summary>
        private void DeployForm(Exception ex, bool firstRun = false)
        {
            // SaveSelection runs before any check, so it happens for every exception type, even
            // the timeout case that only logs.
            SaveSelection();

            if (ex is FaultException)
            {
                Log.Warn("An error occured while attempting to configure the Directory Monitor Service.");
                var result = this.DeployForm(string.Format(CultureInfo.CurrentCulture, Messages.MSG_SERVICE_ERROR,
                    Environment.NewLine, ex.Message), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
                return;
            }

            if (ex is TimeoutException)
            {
                Log.Warn(ex, "Timeout occured while connecting to the Directory Monitor Service.");
                return;
            }

            if (ex is ConfigurationException)
            {
                // An AuthenticationException wrapped in a ConfigurationException shows the service
                // error with the inner message rather than the wrapper's.
                if (ex.InnerException is AuthenticationException)
                {
                    Log.Warn(ex, "An error occured while attempting to configure the Directory Monitor Service.");
                    var result = this.DeployForm(string.Format(CultureInfo.CurrentCulture, Messages.MSG_SERVICE_ERROR,
                        Environment.NewLine, ex.InnerException.Message), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
                    return;
                }
                Log.Error(ex, "An error occured while attempting to manage  the Directory Monitor Service.");
                var c = this.DeployForm(
                    string.Format(CultureInfo.CurrentCulture, Messages.ERROR_CONFIGURE_SERVICE,
                    ex.Message), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
            }
            else
            {
                if (ex is AuthenticationException)
                {
                    Log.Warn(ex, "An error occured while attempting to configure the Directory Monitor Service.");
                    // The message is filled with the current user name from IdentityHelper, not
                    // with any text from the exception.
                    var result = this.DeployForm(string.Format(CultureInfo.CurrentCulture, Messages.INVALID_USERNAME_OR_PASSWORD,
                        IdentityHelper.GetCurrentUserName()), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
                    return;
                }
                if (ex is InsufficientSecurityClearanceException)
                {
                    Log.Error(ex, "An error occured while attempting to connect to the Directory Monitor Service.");
                    // Outside the first run the plain access error is shown, and a Yes answer
                    // calls ExtractTemplate(false, false, false), the same call the SortBookmark
                    // handler makes. On the first run the service error with the exception text is
                    // shown instead.
                    if (!firstRun)
                    {
                        var result = this.DeployForm(Messages.ERROR_INSUFFICIENT_ACCESS, Messages.CONFIGURATION_ERROR, HostMessageType.Error);
                        if (result == DialogResult.Yes)
                        {
                            ExtractTemplate(false, false, false);
                        }
                        return;
                    }
                    var a = this.DeployForm(string.Format(CultureInfo.CurrentCulture, Messages.MSG_SERVICE_ERROR,
                        Environment.NewLine, ex.Message), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
                    return;
                }
                Log.Error(ex, "An error occured while attempting to manage  the Directory Monitor Service.");
                var c = this.DeployForm(
                    string.Format(CultureInfo.CurrentCulture, Messages.ERROR_CONFIGURE_SERVICE,
                    ex.Message), Messages.CONFIGURATION_ERROR, HostMessageType.Error);
            }
        }

        private void DeployForm(object sender, ThreadExceptionEventArgs e)
        {
            // While cx is set the exception is logged only, with no dialog or report.
            if (cx)
            {
                Log.Error(e.Exception, "An unhandled exception was raised in this application.");
                return;
            }
            DeployForm(e.Exception, Messages.THREAD_EXCEPTION,
                string.Format(CultureInfo.CurrentCulture, Messages.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error);
        }

        private void DeployForm(object sender, UnhandledExceptionEventArgs e)
        {
            if (cx)
            {
                // While cx is set an Exception object is logged as a warning and an object of
                // another type is logged by its type; both return before any dialog.
                if (e.ExceptionObject is Exception)
                {
                    Log.Warn(e.ExceptionObject as Exception, "An unhandled exception was raised in this application.");
                    return;
                }
            }
            if (cx)
            {
                Log.Error(e.ExceptionObject.GetType(), "An unhandled exception was raised in this application.");
                return;
            }
            var ex = e.ExceptionObject as Exception;
            // IsTerminating becomes the session flag, so a crash that ends the process is logged
            // as Fatal.
            DeployForm(ex, Messages.UNHANDLED_EXCEPTION,
                string.Format(CultureInfo.CurrentCulture, Messages.ERROR_EMAIL, ex.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error,
                e.IsTerminating);
        }

        private void DeployForm(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var ex = e.Exception;
            DeployForm(ex, Messages.UNOBSERVED_EXCEPTION,
                string.Format(CultureInfo.CurrentCulture, Messages.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error);
            // Called after reporting, so the runtime's unobserved-task escalation policy no longer
            // applies to this exception.
            e.SetObserved();
        }

        /// <summary>
        /// Reports an error. extp is the log text and dialog title, extp2 the dialog body, and
        /// session marks a fatal error. It logs, submits, and then may end the process with exit
        /// code 4 or 2 before any dialog; otherwise it writes the error report and, on Yes, builds
        /// and mails a zip of diagnostics.
        /// </summary>
        private void DeployForm(Exception ex, string extp, string extp2, MessageBoxIcon icn, bool session = false)
        {
            SaveSelection();
            if (session)
            {
                Log.Fatal(ex, extp);
            }
            else
            {
                Log.Error(ex, extp);
            }

            // These type checks compare exact types, so a class derived from
            // ServerTooBusyException or CommunicationException does not match them.
            if (ex.GetType() != typeof(ServerTooBusyException))
            {
                // Every error except ServerTooBusyException is submitted along with the product
                // version and a value that LineSite derives from the unlock keys file.
                ExceptionlessHelper.SubmitError(Application.ProductVersion,
                                LineSite.DeployForm(PathHelper.UnlockKeysFile),
                                string.Concat("[UI] ", extp, session ? " [Fatal]" : string.Empty), ex);
            }

            if (ex.GetType() == typeof(CommunicationException))
            {
                var result = MessageBox.Show(this, Messages.MSG_LOADING_ERROR, Messages.TITLE_LOADING_ERROR, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // A CommunicationException shows a loading error and ends the process with exit
                // code 4, so neither the report prompt nor ju runs.
                Environment.Exit(4);
                return;
            }

            if (cx)
            {
                // While cx is set, an EventLogException, directly or as the immediate inner
                // exception, ends the process with exit code 2 without a dialog.
                if (ex.GetType() == typeof(EventLogException) || (ex.InnerException != null && ex.InnerException.GetType() == typeof(EventLogException)))
                {
                    Environment.Exit(2);
                    return;
                }
            }

            // The format gets, in order: a newline, the OS version, the title, the full exception
            // text, the monitor count, each monitor on its own line, all of cp.Events joined, and
            // "Y" or "N" for a 64-bit OS.
            string faultExceptionMessage = string.Format(CultureInfo.CurrentCulture,
                                                                 Messages.FAULT_EXCEPTION_MESSAGE, Environment.NewLine,
                                                                 Environment.OSVersion.VersionString, extp, ex.ToString(), co.Monitors.Count(), string.Join(Environment.NewLine, co.Monitors), string.Join(string.Empty, cp.Events),
                                                                 (Environment.Is64BitOperatingSystem) ? "Y" : "N");

            try
            {
                // The report is written before the user is asked anything; an IOException just
                // leaves it unwritten and reporting goes on.
                File.WriteAllText(cn.ErrorReport, faultExceptionMessage);
            }
            // ReSharper disable once RedundantCatchClause
            catch (IOException)
            {
            }

            // The second button is the default, so pressing Enter means No; only Yes builds and
            // sends the zip.
            var promptResult1 = MessageBox.Show(this, extp2, extp, MessageBoxButtons.YesNoCancel, icn, MessageBoxDefaultButton.Button2);

            if (promptResult1 == DialogResult.Yes)
            {
                // For ServerTooBusyException the user may also run WMI diagnostics, whose output
                // is saved only when WmiDiag reports success.
                if (ex.GetType() == typeof(ServerTooBusyException))
                {
                    var promptResult = MessageBox.Show(this, Messages.MSG_WMI_DIAG, Messages.TITLE_WMI_DIAG,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                    if (promptResult == DialogResult.Yes)
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            var wmiDiag = string.Empty;
                            if (ExternalProcessHelper.WmiDiag(out wmiDiag))
                            {
                                File.WriteAllText(cn.WmiDiagnosticsReport, wmiDiag);
                            }
                        }
                        // ReSharper disable once RedundantCatchClause
                        catch (IOException)
                        {
                        }
                        finally
                        {
                            Cursor = Cursors.Default;
                        }
                    }
                }

                // The timestamp uses the invariant culture and has no separators in the time part,
                // so names sort by time and stay valid file names.
                var attachment = string.Concat("DirectoryMonitorErrorReport-",
                    DateTime.Now.ToString("yyyy-MM-dd-HHmmss", CultureInfo.InvariantCulture), ".zip");
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), attachment);
                var filesToZip = new List<string>();

                var eventLogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Microsoft", ViewEventArgs.b_, "SyroNor.DirectoryMonitorService.events.xml");

                // Each diagnostic file is added only if it exists now; the WMI report may be left
                // over from an earlier run.
                if (File.Exists(eventLogFile))
                {
                    filesToZip.Add(eventLogFile);
                }

                if (File.Exists(PathHelper.DebugLog))
                {
                    filesToZip.Add(PathHelper.DebugLog);
                }

                if (File.Exists(cn.MonitoringSettingsFile))
                {
                    filesToZip.Add(cn.MonitoringSettingsFile);
                }

                if (File.Exists(cn.ExternalPluginSettingsFileFast))
                {
                    filesToZip.Add(cn.ExternalPluginSettingsFileFast);
                }

                if (File.Exists(cn.MonitoringEventsDatabase))
                {
                    filesToZip.Add(cn.MonitoringEventsDatabase);
                }

                if (File.Exists(cn.WmiDiagnosticsReport))
                {
                    filesToZip.Add(cn.WmiDiagnosticsReport);
                }

                // The zip is created on the current user's desktop under the timestamped name.
                ZipHelper.AddFilesToZip(path, filesToZip.ToArray());

                var body = string.Format(CultureInfo.InvariantCulture, "{0} {1} error report ({2})",
                    Messages.APP_NAME, Application.ProductVersion, "support@vendor.example");

                // The sender is disposed in the finally block even if adding the attachment,
                // setting the subject or sending throws.
                var emailService = new AddinService(body, faultExceptionMessage);
                try
                {
                    emailService.Attachments.Add(path);
                    emailService.Subject.Append("Unhandled Exception");
                    emailService.Send();
                }
                finally
                {
                    if (emailService != null) ((IDisposable)emailService).Dispose();
                }
            }
            // Runs after the dialogs for a fatal report whether or not the user chose to send it.
            if (session)
            {
                ViewEventArgs.ju();
            }
        }
    }
}
