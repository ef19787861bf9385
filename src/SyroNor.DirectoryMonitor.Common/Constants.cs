namespace SyroNor.DirectoryMonitor.Common
{
    public static class Constants
    {
        /// <summary>The name of the service; each user's instance adds its user name.</summary>
        public const string SERVICE_NAME = "DirectoryMonitorService";

        /// <summary>The profile shared by all users (command-line switch /register).</summary>
        public const string SingleUserName = "Default";

        /// <summary>Command-line switch that runs the monitors as a service: /service.</summary>
        public const string ServiceArgument = "service";

        /// <summary>Command line that adds a folder to the user's monitors: /add FOLDER.</summary>
        public const string RegisterCommand = "/add";
    }
}
