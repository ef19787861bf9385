/*
 * Reports failures from the directory monitor form and frees its resources. ShowError logs an
 * exception at fatal or error level and may end the process early for certain exception types. It
 * then logs hardware figures and asks the user whether to send diagnostics. On yes, it zips the
 * log, configuration, settings, event and database files that exist into a timestamped archive on
 * the desktop, and opens a MAPI mail with a technical report and the archive attached. A fatal
 * error ends by killing the current process, and Dispose frees the notify icon with the component
 * container before the base form disposes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SyroNor.Core.IO.Pipes;
using SyroNor.Core.IO.Pipes.Contracts;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Monitoring.IO;
using SyroNor.Core.Monitoring.IO.Models;
using SyroNor.Core.Monitoring.Management;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Threading;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Contracts;
using SyroNor.Utility;
using Mono.Security.Cryptography;
using ExceptionMessages = SyroNor.Core.Monitoring.Exceptions.ExceptionMessages;
using Microsoft.WindowsAPICodePack.Shell;
using System.Resources;
using System.Threading;
using EventLog = SyroNor.Core.Logging.EventLog;
using EventLogEntryType = SyroNor.Core.Logging.EventLogEntryType;

namespace DirectoryMonitorService
{
    public sealed partial class DirectoryMonitorForm : Form, IMonitoringPluginHost
    {
        #region Protected Methods

        private void ShowError(Exception ex, string message, string title, MessageBoxIcon icon, bool isFatal = false)
        {
            // ReleaseLock runs before any logging or dialog, so it is reached even on the paths
            // below that exit the process.
            ReleaseLock();

            // isFatal picks the log level here and also decides, at the very end, whether the
            // process is killed.
            if (isFatal)
            {
                Log.Fatal(ex, message, true);
            }
            else
            {
                Log.Error(ex, message, true);
            }

            // The exception type is compared exactly, so a subclass of LockingException takes the
            // else branch.
            if (ex.GetType() == (typeof(LockingException)))
            {
                // For a LockingException the error is submitted with the product version and the
                // stored unlock key; the text gets "Exiting." appended only when isFatal is true.
                ExceptionlessHelper.SubmitError(Application.ProductVersion,
                    UnlockKeys.Get(PathHelper.UnlockKeysFile),
                    String.Format(CultureInfo.InvariantCulture, @"Directory Monitor is locked. {0} {1}", message,
                        isFatal ? @"Exiting." : string.Empty), ex);
            }
            else
            {
                // Otherwise the unlock key is logged, falling back to the current user name when
                // the stored key is null or empty.
                Log.Info(@"The application is unlocked using the following Key: {0}",
                    string.IsNullOrEmpty(UnlockKeys.Get(PathHelper.UnlockKeysFile))
                        ? IdentityHelper.GetCurrentUserName()
                        : UnlockKeys.Get(PathHelper.UnlockKeysFile));
            }

            if (ex.GetType() == typeof(LockingException))
            {
                // A LockingException shows a stop dialog on the default desktop and then exits
                // with code 0, so none of the report steps below run for it.
                MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture, Resources.MSG_LOADING_ERROR,
                        ProductInfo.ProductName), Resources.TITLE_LOADING_ERROR, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                Environment.Exit(0);
            }

            // In service mode a TypeInitializationException, thrown directly or as the immediate
            // inner exception, ends the process with code -2; deeper nesting is not checked.
            if (_isServiceMode && (ex.GetType() == typeof(TypeInitializationException) || (ex.InnerException != null &&
                                                                                           ex.InnerException.GetType() ==
                                                                                           typeof(TypeInitializationException))))
            {
                Environment.Exit(-2);
            }

            // Hardware details are best effort: any exception while reading them is swallowed so
            // the report is still built.
            try
            {
                Log.Info(@"Processor: {0}", HardwareInfo.ProcessorInformation);
                Log.Info(@"Physical Memory: {0} GB's", HardwareInfo.PhysicalMemory);
                // Working set bytes are divided by 1024 twice with integer division, e.g.
                // 157,286,400 bytes gives 150.
                Log.Info(@"Private Bytes: {0} MB's", Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024);
            }
            catch (Exception)
            {
            }
            string exceptionMessage = ex.ToString();

            if (ex.GetType() == (typeof(LockingException)))
            {
                exceptionMessage = ex.Message;
            }

            // The report fills the technical description resource with the OS version, message,
            // exception text, monitor count and list, the joined events and the OS bitness.
            string report = String.Format(CultureInfo.CurrentCulture, Resources.MSG_ERR_TECH_DESC,
                Environment.NewLine
                , Environment.OSVersion.VersionString
                , message
                , exceptionMessage
                , _monitors.Monitors.Count()
                , string.Join(Environment.NewLine, _monitors.Monitors)
                , string.Join(string.Empty, _events.Events)
                , Environment.Is64BitOperatingSystem ? "x64" : "x86");

            // Only a Yes answer leads to collecting files and opening the mail; otherwise only the
            // fatal check at the end remains.
            if (MessageBox.Show(title, message, MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                if (ex.GetType() == (typeof(LockingException)) && MessageBox.Show(Resources.MSG_WMI_DIAG,
                        Resources.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        var wmiDiag = string.Empty;

                        // The WMI report is written only when WmiDiag returns true; an IOException
                        // while writing is ignored, and the finally restores the cursor either
                        // way.
                        if (ExternalProcessHelper.WmiDiag(out wmiDiag))
                        {
                            File.WriteAllText(_paths.WmiDiagnosticsReport, wmiDiag);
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

                var fileName = String.Format(CultureInfo.InvariantCulture, "{0} - {1} - {2}.zip",
                    ProductInfo.ProductName.Replace(" (x86)", string.Empty).Replace(" (x64)", string.Empty), @"Logs",
                    DateTime.Now.ToString(@"yyyy-MM-dd@HH.mm.ss", CultureInfo.InvariantCulture));
                var path = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    fileName);

                var files = new List<string>();
                // The config file is looked up in the folder of the entry assembly's location.
                var configuration = Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName,
                    @"DirectoryMonitorService.exe.Config");
                // Every .log file under the activity log's folder, including subfolders, is
                // included when that folder exists.
                if (Directory.Exists(Path.GetDirectoryName(PathHelper.ActivityLog)))
                {
                    foreach (var file in Directory.GetFiles(Path.GetDirectoryName(PathHelper.ActivityLog), @"*.log",
                        SearchOption.AllDirectories))
                    {
                        files.Add(file);
                    }
                }

                // Each remaining file is added only if it exists, so a missing settings, event,
                // database or WMI file is simply left out of the archive.
                if (File.Exists(configuration))
                {
                    files.Add(configuration);
                }

                if (File.Exists(_paths.MonitoringSettingsFile))
                {
                    files.Add(_paths.MonitoringSettingsFile);
                }

                if (File.Exists(_paths.MonitoringEventsFile))
                {
                    files.Add(_paths.MonitoringEventsFile);
                }

                if (File.Exists(_paths.MonitoringEventsFileFast))
                {
                    files.Add(_paths.MonitoringEventsFileFast);
                }

                if (File.Exists(_paths.ExternalPluginSettingsFileFast))
                {
                    files.Add(_paths.ExternalPluginSettingsFileFast);
                }

                if (File.Exists(_paths.SqlCompactMonitoringEventsDatabase))
                {
                    files.Add(_paths.SqlCompactMonitoringEventsDatabase);
                }

                if (File.Exists(_paths.SqliteMonitoringEventsDatabase))
                {
                    files.Add(_paths.SqliteMonitoringEventsDatabase);
                }

                if (File.Exists(_paths.WmiDiagnosticsReport))
                {
                    files.Add(_paths.WmiDiagnosticsReport);
                }

                ZipHelper.AddFilesToZip(path, files.ToArray());

                // The mail subject carries product name, version and host name; the report becomes
                // the body, the zip is attached and the support address set before the message is
                // displayed, and the using block disposes the helper afterwards.
                using (MAPIHelper mapi = new MAPIHelper(
                    String.Format(CultureInfo.InvariantCulture,
                        @"{0} ({1}) - Diagnostic Information - {2}", ProductInfo.ProductName,
                        Application.ProductVersion, MachineInformation.HostName), report))
                {
                    mapi.AttachFile(path);
                    mapi.ToAddress = ProductInfo.SupportEmail;
                    mapi.DisplayMessage();
                }
            }

            if (isFatal)
            {
                // Kill ends the process at once after the report steps finish, without a normal
                // shutdown.
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Control and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are freed only when disposing is true; _notifyIcon is disposed only if
            // components is not null, and before the container.
            if (disposing)
            {
                if (components != null)
                {
                    if (_notifyIcon != null) _notifyIcon.Dispose();
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
