/*
 * Entry point of a Windows Forms client that watches directories and works with a companion
 * Windows service. Main exits at once unless the session is interactive and the strong-name check
 * passes, then sets up Exceptionless reporting and visual styles. It then hands the arguments to
 * ProcessCommandLine, which may change the shared userName, end other instances or add a monitor
 * and exit. Proxy settings, the single-instance test and CheckService all run after that and read
 * UserName, so this order matters. The main form runs only if no instance for this user is running
 * and CheckService returns true.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Exceptionless;

using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace DirectoryMonitor
{
   public static class ContextOptions
   {
      /// <summary>
      /// Starts as the account part of the current identity and may be replaced by
      /// Constants.SingleUserName through command-line switches. Paths, the instance check and the
      /// service calls all read it through UserName.
      /// </summary>
      private static string userName;

      static ContextOptions()
      {
         string text = IdentityHelper.GetCurrentUserName();
         userName = text.Split('\\').Last();
      }

      internal static string UserName
      {
         get { return userName; }
      }

      [STAThread]
      private static void Main(string[] args)
      {
         PartitionToken.ResolveAssembly();

         BitmapTree.kh();

         // A non-interactive session, such as one without a desktop, ends here with code 0 before
         // any reporting or UI setup.
         if (!Environment.UserInteractive)
            Environment.Exit(0);

         // Exit if this instance is not strong-named valid.
         if (!NativeMethods.CheckStrongNameValid())
            Environment.Exit(0);

         // The handler sets Cancel to false, so every unhandled exception keeps being reported.
         ExceptionlessClient.Current.UnhandledExceptionReporting += OnUnhandledExceptionReporting;
         ExceptionlessClient.Current.Register(ToolbarInvoker.ExtractActivator(7532) != 0);

         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);

         // Must run before the proxy load and the instance check, because it can overwrite
         // userName and can end the process.
         ProcessCommandLine(args);

         ProxyConfig.Load(new PathHelper(UserName).ProxySettingsFile);

         if (!ProcessChecker.IsAlreadyRunning(MenuProvider.ExtractActivator(19863), UserName, ToolbarInvoker.ExtractActivator(7540) != 0))
         {
            TextFileFactory.ExtractActivator();

            if (CheckService())
            {
               PaneScope.DetachIcon(PathHelper.UnlockKeysFile);

               ClientEventArgs ClientEvent = null;

               try
               {
                  ClientEvent = new ClientEventArgs();
                  ClientEvent.ExtractActivator();

                  // Blocks until the main form closes.
                  Application.Run(ClientEvent);
               }
               catch (UnauthorizedAccessException)
               {
                  // An access failure inside the form loop leads to an elevated restart; its
                  // result is ignored because Main is ending anyway.
                  RestartElevated();
               }
               finally
               {
                  // The form may already be disposed by closing, so Dispose is called only when it
                  // is not.
                  if (ClientEvent != null && !ClientEvent.IsDisposed)
                  {
                     ClientEvent.Dispose();
                     ClientEvent = null;
                  }
               }
            }
         }
         else
         {
            Log.Debug(MenuProvider.ExtractActivator(31605), ProductInfo.ProductName);

            MessageBox.Show(
               null,
               string.Format(
                  CultureInfo.CurrentCulture,
                  ContextLoader.MSG_ALREADY_RUNNING,
                  ProductInfo.ProductName,
                  UserName),
               ContextLoader.WARNING,
               MessageBoxButtons.OK,
               MessageBoxIcon.Warning,
               MessageBoxDefaultButton.Button1,
               0);
         }

         // Reached on both branches, including the already-running warning, but skipped by any
         // earlier Environment.Exit.
         ProcessChecker.Dispose();

         ExceptionlessClient.Current.ProcessQueue();
      }

      /// <summary>
      /// Adds one switch only when ViewTable.ExtractActivator succeeds for Constants.SingleUserName
      /// and UserName, so an elevated copy keeps the single-user mode. Callers treat true as "this
      /// instance should stop".
      /// </summary>
      internal static bool RestartElevated()
      {
         string userinteractive = MenuProvider.ExtractActivator(31668);
         string arguments;
         if (ViewTable.ExtractActivator(Constants.SingleUserName, UserName))
            arguments = MenuProvider.ExtractActivator(14789);
         else
            arguments = string.Empty;

         return UacHelper.RestartElevated(FileService.ExtractActivator(userinteractive, arguments));
      }

      internal static void Restart()
      {
         // Relaunches the entry assembly with the same arguments, dropping element 0, the
         // executable path.
         ProcessStartInfo processStartInfo = new ProcessStartInfo
         {
            UseShellExecute = true,
            WorkingDirectory = Environment.CurrentDirectory,
            FileName = Assembly.GetEntryAssembly().Location,
            Arguments = string.Join(" ", Environment.GetCommandLineArgs().Skip(1))
         };

         // When the arguments already hold the switch that ProcessCommandLine uses to wait for and
         // end other instances, they are rebuilt through FileService.ExtractActivator first.
         if (processStartInfo.Arguments.IndexOf(MenuProvider.ExtractActivator(31668), StringComparison.OrdinalIgnoreCase) > -1)
         {
            processStartInfo.Arguments = FileService.ExtractActivator(
               processStartInfo.Arguments,
               FileService.ExtractActivator(MenuProvider.ExtractActivator(31679), processStartInfo.Arguments).TrimEnd());
         }

         using (var process = Process.Start(processStartInfo))
         {
            try
            {
               // If leaving the message loop throws, the error is logged and the process is forced
               // out with code 1.
               Application.Exit();
            }
            catch (Exception exception)
            {
               Log.Error(exception, MenuProvider.ExtractActivator(31692));

               Environment.Exit(1);
            }
         }
      } 

      private static void ProcessCommandLine(string[] args)
      {
         // With no arguments nothing here runs and userName keeps its default.
         if (args.Length > 0)
         {
            Log.Debug(MenuProvider.ExtractActivator(31775), string.Join(" ", args));

            // Matches are case-insensitive, and either of two switches selects
            // Constants.SingleUserName.
            if (args.Contains(MenuProvider.ExtractActivator(14789), StringComparer.OrdinalIgnoreCase) ||
                args.Contains(MenuProvider.ExtractActivator(31822), StringComparer.OrdinalIgnoreCase))
            {
               ContextOptions.userName = Constants.SingleUserName;
            }

            if (args.Contains(MenuProvider.ExtractActivator(31845), StringComparer.OrdinalIgnoreCase))
            {
               bool shouldQuit = RestartElevated();
            }

            if (args.Contains(MenuProvider.ExtractActivator(31668), StringComparer.OrdinalIgnoreCase))
            {
               // Waits up to 10 × 100 ms, about one second, for a running instance to go away,
               // then ends any that remain in this session, pausing 100 ms after each.
               for (short ctr = 0; ctr < 10; ctr++)
               {
                  if (!ProcessChecker.IsAlreadyRunning(MenuProvider.ExtractActivator(19863), UserName, false))
                     break;

                  Thread.Sleep(100);
               }

               // Only kill other instances in the current session.
               foreach (Process process in Process.GetProcessesByName(MenuProvider.ExtractActivator(19863)).
                                                   Where(IsOtherProcessInSession))
               {
                  Log.Warn(MenuProvider.ExtractActivator(31854), process.Id);

                  process.Kill();

                  Thread.Sleep(100);
               }
            }

            // The length check guards args[1], which is taken as the directory to add. The path
            // uses the current identity again, not userName, so the single-user switches have no
            // effect here.
            if (args.Contains(MenuProvider.ExtractActivator(31998), StringComparer.OrdinalIgnoreCase) && args.Length > 1)
            {
               string currentUserName = IdentityHelper.GetCurrentUserName();
               using (MonitorManager monitorManager = new MonitorManager(new PathHelper(currentUserName.Split('\\').Last()), null, PluginScopeFileType.idDisposed))
               {
                  var fileSystemMonitors = monitorManager.Load();

                  using (FileSystemMonitor monitor = monitorManager.Add(args[1]))
                  {
                     // Every event type and subdirectories are enabled before Save, so the new
                     // monitor is stored with these settings.
                     monitor.EventTypes = MonitoringEventTypes.All;
                     monitor.IncludeSubdirectories = true;

                     monitorManager.Save();
                  }
               }

               Thread.Sleep(500);

               // This switch only records the monitor; the process exits with code 0 without
               // showing any UI.
               Environment.Exit(0);
            }
         }
      }

      /// <summary>
      /// Returns true when Main should show the form. If the service is missing, nothing is done
      /// and false is returned, so no form opens.
      /// </summary>
      private static bool CheckService()
      {
         try
         {
            TextFileFactory.ExtractActivator(ToolbarInvoker.ExtractActivator(7688), ContextLoader.SPLASH_SERVICE);

            if (ServiceHelper.ServiceExists(UserName))
            {
               // A successful elevated restart means this copy must stop, so continueStartup is
               // false.
               bool continueStartup = !RestartElevated();

               if (continueStartup)
               {
                  // With both settings on, the service is started and startup goes on without
                  // sending the command below.
                  if (Config.DeployProject && Config.CleanResource)
                  {
                     ServiceHelper.StartService(UserName, true);

                     return continueStartup;
                  }

                  if (ServiceHelper.SendServiceCommand(UserName, ToolbarInvoker.ExtractActivator(7700)))
                  {
                     // Each nullable starts null and is filled by its by-ref call; flag6 is set
                     // directly, and three nulls are passed, fifteen values in all.
                     bool? flag1 = null;
                     GroupDictionary.ExtractActivator(ref flag1);
                     bool? flag2 = null;
                     GroupDictionary.ExtractActivator(ref flag2);
                     bool? flag3 = null;
                     GroupDictionary.ExtractActivator(ref flag3);
                     bool? flag4 = null;
                     GroupDictionary.ExtractActivator(ref flag4);
                     int? number1 = null;
                     PcitureScope.ExtractActivator(ref number1);
                     bool? flag5 = null;
                     GroupDictionary.ExtractActivator(ref flag5);
                     int? number2 = null;
                     PcitureScope.ExtractActivator(ref number2);
                     bool? flag6 = ToolbarInvoker.ExtractActivator(7704) != 0;
                     bool? flag7 = null;
                     GroupDictionary.ExtractActivator(ref flag7);
                     int? number3 = null;
                     PcitureScope.ExtractActivator(ref number3);
                     DateTime? date = null;
                     BuilderTable.ExtractActivator(ref date);
                     bool? flag8 = null;
                     GroupDictionary.ExtractActivator(ref flag8);
                     Config.ExtractActivator(flag1, flag2, flag3, flag4, number1, flag5, number2, flag6, flag7, null, null, null, number3, date, flag8);
                  }
               }

               return continueStartup;
            }
         }
         catch (InvalidOperationException exception)
         {
            Log.Error(exception, MenuProvider.ExtractActivator(32011));
            
            if (UacHelper.IsProcessElevated())
            {
               Log.Warn(MenuProvider.ExtractActivator(32112));

               ServiceHelper.StopServiceHeartbeat();

               string result;
               DirectoryMonitorServiceInstaller.Uninstall(UserName, out result);
               if (!string.IsNullOrEmpty(result))
                  Log.Info(result);

               return true;
            }

            return !RestartElevated();
         }   

         return false;
      }

      private static void OnUnhandledExceptionReporting(object sender, UnhandledExceptionReportingEventArgs e)
      {
         e.Cancel = false;
      }

      /// <summary>
      /// Compares by id to leave out the current process, then keeps only processes in the same
      /// session, so instances of other users are not touched.
      /// </summary>
      private static bool IsOtherProcessInSession(Process process)
      {
         if (process.Id != Process.GetCurrentProcess().Id)
            return process.SessionId == Process.GetCurrentProcess().SessionId;

         return false;
      }
   }
}
