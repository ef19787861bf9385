/*
 * Handles exceptions for the main form and releases its resources. HandleException logs the error
 * and sends it to Exceptionless. It exits straight away for encryption-key load failures, and for
 * disposed-object failures when memory is optimized. Otherwise it writes a plain-text error report
 * and asks the user whether to build a crash report. If they agree, it can add WMI diagnostics,
 * zips logs and settings onto the desktop, and shows a dialog with the zip attached. A fatal error
 * also produces a minidump. Dispose frees the tray icon and the designer components.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using CG;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Properties;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.DirectoryMonitor.UI.Forms;
using SyroNor.Utility;
using NetSparkle.Common;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Exception types are matched with GetType() == typeof, so subclasses of the checked types
        /// do not match. isfatal only sets the log level, the submitted message suffix and whether
        /// a dump is made; it does not close the application here.
        /// </summary>
        private void HandleException(Exception ex, string message, string title, MessageBoxIcon icon, bool isfatal)
        {
            // must stop the spinny icon
            HideSplash();

            if (isfatal)
                Log.Fatal(ex, message);
            else
                Log.Error(ex, message);

            // don't submit if it is a bug report error because it has already reported an error
            if (ex.GetType() != typeof (BugReportException))
            {
                // Skipped only when the type is exactly BugReportException; the license email is
                // read from the unlock keys file.
                ExceptionlessHelper.SubmitError(
                    Application.ProductVersion,
                    LicenseChecker.GetLicenseEmail(PathHelper.UnlockKeysFile),
                    "Message: " + message + (isfatal ? " (Fatal Error, the application will close)" : string.Empty),
                    ex);
            }

            if (ex.GetType() == typeof(FileLoadException))
            {
                MessageBox.Show(
                    this,
                    Strings.AnErrorOccurredWhileLoadingTheEncryptionKeys,
                    Strings.EncryptionKeysError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Exit code 2 marks an encryption-key load failure, so the report and dialogs
                // below never run.
                Environment.Exit(2);
                return;
            }
            else if (memoryOptimized)
            {
                // Only the exception and its immediate inner exception are checked, not deeper
                // inner exceptions; a match exits with code 3.
                if (ex.GetType() == typeof (ObjectDisposedException) || (ex.InnerException != null && ex.InnerException.GetType() == typeof(ObjectDisposedException)))
                {
                    Environment.Exit(3);
                    return;
                }
            }

            // {0} is the newline. With three monitors the section reads "Monitors (3)" followed by
            // each monitor's text on its own line. Events are joined with no separator, so their
            // texts run together.
            string reportContents = string.Format(
                CultureInfo.CurrentCulture,
                "Version: {1} {0}{0}" +
                "Message: {2} {0}{0}" +
                "Exception: {0}{3}{0}{0}" +
                "Monitors ({4}){0}{5}{0}{0}" +
                "Monitored Events{0}{6}{0}{0}" +
                "Computer Environment: {7}{0}{0}",
                Environment.NewLine,
                Environment.OSVersion.VersionString,
                message,
                ex,
                monitorManager.Monitors.Count(),
                string.Join(Environment.NewLine, monitorManager.Monitors),
                string.Join(string.Empty, eventsManager.Events),
                Environment.Is64BitOperatingSystem ? "x64" : "x86");

            try
            {
                // Overwrites any earlier report. Only IOException is swallowed; other write
                // failures propagate out of the handler.
                File.WriteAllText(pathHelper.ErrorReport, reportContents);
            }
            catch (IOException)
            {
                // System might be under a lot of stress and writing
                // to the disk might not be possible.
            }

            // The caller's message and icon form the consent question; answering No skips the
            // crash report but not the fatal dump.
            if (MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, icon) == DialogResult.Yes)
            {
                if (ex.GetType() == typeof(BugReportException))
                {
                    // prompt user to include WMI diagnostics in crash report
                    if (MessageBox.Show(
                        this,
                        Strings.WmiDiagnosticsConsent,
                        Strings.WmiDiagnosticsConsent_Title,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // save the WMI diagnostics data
                        try
                        {
                            // WMI diagnostics are offered only for an exact BugReportException,
                            // and may take a while, hence the wait cursor.
                            this.Cursor = Cursors.WaitCursor;
                            string wmiOutput = string.Empty;
                            // The report file is written only when the helper reports success.
                            if (ExternalProcessHelper.WmiDiag(out wmiOutput))
                            {
                                File.WriteAllText(pathHelper.WmiDiagnosticsReport, wmiOutput);
                            }
                        }
                        catch (IOException)
                        {
                            // eat IO exception if we cannot read WMI diagnostic
                        }
                        finally
                        {
                            // Restores the cursor even if collecting the diagnostics throws.
                            this.Cursor = Cursors.Default;
                        }
                    }
                }

                // zip all files together
                string zipFilename = "Directory-Monitor_Crash_Report_" + DateTime.Now.ToString("yyyy_MM_dd", CultureInfo.InvariantCulture) + ".zip";
                // The name carries only the day, so crashes on the same day produce the same
                // desktop path.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), zipFilename);

                List<string> files = new List<string>();
                if (File.Exists(PathHelper.DebugLog))
                    files.Add(PathHelper.DebugLog);

                if (File.Exists(pathHelper.MonitoringSettingsFile))
                    files.Add(pathHelper.MonitoringSettingsFile);

                if (File.Exists(pathHelper.ExternalPluginSettingsFileFast))
                    files.Add(pathHelper.ExternalPluginSettingsFileFast);

                if (File.Exists(pathHelper.MonitoringEventsFileFast))
                    files.Add(pathHelper.MonitoringEventsFileFast);

                // A WMI report left on disk by an earlier crash is included too, even if consent
                // was declined this time.
                if (File.Exists(pathHelper.WmiDiagnosticsReport))
                    files.Add(pathHelper.WmiDiagnosticsReport);

                // Only files that exist are added, so the list may be empty.
                ZipHelper.AddFilesToZip(path, files.ToArray());

                using (var dialog = new TaskDialog(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Strings.ExceptionCrashReport,
                        GuiHelper.GetProductNameAndVersion(),
                        Application.ProductVersion,
                        Strings.ExceptionCrashEmail_Title),
                    reportContents))
                {
                    // The zip built above is attached so the user can send it with the report
                    // text.
                    dialog.Attachments.Add(path);
                    dialog.FooterText = Strings.ExceptionCrashEmail_Footer;
                    dialog.Show();
                }
            }

            if (isfatal)
            {
                // The dump is taken after all dialogs have closed.
                NativeMethods.MiniDumpHelper.CreateDump();
            }
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tray icon is disposed only when the components container exists.
                if (components != null)
                {
                    if (notifyIcon != null)
                        notifyIcon.Dispose();
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
