using System;
using System.ComponentModel;
using System.Configuration;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using DirectoryMonitorService;

namespace DirectoryMonitor
{
    /// <summary>
    /// control user events and adds folders to be monitored
    /// </summary>
    public sealed partial class TextFileList : Form, IMonitoringPluginHost
    {
        #region Private Methods

        /// <summary>
        /// Only the first matching branch runs, so an exception chain that holds several of these
        /// types gets the message of the earliest check. Every path clears the auto-restore memory
        /// first.
        /// </summary>
        private void GenerateCondition(Exception exception, bool isElevated = false)
        {
            // Clean out the auto-restore memory
            RemoveMemory();

            if (exception.GetAllErrorTypes(typeof(InvalidServiceCredentialsException)) != null)
            {
                Log.Warn(AspectOptions.GenerateCondition(15741));
                var loc = CultureInfo.CurrentCulture;
                var message = OutlineAttribute.MSG_SERVICE_ERROR;
                var args = new object[]
                {
                    Environment.NewLine,
                    exception.Message
                };
                var result = GenerateCondition(
                    string.Format(loc, message, args),
                    OutlineAttribute.CONFIGURATION_ERROR,
                    HostMessageType.Error);
            }
            else if (exception.GetAllErrorTypes(typeof(ElevationRequiredException)) != null)
            {
                Log.Warn(exception, AspectOptions.GenerateCondition(15953));
            }
            else if (exception.GetAllErrorTypes(typeof(ServiceNotFoundException)) != null)
            {
                // A Win32Exception under the inner exception selects the service-error text with
                // the inner message. Without one, the text names the current user's account,
                // formatted from INVALID_USERNAME_OR_PASSWORD.
                if (exception.InnerException.GetAllErrorTypes(typeof(Win32Exception)) != null)
                {
                    Log.Warn(exception, AspectOptions.GenerateCondition(16066));
                    var loc = CultureInfo.CurrentCulture;
                    var message = OutlineAttribute.MSG_SERVICE_ERROR;
                    var args = new object[]
                    {
                        Environment.NewLine,
                        exception.InnerException.Message
                    };
                    var result = GenerateCondition(
                                string.Format(loc, message, args),
                                OutlineAttribute.CONFIGURATION_ERROR,
                                HostMessageType.Error);
                }
                else
                {
                    Log.Warn(exception, AspectOptions.GenerateCondition(16165));
                    var loc = CultureInfo.CurrentCulture;
                    var message = OutlineAttribute.INVALID_USERNAME_OR_PASSWORD;
                    var args = new object[]
                    {
                        IdentityHelper.GetCurrentUserName()
                    };
                    var result = GenerateCondition(
                                string.Format(loc, message, args),
                                OutlineAttribute.CONFIGURATION_ERROR,
                                HostMessageType.Error);
                }
            }
            else if (exception.GetAllErrorTypes(typeof(MonitorException)) != null)
            {
                Log.Error(exception, AspectOptions.GenerateCondition(16280));
                // When not elevated, EnableStream(true, true, true) runs only if the user answers
                // OK to the insufficient-access dialog. When elevated, the plain service-error
                // text is shown instead.
                if (!isElevated)
                {
                    if ((int)GenerateCondition(OutlineAttribute.ERROR_INSUFFICIENT_ACCESS, OutlineAttribute.CONFIGURATION_ERROR, HostMessageType.Error, false) == (int)DialogResult.OK)
                    {
                        EnableStream(true, true, true);
                    }
                }
                else
                {
                    var loc = CultureInfo.CurrentCulture;
                    var message = OutlineAttribute.MSG_SERVICE_ERROR;
                    var args = new object[]
                    {
                        Environment.NewLine,
                        exception.Message
                    };
                    var result = GenerateCondition(
                        string.Format(loc, message, args),
                        OutlineAttribute.CONFIGURATION_ERROR,
                        HostMessageType.Error);
                }
            }
            else
            {
                Log.Error(exception, AspectOptions.GenerateCondition(16365));
                var loc = CultureInfo.CurrentCulture;
                var message = OutlineAttribute.ERROR_CONFIGURE_SERVICE;
                var args = new object[]
                {
                    exception.Message
                };
                var result = GenerateCondition(
                    string.Format(loc, message, args),
                    OutlineAttribute.CONFIGURATION_ERROR,
                    HostMessageType.Error);
            }

        }

