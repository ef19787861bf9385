namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>The running program as the Options dialog sees it.</summary>
    public static class ApplicationHelper
    {
        /// <summary>The user whose folder PathHelper uses (new PathHelper(BaseDirectory)): the user the program runs for.</summary>
        public static string BaseDirectory
        {
            get { return Program.DefaultUser; }
        }

        /// <summary>Starts the program again as administrator; true when it was started.</summary>
        public static bool RestartElevated()
        {
            return Program.restartElevated();
        }
    }
}
