namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>The start's members under the names the Options dialog's Service tab (A.ServicePanel) uses.</summary>
    public static partial class Program
    {
        /// <summary>The name the user's service is known by: the user, as CheckService keys it (ServiceHelper adds the prefix).</summary>
        internal static string ServiceName
        {
            get { return DefaultUser; }
        }

        /// <summary>Starts the program again as administrator; true when it was started.</summary>
        internal static bool RelaunchAsAdministrator()
        {
            return restartElevated();
        }
    }
}
