/*
 * Handles failures raised while the monitoring window runs. It stops monitoring, logs and submits
 * the exception, and then either exits the process or asks the user whether to build an issue
 * report. An issue report is a zip on the Desktop of the logs, settings and event stores found,
 * opened in a prefilled support report. A TypeInitializationException is treated as a locked
 * configuration: it is not submitted, only its message enters the details, and the user may run
 * WMI diagnostics whose output joins the zip. Critical errors end with a restart through
 * Bootstrap, and Dispose also releases the tray icon.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor
{
    public sealed partial class Monitor : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// The isCritical flag picks fatal or error logging, adds the termination note to the
        /// submitted text, and triggers the restart at the end.
        /// </summary>
        private void HandleError(Exception ex, string title, string message, MessageBoxIcon icon, bool isCritical = false)
        {
            // Monitoring is shut down before any logging or dialog, so every path below, including
            // the early exits, runs with it stopped.
            ShutdownMonitoring();

            if (isCritical)
            {
                Log.Fatal(ex, title);
            }
            else
            {
                Log.Error(ex, title);
            }

            if (ex.GetType() != typeof(TypeInitializationException))
            {
                // The submitted text is the title plus either "Application will terminate." or an
                // empty string, so a non-critical title keeps a trailing space.
                ExceptionlessHelper.SubmitError(
                    Application.ProductVersion,
                    PathHelper.UnlockKeysFile.GetFileContent(),
                    string.Format("{0} {1}", title, isCritical ? "Application will terminate." : string.Empty),
                    ex);
            }
            else
            {
                var user = PathHelper.UnlockKeysFile.GetFileContent();
                // Falls back to the current user name when the unlock keys file yields null or an
                // empty string.
                var currentUser = !string.IsNullOrEmpty(user) ? user : IdentityHelper.GetCurrentUserName();
                Log.Info("Configuration file is locked. Lock must be released manually by user: {0}", currentUser);
            }

            // A NullReferenceException shows the loading-error box and then exits with code 0
            // whichever button is pressed.
            if (ex.GetType() == typeof(NullReferenceException))
            {
                var messageBoxResult = MessageBox.Show(
                    string.Format(CultureInfo.CurrentCulture, Strings.MSG_LOADING_ERROR, ProductInfo.ProductName),
                    Strings.TITLE_LOADING_ERROR,
                    MessageBoxButtons.AbortRetryIgnore,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);

                Environment.Exit(0);
                return;
            }

            // Once startup has completed, an exception whose inner exception is a
            // NullReferenceException also exits, without any dialog.
            if (_isStartupCompleted)
            {
                if (ex.GetType() == typeof(NullReferenceException) || (ex.InnerException != null && ex.InnerException.GetType() == typeof(NullReferenceException)))
                {
                    Environment.Exit(0);
                    return;
                }
            }

            // Hardware queries may throw; any failure is swallowed so reporting continues.
            try
            {
                Log.Info("CPU: {0}", HardwareInfo.ProcessorInformation);
                Log.Info("RAM: {0}", HardwareInfo.PhysicalMemory);
                // Integer division truncates, e.g. 157286400 bytes logs as 150.
                Log.Info("Working Set MB {0}", Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024);
            }
            catch (Exception)
            {
                // never mind
            }

            var errorMessage = ex.ToString();
            if (ex.GetType() == typeof(TypeInitializationException))
            {
                errorMessage = ex.Message;
            }

            // Placeholder {7} appends " (x86)" to the OS line only on a 32-bit OS. {4} is the
            // monitor count and {5} lists one monitor per line, while events are joined with no
            // separator.
            var errorDetails = string.Format(CultureInfo.CurrentCulture, "{0}OS: {1}{7}{0}Title: {2}{0}Error: {3}{0}Monitors ({4}):{0}{5}{0}Events:{0}{6}", Environment.NewLine, Environment.OSVersion.VersionString, title, errorMessage, _monitorManager.Monitors.Count(), string.Join(Environment.NewLine, _monitorManager.Monitors), string.Join(string.Empty, _eventsManager.Events), Environment.Is64BitOperatingSystem ? string.Empty : " (x86)");

            // Yes starts the issue-report flow; No goes straight to the restart check.
            var result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            if (result == DialogResult.Yes)
            {
                if (ex.GetType() == typeof(TypeInitializationException))
                {
                    var msgboxResult = MessageBox.Show(Strings.MSG_WMI_DIAG, Strings.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (msgboxResult == DialogResult.Yes)
                    {
                        // run wmidiag.exe
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            var diagOutput = string.Empty;
                            // The output is written only when the tool reports success; the report
                            // file is then picked up by the existence check further down.
                            var wmiDiagSucceeded = ExternalProcessHelper.WmiDiag(out diagOutput);
                            if (wmiDiagSucceeded)
                            {
                                File.WriteAllText(_pathHelper.WmiDiagnosticsReport, diagOutput);
                            }
                        }
                        catch (IOException)
                        {
                            // wmidiag.exe may not be present on some OSes
                        }
                        finally
                        {
                            // Restores the cursor even when the tool throws something other than
                            // IOException, which then propagates.
                            Cursor = Cursors.Default;
                        }
                    }
                }

                // Both product-name fragments are removed, e.g. "X Directory Monitor" gives "X
                // issue report yyyy-MM-dd_HH-mm-ss.zip". The invariant culture keeps the timestamp
                // format fixed.
                string zipFilename = ProductInfo.ProductName.Replace(" Directory Monitor", string.Empty).Replace("Automatic PDF Conversion", string.Empty) +
                                     " issue report " +
                                     DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture) + ".zip";
                var zipPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), zipFilename);

                // Each candidate is added only if it exists, so the zip holds whatever is present.
                // The activity log folder contributes every rotated file matching
                // DirectoryMonitor.log*.txt in its top level.
                var pathsToZip = new List<string>();
                // The service log is looked up under the common application data folder, not the
                // per-user one.
                var serviceLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SyroNor", Bootstrap.ProductFolderName, "DirectoryMonitorService.log");

                if (Directory.Exists(Path.GetDirectoryName(PathHelper.ActivityLog)))
                {
                    var logPaths = Directory.GetFiles(Path.GetDirectoryName(PathHelper.ActivityLog), "DirectoryMonitor.log*.txt", SearchOption.TopDirectoryOnly);
                    foreach (var logPath in logPaths)
                    {
                        pathsToZip.Add(logPath);
                    }
                }

                if (File.Exists(serviceLogPath))
                {
                    pathsToZip.Add(serviceLogPath);
                }
                
                if (File.Exists(_pathHelper.MonitoringSettingsFile))
                {
                    pathsToZip.Add(_pathHelper.MonitoringSettingsFile);
                }

                if (File.Exists(_pathHelper.MonitoringEventsFile))
                {
                    pathsToZip.Add(_pathHelper.MonitoringEventsFile);
                }

                if (File.Exists(_pathHelper.MonitoringEventsFileFast))
                {
                    pathsToZip.Add(_pathHelper.MonitoringEventsFileFast);
                }
                
                if (File.Exists(_pathHelper.ExternalPluginSettingsFileFast))
                {
                    pathsToZip.Add(_pathHelper.ExternalPluginSettingsFileFast);
                }
                
                if (File.Exists(_pathHelper.SqlCompactMonitoringEventsDatabase))
                {
                    pathsToZip.Add(_pathHelper.SqlCompactMonitoringEventsDatabase);
                }
                
                if (File.Exists(_pathHelper.SqliteMonitoringEventsDatabase))
                {
                    pathsToZip.Add(_pathHelper.SqliteMonitoringEventsDatabase);
                }

                if (File.Exists(_pathHelper.WmiDiagnosticsReport))
                {
                    pathsToZip.Add(_pathHelper.WmiDiagnosticsReport);
                }

                ZipHelper.AddFilesToZip(zipPath, pathsToZip.ToArray());

                var report = string.Format(CultureInfo.InvariantCulture,
                    "DM {0} {1} Issue Report{2}",
                    ProductInfo.ProductName,
                    Application.ProductVersion,
                    " - please attach the issue report file before sending");

                // The form receives the subject and the details built above, with the zip as
                // attachment and the support address as recipient, and is disposed once SendEmail
                // returns.
                using (var reportForm = new Report(report, errorDetails))
                {
                    reportForm.Attachments.Add(zipPath);
                    reportForm.EmailDMSupport.SetRecipient(ProductInfo.SupportEmail);
                    reportForm.SendEmail();
                }
            }

            // The restart happens whether or not a report was made.
            if (isCritical)
            {
                Bootstrap.Restart();
            }
        }

        /// <summary>
        /// The tray icon is disposed explicitly alongside the designer components, but only when
        /// disposing and components is non-null; base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (NotifyIcon != null)
                {
                    NotifyIcon.Dispose();
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
