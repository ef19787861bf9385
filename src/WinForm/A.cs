/*
 * Turns exceptions into user dialogs, log entries and optional support reports for the QPR form.
 * One HandleException overload picks a configuration-error dialog from the exception's runtime
 * type. The other overload is the crash-report pipeline: it logs, may exit on plugin failures, and
 * asks OK/Cancel. On OK it zips logs, settings and databases onto the desktop and mails them to
 * ProductInfo.SupportEmail. The thread, unhandled and unobserved-task handlers all feed that
 * pipeline, except when the ek flag is set, where most cases are only logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Exceptions;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Exceptions;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;
using File = Alphaleonis.Win32.Filesystem.File;
using Directory = Alphaleonis.Win32.Filesystem.Directory;
using Path = Alphaleonis.Win32.Filesystem.Path;

namespace SyroNor.DirectoryMonitor.UI
{
  public sealed partial class QPR : Form, IMonitoringPluginHost
    {
    #region private fields

    private void OnMailReportBugLinkClicked(object sender, EventArgs e)
    {
      // A synthetic ProblemReportException sends the user through the same prompt and mail path as
      // a real crash. Only this exact type is offered the WMI diagnostic step further down.
      HandleException(new ProblemReportException(), PTR.TITLE_REPORT_BUG, PTR.MSG_REPORT_BUG, MessageBoxIcon.Warning);
    }

    private void OnViewConfigAndLogsLinkClicked(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// The branches are exclusive and tested in order, so a ServiceException never reaches the
    /// later type checks. isFatal only changes the UnauthorizedAccessException branch.
    /// </summary>
    private void HandleException(Exception exception, bool isFatal = false)
    {
      // Resets any wait cursor set by the caller before a dialog can appear.
      this.Cursor = Cursors.Default;
      var serviceException = exception as ServiceException;
      if (serviceException != null)
      {
        Log.Warn(DTR.W(21497));
        // MSG_SERVICE_ERROR is formatted with a line break and the exception's message as its two
        // arguments.
        DialogResult result = this.CenteredDialog(
                string.Format(
                    CultureInfo.CurrentCulture,
                    PTR.MSG_SERVICE_ERROR,
                    Environment.NewLine, exception.Message), PTR.CONFIGURATION_ERROR, HostMessageType.Error);
      }
      else if (exception as COMException != null)
      {
        Log.Warn(exception, DTR.W(21709), new object[0]);
      }
      else if (exception as InvalidOperationException != null)
      {
        // Only an inner Win32Exception leads to a log entry and dialog; any other
        // InvalidOperationException ends here with neither.
        if (exception.InnerException as Win32Exception != null)
        {
          Log.Warn(exception, DTR.W(21822), new object[0]);
          DialogResult dialogResult = CenteredDialog(string.Format(CultureInfo.CurrentCulture, PTR.MSG_SERVICE_ERROR, Environment.NewLine, exception.InnerException.Message),
                          PTR.CONFIGURATION_ERROR, HostMessageType.Error);
        }
      }
      else if (exception as Win32Exception != null)
      {
        // Native code 1072 shows CLOSE_SERVICE_CONSOLE and then calls
        // TryRestartDirectoryMonitorService. Every other Win32 code is reported as invalid
        // credentials, with the current user's name filled in.
        if (((Win32Exception)exception).NativeErrorCode == 1072)
        {
          Log.Warn(exception, DTR.W(21921), new object[0]);
          DialogResult dialogResult = CenteredDialog(PTR.CLOSE_SERVICE_CONSOLE,
                          PTR.CONFIGURATION_ERROR, HostMessageType.Error);
          this.TryRestartDirectoryMonitorService(DTR.W(20261));
        }
        else
        {
          Log.Warn(exception, DTR.W(22055), new object[0]);
          DialogResult dialogResult = CenteredDialog(string.Format(CultureInfo.CurrentCulture, PTR.INVALID_USERNAME_OR_PASSWORD, IdentityHelper.GetCurrentUserName()),
                          PTR.CONFIGURATION_ERROR, HostMessageType.Error);
        }
      }
      else if (exception as UnauthorizedAccessException != null)
      {
        Log.Error(exception, DTR.W(22170), new object[0]);

        // When not fatal, answering Yes opens ShowDirectoryCompatibilityInfo(true, false, false).
        // When fatal, the generic service error is shown with no follow-up.
        if (!isFatal)
        {
          DialogResult result = this.CenteredDialog(
                  PTR.ERROR_INSUFFICIENT_ACCESS,
                  PTR.CONFIGURATION_ERROR, HostMessageType.Error);

          if (result == DialogResult.Yes)
          {
            ShowDirectoryCompatibilityInfo(true, false, false);
          }
        }
        else
        {
          DialogResult dialogResult = CenteredDialog(string.Format(CultureInfo.CurrentCulture, PTR.MSG_SERVICE_ERROR, Environment.NewLine, exception.Message),
                                          PTR.CONFIGURATION_ERROR, HostMessageType.Error);
        }
      }
      else
      {
        Log.Error(exception, DTR.W(22255), new object[0]);
        this.CenteredDialog(
                string.Format(
                    CultureInfo.CurrentCulture,
                    PTR.ERROR_CONFIGURE_SERVICE,
                    exception.Message), PTR.CONFIGURATION_ERROR, HostMessageType.Error);
        return;
      }
    }

    private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
      // While ek is set, thread exceptions are logged and no dialog or report is produced.
      if (this.ek)
      {
        Log.Error(e.Exception, DTR.W(22306), new object[0]);
        return;
      }
      // ERROR_EMAIL receives the messages of the whole exception chain and a line break.
      this.HandleException(e.Exception, PTR.THREAD_EXCEPTION, String.Format(CultureInfo.CurrentCulture, PTR.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error);
    }

    private void OnUnhandledException(object sender, System.UnhandledExceptionEventArgs e)
    {
      // While ek is set, an IOException is logged as a warning and anything else as an error; both
      // return, so the code below runs only when ek is false.
      if (this.ek)
      {
        var windowsIdentityException = e.ExceptionObject as IOException;

        if (windowsIdentityException != null)
        {
          Log.Warn(windowsIdentityException, DTR.W(22373), new object[0]);
          return;
        }
      }
      if (this.ek)
      {
        Log.Error(e.ExceptionObject as Exception, DTR.W(22488), new object[0]);
        return;
      }
      // A SecurityException is only logged, never shown or reported.
      if (e.ExceptionObject as SecurityException != null)
      {
        Log.Error(e.ExceptionObject as Exception, DTR.W(22561), new object[0]);
        return;
      }

      // e.IsTerminating becomes isFatal, so a terminating crash is logged as Fatal and ends in
      // STR.pn().
      this.HandleException(e.ExceptionObject as Exception, PTR.UNHANDLED_EXCEPTION, String.Format(CultureInfo.CurrentCulture, PTR.ERROR_EMAIL, (e.ExceptionObject as Exception).GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error, e.IsTerminating);
    }

    private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
    {
      this.HandleException(e.Exception, PTR.UNOBSERVED_EXCEPTION, String.Format(CultureInfo.CurrentCulture, PTR.ERROR_EMAIL, e.Exception.GetAllErrorMessages(), Environment.NewLine), MessageBoxIcon.Error);
      // Marking it observed after reporting keeps the task infrastructure from applying its
      // unobserved-exception policy to it.
      e.SetObserved();
    }

    /// <summary>
    /// Order matters: log, submit or log the user, exit on plugin failures, log hardware, build the
    /// mail body, prompt, then collect, zip and mail.
    /// </summary>
    private void HandleException(Exception exception, string title, string message, MessageBoxIcon messageBoxIcon, bool isFatal = false)
    {
      this.Cursor = Cursors.Default;

      if (isFatal)
      {
        Log.Fatal(exception, title, new object[0]);
      }
      else
      {
        Log.Error(exception, title, new object[0]);
      }

      // Only types derived from ProblemReportException are submitted through ExceptionlessHelper;
      // the fatal flag adds an extra text piece to the submitted message.
      if (exception.GetType().IsSubclassOf(typeof(ProblemReportException)))
      {
        ExceptionlessHelper.SubmitError(Application.ProductVersion, USW.W(PathHelper.UnlockKeysFile), string.Format(DTR.W(22610), title, isFatal ? DTR.W(22619) : string.Empty), exception);
      }
      else
      {
        string userName = USW.W(PathHelper.UnlockKeysFile);
        // Uses the name read via USW.W when it is non-empty, otherwise the current Windows user's
        // name.
        Log.Info(DTR.W(22636), new object[] { (string.IsNullOrEmpty(userName) ? IdentityHelper.GetCurrentUserName() : userName) });
      }

      // An exact PluginLoadingException shows the loading error and exits with code 1 before any
      // report prompt.
      if (exception.GetType() == typeof(PluginLoadingException))
      {
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, PTR.MSG_LOADING_ERROR, new object[] { ProductInfo.ProductName }), PTR.TITLE_LOADING_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
        Environment.Exit(1);
        return;
      }

      // With ek set, a PluginConfigurationException, directly or as the immediate inner exception,
      // exits with code 1 silently; deeper nesting is not checked.
      if (this.ek && (exception.GetType() == typeof(PluginConfigurationException) || (exception.InnerException != null && exception.InnerException.GetType() == typeof(PluginConfigurationException))))
      {
        Environment.Exit(1);
        return;
      }

      // A catch-all here lets a failing hardware query not stop the report. Working set is divided
      // by 1024 twice to give MiB, e.g. 157286400 bytes gives 150.
      try
      {
        Log.Info(DTR.W(22715), new object[] { HardwareInfo.ProcessorInformation });
        Log.Info(DTR.W(22732), new object[] { HardwareInfo.PhysicalMemory });
        Log.Info(DTR.W(22755), new object[] { Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024 });
      }
      catch (Exception) { }

      string exceptionMessage = exception.ToString();
      // A ProblemReportException contributes only its Message, not the ToString text with stack
      // trace used for other types.
      if (exception.GetType() == typeof(ProblemReportException))
      {
        exceptionMessage = exception.Message;
      }

      // The body holds OS version, title, exception text, monitor count and list, all events
      // joined, and a bitness label; it is built even if the user later cancels.
      string formattedErrorMessage = string.Format(CultureInfo.CurrentCulture, DTR.W(22780), new object[] { Environment.NewLine, Environment.OSVersion.VersionString, title, exceptionMessage,
                ec.Monitors.Count(), string.Join(Environment.NewLine, this.ec.Monitors),
                string.Join(string.Empty, this.ed.Events), (Environment.Is64BitOperatingSystem ? DTR.W(23255) : DTR.W(23242)) });

      // Cancel skips diagnostics, zip and mail, but a fatal call still reaches STR.pn() below.
      if (MessageBox.Show(message, title, MessageBoxButtons.OKCancel, messageBoxIcon, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0) == DialogResult.OK)
      {
        if (exception.GetType() == typeof(ProblemReportException))
        {
          if (MessageBox.Show(PTR.MSG_WMI_DIAG, PTR.TITLE_WMI_DIAG, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0) == DialogResult.Yes)
          {
            try
            {
              this.Cursor = Cursors.WaitCursor;
              string result = string.Empty;
              // WmiDiag output is written only when it reports success; an IOException while
              // writing is ignored, and the finally block restores the cursor.
              if (ExternalProcessHelper.WmiDiag(out result))
              {
                File.WriteAllText(eb.WmiDiagnosticsReport, result);
              }
            }
            catch (IOException) { }
            finally
            {
              this.Cursor = Cursors.Default;
            }
          }
        }

        var normalizedProductName = ProductInfo.ProductName
                    .Replace(DTR.W(7194), string.Empty)
                    .Replace(DTR.W(7809), string.Empty);
        // The timestamp is formatted with the invariant culture, so the zip name does not vary
        // with the user's locale.
        string zipFileName = string.Concat(normalizedProductName, DTR.W(23268), DateTime.Now.ToString(DTR.W(23299), CultureInfo.InvariantCulture),
                    DTR.W(23328));

        string zipPath = Path.Combine(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.Desktop), zipFileName });
        var zipFileList = new List<string>();

        string dumpPath = Path.Combine(new string[] { Environment.GetFolderPath(Environment.SpecialFolder.Desktop), DTR.W(23337), STR.b_, DTR.W(23370) });

        // Log files are gathered recursively, failure files from the top level only. Each single
        // file after that is added only if it exists, so missing ones are skipped.
        if (Directory.Exists(Path.GetDirectoryName(PathHelper.ActivityLog)))
        {
          foreach (var directoryInfo in Directory.GetFiles(Path.GetDirectoryName(PathHelper.ActivityLog), DTR.W(23419), SearchOption.AllDirectories))
          {
            zipFileList.Add(directoryInfo);
          }
        }

        if (Directory.Exists(eb.FailureDirectory))
        {
          foreach (var directoryInfo in Directory.GetFiles(eb.FailureDirectory, DTR.W(23430), SearchOption.TopDirectoryOnly))
          {
            zipFileList.Add(directoryInfo);
          }
        }

        if (File.Exists(dumpPath))
        {
          zipFileList.Add(dumpPath);
        }

        if (File.Exists(eb.MonitoringSettingsFile))
        {
          zipFileList.Add(eb.MonitoringSettingsFile);
        }

        if (File.Exists(eb.ExternalPluginSettingsFileFast))
        {
          zipFileList.Add(eb.ExternalPluginSettingsFileFast);
        }

        if (File.Exists(eb.SqlCompactMonitoringEventsDatabase))
        {
          zipFileList.Add(eb.SqlCompactMonitoringEventsDatabase);
        }

        if (File.Exists(eb.SqliteMonitoringEventsDatabase))
        {
          zipFileList.Add(eb.SqliteMonitoringEventsDatabase);
        }

        if (File.Exists(eb.WmiDiagnosticsReport))
        {
          zipFileList.Add(eb.WmiDiagnosticsReport);
        }

        // The zip is created before the mail that attaches it; exceptions from zipping or sending
        // are not caught in this method.
        ZipHelper.AddFilesToZip(zipPath, zipFileList.ToArray());

        // Subject is built from product name and version; the using block disposes the mail after
        // Send.
        using (var mail = new SMTPMail(
                    string.Format(
                        CultureInfo.InvariantCulture, DTR.W(23441), new object[] { ProductInfo.ProductName, Application.ProductVersion, DTR.W(17515) }),
                    formattedErrorMessage))
        {
          mail.Attachments.Add(zipPath);
          mail.To.Add(ProductInfo.SupportEmail);
          mail.Send();
        }
      }

      if (isFatal)
      {
        // Runs only for fatal reports, after the prompt regardless of the user's choice.
        STR.pn();
      }
    }
    #endregion
    protected override void Dispose(bool disposing)
    {
      // er and ev are released only on the explicit disposing path, and ev only inside the er
      // check; base.Dispose always runs last.
      if (disposing)
      {
        if (er != null)
        {
          if (ev != null)
            ev.Dispose();
          er.Dispose();
        }
      }

      base.Dispose(disposing);
    }    
  }
}