        /// <summary>
        /// Thread exceptions with db set are only logged and show no dialog.
        /// </summary>
        private void GenerateCondition(object sender, ThreadExceptionEventArgs e)
        {
            if (db)
            {
                Log.Error(e.Exception, AspectOptions.GenerateCondition(16416));
            }
            else
            {
                this.GenerateCondition(
                    e.Exception,
                    OutlineAttribute.THREAD_EXCEPTION,
                    string.Format(
                        CultureInfo.CurrentCulture,
                        OutlineAttribute.ERROR_EMAIL,
                        new object[]
                        {
                            e.Exception.GetAllErrorMessages(), 
                            Environment.NewLine
                        }),
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// With db set, a SendMessageServiceException is logged as a warning and every other
        /// exception as an error, and both return before any dialog. SubscribedException is always
        /// only logged. IsTerminating is passed on so that a fatal error ends the session after the
        /// report.
        /// </summary>
        private void GenerateCondition(object sender, UnhandledExceptionEventArgs e)
        {
            if (db)
            {
                if (e.ExceptionObject.GetAllErrorTypes(typeof(SendMessageServiceException)) != null)
                {
                    Log.Warn((Exception) e.ExceptionObject, AspectOptions.GenerateCondition(16483));
                    return;
                }
            }

            if (db)
            {
                Log.Error(e.ExceptionObject.GetLastException(), AspectOptions.GenerateCondition(16598));
                return;
            }

            if (e.ExceptionObject.GetAllErrorTypes(typeof(SubscribedException)) != null)
            {
                Log.Error(e.ExceptionObject.GetLastException(), AspectOptions.GenerateCondition(16671));
                return;
            }

            this.GenerateCondition(
                e.ExceptionObject.GetLastException(),
                OutlineAttribute.UNHANDLED_EXCEPTION,
                string.Format(
                    CultureInfo.CurrentCulture,
                    OutlineAttribute.ERROR_EMAIL,
                    new object[]
                    {
                        e.ExceptionObject.GetLastException().GetAllErrorMessages(), 
                        Environment.NewLine
                    }),
                MessageBoxIcon.Hand,
                e.IsTerminating);
        }

        /// <summary>
        /// The exception is marked observed after the dialog, so the runtime's unobserved-task
        /// policy does not escalate it further.
        /// </summary>
        private void GenerateCondition(object sender, UnobservedTaskExceptionEventArgs e)
        {
            this.GenerateCondition(e.Exception,
                                                     OutlineAttribute.UNOBSERVED_EXCEPTION,
                                                     string.Format(CultureInfo.CurrentCulture,
                                                                   OutlineAttribute.ERROR_EMAIL,
                                                                   new object[]
                                                                        {
                                                                            e.Exception.GetAllErrorMessages(),
                                                                            Environment.NewLine
                                                                        }), MessageBoxIcon.Hand);
            e.SetObserved();
        }

        /// <summary>
        /// Order matters. Memory is cleared and the error logged first, so a path that exits below
        /// still leaves a log entry. Only after that are the report file and the upload prompt
        /// built.
        /// </summary>
        private void GenerateCondition(Exception exception, string title, string message, MessageBoxIcon icon, bool isTerminating = false)
        {
            // clean out the auto-restore memory in case the error requires the user correct something
            RemoveMemory();

            if (isTerminating)
            {
                Log.Fatal(exception, title);
            }
            else
            {
                Log.Error(exception, title);
            }

            // These are exact type checks through GetType, so subclasses of WmiException or
            // FileLoadException are not matched. A WmiException is not submitted here and gets the
            // WMI diagnostic prompt below instead.
            if (exception.GetType() != typeof (WmiException))
            {
                ExceptionlessHelper.SubmitError(
                     Application.ProductVersion,
                     WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile),
                     AspectOptions.GenerateCondition(16720) + title + (isTerminating ? AspectOptions.GenerateCondition(16729) : string.Empty),
                     exception);
            }

            if (exception.GetType() == typeof (FileLoadException))
            {
                var result = IconService.GenerateCondition(
                    this,
                    OutlineAttribute.MSG_LOADING_ERROR,
                    OutlineAttribute.TITLE_LOADING_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button2,
                    MessageBoxOptions.DefaultDesktopOnly);

                // A FileLoadException ends the process with code 1 after the message, before any
                // report file is written.
                Environment.Exit(1);
                return;
            }

            if (db)
            {
                // Only the exception itself or its direct inner exception is checked. A
                // ConfigurationErrorsException nested deeper does not trigger the silent exit with
                // code 0.
                if (exception.GetType() == typeof (ConfigurationErrorsException) || 
                    exception.InnerException != null && exception.InnerException.GetType() == typeof (ConfigurationErrorsException))
                {
                    Environment.Exit(0);
                    return;
                }
            }

            // generate an error report file and allow the user to upload it
            var errorComposer = CultureInfo.CurrentCulture;
            var location = AspectOptions.GenerateCondition(16746);
            // The order of these arguments must match the placeholders of the report format
            // string. The monitor count comes before the newline-joined monitor list, and the
            // events are joined with no separator.
            var args = new object[] {
                                        Environment.NewLine,
                                        Environment.OSVersion.VersionString,
                                        title,
                                        exception.ToString(),
                                        cs.Monitors.Count(),
                                        string.Join<FileSystemMonitor>(Environment.NewLine, 
                                                        cs.Monitors),
                                        string.Join<MonitoringEventArgs>(string.Empty, 
                                                        ct.Events),
                                        Environment.Is64BitOperatingSystem ? AspectOptions.GenerateCondition(17217) : AspectOptions.GenerateCondition(17204)
                                    };
            string errorMessage = string.Format(errorComposer, location, args);
            // Only IOException is ignored. Other failures of File.WriteAllText, such as
            // UnauthorizedAccessException, propagate out of this handler.
            try
            {
                File.WriteAllText(cr.ErrorReport, errorMessage);
            }
            catch (IOException)
            {
                // ignore inability to write error log and continue on
            }

            if (IconService.GenerateCondition(
                this,
                message,
                title,
                MessageBoxButtons.YesNo,
                icon,
                MessageBoxDefaultButton.Button2,
                MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                if (exception.GetType() == typeof(WmiException))
                {
                    // ask to upload a WMI diagnostic result
                    var result = IconService.GenerateCondition(
                        this,
                        OutlineAttribute.MSG_WMI_DIAG,
                        OutlineAttribute.TITLE_WMI_DIAG,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        MessageBoxOptions.DefaultDesktopOnly);

                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // The wait cursor is restored in the finally block even if the
                            // diagnostic throws.
                            Cursor = Cursors.WaitCursor;
                            var output = string.Empty;
                            // The diagnostic report is written only when WmiDiag returns true.
                            if (ExternalProcessHelper.WmiDiag(out output))
                            {
                                File.WriteAllText(cr.WmiDiagnosticsReport, output);
                            }
                        }
                        catch (IOException)
                        {
                            // ignore inability to write WMI log and continue on
                        }
                        finally
                        {
                            Cursor = Cursors.Default;
                        }
                    }
                }

                // zip the log file and application settings files together
                var tempPath = AspectOptions.GenerateCondition(17230) + DateTime.Now.ToString(AspectOptions.GenerateCondition(17287), CultureInfo.InvariantCulture) +  AspectOptions.GenerateCondition(17316);
                // The zip goes to the desktop. Its name carries a timestamp formatted with the
                // invariant culture, so the name does not vary with the user's locale.
                var zippedLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), tempPath);
                var filteredFiles = new List<string>();
                var systemSettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AspectOptions.GenerateCondition(17325), CommandEventArgs.b_, AspectOptions.GenerateCondition(17358));

