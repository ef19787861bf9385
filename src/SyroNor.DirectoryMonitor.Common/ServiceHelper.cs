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
