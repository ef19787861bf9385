/*
 * Starts the directory monitor's Windows Forms UI for one user. That user is the name part of the
 * current identity, unless a command-line option switches to a single shared user name. Main
 * installs crash reporting, exits early for non-interactive runs or a failed strong-name check,
 * applies command-line options and loads proxy settings, answering an access-denied error there by
 * relaunching elevated. Only one instance per user opens the main form; a second one warns and
 * tries to focus the existing window. Before the form opens, CheckService starts or refreshes the
 * user's service and decides whether this process should give way to an elevated copy.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Forms;
using Exceptionless;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using Info = SyroNor.DirectoryMonitor.UI.Resources;

namespace SyroNor.DirectoryMonitor.UI
{
    public static partial class Program
    {
        private const string DirectoryMonitorProcessName = "DirectoryMonitor";

        private static string defaultUser;
        static Program()
        {
            // For an identity such as DOMAIN\name, DefaultUser becomes name; an identity with no
            // backslash is used whole.
            string currentUser = Utility.IdentityHelper.GetCurrentUserName();
            defaultUser = currentUser.Split(new char[] { '\\' }).Last();
        }

        /// <summary>
        /// Read by the settings provider and by PathHelper to pick per-user folders, so its value
        /// at each call decides which files are touched.
        /// </summary>
        internal static string DefaultUser { get { return defaultUser; } }

        [STAThread]
        static void Main(string[] args)
        {
            // Hooked first so that failures anywhere later in startup reach the crash reporter.
            AppDomain.CurrentDomain.UnhandledException += CrashReport.ProcessUnhandledException;
            System.Threading.Thread.CurrentThread.SetExceptionless();

            // Exit code 1 means no interactive session outside Mono; Mono is detected by the
            // presence of its Mono.Runtime type.
            if (!Environment.UserInteractive && Type.GetType("Mono.Runtime") == null) Environment.Exit(1);

            // Exit code 2 means the strong-name check failed.
            if (!Utility.NativeMethods.CheckStrongNameValid()) Environment.Exit(2);

            ExceptionlessClient.Default.Configuration.ReadFromAttributes(typeof(SyroNor.Core.Logging.Log).Assembly);
            ExceptionlessClient.Default.Register();

            test();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Options run before the proxy file path is built, because /register can change
                // DefaultUser, which that path depends on.
                applyUserOption(args);

                Utility.ProxyConfig.Load(new PathHelper(Program.DefaultUser).ProxySettingsFile);
            }
            catch (UnauthorizedAccessException uae)
            {
                // If an elevated relaunch starts, this process simply returns; if it cannot, the
                // access error is rethrown to the unhandled-exception handler.
                if (!restartElevated()) throw;
                else
                {
                    return;
                }
            }

            if (!Utility.ProcessChecker.IsAlreadyRunning(DirectoryMonitorProcessName, DefaultUser, false))
            {
                Splash.ShowSplash();
                // CheckService returns false when an elevated copy has been started; this process
                // then skips the form and goes straight to cleanup.
                if (CheckService())
                {
                    File.Unlock(PathHelper.UnlockKeysFile);
                    using (Forms.MainForm mainForm = new Forms.MainForm())
                    {
                        mainForm.InitializeApplication();
                        // On Mono the splash closes here, before Application.Run starts the form's
                        // message loop.
                        if (Type.GetType("Mono.Runtime") != null) Splash.CloseSplashScreen(); // Mono runs one UI thread at a time
                        System.Windows.Forms.Application.Run(mainForm);
                    }
                } // else our process has been restarted as elevated so exit this one
            }
            else
            {
                Log.Debug("Process already running for user {0}.  Resetting focus.", ProductInfo.ProductName);
                DialogResult dlgres
                    = MessageBox.Show(null,
                      string.Format(CultureInfo.CurrentCulture,
                      Info.MSG_ALREADY_RUNNING, ProductInfo.ProductName, DefaultUser),
                      Info.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);

                // We don't actually care what the user response is here
                Process existingProcess = Process.GetProcessesByName(DirectoryMonitorProcessName)
                                                 .FirstOrDefault(p => p.Id != Process.GetCurrentProcess().Id &&
                                                                      p.SessionId == Process.GetCurrentProcess().SessionId);
                // The other instance is matched by process name within the same session, excluding
                // this process; one without a main window is left alone.
                if (existingProcess != null)
                {
                    if (existingProcess.MainWindowHandle != IntPtr.Zero)
                    {
                        try
                        {
                            // Focus is set through UI Automation, and failures from a window that
                            // has just closed or cannot take focus are ignored, since the warning
                            // was already shown.
                            AutomationElement element = AutomationElement.FromHandle(existingProcess.MainWindowHandle);

                            if (element != null)
                            {
                                try
                                {
                                    element.SetFocus();
                                }
                                catch (System.InvalidOperationException ex)
                                {
                                }
                            }
                        }
                        catch (System.Windows.Automation.ElementNotAvailableException ex)
                        {
                            //we have a handle, but the process has probably just closed
                        }
                    }
                }
            }

            // Reached after the form closes, after the duplicate-instance warning, or when an
            // elevated copy took over; ProcessQueue sends queued Exceptionless events before the
            // process ends.
            Utility.ProcessChecker.Stop();
            ExceptionlessClient.Default.ProcessQueue();
        }

        internal static bool restartElevated()
        {
            // Only when DefaultUser equals the single-user name is it passed on, as
            // /<SingleUserName>:<DefaultUser>, so the elevated command line carries that identity.
            string forceSingleUser = Constants.SingleUserName == DefaultUser
                                   ? " /" + Constants.SingleUserName + ":" + DefaultUser : string.Empty;
            // Callers treat true as an elevated copy having been launched and end this process's
            // work.
            return Utility.UacHelper.RestartElevated("/restartelevated" + forceSingleUser);
        }

        internal static void restart()
        {
            // Relaunches the entry assembly with this process's arguments, skipping the executable
            // path that GetCommandLineArgs puts first.
            ProcessStartInfo process = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Environment.CurrentDirectory,
                FileName = Assembly.GetEntryAssembly().Location,
                Arguments = string.Join(" ", Environment.GetCommandLineArgs().Skip(1)),
            };

            // If this is a "restart elevated" instruction, trim it
            if (process.Arguments.IndexOf("/restartelevated", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // Cuts the argument string at the first /restartelevated, ignoring case, and drops
                // it and everything after it; for example "a /restartelevated /x" becomes "a".
                process.Arguments = process.Arguments.Substring(0, process.Arguments.IndexOf("/restartelevated", StringComparison.InvariantCultureIgnoreCase))
                                                      .TrimEnd(new char[] { ' ' });
            }

            // The using only disposes the Process object for the new launch; the new process keeps
            // running while this one exits.
            using (Process.Start(process))
            {
                try
                {
                    // Exit the application in the normal way
                    System.Windows.Forms.Application.Exit();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to shut down application.");
                    // Forces the exit with code -1 when the normal shutdown throws.
                    Environment.Exit(-1);
                }
            }
        }

        private static void applyUserOption(string[] arguments)
        {
            if (arguments != null && arguments.Count() > 0)
            {
                Log.Debug("Command line arguments provided: '{0}'", string.Join(" ", arguments));

                if (arguments.Contains("/register", StringComparer.OrdinalIgnoreCase) ||
                    arguments.Contains("/r", StringComparer.OrdinalIgnoreCase))
                {
                    // /register or /r switch the whole run to the single shared user name, before
                    // any PathHelper or settings path is built from DefaultUser.
                    defaultUser = Constants.SingleUserName;
                }

                if (arguments.Contains("/" + Constants.ServiceArgument, StringComparer.OrdinalIgnoreCase) ||
                    arguments.Contains("/portable", StringComparer.OrdinalIgnoreCase))
                {
                    // Service or portable mode asks for an elevated relaunch; the result is
                    // ignored and this process carries on with startup.
                    bool restarted = restartElevated();
                }

                // Restart as elevated
                if (arguments.Contains("/restartelevated", StringComparer.OrdinalIgnoreCase))
                {
                    // Waits up to 10 times 2 seconds, 20 seconds in all, for the previous instance
                    // of this user to exit before forcing it.
                    for (var i = 0; i < 10; i++)
                    {
                        if (!Utility.ProcessChecker.IsAlreadyRunning(DirectoryMonitorProcessName, DefaultUser, false)) break;

                        System.Threading.Thread.Sleep(2000); // It's probably just shutting down
                    }

                    // Any remaining same-named process in this session other than this one is
                    // killed, with a one-second pause after each; kill failures are logged and the
                    // loop continues.
                    foreach (var p in Process.GetProcessesByName(DirectoryMonitorProcessName)
                                             .Where(other => other.Id != Process.GetCurrentProcess().Id &&
                                                           other.SessionId == Process.GetCurrentProcess().SessionId))
                    {
                        Log.Warn("Terminating other instance (PID:{0}) to resume elevation", p.Id);
                        try
                        {
                            p.Kill();
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            Log.Error(ex, "Could not restart as elevated. Could not terminate process");
                        }
                        catch (System.InvalidOperationException ex)
                        {
                            Log.Error(ex, "Could not restart as elevated. Could not terminate process");
                        }

                        System.Threading.Thread.Sleep(1000);
                    }
                }

                // Register / add the folder specified
                if (arguments.Contains(Constants.RegisterCommand, StringComparer.OrdinalIgnoreCase))
                {
                    // The folder comes from arguments[1], the second argument, wherever the
                    // register command itself sits; with only one argument nothing is registered
                    // and startup continues.
                    if (arguments.Count() > 1)
                    {
                        using (var manager = new MonitorManager(new PathHelper(DefaultUser),
                                                                null, null))
                        {
                            var list = manager.Load();
                            using (var monitor = manager.Add(arguments[1]))
                            {
                                // The new monitor watches only for source directory changes in the
                                // top folder, and the list is saved before the monitor is
                                // disposed.
                                monitor.EventTypes = MonitoringEventTypes.SourceDirectoryChanged;
                                monitor.IncludeSubdirectories = false;
                                manager.Save();
                            }
                        }
                        // Give things a chance to breathe
                        System.Threading.Thread.Sleep(1000);

                        // Registration is a one-shot command: the process exits with code 0
                        // instead of opening the UI.
                        Environment.Exit(0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when this process should go on to show the main form, and false when an
        /// elevated copy has been started in its place.
        /// </summary>
        private static bool CheckService()
        {
            try
            {
                Splash.UpdateProgress(0, Info.SPLASH_SERVICE);

                if (ServiceHelper.ServiceExists(DefaultUser))
                {
                    // Elevation is attempted only when not already elevated; if that relaunch
                    // succeeds, startRegardless is false and nothing more happens here.
                    bool startRegardless = Utility.UacHelper.IsProcessElevated() || !restartElevated();

                    if (startRegardless)
                    {
                        // With both auto-run and service options set, the service is started;
                        // otherwise the running service is sent a Refresh command.
                        if (Config.AutomaticallyRunWithWindows &&
                            Config.StartAsService)
                        {
                            ServiceHelper.StartService(Program.DefaultUser,
                                                       true);
                        }
                        else
                        {
                            if (ServiceHelper.SendServiceCommand(DefaultUser,
                                (int)DirectoryMonitorCommands.Refresh))
                            {
                                // After a successful refresh, Config.Set is called with its eighth
                                // argument true and every other argument null.
                                UI.Config.Set(null, null, null, null, null, null, null, true, null,
                                              null, null, null, null, null, null);
                            }
                        }
                    }

                    return startRegardless;
                }
            }
            catch (System.InvalidOperationException ex)
            {
                Log.Error(ex, "Could not communicate with the service, falling back to elevated UI operation");

                // On a communication failure, an elevated process removes the service and
                // continues as UI only; a non-elevated one tries an elevated relaunch and
                // continues only if that fails.
                if (Utility.UacHelper.IsProcessElevated())
                {
                    Log.Warn("Uninstalling service due to elevation and failed comms");
                    ServiceHelper.StopServiceHeartbeat();

                    string consoleOutput = String.Empty;
                    Service.DirectoryMonitorServiceInstaller.Uninstall(DefaultUser, out consoleOutput);
                    // Installer output is logged only when non-empty.
                    if (!String.IsNullOrEmpty(consoleOutput)) Log.Info(consoleOutput);

                    return true;
                }
                else
                {
                    return !restartElevated();
                }
            }

            // No service exists for this user, so the UI starts normally.
            return true;
        }

        static partial void test();
    }
}
