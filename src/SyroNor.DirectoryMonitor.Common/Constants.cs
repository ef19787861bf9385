using System.Collections.Generic;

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

        /// <summary>Window title: product, version, instance (user).</summary>
        public const string MainFormTitleFormatString = "{0} {1} - {2}";

        /// <summary>Window title: product, version, state.</summary>
        public const string TitleFormat = "{0} {1} - {2}";

        /// <summary>The prefix of the control host's name.</summary>
        public const string SyroNorNS = "SyroNor.DirectoryMonitor.";

        /// <summary>The update feed; a setting of this machine.</summary>
        public const string UpdateAppCastUrl = "http://localhost/DirectoryMonitor/appcast.xml?";

        /// <summary>The class of the Windows Script Host shell object (WScript.Shell), which creates shortcuts.</summary>
        public const string WshShellClassId = "72C24DD5-D70A-438B-8A42-98424B88AFB8";

        /// <summary>The program's icon, next to the program.</summary>
        public const string IconFile = "DirectoryMonitor.ico";

        /// <summary>The public key the program is signed with; plug-ins signed with it are loaded by the strict loader.</summary>
        public static readonly IEnumerable<byte> SyroNorKeyToken = typeof(Constants).Assembly.GetName().GetPublicKey();

        public static class CommandLine
        {
            /// <summary>The argument of the start-up shortcut of the single-user profile.</summary>
            public const string StartInTray = "/register";
        }

        public static class LogMessages
        {
            public const string MonitorIdNotFoundFormatString = "{0} monitors have the id {1}.";
        }
    }
}
