/*
 * Menu and context-menu click handlers for the MIT form, plus the exception handlers it registers.
 * Most handlers work through es: they get a directory path for the single selected row, export
 * monitors to a file as XML, or import them from XML or from a line-per-entry text file, then
 * save. HandleServiceException turns service and permission failures into a log entry and a host
 * message, trying exception types from most to least specific. The thread, app-domain and
 * task-scheduler handlers either only log or show a report prompt, depending on fa. The export,
 * import and about handlers restore TopMost from Config.Z once their dialog work ends.
 */
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace A
{
    public sealed partial class MIT : Form, IMonitoringPluginHost
    {
        private void OpenDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one element is selected, because pl() yields the one value
            // handed to es.GetDirectoryPathFromId; with zero or several selected the click does
            // nothing.
            if (hb.SelectedElements.Count == 1)
            {
                try
                {
                    // The path is wrapped in quotes so a folder with spaces reaches the started
                    // program as one argument. The using block disposes the Process handle at once
                    // without waiting for exit, and it also tolerates a null return from
                    // Process.Start.
                    using (Process.Start(BIT.Y(31794), "\"" + es.GetDirectoryPathFromId(pl()) + "\""))
                    {}
                }
                catch (Win32Exception)
                {
                    // Process.Start throws Win32Exception when the executable cannot be started;
                    // the failure is only logged with the program name, and the user sees no
                    // dialog.
                    string message = BIT.Y(15247);
                    var messageArgs = new object[1];
                    messageArgs[0] = BIT.Y(31794);
                    Log.Error(message, messageArgs);
                }
            }
        }
        private void CopyPathMenuItem_Click(object sender, EventArgs e)
        {
            if (hb.SelectedElements.Count == 1)
            {
                try
                {
                    // Passing copy false means the text is not kept on the clipboard after the
                    // application exits; the 10 and 100 make SetDataObject retry up to 10 times,
                    // 100 ms apart, while another process holds the clipboard.
                    Clipboard.SetDataObject(es.GetDirectoryPathFromId(pl()), false, 10, 100);
                }
                catch (ExternalException exception)
                {
                    // ExternalException arrives only after all retries fail, and it is logged as a
                    // warning without telling the user.
                    Log.Warn(exception, BIT.Y(31819), new object[0]);
                }
            }
        }
        private void ExportMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = ha;
            var culture = CultureInfo.CurrentCulture;
            // The suggested file name is the product name, with every BIT.Y(790) occurrence
            // removed, inserted into the BIT.Y(31928) format.
            var fileNameFormat = BIT.Y(31928);
            var fileNameArgs = new object[1];
            fileNameArgs[0] = ProductInfo.ProductName.Replace(BIT.Y(790), string.Empty);
            dialog.FileName = string.Format(culture, fileNameFormat, fileNameArgs);
            ha.Title = VTT.EXPORT_DIRECTORIES;
            if (ha.ShowDialog() == DialogResult.OK)
            {
                var message = BIT.Y(31955);
                var messageArgs = new object[1];
                messageArgs[0] = ha.FileName;
                Log.Info(message, messageArgs);
                try
                {
                    // Everything is exported unless the user agrees to a partial export. For
                    // example, 3 selected of 10 monitors brings up the question, while 0 selected
                    // or 10 of 10 exports all monitors without asking.
                    var exportSelected = false;
                    if (hb.SelectedElements.Count != 0)
                    {
                        if (hb.SelectedElements.Count != es.Monitors.Count())
                        {
                            var questionCulture = CultureInfo.CurrentCulture;
                            var questionFormat = VTT.MSG_EXPORT;
                            var questionArgs = new object[1];
                            questionArgs[0] = hb.SelectedElements.Count;
                            // Any answer other than No, including Yes or a closed prompt, counts
                            // as choosing the selection.
                            exportSelected = Y(string.Format(questionCulture, questionFormat, questionArgs), VTT.TITLE_EXPORT, HostMessageType.Question, false) != DialogResult.No;
                        }
                    }
                    if (exportSelected)
                    {
                        // Only monitors that pass the C predicate are serialized. Encoding.UTF8
                        // makes WriteAllText write a byte-order mark before the XML.
                        File.WriteAllText(ha.FileName, XmlSerializerHelper.ToXml<FileSystemMonitor>(es.Monitors.Where(C).ToList()), Encoding.UTF8);
                    }
                    else
                    {
                        File.WriteAllText(ha.FileName, XmlSerializerHelper.ToXml<FileSystemMonitor>(es.Monitors.ToList()), Encoding.UTF8);
                    }
                }
                catch (ArgumentException argumentException)
                {
                    // The three catch blocks do the same thing: log with the target file name,
                    // then show the exception's message. Any other exception type leaves this
                    // handler uncaught.
                    var exception = argumentException;
                    var errorMessage = BIT.Y(32032);
                    var errorArgs = new object[1];
                    errorArgs[0] = ha.FileName;
                    Log.Error(exception, errorMessage, errorArgs);
                    ShowMessage(false, argumentException.Message, VTT.ERROR, HostMessageType.Error);
                }
                catch (IOException ioException)
                {
                    var exception = ioException;
                    var errorMessage = BIT.Y(32032);
                    var errorArgs = new object[1];
                    errorArgs[0] = ha.FileName;
                    Log.Error(exception, errorMessage, errorArgs);
                    ShowMessage(false, ioException.Message, VTT.ERROR, HostMessageType.Error);
                }
                catch (UnauthorizedAccessException accessException)
                {
                    var exception = accessException;

                    var errorMessage = BIT.Y(32032);
                    var errorArgs = new object[1];
                    errorArgs[0] = ha.FileName;
                    Log.Error(exception, errorMessage, errorArgs);
                    ShowMessage(false, accessException.Message, VTT.ERROR, HostMessageType.Error);
                }
            }
            // Runs whether or not the dialog was confirmed, so TopMost always ends up at the
            // configured value.
            TopMost = Config.Z;
        }
        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            if (fx.ShowDialog() == DialogResult.OK)
            {
                var message = BIT.Y(32103);
                var messageArgs = new object[1];
                messageArgs[0] = fx.FileName;
                Log.Info(message, messageArgs);
                try
                {
                    // The wait cursor stays on for the whole import, and the outer finally
                    // restores it even if the import throws.
                    Cursor = Cursors.WaitCursor;
                    // The extension is upper-cased before comparing, so the check ignores case; a
                    // matching file is read as plain text lines and any other file is parsed as
                    // XML.
                    if (Path.GetExtension(fx.FileName).ToUpperInvariant() == BIT.Y(32184))
                    {
                        var lines = File.ReadAllLines(fx.FileName);
                        for (int i = 0; i < lines.Length; i++)
                        {
                            var line = lines[i];
                            if (string.IsNullOrWhiteSpace(line) == false)
                            {
                                // Blank or whitespace-only lines are skipped; each other line goes
                                // to Y on its own.
                                Y(line, false);
                            }
                            // Pumps pending window messages after every line so the form keeps
                            // repainting during a long import.
                            Application.DoEvents();
                        }
                        // Saving happens once, after all lines are processed, and ADAY then runs
                        // on a List snapshot of the monitors.
                        es.Save();
                        es.Monitors.ToList().ForEach(ADAY);

                    }
                    else
                    {
                        try
                        {
                            foreach (var monitor in XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(fx.FileName)))
                            {
                                // A null result from es.Add means that monitor produced nothing to
                                // show, so its row handling is skipped.
                                var addedMonitor = es.Add(monitor, Y, Y);
                                if (addedMonitor != null)
                                {
                                    // The first row whose Tag equals the imported monitor's Id is
                                    // removed before the added monitor goes to Y. The break stops
                                    // after one match, so a second row with the same Tag would
                                    // stay.
                                    foreach (TreeListRow row in hb.Rows)
                                    {

                                        if (monitor.Id.Equals(row.Tag))
                                        {
                                            hb.Remove(row);
                                            break;
                                        }
                                    }

                                    Y(addedMonitor, false);
                                }
                                Application.DoEvents();
                            }
                        }
                        catch (IOException ioException)
                        {
                            IOException exception = ioException;
                            var errorMessage = BIT.Y(32193);
                            var errorArgs = new object[1];
                            errorArgs[0] = fx.FileName;
                            Log.Error(exception, errorMessage, errorArgs);
                            // The cursor is reset before the modal message so the prompt does not
                            // show a wait cursor; the finally resets it again later.
                            Cursor = Cursors.Default;
                            Y(ioException.Message, VTT.ERROR, HostMessageType.Error, false);
                        }

                        // Runs after a caught IOException too, so monitors added before the
                        // failure are still saved and passed to ADAY2.
                        es.Save();
                        es.Monitors.ToList().ForEach(ADAY2);

                    }

                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            TopMost = Config.Z;
        }
        private void RunCommandMenuItem_Click(object sender, EventArgs e)
        {
            W();
        }

        private void ResetMenuItem_Click(object sender, EventArgs e)
        {
            this.A();
        }
        private void ToggleMenuItem_Click(object sender, EventArgs e)
        {
            Y(false);
        }
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Y(DHT.Y);
        }
        private void ConfigureServiceMenuItem_Click(object sender, EventArgs e)
        {
            I(true, true, true);
        }
        private void ClearEventsMenuItem_Click(object sender, EventArgs e)
        {
            ClearEvents();
        }
        private void OpenLogFolderMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder opened is the parent of PathHelper.ActivityLog. DirectoryInfo does
                // not check that the path exists, so only Process.Start can raise the
                // Win32Exception caught below.
                using (Process.Start(BIT.Y(31794), "\"" + new DirectoryInfo(PathHelper.ActivityLog).Parent.FullName + "\""))
                {}
            }
            catch (Win32Exception)
            {
                string message = BIT.Y(15247);
                var messageArgs = new object[1];
                messageArgs[0] = BIT.Y(31794);
                Log.Error(message, messageArgs);
            }
        }
        private void ClearActivityMenuItem_Click(object sender, EventArgs e)
        {
            // Clears fe, ff and fg, hides ie, id and ii, and empties ij together, so none of them
            // keeps a value from before the reset.
            fe = 0L;
            ff = 0L;
            fg = 0L;
            ie.Visible = false;
            id.Visible = false;
            ii.Visible = false;
            ij.Clear();
        }

        private void UnlockMenuItem_Click(object sender, EventArgs e)
        {
            ShowUnlockDialog((short) 3, string.Empty);
        }

        private void DeactivateMenuItem_Click(object sender, EventArgs e)
        {
            // Only a Yes answer acts; any other result leaves the file and the visibility of iy
            // and hr unchanged.
            switch (ShowMessage(false, VTT.MSG_CONFIRM_DEACTIVATE, VTT.DEACTIVATE, HostMessageType.Question))
            {
                case DialogResult.Yes:

                    UTY.Y(PathHelper.UnlockKeysFile, true);
                    iy.Visible = false;
                    hr.Visible = false;
                    break;
            }
        }

        private void HelpMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting HelpNamespace directly lets the shell open it with whatever program is
                // associated with it; the using only releases the returned handle.
                using (var process = Process.Start(hw.HelpNamespace))
                {
                }
            }
            catch (Win32Exception)
            {
                var message = BIT.Y(15247);
                var messageArgs = new object[1];
                messageArgs[0] = hw.HelpNamespace;
                Log.Error(message, messageArgs);
            }
        }
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            TopMost = false;
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (var aboutDialog = new PXT())
            {
                aboutDialog.ShowDialog(this);
            }
            TopMost = Config.Z;
        }
        private void ConfigOptionMenuItem_Click(object sender, EventArgs e)
        {
            // When the file is missing, nothing happens and no message is shown.
            if (File.Exists(BIT.Y(32246)))
            {
                // The file is parsed before anything is written, so content that is not
                // well-formed XML throws here and is never rewritten.
                var xDocument = XDocument.Parse(File.ReadAllText(BIT.Y(32246)));
                // hx.Checked sets the direction: checked swaps BIT.Y(32269) for BIT.Y(32300),
                // unchecked does the reverse, both case-insensitively. ToString(SaveOptions.None)
                // re-indents the whole document before the swap.
                if (hx.Checked)
                {
                    File.WriteAllText(BIT.Y(32246),  xDocument.ToString(SaveOptions.None).Replace2(BIT.Y(32269), BIT.Y(32300), StringComparison.OrdinalIgnoreCase));

                }
                else
                {
                    File.WriteAllText(BIT.Y(32246), xDocument.ToString(SaveOptions.None).Replace2(BIT.Y(32300), BIT.Y(32269), StringComparison.OrdinalIgnoreCase));
                }
            }
        }
        private void ReportBugMenuItem_Click(object sender, EventArgs e)
        {
            // A new ProblemReportException goes to the same Y overload the crash handlers use, so
            // a bug report follows the path of an error report.
            this.Y(new ProblemReportException(), VTT.TITLE_REPORT_BUG, VTT.MSG_REPORT_BUG, MessageBoxIcon.Hand, false);
        }

        private void UnusedMenuItem_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Sorts a failed service operation into one of seven outcomes by exception type. Each
        /// outcome logs and then either only logs or shows a host message. suppressPrompt matters
        /// only for PrivilegeNotHeldException.
        /// </summary>
        private void HandleServiceException(Exception exception, bool suppressPrompt = false)
        {
            // A() runs first for every exception type, the same call the reset menu item makes.
            this.A();
            // CommunicationObjectFaultedException derives from CommunicationException, so this
            // test has to come before the CommunicationException branch or faulted channels would
            // fall into the generic branch.
            if (exception is CommunicationObjectFaultedException)
            {
                Log.Warn(BIT.Y(32333));
                var culture = CultureInfo.CurrentCulture;
                var format = VTT.MSG_SERVICE_ERROR;
                // MSG_SERVICE_ERROR gets a line break as argument 0 and the exception text as
                // argument 1, so the message shows on its own line under the resource text.
                var formatArgs = new object[2];
                formatArgs[0] = Environment.NewLine;
                formatArgs[1] = exception.Message;
                this.Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
            }
            else
            {
                if (exception is TimeoutException)
                {
                    // Timeouts are logged only; the user gets no prompt.
                    Log.Warn(exception, BIT.Y(32545), new object[0]);
                }
                else
                {
                    if (exception is CommunicationException)
                    {
                        // When a Win32Exception is wrapped inside, its message replaces the outer
                        // one in the prompt, since the inner text names the underlying failure.
                        if (exception.InnerException is Win32Exception)
                        {
                            Log.Warn(exception, BIT.Y(32658), new object[0]);
                            CultureInfo culture = CultureInfo.CurrentCulture;
                            string format = VTT.MSG_SERVICE_ERROR;
                            var formatArgs = new object[2];
                            formatArgs[0] = Environment.NewLine;
                            formatArgs[1] = exception.InnerException.Message;
                            Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                        }
                        else
                        {
                            Log.Warn(exception, BIT.Y(32658), new object[0]);
                            CultureInfo culture = CultureInfo.CurrentCulture;
                            string format = VTT.MSG_SERVICE_ERROR;
                            var formatArgs = new object[2];
                            formatArgs[0] = Environment.NewLine;
                            formatArgs[1] = exception.Message;
                            Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                        }
                    }
                    else
                    {
                        if (exception is Win32Exception)
                        {
                            // Native error 1060 gets its own prompt and a follow-up call to Y with
                            // BIT.Y(31110); every other Win32 code is reported as a credentials
                            // problem for the current user.
                            if (((Win32Exception) exception).NativeErrorCode == 1060)
                            {
                                Log.Warn(exception, BIT.Y(32757), new object[0]);
                                this.Y(VTT.CLOSE_SERVICE_CONSOLE, VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                                this.Y(BIT.Y(31110));
                            }
                            else
                            {
                                Log.Warn(exception, BIT.Y(32891), new object[0]);
                                var culture = CultureInfo.CurrentCulture;
                                var format = VTT.INVALID_USERNAME_OR_PASSWORD;
                                var formatArgs = new object[1];
                                formatArgs[0] = IdentityHelper.GetCurrentUserName();
                                this.Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                            }
                        }
                        else
                        {
                            if (exception is PrivilegeNotHeldException)
                            {
                                Log.Error(exception, BIT.Y(33006), new object[0]);
                                // Unless suppressed, the error prompt offers an OK that calls
                                // I(false, false, false), the same routine the configure-service
                                // menu calls with true, true, true. When suppressed, a plain
                                // warning with the exception text appears instead.
                                if (suppressPrompt == false)
                                {
                                    if (this.Y(VTT.ERROR_INSUFFICIENT_ACCESS, VTT.CONFIGURATION_ERROR, HostMessageType.Error, false) == DialogResult.OK)
                                    {
                                        I(false, false, false);
                                    }
                                }
                                else
                                {
                                    var culture = CultureInfo.CurrentCulture;
                                    var format = VTT.MSG_SERVICE_ERROR;
                                    var formatArgs = new object[2];
                                    formatArgs[0] = Environment.NewLine;
                                    formatArgs[1] = exception.Message;
                                    this.Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                                }
                            }
                            else
                            {
                                // Fallback for every other exception type: logged as an error and
                                // shown with ERROR_CONFIGURE_SERVICE formatted around the message.
                                Log.Error(exception, BIT.Y(33091), new object[0]);
                                CultureInfo culture = CultureInfo.CurrentCulture;
                                string format = VTT.ERROR_CONFIGURE_SERVICE;
                                var formatArgs = new object[1];
                                formatArgs[0] = exception.Message;
                                this.Y(string.Format(culture, format, formatArgs), VTT.CONFIGURATION_ERROR, HostMessageType.Error, false);
                            }
                        }
                    }
                }
            }
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // When fa is set, UI-thread exceptions are only logged; otherwise the report prompt is
            // shown, with false as its final argument.
            if (fa)
            {
                Log.Error(e.Exception, BIT.Y(33142), new object[0]);
            }
            else
            {
                var exception = e.Exception;
                var title = VTT.THREAD_EXCEPTION;
                var culture = CultureInfo.CurrentCulture;
                var format = VTT.ERROR_EMAIL;
                var formatArgs = new object[2];
                // ERROR_EMAIL receives every collected error message as argument 0 and a line
                // break as argument 1.
                formatArgs[0] = SyroNor.Utility.Extensions.GetAllErrorMessages(e.Exception);
                formatArgs[1] = Environment.NewLine;
                this.Y(exception, title, string.Format(culture, format, formatArgs), MessageBoxIcon.Hand, false);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (fa)
            {

                // ExceptionObject is typed object because the runtime allows non-Exception throws.
                // When fa is set and QZT.Y yields non-null, the event is logged as a warning and
                // handling stops.
                if (QZT.Y(e.ExceptionObject) != null)
                {
                    Log.Warn((Exception) QZT.Y(e.ExceptionObject), BIT.Y(33209), new object[0]);
                    return;
                }
            }
            if (fa)
            {
                // Still with fa set, any other unhandled exception is logged as an error and not
                // shown.
                Log.Error(GZT.Y(e.ExceptionObject), BIT.Y(33324), new object[0]);
            }
            else
            {
                // When fa is clear, a non-null YZT.Y result means the event is only logged; every
                // other case reaches the prompt below.
                if (YZT.Y(e.ExceptionObject) != null)
                {
                    Log.Error(TZT.Y(e.ExceptionObject), BIT.Y(33397), new object[0]);
                    return;
                }


                var exception = TZT.Y(e.ExceptionObject);
                var title = VTT.UNHANDLED_EXCEPTION;
                var culture = CultureInfo.CurrentCulture;
                var format = VTT.ERROR_EMAIL;
                var formatArgs = new object[2];
                formatArgs[0] = SyroNor.Utility.Extensions.GetAllErrorMessages(TZT.Y(e.ExceptionObject));
                formatArgs[1] = Environment.NewLine;
                // e.IsTerminating is passed on because the runtime ends the process after this
                // event when it is true, so the prompt can take that into account.
                this.Y(exception, title, string.Format(culture, format, formatArgs), MessageBoxIcon.Hand, e.IsTerminating);
            }
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var exception = e.Exception;
            var title = VTT.UNOBSERVED_EXCEPTION;
            var culture = CultureInfo.CurrentCulture;
            var format = VTT.ERROR_EMAIL;
            var formatArgs = new object[2];
            formatArgs[0] = SyroNor.Utility.Extensions.GetAllErrorMessages((Exception) e.Exception);
            formatArgs[1] = Environment.NewLine;
            // e.Exception is an AggregateException holding every fault of the unobserved task, and
            // all of its messages go into the report text.
            this.Y((Exception) exception, title, string.Format(culture, format, formatArgs), MessageBoxIcon.Hand, false);
            // Marking the exception observed stops the task scheduler from escalating it as
            // unobserved, which could otherwise end the process.
            e.SetObserved();
        }
    }
}
