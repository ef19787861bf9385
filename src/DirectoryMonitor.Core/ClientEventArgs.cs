/*
 * Routes exceptions raised on the form into logging, user dialogs and, if the user agrees, a
 * diagnostic support report. The first overload sorts configuration failures by exception type and
 * shows a matching message through other ExtractActivator overloads. Three event-argument
 * overloads adapt Windows Forms thread exceptions, AppDomain unhandled exceptions and unobserved
 * task exceptions to one common handler. That handler logs the exception, may end the process
 * early, builds a text summary from da.Monitors and db.Events, and can zip whichever diagnostic
 * files exist and pass the zip to a mail object. Dispose releases ds and dn before the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Security;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Forms;
using SyroNor.Utility;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Properties;

using NetSparkle;

using Exceptionless;

namespace DirectoryMonitor
{
    public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Handles an exception raised while configuring the service
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="errorOnly">True to only show the error instead of offering a restart</param>
        private void ExtractActivator(Exception ex, bool errorOnly = false)
        {
            // Runs before the type checks, so it happens for every branch below, including those
            // that only log.
            FindIcon();

            // Branches are tested in order and only the first matching type is handled; any other
            // exception falls to the final else, which logs at Error level and shows the generic
            // configuration message.
            if (ex is ConfigurationErrorsException)
            {
                Log.Warn(Resources.Msg_ConfigError);//Message
                // The dialog text is MSG_SERVICE_ERROR with a line break and the exception message
                // filled in.
                this.ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, ex.Message }), ContextLoader.CONFIGURATION_ERROR, HostMessageType.Error, true);

            }
            else if (ex is SyroNor.Utility.IdentityHelper.NetworkException)
            {
                // Network failures are only logged as a warning; no dialog is shown.
                Log.Warn(ex, Resources.Msg_UNCPath);
            }
            else if (ex is ServiceControllerException)
            {
                // A ServiceControllerException without a Win32Exception inside is neither logged
                // nor shown.
                if (ex.InnerException is Win32Exception)
                {
                    Log.Warn(ex, Resources.Msg_ConfigServiceError);

                    // The inner Win32 message, not the outer one, goes into the dialog.
                    this.ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, ex.InnerException.Message }), ContextLoader.CONFIGURATION_ERROR, HostMessageType.Error, true);
                }
            }
            else if (ex is Win32Exception)
            {
                // Only the access-denied native code takes the Yes/No path; any other Win32 code
                // shows the invalid-credentials message filled with the current user's name.
                if (((Win32Exception)ex).NativeErrorCode == ContextLoader.ERROR_ACCESS_DENIED)
                {
                    Log.Warn(ex, Resources.Msg_ConfigServiceError);

                    // Asks a Yes/No question, then shows ErrorServiceProcess through the
                    // single-argument overload.
                    DialogResult result = this.ExtractActivator(ContextLoader.CLOSE_SERVICE_CONSOLE, ContextLoader.CONFIGURATION_ERROR, HostMessageType.YesNo, true);
                    this.ExtractActivator(Resources.ErrorServiceProcess);
                }
                else
                {
                    Log.Warn(ex, Resources.Msg_ConfigServiceError);

                    this.ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.INVALID_USERNAME_OR_PASSWORD, new object[] { IdentityHelper.GetCurrentUserName() }), ContextLoader.CONFIGURATION_ERROR, HostMessageType.Error, true);
                }
            }
            else if (ex is SecurityException)
            {
                Log.Error(ex, Resources.Msg_ExecExtPlugin);

                // By default the user is asked, and a Yes answer calls TestProcess(true); with
                // errorOnly, the MSG_SERVICE_ERROR dialog used for configuration errors is shown
                // instead.
                if (!errorOnly)
                {
                    if (this.ExtractActivator(ContextLoader.ERROR_INSUFFICIENT_ACCESS, ContextLoader.CONFIGURATION_ERROR, HostMessageType.YesNo, true) == DialogResult.Yes)
                    {
                        TestProcess(true);
                    }
                }
                else
                {
                    this.ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_SERVICE_ERROR, new object[] { Environment.NewLine, ex.Message }), ContextLoader.CONFIGURATION_ERROR, HostMessageType.Error, true);
                }
            }
            else
            {
                Log.Error(ex, Resources.Msg_ConfigError);
                DialogResult result = this.ExtractActivator(string.Format(CultureInfo.CurrentCulture, ContextLoader.ERROR_CONFIGURE_SERVICE, new object[] { ex.Message }), ContextLoader.CONFIGURATION_ERROR, HostMessageType.Error, true);
            }
        }

        #region Unhandled Exceptions

        /// <summary>
        /// Handle an unhandled exception in a Windows Forms application event
        /// </summary>
        private void ExtractActivator(object sender, ThreadExceptionEventArgs e)
        {
            // When dj is set, thread exceptions are only logged and no report dialog is shown.
            if (dj)
            {
                Log.Error(e.Exception, Resources.Msg_MALoading);
                return;
            }

            // Thread exceptions pass exitApplication as true, so they are logged as Fatal and the
            // common handler ends the process with code 1.
            this.ExtractActivator(e.Exception, ContextLoader.THREAD_EXCEPTION, string.Format(CultureInfo.CurrentCulture, ContextLoader.ERROR_EMAIL, new object[] { e.Exception.GetAllErrorMessages(), Environment.NewLine }), MessageBoxIcon.Error, true);
        }

        /// <summary>
        /// Handle an exception event
        /// </summary>
        private void ExtractActivator(object sender, UnhandledExceptionEventArgs e)
        {
            // When dj is set, every unhandled exception is only logged and the method returns: a
            // ManagementException as a warning, any other as an error.
            if (dj)
            {
                if (e.ExceptionObject is System.Management.ManagementException)
                {
                    Log.Warn((Exception)e.ExceptionObject, Resources.Msg_NotForService);
                    return;
                }
            }

            if (dj)
            {
                Log.Error((Exception)e.ExceptionObject, Resources.Msg_NotForService);
                return;
            }

            // Without dj, WMI ManagementExceptions are logged and not reported to the user.
            if (e.ExceptionObject is System.Management.ManagementException)
            {
                Log.Error((Exception)e.ExceptionObject, Resources.Msg_WMIOperation);
                return;
            }

            // Exit follows e.IsTerminating, so this handler ends the process only when the runtime
            // is already terminating; the Stop icon sets this dialog apart from thread exceptions.
            this.ExtractActivator((Exception)e.ExceptionObject, ContextLoader.UNHANDLED_EXCEPTION, string.Format(CultureInfo.CurrentCulture, ContextLoader.ERROR_EMAIL, new object[] { ((Exception)e.ExceptionObject).GetAllErrorMessages(), Environment.NewLine }), MessageBoxIcon.Stop, e.IsTerminating);
        }

        /// <summary>
        /// TPL unobserved task exception event
        /// </summary>
        private void ExtractActivator(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Unobserved task exceptions never request exit, so the process keeps running after
            // the dialog.
            this.ExtractActivator(e.Exception, ContextLoader.UNOBSERVED_EXCEPTION, string.Format(CultureInfo.CurrentCulture, ContextLoader.ERROR_EMAIL, new object[] { e.Exception.GetAllErrorMessages(), Environment.NewLine }), MessageBoxIcon.Error);
            // Marking the exception observed after reporting stops the runtime from escalating it
            // when unobserved exceptions are configured to be rethrown.
            e.SetObserved();
        }

        #endregion

        #region Common Code
        /// <summary>
        /// Processes any exceptions thrown by the program, which are not handled by the plugins.
        /// The problem is logged and the user may send a diagnostic report to support.
        /// </summary>
        /// <param name="ex">The exception thrown by the program.</param>
        /// <param name="title">Title of error</param>
        /// <param name="msg">The message to be shown to the user.</param>
        /// <param name="icon">Message Icon</param>
        /// <param name="exitApplication">True tells the application to exit</param>
        private void ExtractActivator(Exception ex, string title, string msg, MessageBoxIcon icon, bool exitApplication = false)
        {
            FindIcon();
            // exitApplication sets the log level here and the exit at the end; the branches in
            // between can still end the process sooner.
            if (exitApplication)
            {
                Log.Fatal(ex, title);
            }
            else
            {
                Log.Error(ex, title);
            }

            // Types are matched exactly, so a subclass of DirectoryNotFoundException skips this
            // submission; after submitting, processing continues to the dialogs below.
            if (ex.GetType().Equals(typeof(DirectoryNotFoundException)))
            {
                ExceptionlessHelper.SubmitError(Application.ProductVersion, Path.GetFileName(PathHelper.UnlockKeysFile), Client.ExtractActivator(Resources.Msg_DirNotFound, title, exitApplication ? Resources.Msg_Restart : string.Empty), ex);
            }

            // An exact UnauthorizedAccessException shows an informational notice and ends the
            // process with code 1 before any report is offered.
            if (ex.GetType() == typeof(UnauthorizedAccessException))
            {
                //This exception thrown means the plugin has not been granted permission to monitor a particular directory.

                //遇到无权限监视文件夹错误，引导用户手动修复
                string message = string.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_LOADING_ERROR, SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName);
                // ServiceNotification shows the box on the active desktop even when no window of
                // this process owns it.
                MessageBox.Show(message, ContextLoader.TITLE_LOADING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                System.Environment.Exit(1);
                return;
            }

            // With dj set, an ExitApplicationException, either direct or as the immediate inner
            // exception, ends the process silently with code 1; deeper nesting is not checked.
            if (dj && (ex.GetType().Equals(typeof(ExitApplicationException)) || (ex.InnerException != null && ex.InnerException.GetType().Equals(typeof(ExitApplicationException)))))
            {
                Environment.Exit(1);
                return;
            }

            // ToString keeps the stack trace in the report; for DirectoryNotFoundException only
            // the message is kept.
            string details = ex.ToString();
            if (ex.GetType().Equals(typeof(DirectoryNotFoundException)))
            {
                //Just show the simple message
                details = ex.Message;
            }

            // Mail body: newline, OS version, title, details, monitor count, monitors one per
            // line, events joined without a separator and the 32/64-bit text, passed positionally
            // to Msg_Exception.
            string all = string.Format(CultureInfo.CurrentCulture, Resources.Msg_Exception
                , new object[] { Environment.NewLine
                    , Environment.OSVersion.VersionString, title
                    , details, da.Monitors.Count()
                    , string.Join(Environment.NewLine, da.Monitors)
                    , string.Join(string.Empty, db.Events)
                    , Environment.Is64BitOperatingSystem ? Resources.Text_64bit : Resources.Text_32bit
                });
            // Button2 is the default, so pressing Enter declines the report; No skips straight to
            // the exit check.
            if (MessageBox.Show(msg, title, MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
            {
                if (ex.GetType().Equals(typeof(DirectoryNotFoundException)))
                {
                    // For a directory-not-found error the user may first run a WMI diagnostic
                    // whose output is written to cz.WmiDiagnosticsReport, so the file list below
                    // picks it up.
                    if (MessageBox.Show(ContextLoader.MSG_WMI_DIAG, ContextLoader.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
                    {
                        // An IOException while writing the diagnostic is swallowed so the report
                        // continues; the finally block restores the cursor either way.
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            string diag;
                            if (SyroNor.Utility.ExternalProcessHelper.WmiDiag(out diag))
                            {
                                File.WriteAllText(cz.WmiDiagnosticsReport, diag);
                            }
                        }
                        catch (IOException)
                        {
                        }
                        finally
                        {
                            Cursor = Cursors.Default;
                        }
                    }
                }

                // Removes every ".org" and ".net" from the product name, so "Example.org" becomes
                // "Example" in the zip name.
                string prod = SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName.Replace(".org", string.Empty).Replace(".net", string.Empty);
                string file = Resources.File_SupportZip;
                // The timestamp runs to ten-thousandths of a second in invariant culture, so each
                // report gets its own zip name.
                string zipFile = string.Format(file, prod, DateTime.Now.ToString("yyyyMMddHHmmssffff", CultureInfo.InvariantCulture), Resources.File_Zip);

                // The zip is written to the roaming application data folder.
                string outFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), zipFile);
                //List with the diagnostic files we want to add to the zip file
                var list = new List<string>();
                //make sure the log file can be accessed
                string currentLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Resources.Path_Manufacturer, ContextOptions.b_, Resources.File_CurrentLog);
                // Each candidate file is added only if it exists, so the zip holds whatever subset
                // is present, and the list may be empty.
                if (File.Exists(currentLog))
                {
                    list.Add(currentLog);
                }
                if (File.Exists(PathHelper.ActivityLog))
                {
                    list.Add(PathHelper.ActivityLog);
                }
                if (File.Exists(cz.MonitoringSettingsFile))
                {
                    list.Add(cz.MonitoringSettingsFile);
                }
                if (File.Exists(cz.ExternalPluginSettingsFileFast))
                {
                    list.Add(cz.ExternalPluginSettingsFileFast);
                }
                //Also include the sqlite file if it is present   
                if (File.Exists(cz.MonitoringEventsDatabase))
                {
                    list.Add(cz.MonitoringEventsDatabase);
                }
                if (File.Exists(cz.WmiDiagnosticsReport))
                {
                    list.Add(cz.WmiDiagnosticsReport);
                }

                ZipHelper.AddFilesToZip(outFile, list.ToArray());

                // The subject combines product name, version and Warning._4 in invariant culture;
                // the using block disposes the mail object after the calls below.
                using (var mail = new ImageContext(string.Format(CultureInfo.InvariantCulture, Resources.Mail_Subject, SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, Application.ProductVersion, Warning._4), all))
                {
                    // The zip path and the support address are passed to mail.ExtractActivator
                    // before the parameterless call.
                    mail.ExtractActivator.Add(outFile);
                    mail.ExtractActivator.ExtractActivator(SyroNor.DirectoryMonitor.Common.ProductInfo.SupportEmail);
                    mail.ExtractActivator();
                }
            }
            // Reached whether or not a report was sent.
            if (exitApplication)
            {
                Environment.Exit(1);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // ds is disposed only when disposing is true and dn is non-null, and always before dn;
            // base.Dispose runs in every case.
            if (disposing && dn != null)
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
                dn.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
