namespace SyroNor.DirectoryMonitor.UI.Helpers
{
    /// <summary>
    /// The instance of the program: the user whose monitors it runs (Program.DefaultUser), which also names the service.
    /// </summary>
    public static class InstanceHelper
    {
        public static string GetInstanceName()
        {
            return Program.DefaultUser;
        }

        /// <summary>Ends this instance as its user logs off.</summary>
        public static void Logoff()
        {
            System.Windows.Forms.Application.Exit();
        }
    }
}

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The name of the user's service: the instance name.
    /// </summary>
    internal static class ServiceInfo
    {
        internal static string GetServiceName()
        {
            return Helpers.InstanceHelper.GetInstanceName();
        }
    }

    /// <summary>
    /// Marks the end of the start-up.
    /// </summary>
    internal static class StartupTracker
    {
        internal static bool IsComplete { get; private set; }

        internal static void Complete()
        {
            IsComplete = true;
        }
    }
}
