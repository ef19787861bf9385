/*
 * Handles an exception raised in the form and can package diagnostics for support. The exception
 * is logged as fatal or error. A WMI exception is also submitted through the Exceptionless helper;
 * any other exception logs which user hit it. A configuration error shows a loading message and
 * exits. Otherwise the user is asked whether to build a zip of logs, settings and event stores on
 * the desktop and email it, with a formatted report, to the support address. Dispose releases two
 * held objects before the base form.
 */
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Resources;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Implementation;
using SyroNor.DirectoryMonitor.Common.Native;
using SyroNor.DirectoryMonitor.Ipc;
using SyroNor.DirectoryMonitor.Plugins;
using SyroNor.DirectoryMonitor.Service.Implementation.LowLevel;
using SyroNor.DirectoryMonitor.Service.Implementation.SecurityDescriptorFetcher;
using SyroNor.Lib.NetSparkle;
using SyroNor.Utility;
using SyroNor.Utility.Misc;
using Exceptionless;
using Exceptionless.Configuration;
using Exceptionless.Logging;
using Exceptionless.Logging.Extensions;
using Exceptionless.Models;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#nullable disable
namespace A
{
  public sealed partial class MIT : Form, IMonitoringPluginHost
  {
    private void HandleError(
      Exception exception,
      string title,
      string message,
      MessageBoxIcon icon,
      bool isFatal = false)
    {
      // Runs before any logging or prompt, so it happens on every path through this method.
      this.A();
      if (isFatal)
        SyroNor.Core.Logging.Log.Fatal(exception, title);
      else
        SyroNor.Core.Logging.Log.Error(exception, title);
      // Exact type comparison, so subclasses of WmiException take the else branch.
      if (exception.GetType() == typeof (WmiException))
      {
        SyroNor.DirectoryMonitor.Common.ExceptionlessHelper.SubmitError(Application.ProductVersion, UTY.Y(SyroNor.DirectoryMonitor.Common.PathHelper.UnlockKeysFile), "A WMI exception occurred" + title + (!isFatal ? string.Empty : "at startup"), exception);
      }
      else
      {
        string str = UTY.Y(SyroNor.DirectoryMonitor.Common.PathHelper.UnlockKeysFile);
        // Logs the value read from the unlock keys file when there is one, otherwise the current
        // Windows user name.
        SyroNor.Core.Logging.Log.Info("The user {0} encountered an error.", new object[1]
        {
          (object) (string.IsNullOrEmpty(str) ? SyroNor.Utility.IdentityHelper.GetCurrentUserName() : str)
        });
      }
      if (exception.GetType() == typeof (ConfigurationErrorsException))
      {
        CultureInfo currentCulture = CultureInfo.CurrentCulture;
        string msgLoadingError = VTT.MSG_LOADING_ERROR;
        object[] objArray = new object[1]
        {
          (object) SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName
        };
        MessageBox.Show(string.Format((IFormatProvider) currentCulture, msgLoadingError, objArray), VTT.TITLE_LOADING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        // Exits with code zero straight after the message, so none of the reporting below runs for
        // configuration errors.
        Environment.Exit(0);
      }
      else
      {
        // Checks only the exception and its direct inner exception. When the flag is set and
        // either is exactly a FileNotFoundException, the process exits with no prompt.
        if (this.fa && (exception.GetType() == typeof (FileNotFoundException) || exception.InnerException != null && exception.InnerException.GetType() == typeof (FileNotFoundException)))
        {
          Environment.Exit(0);
        }
        // Hardware queries are best-effort: any failure is swallowed so the report and prompt
        // still appear.
        try
        {
          SyroNor.Core.Logging.Log.Info("Processor = {0}", new object[1]
          {
            (object) SyroNor.Utility.HardwareInfo.ProcessorInformation
          });
          SyroNor.Core.Logging.Log.Info("Physical Memory = {0}", new object[1]
          {
            (object) SyroNor.Utility.HardwareInfo.PhysicalMemory
          });
          // WorkingSet64 is in bytes; dividing twice by 1024 gives whole MiB, e.g. 157286400
          // becomes 150.
          SyroNor.Core.Logging.Log.Info("Process Memory = {0}", new object[1]
          {
            (object) (Process.GetCurrentProcess().WorkingSet64 / 1024L / 1024L)
          });
        }
        catch (Exception)
        {
        }
        // The full ToString includes the stack trace; WMI errors use only the message.
        string str1 = exception.ToString();
        if (exception.GetType() == typeof (WmiException))
          str1 = exception.Message;
        // Builds the email body. {0} is the newline used as a separator, monitors are listed one
        // per line, and events are concatenated with no separator. Slot {7} gets "64" or "32" from
        // the operating system bitness.
        string str2 = string.Format((IFormatProvider) CultureInfo.CurrentCulture, "Environment.NewLine: {0}{0}OS Version: {1}{0}{0}ExceptionLocation: {2}{0}{0}ExceptionType: {3}{0}{0}Monitors ({4}): {0}{0}{5}{0}{0}Event Log Contents: {0}{0}{6}{0}{0}Process Environment: {7}{0}{0}", new object[8]
        {
          (object) Environment.NewLine,
          (object) Environment.OSVersion.VersionString,
          (object) title,
          (object) str1,
          (object) this.es.Monitors.Count<FileSystemMonitor>(),
          (object) string.Join<FileSystemMonitor>(Environment.NewLine, this.es.Monitors),
          (object) string.Join<SyroNor.Core.Plugin.MonitoringEventArgs>(string.Empty, this.et.Events),
          (object) (Environment.Is64BitOperatingSystem ? "64" : "32")
        });
        // The caller's message is shown with Yes/No buttons. Only Yes builds and sends the
        // package; No falls through to the fatal check.
        if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, icon, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        {
          // Short-circuit evaluation shows the extra WMI diagnostics prompt only for WMI
          // exceptions.
          if (exception.GetType() == typeof (WmiException) && MessageBox.Show(VTT.MSG_WMI_DIAG, VTT.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            try
            {
              // Only IOException is caught here, but the finally block restores the cursor even if
              // other exceptions escape.
              this.Cursor = Cursors.WaitCursor;
              string output = string.Empty;
              // The report file is written only when the diagnostic run reports success, so a
              // stale or absent report may be picked up below.
              if (ExternalProcessHelper.WmiDiag(out output))
                File.WriteAllText(this.er.WmiDiagnosticsReport, output);
            }
            catch (IOException)
            {
            }
            finally
            {
              this.Cursor = Cursors.Default;
            }
          }
          // Strips the trademark symbols so they do not end up in the zip file name.
          string str3 = SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName.Replace("™", string.Empty).Replace("®", string.Empty);
          DateTime now = DateTime.Now;
          // "hh" is a 12-hour field, so 14:05:09 formats as 020509.
          string str4 = UPT.Y(str3, BIT.Y(34144), now.ToString("yyyyMMdd_hhmmss", (IFormatProvider) CultureInfo.InvariantCulture), BIT.Y(34204));
          string path2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), str4);
          List<string> stringList1 = new List<string>();
          string path1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), "Program Files", BTT.b_, BIT.Y(34213));
          string directoryName = Path.GetDirectoryName(SyroNor.DirectoryMonitor.Common.PathHelper.ActivityLog);
          // Guarded because Directory.GetFiles throws when the directory is missing; the search is
          // recursive.
          if (Directory.Exists(directoryName))
          {
            foreach (string file in Directory.GetFiles(directoryName, BIT.Y(34262), SearchOption.AllDirectories))
              stringList1.Add(file);
          }
          // Each candidate is added only if it exists, so missing files are left out and the list
          // may end up empty.
          if (File.Exists(path1))
            stringList1.Add(path1);
          if (File.Exists(this.er.MonitoringSettingsFile))
            stringList1.Add(this.er.MonitoringSettingsFile);
          if (File.Exists(this.er.MonitoringEventsFile))
            stringList1.Add(this.er.MonitoringEventsFile);
          if (File.Exists(this.er.MonitoringEventsFileFast))
            stringList1.Add(this.er.MonitoringEventsFileFast);
          if (File.Exists(this.er.ExternalPluginSettingsFileFast))
            stringList1.Add(this.er.ExternalPluginSettingsFileFast);
          if (File.Exists(this.er.SqlCompactMonitoringEventsDatabase))
            stringList1.Add(this.er.SqlCompactMonitoringEventsDatabase);
          if (File.Exists(this.er.SqliteMonitoringEventsDatabase))
            stringList1.Add(this.er.SqliteMonitoringEventsDatabase);
          if (File.Exists(this.er.WmiDiagnosticsReport))
            stringList1.Add(this.er.WmiDiagnosticsReport);
          IEnumerable<string> files = (IEnumerable<string>) stringList1;
          // The zip is written before the email is created so the attachment path already exists.
          SyroNor.Utility.ZipHelper.AddFilesToZip(path2, files.ToArray<string>());
          CultureInfo invariantCulture = CultureInfo.InvariantCulture;
          string diagEmailSubject = BIT.Y(34273);
          object[] objArray = new object[3]{(object) SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, (object) Application.ProductVersion, (object) BIT.Y(28370)};
          // The subject comes from a format string with three arguments. The using block disposes
          // the manager after Send, including when Send throws.
          using (EmailManager emailManager = new EmailManager(string.Format((IFormatProvider) invariantCulture, diagEmailSubject, objArray), str2))
          {
            emailManager.Attachments.Add((object) path2);
            emailManager.To.Add(SyroNor.DirectoryMonitor.Common.ProductInfo.SupportEmail);
            emailManager.Send();
          }
        }
        // Non-fatal errors return here; only fatal ones reach the final call.
        if (!isFatal)
          return;
        BTT.pb();
      }
    }

    protected override void Dispose(bool disposing)
    {
      // fl is disposed only when disposing and fh is non-null, and always before fh; base disposal
      // runs last on every path.
      if (disposing && this.fh != null)
      {
        if (this.fl != null)
          this.fl.Dispose();
        this.fh.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
