/*
 * Handles an exception raised in the monitoring host by logging it, building a text report from
 * the exception, the operating system, the monitors and the events, and asking the user through a
 * message box. If the user gives the expected answer, log, import and settings files are gathered
 * under an archive path and mailed with the report as body. Two exception types end the process at
 * once instead: the one from FileLoadTypeHandleProvider always, and the one from
 * ObjectDisposedTypeHandle only while paused. Dispose releases the tray icon and the component
 * container.
 */
namespace MonitorForms
{
    using System;
    using System.Windows.Forms;
    using SyroNor.DirectoryMonitor.Common;
    using System.Linq;
    using System.ComponentModel;
    using SyroNor.Core.Plugin.Contracts;
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Gives the import directory and the three single files that are gathered for the mailed
        /// archive.
        /// </summary>
        private readonly PathHelper pathHelper;
        /// <summary>
        /// SharedSlot01 on this manager is read twice per report, once for the count and once for
        /// the newline-joined list, so it is enumerated twice.
        /// </summary>
        private readonly MonitorManager monitorManager;
        private readonly EventsManager eventsManager;
        /// <summary>
        /// When true, an exception of the ObjectDisposedTypeHandle type, directly or as the
        /// immediate inner exception, exits the process without a report.
        /// </summary>
        private bool isPaused;
        /// <summary>
        /// The tray icon is disposed only when this container is non-null; see Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon trayIcon;
        /// <summary>
        /// The caption is used both as the dialog title and inside the report, while the message is
        /// only the prompt text. When isFatal is true, PluginHostState.Terminate runs after the
        /// dialog, whatever the user answered.
        /// </summary>
        private void ReportException(System.Exception exception, string caption, string message, System.Windows.Forms.MessageBoxIcon icon, bool isFatal = false)
        {
            // Runs before any logging or message box below, so it happens even when the process
            // exits early.
            RevealWindow();
            // Fatal and non-fatal exceptions go to different sinks, PluginHost or GridHolder, with
            // the same arguments.
            if (isFatal)
            {
                PluginHost.Invoke(exception, caption, ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6372)));
            }
            else
            {
                GridHolder.Invoke(exception, caption, ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6376)));
            }
            string details;
            string report;
            // Two negations make this an exact type match with the problem-report type, so
            // subclasses of that type do not log the location.
            if (!TypeInequalityChecker.TypesNotEqual(exception.GetType(), System.Type.GetTypeFromHandle(ProblemReportTypeHandleProvider.GetProblemReportTypeHandle())))
            {
                string location = Emitter.Invoke(Scheduler.Invoke());
                string logFormat =
                    StringTable.GetString(
                        38556);
                object[] logArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6380));
                // An empty or null location falls back to the value from Parser.
                logArgs[IntTable.GetInt(6384)] = string.IsNullOrEmpty(location) ? Parser.Invoke() : location;
                CurrencyHolder.Invoke(logFormat, logArgs);
            }
            // Exact type match, not assignability: a derived exception type skips this branch and
            // gets the normal report. Environment.Exit ends the process after the dialog closes.
            if (TypeEqualityChecker.TypesEqual(exception.GetType(), System.Type.GetTypeFromHandle(FileLoadTypeHandleProvider.GetFileLoadTypeHandle())))
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
                string format = InstanceSlot20.Invoke();
                object[] args = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6388));
                args[IntTable.GetInt(6392)] = InstanceSlot18.Invoke();
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
                        string.Format(
                            culture,
                            format,
                            args),
                        InstanceSlot72.Invoke(),
                        (MessageBoxButtons)IntTable.GetInt(6396),
                        (MessageBoxIcon)IntTable.GetInt(6400),
                        (MessageBoxDefaultButton)IntTable.GetInt(6404),
                        (MessageBoxOptions)IntTable.GetInt(6408));
                System.Environment.Exit(IntTable.GetInt(6412));
                return;
            }
            if (isPaused)
            {
                // Only the immediate inner exception is checked; a match nested deeper still
                // reaches the report.
                if (TypeEqualityChecker.TypesEqual(exception.GetType(), System.Type.GetTypeFromHandle(ObjectDisposedTypeHandle.GetTypeHandle())) || (exception.InnerException != null && TypeEqualityChecker.TypesEqual(exception.InnerException.GetType(), System.Type.GetTypeFromHandle(ObjectDisposedTypeHandle.GetTypeHandle()))))
                {
                    System.Environment.Exit(IntTable.GetInt(6416));
                    return;
                }
            }
            // These diagnostic log lines are best effort: any failure is swallowed so that the
            // report below is still built and shown.
            try
            {
                string firstFormat = StringTable.GetString(38635);
                object[] firstArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6420));
                firstArgs[IntTable.GetInt(6424)] = InstanceSlot57.Invoke();
                CurrencyHolder.Invoke(firstFormat, firstArgs);
                string secondFormat = StringTable.GetString(38662);
                object[] secondArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6428));
                secondArgs[IntTable.GetInt(6432)] = ReportHolder.Invoke();
                CurrencyHolder.Invoke(secondFormat, secondArgs);
                string memoryFormat = StringTable.GetString(38699);
                object[] memoryArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6436));
                // WorkingSet64 is a long divided twice by integers, so each step truncates toward
                // zero.
                memoryArgs[IntTable.GetInt(6440)] = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / IntTable.GetInt(6444) / IntTable.GetInt(6448);
                CurrencyHolder.Invoke(memoryFormat, memoryArgs);
            }
            catch (System.Exception)
            {
            }
            // The full ToString carries the type and stack trace; for the problem-report type only
            // its Message goes into the report.
            details = exception.ToString();
            if (TypeEqualityChecker.TypesEqual(exception.GetType(), System.Type.GetTypeFromHandle(ProblemReportTypeHandleProvider.GetProblemReportTypeHandle())))
            {
                details = exception.Message;
            }
            System.Globalization.CultureInfo reportCulture = System.Globalization.CultureInfo.CurrentCulture;
            string reportFormat =
                StringTable.GetString(
                    38738);
            // Each slot is filled by index from the table, so the format string's placeholders
            // must match these positions.
            object[] reportArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6452));
            reportArgs[IntTable.GetInt(6456)] = System.Environment.NewLine;
            reportArgs[IntTable.GetInt(6460)] = System.Environment.OSVersion.VersionString;
            reportArgs[IntTable.GetInt(6464)] = caption;
            reportArgs[IntTable.GetInt(6468)] = details;
            reportArgs[IntTable.GetInt(6472)] = System.Linq.Enumerable.Count(SharedSlot01.InvokeOn(monitorManager));
            reportArgs[IntTable.GetInt(6476)] = string.Join(System.Environment.NewLine, SharedSlot01.InvokeOn(monitorManager));
            // Event entries are joined with no separator, unlike the monitor list above, which is
            // joined with newlines.
            reportArgs[IntTable.GetInt(6480)] = string.Join(string.Empty, Worker.InvokeOn(eventsManager));
            // The label is chosen from the operating system's bitness, not from the process's.
            reportArgs[IntTable.GetInt(6484)] = System.Environment.Is64BitOperatingSystem ? StringTable.GetString(39213) : StringTable.GetString(39200);
            report = string.Format(reportCulture, reportFormat, reportArgs);
            // The dialog result is compared as an int with one table value; any other answer skips
            // archiving and mailing and goes straight to the fatal check.
            if ((int)System.Windows.Forms.MessageBox.Show(message, caption, (MessageBoxButtons)IntTable.GetInt(6488), icon, (MessageBoxDefaultButton)IntTable.GetInt(6492), (MessageBoxOptions)IntTable.GetInt(6496)) == IntTable.GetInt(6500))
            {
                // Two table strings are stripped from the InstanceSlot18 value before it becomes
                // the start of the archive file name.
                string productName = InstanceSlot18.Invoke().Replace(StringTable.GetString(1531), string.Empty).Replace(StringTable.GetString(17426), string.Empty);
                string archiveSuffix =
                    StringTable.GetString(
                        39226);
                // The timestamp is formatted with the invariant culture, so the name's date part
                // does not change with the user's locale settings.
                string archiveName = FourStringConcatenator.ConcatFourStrings(
                        productName,
                        archiveSuffix,
                        System.DateTime.Now.ToString(
                            StringTable.GetString(39257),
                            System.Globalization.CultureInfo.InvariantCulture),
                        StringTable.GetString(39286));
                string archivePath = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)IntTable.GetInt(6504)), archiveName);
                System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
                // The settings file path is built from a special folder, a table string, the
                // host's folder name and a file name.
                string settingsPath = System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)IntTable.GetInt(6508)), StringTable.GetString(1407), PluginHostState.FolderName, StringTable.GetString(39295));
                string[] logFiles;
                // The directory is checked first because Directory.GetFiles throws when the
                // directory does not exist; then each match is copied into the file list.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(FileFilter.Invoke())))
                {
                    logFiles = System.IO.Directory.GetFiles(
                        System.IO.Path.GetDirectoryName(FileFilter.Invoke()),
                        StringTable.GetString(
                            39344),
                        (System.IO.SearchOption)IntTable.GetInt(6512));
                    for (int index = IntTable.GetInt(6516); index < StringArrayLengthReader.GetStringArrayLength(logFiles); index += IntTable.GetInt(6520))
                    {
                        string logFile = logFiles[index];
                        files.Add(logFile);
                    }
                }
                // Import files are collected the same way, from the pathHelper directory, with its
                // own search pattern.
                if (System.IO.Directory.Exists(ImportHolder.InvokeOn(pathHelper)))
                {
                    logFiles = System.IO.Directory.GetFiles(ImportHolder.InvokeOn(pathHelper), StringTable.GetString(39355), (System.IO.SearchOption)IntTable.GetInt(6524));
                    for (int index = IntTable.GetInt(6528); index < StringArrayLengthReader.GetStringArrayLength(logFiles); index += IntTable.GetInt(6532))
                    {
                        string importFile = logFiles[index];
                        files.Add(importFile);
                    }
                }
                // Each single file is added only if it exists, and missing ones are skipped
                // without notice.
                if (System.IO.File.Exists(settingsPath))
                {
                    files.Add(settingsPath);
                }
                if (System.IO.File.Exists(BeaconTimer.InvokeOn(pathHelper)))
                {
                    files.Add(BeaconTimer.InvokeOn(pathHelper));
                }
                if (System.IO.File.Exists(SharedSlot38.InvokeOn(pathHelper)))
                {
                    files.Add(SharedSlot38.InvokeOn(pathHelper));
                }
                if (System.IO.File.Exists(SharedSlot44.InvokeOn(pathHelper)))
                {
                    files.Add(SharedSlot44.InvokeOn(pathHelper));
                }
                // Receives the archive path and the gathered list; that same path is attached to
                // the mail below.
                InstanceSlot77.Invoke(
                    archivePath,
                    files.ToArray());
                // The subject is formatted with the invariant culture, unlike the report body,
                // which uses the current culture.
                System.Globalization.CultureInfo subjectCulture = System.Globalization.CultureInfo.InvariantCulture;
                string subjectFormat =
                    StringTable.GetString(
                        39378);
                object[] subjectArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetInt(6536));
                subjectArgs[IntTable.GetInt(6540)] = InstanceSlot18.Invoke();
                subjectArgs[IntTable.GetInt(6544)] = System.Windows.Forms.Application.ProductVersion;
                subjectArgs[IntTable.GetInt(6548)] = StringTable.GetString(31173);
                // The report text becomes the body, and the using block disposes the builder after
                // Send, even if Send throws.
                using (MailMessageBuilder mail = new MailMessageBuilder(
                    string.Format(
                        subjectCulture,
                        subjectFormat,
                        subjectArgs),
                    report))
                {
                    int attachmentIndex = mail.Attachments.Add(
                        archivePath
                        );
                    // The single recipient comes from InstanceSlot44.
                    mail.Recipients.AddAddress(InstanceSlot44.Invoke());
                    mail.Send();
                }
            }
            // An exception thrown while archiving or mailing leaves this method before this check,
            // so Terminate is reached only if that flow completes or is skipped.
            if (isFatal)
            {
                PluginHostState.Terminate();
            }
        }
        /// <summary>
        /// Managed members are released only when disposing is true; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    // The tray icon is disposed explicitly before the container, and only when the
                    // container exists.
                    if (this.trayIcon != null)
                    {
                        this.trayIcon.Dispose();
                    }
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