                // Only files that exist are zipped, and missing ones are skipped, so the archive
                // may hold anywhere from none to all six. A WMI diagnostics report left on disk
                // from an earlier run is included even when this exception is not a WmiException.
                if (File.Exists(systemSettingsPath))
                {
                    filteredFiles.Add(systemSettingsPath);
                }
                if (File.Exists(PathHelper.DebugLog))
                {
                    filteredFiles.Add(PathHelper.DebugLog);
                }
                if (File.Exists(cr.MonitoringSettingsFile))
                {
                    filteredFiles.Add(cr.MonitoringSettingsFile);
                }
                if (File.Exists(cr.ExternalPluginSettingsFileFast))
                {
                    filteredFiles.Add(cr.ExternalPluginSettingsFileFast);
                }

                if (File.Exists(cr.MonitoringEventsDatabase))
                {
                    filteredFiles.Add(cr.MonitoringEventsDatabase);
                }

                if (File.Exists(cr.WmiDiagnosticsReport))
                {
                    filteredFiles.Add(cr.WmiDiagnosticsReport);
                }

                ZipHelper.AddFilesToZip(zippedLogPath, filteredFiles.ToArray()); 

                // generate an e-mail with the zipped log files and the error report
                var subject = CultureInfo.InvariantCulture;
                var place = AspectOptions.GenerateCondition(17407);
                var parts = new object[]
                {
                    OutlineAttribute.APP_NAME,
                    Application.ProductVersion,
                    AspectOptions.GenerateCondition(11861)
                };
                // The message object is disposed as soon as Show returns.
                using (var email = new ViewFactory(string.Format(subject, place, parts), errorMessage))
                {
                    email.Attachments.Add(zippedLogPath);
                    email.Attachments.Add(AspectOptions.GenerateCondition(17456));
                    email.Show();
                }
            }

            // quit this session if it's terminating
            if (isTerminating)
            {
                CommandEventArgs.jy();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dk is disposed only when dg is non-null, and before dg.
                if (dg != null)
                {
                    if (dk != null)
                    {
                        dk.Dispose();
                    }
                    dg.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
