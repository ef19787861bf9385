/*
 * Runs a Windows Forms program's startup and its relaunch helpers. Main exits early with code 2
 * when not interactive or 6 when the strong-name check fails, then lets ProcessDebugargs act on
 * command-line switches before checking for another running instance under LastUserName. When no
 * such instance exists, ProcessArgs decides from the user's service whether the main form is
 * shown. LastUserName is shared state: ProcessDebugargs may replace it with the single-user name,
 * and every later instance check, service call and RebootToAdmin reads it. RebootToAdmin and
 * PrepareRestartProcess start a new copy of the program, elevated or not.
 */
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using Exceptionless;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DirectoryMonitor;

public static class ViewEventArgs
{
    internal static string LastUserName { get; private set; } = IdentityHelper.GetCurrentUserName().Split('\\').Last();

    [STAThread]
    static void Main(string[] args)
    {
        TextFileStream.RebuildRegistry();
        FormTable.jn();

        if (!Environment.UserInteractive)
        {
            Environment.Exit(2);
        }

        if (!NativeMethods.CheckStrongNameValid())
        {
            Environment.Exit(6);
        }

        // With the handler below cancelling each report, unhandled exceptions are not submitted
        // automatically once the client is registered.
        ExceptionlessClient.Current.UnhandledExceptionReporting += Client_UnhandledExceptionReporting;
        ExceptionlessClient.Current.Register(true);

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        var pathHelper = new PathHelper(LastUserName);

        var singleUserPathHelper = new PathHelper(Constants.SingleUserName);

        // Runs before the instance check so a switch that changes LastUserName affects which
        // instance is looked for.
        ProcessDebugargs(args);

        if (ProcessChecker.IsAlreadyRunning(SelectionStream.DeployForm(17082), LastUserName, true))
        {
            Log.Debug(SelectionStream.DeployForm(28998));
            string warningText = string.Format(
                CultureInfo.CurrentCulture,
                Condition.MSG_ALREADY_RUNNING,
                LastUserName);
            ConditionDesigner.DeployForm(
                null,
                warningText,
                Condition.WARNING,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                0);
        }
        else
        {
            StoreFactory.DeployForm();
            // The form is created only when ProcessArgs returns true; a false result falls through
            // to the shutdown calls below.
            if (ProcessArgs())
            {
                LineSite.ReduceOutline(PathHelper.UnlockKeysFile);
                // Starts from a preset value so the finally block can test it even when the
                // constructor throws.
                MenuContext mainForm = TextFileEventArgs.fontList;
                try
                {
                    mainForm = new MenuContext();
                    mainForm.DeployForm();
                    Application.Run(mainForm);
                }
                catch (UnauthorizedAccessException)
                {
                    // Access failures while building or running the form lead to an elevated
                    // relaunch; its result is ignored.
                    _ = RebootToAdmin();
                }
                finally
                {
                    if (mainForm != null && !mainForm.IsDisposed)
                    {
                        mainForm.Dispose();
                    }
                }
            }
        }

        // Reached on every path that returns from Main, so queued Exceptionless events are
        // processed before the process ends.
        ProcessChecker.Dispose();
        ExceptionlessClient.Current.ProcessQueue();
    }

    static void ProcessDebugargs(string[] strings)
    {
        // An empty argument array does nothing.
        if (strings.Length > 0)
        {
            Log.Debug(SelectionStream.DeployForm(29221), string.Join(SelectionStream.DeployForm(6426), strings));

            if (strings.Contains(SelectionStream.DeployForm(12220), StringComparer.OrdinalIgnoreCase))
            {
                LastUserName = Constants.SingleUserName;
            }

            if (strings.Contains(SelectionStream.DeployForm(29268), StringComparer.OrdinalIgnoreCase))
            {
                _ = RebootToAdmin();
            }

            if (strings.Contains(SelectionStream.DeployForm(29089), StringComparer.OrdinalIgnoreCase))
            {
                // Polls up to five times, one second apart, so another instance gets about five
                // seconds to stop on its own.
                for (short i = 0; i < 5; i++)
                {
                    if (!ProcessChecker.IsAlreadyRunning(SelectionStream.DeployForm(17082), LastUserName, false))
                    {
                        break;
                    }

                    Thread.Sleep(1000);
                }

                // Whatever is still running under that process name in the current session, other
                // than this process, is killed, with a 200 ms pause after each.
                foreach (var process in Process.GetProcessesByName(SelectionStream.DeployForm(17082)).Where(p => p.Id != Process.GetCurrentProcess().Id && p.SessionId == Process.GetCurrentProcess().SessionId))
                {
                    Log.Warn(SelectionStream.DeployForm(29277), process.Id);
                    process.Kill();
                    Thread.Sleep(200);
                }
            }

            // Needs more than two arguments; strings[1] is the value added as a monitor.
            if (strings.Contains(SelectionStream.DeployForm(29421), StringComparer.OrdinalIgnoreCase) && strings.Length > 2)
            {
                // Read again from the current identity, so a single-user switch handled above does
                // not change whose monitors are edited.
                string primaryUserName = IdentityHelper.GetCurrentUserName().Split('\\').Last();
                using (var monMgr = new MonitorManager(new PathHelper(primaryUserName), null, PageSet.fontList))
                {
                    // The existing monitors are loaded before Add and Save.
                    IEnumerable<FileSystemMonitor> monitors = monMgr.Load();
                    using (FileSystemMonitor monitor = monMgr.Add(strings[1]))
                    {
                        monitor.EventTypes = MonitoringEventTypes.CreateDirectory;
                        monitor.IncludeSubdirectories = false;
                        monMgr.Save();
                    }
                }
                Thread.Sleep(1000);
                // Exits here, so Main never continues after this switch.
                Environment.Exit(0);
            }
        }
    }

