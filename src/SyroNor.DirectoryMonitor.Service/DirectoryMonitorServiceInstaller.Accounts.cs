using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.Service
{
    /// <summary>
    /// The installs of the service account dialog: under a user account, with sc.exe like the other installs.
    /// </summary>
    public static partial class DirectoryMonitorServiceInstaller
    {
        /// <summary>
        /// Installs the service of the user <paramref name="name"/> to run under that user's account, without a password
        /// (the dialog asks for none; it is entered later in the service's properties).
        /// </summary>
        public static bool InstallAsUser(string name, out string output)
        {
            return InstallAsUser(name, name, null, out output);
        }

        /// <summary>
        /// Installs the service of the user <paramref name="name"/> to run under the account of the current user (DOMAIN\user) with its password.
        /// </summary>
        public static bool InstallAsCurrentUser(string name, string password, out string output)
        {
            return InstallAsUser(name, IdentityHelper.GetCurrentUserName(), password, out output);
        }
    }
}
