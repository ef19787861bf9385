/*
 * Handles errors for the main window of the directory monitor interface, turning global thread,
 * app-domain and task exceptions and service configuration failures into log entries, user
 * messages and, on request, an emailed error bundle. The three global handlers and the
 * problem-report button all funnel into HandleException. HandleException logs the error, may
 * submit it, may exit the process, and then asks whether to send a zip of logs, settings and event
 * databases to support. HandleServiceException is separate: it maps service-controller and
 * endpoint errors to host messages without the bundle flow. Several paths check the em field
 * before doing anything else.
 */
namespace SyroNor.DirectoryMonitor.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceProcess;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI.Exceptions;
    using SyroNor.Utility;
    using Exceptionless;

    /// <summary>
    /// Main application form
    /// </summary>
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Methods

        /// <summary>
        /// Starts a problem report.
        /// </summary>
        private void reportError_Click(object sender, EventArgs e)
        {
            // The exception is never thrown; it only carries a type into HandleException, so the
            // user goes through the same Yes/No report and bundle steps as for a real error, with
            // an information icon and without terminating.
            var exception = new ProblemReportException();

            this.HandleException(exception, DialogResources.TITLE_REPORT_BUG, DialogResources.MSG_REPORT_BUG, MessageBoxIcon.Information, false);
        }

        private void integrateWithSolidCP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the user what went wrong while configuring or talking to the service.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="isElevated">Whether the application already runs with administrative rights.</param>
        private void HandleServiceException(Exception ex, bool isElevated = false)
        {
            // The cursor is reset first so a wait cursor set before the failing call does not stay
            // visible while a message box is shown.
            this.ResetCursor();

            // An unreachable endpoint is reported with MSG_SERVICE_ERROR, which takes a line break
            // and the exception message as its two format arguments.
            if (ex is EndpointNotFoundException)
            {
                Log.Warn("The service could not be reached.");
                this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.MSG_SERVICE_ERROR, Environment.NewLine, ex.Message), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
                return;
            }

            // Cancelled operations are only logged, so the user sees no message for them.
            if (ex is OperationCanceledException)
            {
                Log.Warn(ex, "The service operation was cancelled.");
                return;
            }

            if (ex is InvalidOperationException)
            {
                // When an InvalidOperationException wraps a Win32Exception, as ServiceController
                // raises for operating-system failures, the inner message is shown because it
                // names the system error rather than the wrapper.
                if (ex.InnerException is Win32Exception)
                {
                    Log.Warn(ex, "The service controller reported an error.");
                    this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.MSG_SERVICE_ERROR, Environment.NewLine, ex.InnerException.Message), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
                    return;
                }

                // Any other InvalidOperationException is logged as an error and shown with
                // ERROR_CONFIGURE_SERVICE using the outer message.
                Log.Error(ex, "The service could not be configured.");
                this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.ERROR_CONFIGURE_SERVICE, ex.Message), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
            }
            else
            {
                var win32Exception = ex as Win32Exception;
                if (win32Exception != null)
                {
                    // Native code 1072 is treated as the service being marked for deletion: a
                    // warning asks the user to close the service console and a help topic opens.
                    // Every other Win32 code is reported as an unusable service account.
                    if (win32Exception.NativeErrorCode == 1072)
                    {
                        Log.Warn(ex, "The service is marked for deletion.");
                        this.ShowHostMessage(DialogResources.CLOSE_SERVICE_CONSOLE, DialogResources.CONFIGURATION_ERROR, HostMessageType.Warning, false);
                        this.OpenHelpTopic("ServiceMarkedForDeletion");
                        return;
                    }

                    Log.Warn(ex, "The service account could not be used.");
                    // The credentials message is filled with the name of the user running the
                    // application.
                    this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.INVALID_USERNAME_OR_PASSWORD, IdentityHelper.GetCurrentUserName()), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
                    return;
                }

                if (ex is UnauthorizedAccessException)
                {
                    Log.Error(ex, "Insufficient access to configure the service.");
                    // Without elevation, the user is asked whether to restart as administrator. On
                    // Yes the restart starts and the method returns; on No the method ends after
                    // the log entry.
                    if (!isElevated)
                    {
                        if (this.ShowHostMessage(DialogResources.ERROR_INSUFFICIENT_ACCESS, DialogResources.CONFIGURATION_ERROR, HostMessageType.Question, false) == DialogResult.Yes)
                        {
                            this.RestartAsAdministrator(true, false, false);
                            return;
                        }
                    }
                    else
                    {
                        // When already elevated, restarting would not change anything, so the raw
                        // access error is shown instead.
                        this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.MSG_SERVICE_ERROR, Environment.NewLine, ex.Message), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
                        return;
                    }
                }
                else
                {
                    // Everything not matched above falls through to the generic configuration
                    // error, using the exception's own message.
                    Log.Error(ex, "The service could not be configured.");
                    this.ShowHostMessage(string.Format(CultureInfo.CurrentCulture, DialogResources.ERROR_CONFIGURE_SERVICE, ex.Message), DialogResources.CONFIGURATION_ERROR, HostMessageType.Error, false);
                }
            }
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// Handles the ThreadException event of the Application control.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // When em is set, the exception is only logged, so no dialog or report flow runs.
            if (this.em)
            {
                Log.Error(e.Exception, "Trial Error");
                return;
            }

            var ex = e.Exception;

            // ERROR_EMAIL receives all error messages of the exception and a line break. The call
            // is not marked as terminating, so the process continues after the dialog.
            HandleException(ex, DialogResources.THREAD_EXCEPTION, string.Format(CultureInfo.CurrentCulture, DialogResources.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error);
        }

        /// <summary>
        /// Handles the UnhandledException event of the CurrentDomain control.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // When em is set, an Exception payload is logged as a warning and the handler returns.
            // A payload that is not an Exception passes this check and is logged by the next one
            // through its ToString text.
            if (this.em)
            {
                var exception = e.ExceptionObject as Exception;
                if (exception != null)
                {
                    Log.Warn(exception, "Trial Error");
                    return;
                }
            }

            if (this.em)
            {
                Log.Error(e.ExceptionObject.ToString(), "Trial Error");
                return;
            }

            // Thread aborts are logged but skip the dialog and report flow.
            if (e.ExceptionObject is ThreadAbortException)
            {
                Log.Error((Exception)e.ExceptionObject, "A thread was aborted.");
                return;
            }

            var ex = (Exception)e.ExceptionObject;

            // IsTerminating is passed on, so HandleException logs the error as fatal and finishes
            // by calling Program.Terminate.
            HandleException(ex, DialogResources.UNHANDLED_EXCEPTION, string.Format(CultureInfo.CurrentCulture, DialogResources.ERROR_EMAIL, ex.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error, e.IsTerminating);
        }

        /// <summary>
        /// Handles the UnobservedTaskException event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Threading.Tasks.UnobservedTaskExceptionEventArgs"/> instance containing the event data.</param>
        private void Application_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var ex = e.Exception;

            // Unobserved task errors are never treated as terminating here.
            HandleException(ex, DialogResources.UNOBSERVED_EXCEPTION, string.Format(CultureInfo.CurrentCulture, DialogResources.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error, false);

            // Marking the exception observed after the dialog stops the runtime from treating it
            // as unobserved when the task is finalized, which under the stricter task exception
            // policy would end the process.
            e.SetObserved();
        }

        #endregion

        /// <summary>
        /// Do the application exception handling that is common to all global event handlers.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="caption">The error box caption.</param>
        /// <param name="message">The error message.</param>
        private void HandleException(Exception ex, string caption, string message, MessageBoxIcon icon, bool isTerminating = false)
        {
            // The cursor reset comes before any message box or exit.
            this.ResetCursor();

            if (isTerminating)
            {
                Log.Fatal(ex, caption);
            }
            else
            {
                Log.Error(ex, caption);
            }

            // Only errors matched as GuiException are submitted through ExceptionlessHelper, with
            // the product version and the stored license. The description is the fixed prefix, the
            // caption and, when terminating, a termination note.
            if (ex.GetType().IsOneOf(typeof(GuiException)))
            {
                ExceptionlessHelper.SubmitError(
                    Application.ProductVersion,
                    LicenseHelper.GetLicense(PathHelper.UnlockKeysFile),
                    string.Concat("GUI error report.", caption, isTerminating ? " This error caused the application to terminate." : string.Empty),
                    ex);
            }
            else
            {
                // For all other errors only a log line is written, naming the masked license when
                // one exists and the local user name otherwise.
                var license = LicenseHelper.GetLicense(PathHelper.UnlockKeysFile);
                Log.Info("GUI submittal prevented. local user: {0}", string.IsNullOrEmpty(license) ? IdentityHelper.GetCurrentUserName() : MaskLicenseKey(license));
            }

            // An unreachable endpoint ends the process with exit code 1 after the loading-error
            // box. Environment.Exit does not return, so the report dialog is skipped.
            if (ex.GetType().IsOneOf(typeof(EndpointNotFoundException)))
            {
                MessageBox.Show(
                    string.Format(CultureInfo.CurrentCulture, DialogResources.MSG_LOADING_ERROR, ProductInfo.ProductName),
                    DialogResources.TITLE_LOADING_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);
                Environment.Exit(1);
                return;
            }

            // When em is set, a configuration error, either the exception itself or its direct
            // inner exception, also exits with code 1 without any dialog.
            if (this.em)
            {
                if (ex.GetType().IsOneOf(typeof(ConfigurationErrorsException))
                    || (ex.InnerException != null && ex.InnerException.GetType().IsOneOf(typeof(ConfigurationErrorsException))))
                {
                    Environment.Exit(1);
                    return;
                }
            }

            // The hardware lines are best effort, and any failure reading them is swallowed so it
            // cannot replace the original error. WorkingSet64 is divided by 1024 twice to give
            // megabytes, e.g. 209715200 bytes is logged as 200 MB.
            try
            {
                Log.Info("This check only runs when privacy reporting authorized: Processor Information: {0}", HardwareInfo.ProcessorInformation);

                Log.Info("This check only runs when privacy reporting authorized: Physical Memory {0}", HardwareInfo.PhysicalMemory);

                Log.Info("This check only runs when privacy reporting authorized: Private Working Set {0} MB", Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024);
            }
            catch (Exception)
            {
                // Not handling problems here, especially exceptions on non-English operating systems.
            }

            // The full ToString text, with type and stack trace, goes into the report, except for
            // GuiException, where only the message is kept.
            var stackTrace = ex.ToString();

            if (ex.GetType().IsOneOf(typeof(GuiException)))
            {
                stackTrace = ex.Message;
            }

            // GUI_ERROR receives, in order: a line break, the OS version, the caption, the trace
            // text, the count of ee.Monitors, those monitors one per line, the concatenated
            // ef.Events, and x64 or x86 from the OS bitness. This text becomes the email body.
            var errorInformation = string.Format(
                CultureInfo.CurrentCulture,
                DialogResources.GUI_ERROR,
                Environment.NewLine,
                Environment.OSVersion.VersionString,
                caption,
                stackTrace,
                this.ee.Monitors.Count(),
                string.Join(Environment.NewLine, this.ee.Monitors),
                string.Join(string.Empty, this.ef.Events),
                Environment.Is64BitOperatingSystem ? "x64" : "x86");

            // Yes on this question starts the bundle; No skips straight to the termination check.
            if (DialogResult.Yes == MessageBox.Show(message, caption, MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
            {
                if (ex.GetType().IsOneOf(typeof(GuiException)))
                {
                    // For GuiException the user may also run the WMI diagnostics. Its output is
                    // written to the report file only when the helper reports success, so the
                    // later File.Exists check picks it up.
                    if (DialogResult.Yes == MessageBox.Show(DialogResources.MSG_WMI_DIAG, DialogResources.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            string output = String.Empty;
                            if (ExternalProcessHelper.WmiDiag(out output))
                            {
                                File.WriteAllText(this.ed.WmiDiagnosticsReport, output);
                            }
                        }
                        catch (IOException)
                        {
                            // Not handling the IOException because this might be a full disk.
                        }
                        finally
                        {
                            // The finally block restores the default cursor even if writing the
                            // report fails.
                            this.Cursor = Cursors.Default;
                        }
                    }
                }

                // Create a zip of important things
                var productName = ProductInfo.ProductName.Replace(" Professional", string.Empty).Replace(" for SolidCP", string.Empty);
                // The zip name is the product name without the two edition suffixes, then Trial,
                // then the current date as yyyyMMdd in invariant digits. A product named X
                // Professional gives X Trial followed by eight digits and .zip on the desktop.
                var zipFileName = string.Concat(productName, " Trial ", DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), ".zip");
                var zipFile = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    zipFileName);

                // Only files that exist are collected: every top-level .log file beside the
                // activity log, the desktop log file, both settings files, both event databases
                // and the WMI report.
                var files = new List<string>();
                var defaultLogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Logs", Program.LogFolderName, "DirectoryMonitor.log");
                if (Directory.Exists(Path.GetDirectoryName(PathHelper.ActivityLog)))
                {
                    foreach (var file in Directory.GetFiles(Path.GetDirectoryName(PathHelper.ActivityLog), "*.log", SearchOption.TopDirectoryOnly))
                    {
                        files.Add(file);
                    }
                }

                if (File.Exists(defaultLogFile))
                {
                    files.Add(defaultLogFile);
                }

                if (File.Exists(this.ed.MonitoringSettingsFile))
                {
                    files.Add(this.ed.MonitoringSettingsFile);
                }

                if (File.Exists(this.ed.ExternalPluginSettingsFileFast))
                {
                    files.Add(this.ed.ExternalPluginSettingsFileFast);
                }

                if (File.Exists(this.ed.SqlCompactMonitoringEventsDatabase))
                {
                    files.Add(this.ed.SqlCompactMonitoringEventsDatabase);
                }

                if (File.Exists(this.ed.SqliteMonitoringEventsDatabase))
                {
                    files.Add(this.ed.SqliteMonitoringEventsDatabase);
                }

                if (File.Exists(this.ed.WmiDiagnosticsReport))
                {
                    files.Add(this.ed.WmiDiagnosticsReport);
                }

                // The zip is built at the desktop path before the mail is created, because the
                // attachment is added from that path.
                ZipHelper.AddFilesToZip(zipFile, files.ToArray());

                // Send the bundle to support.
                using (var email = new Mail(
                    string.Format(CultureInfo.InvariantCulture, "{0} {1} Generated Error Report Bundle ({2})", ProductInfo.ProductName, Application.ProductVersion, "Trial Version"),
                errorInformation))
                {
                    var attachment = email.Attachments.Add(zipFile);
                    email.Recipients.AddAddress(ProductInfo.SupportEmail);
                    email.Send();
                }
            }

            // Termination runs last, after the dialog and any bundle, and only for errors flagged
            // as terminating.
            if (isTerminating)
            {
                Program.Terminate();
            }
        }

        /// <summary>
        /// Hides all but the last characters of a license key.
        /// </summary>
        private static string MaskLicenseKey(string license)
        {
            // Keys of four characters or fewer are fully masked, e.g. abc becomes ***.
            if (license.Length <= 4)
            {
                return new string('*', license.Length);
            }

            // Longer keys keep their last four characters, e.g. ABCD1234 becomes ****1234.
            return new string('*', license.Length - 4) + license.Substring(license.Length - 4);
        }

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on the disposing path.
            if (disposing)
            {
                // Dispose of the user interface items
                if (this.et != null)
                {
                    // ex is disposed only when et is non-null, and before et.
                    if (this.ex != null)
                    {
                        this.ex.Dispose();
                    }

                    this.et.Dispose();
                }
            }

            // The base call runs on both paths so the form's own resources are released.
            base.Dispose(disposing);
        }

        #endregion
    }
}
