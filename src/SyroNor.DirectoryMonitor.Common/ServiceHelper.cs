using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// Controls the Directory Monitor service of a user (the service is named after the user).
    /// </summary>
    public static class ServiceHelper
    {
        private static Timer heartbeat;

        /// <summary>Returns the user's service, or null when it is not installed or there is no service manager.</summary>
        public static ServiceController GetService(string name)
        {
            string serviceName = Constants.SERVICE_NAME + "$" + name;
            try
            {
                return ServiceController.GetServices().FirstOrDefault(s => string.Equals(s.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
            }
            catch (NotImplementedException)
            {
                return null;
            }
        }

        public static bool ServiceExists(string name)
        {
            using (ServiceController service = GetService(name))
            {
                return service != null;
            }
        }

        /// <summary>Starts the service; with wait, until it runs (at most 30 seconds).</summary>
        public static bool StartService(string name, bool wait)
        {
            using (ServiceController service = GetService(name))
            {
                if (service == null)
                    return false;

                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                    if (wait)
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }

                return true;
            }
        }

        /// <summary>Stops the service; with wait, until it has stopped (at most 30 seconds). False when it is not installed.</summary>
        public static bool StopService(string name, bool wait)
        {
            using (ServiceController service = GetService(name))
            {
                if (service == null)
                    return false;

                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    if (wait)
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }

                return true;
            }
        }

        /// <summary>Sends a custom command (see DirectoryMonitorCommands) to the running service.</summary>
        public static bool SendServiceCommand(string name, int command)
        {
            using (ServiceController service = GetService(name))
            {
                if (service == null || service.Status != ServiceControllerStatus.Running)
                    return false;

                service.ExecuteCommand(command);
                return true;
            }
        }

        /// <summary>The account the user's service runs as (ObjectName in the service database), or "" when it is not installed or not known.</summary>
        public static string GetServiceUser(string name)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + Constants.SERVICE_NAME + "$" + name))
            {
                return key == null ? string.Empty : (key.GetValue("ObjectName") as string ?? string.Empty);
            }
        }

        /// <summary>Makes the user's service log on as the account (sc.exe config); the result is logged.</summary>
        public static void SetServiceCredentials(string name, string account, string password)
        {
            if (string.Equals(account, "Network Service", StringComparison.OrdinalIgnoreCase))
                account = @"NT AUTHORITY\NetworkService";
            else if (!string.Equals(account, "LocalSystem", StringComparison.OrdinalIgnoreCase) && account.IndexOf('\\') < 0 && account.IndexOf('@') < 0)
                account = @".\" + account;

            string output;
            if (SyroNor.DirectoryMonitor.Service.DirectoryMonitorServiceInstaller.RunServiceControl(
                    "config \"" + Constants.SERVICE_NAME + "$" + name + "\" obj= \"" + account + "\" password= \"" + password.Replace("\"", "\\\"") + "\"", out output))
                Log.Info(output);
            else
                Log.Error(output);
        }

        /// <summary>Checks the service every 30 seconds and starts it again if it has stopped.</summary>
        public static void StartServiceHeartbeat(string name)
        {
            StopServiceHeartbeat();
            heartbeat = new Timer(state =>
            {
                try
                {
                    StartService(name, false);
                }
                catch (InvalidOperationException ex)
                {
                    Log.Error(ex, "The service heartbeat could not start the service.");
                }
            }, null, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));
        }

        public static void StopServiceHeartbeat()
        {
            if (heartbeat != null)
            {
                heartbeat.Dispose();
                heartbeat = null;
            }
        }
    }
}