    static bool ProcessArgs()
    {
        try
        {
            StoreFactory.DeployForm(CommandInfo.DeployForm(7076), Condition.SPLASH_SERVICE);
            // With no service found, control reaches the final return false.
            if (ServiceHelper.GetService(LastUserName) != null)
            {
                // The service branch only proceeds when the elevated restart reports success, and
                // that result is what Main gets.
                bool isRebootSuccessful = RebootToAdmin() == true;
                if (isRebootSuccessful)
                {
                    // Either starts the service or sends it a command; the Config call runs only
                    // if the command is accepted.
                    if (SyroNor.DirectoryMonitor.UI.Config.DetachDeployment)
                    {
                        _ = ServiceHelper.StartService(LastUserName, true);
                    }
                    else if (ServiceHelper.SendServiceCommand(LastUserName, CommandInfo.DeployForm(7088)))
                    {
                        SyroNor.DirectoryMonitor.UI.Config.DeployForm(null, null, null, null, null, null, null, SyroNor.DirectoryMonitor.UI.Config.SelectActivator, null, null, null, null, null, null, null);
                    }
                    // Started whichever branch ran above, once the restart succeeded.
                    ServiceHelper.StartServiceHeartbeat(LastUserName);
                }
                return isRebootSuccessful;
            }
        }
        catch (InvalidOperationException ex)
        {
            Log.Error(ex, SelectionStream.DeployForm(29434));
            // An elevated process uninstalls the service and returns true so the form still runs;
            // otherwise an elevated restart is requested.
            if (UacHelper.IsProcessElevated())
            {
                Log.Warn(SelectionStream.DeployForm(29535));
                ServiceHelper.StopServiceHeartbeat();
                string serviceUninstallOutput = string.Empty;
                SyroNor.DirectoryMonitor.Service.DirectoryMonitorServiceInstaller.Uninstall(LastUserName, out serviceUninstallOutput);
                if (!string.IsNullOrEmpty(serviceUninstallOutput))
                {
                    Log.Info(serviceUninstallOutput);
                }
                return true;
            }

            return RebootToAdmin() == true;
        }

        return false;
    }

    static void Client_UnhandledExceptionReporting(object sender, UnhandledExceptionReportingEventArgs e)
    {
        e.Cancel = true;
    }

    internal static bool RebootToAdmin()
    {
        string controlHostingArg = SelectionStream.DeployForm(29089);
        // The single-user argument is added only when CommandHelper.DeployForm returns true for
        // the two names.
        string singleUserArg = CommandHelper.DeployForm(Constants.SingleUserName, LastUserName) ? SelectionStream.DeployForm(29100) : string.Empty;
        // Passes the same switch that ProcessDebugargs treats as a wait-and-kill request, so the
        // new copy waits for this one to stop.
        return UacHelper.RestartElevated(EmulatorInvoker.DeployForm(controlHostingArg, singleUserArg));
    }

    internal static void PrepareRestartProcess()
    {
        ProcessStartInfo startInfo = new()
        {
            UseShellExecute = false,
            WorkingDirectory = Environment.CurrentDirectory,
            FileName = Assembly.GetEntryAssembly()!.Location,
            Arguments = string.Join(SelectionStream.DeployForm(6426), Environment.GetCommandLineArgs().Skip(1))
        };

        if (startInfo.Arguments.IndexOf(SelectionStream.DeployForm(29089), StringComparison.OrdinalIgnoreCase) > -1)
        {
            // Arguments holding that switch are rewritten before the relaunch.
            startInfo.Arguments = EmulatorInvoker.DeployForm(startInfo.Arguments, EmulatorInvoker.DeployForm(SelectionStream.DeployForm(29125), startInfo.Arguments).TrimEnd());
        }

        using (Process process = Process.Start(startInfo))
        {
            try
            {
                // Exits only after the new process has been started; if Exit throws, the error is
                // logged and the process ends with code 11.
                Application.Exit();
            }
            catch (Exception ex)
            {
                Log.Error(ex, SelectionStream.DeployForm(29138));
                Environment.Exit(11);
            }
        }
    }
}
