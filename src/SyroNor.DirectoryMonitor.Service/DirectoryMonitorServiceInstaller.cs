using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using SyroNor.DirectoryMonitor.Common;

namespace SyroNor.DirectoryMonitor.Service
{
    /// <summary>
    /// Installs and removes a user's Directory Monitor service with the Windows service control tool (sc.exe).
    /// </summary>
    public static partial class DirectoryMonitorServiceInstaller
    {
        public static bool Uninstall(string name, out string output)
        {
            return RunServiceControl("delete \"" + Constants.SERVICE_NAME + "$" + name + "\"", out output);
        }

        /// <summary>Installs the user's service to run as the LocalSystem account.</summary>
        public static bool InstallAsLocalSystem(string name, out string output)
        {
            return CreateService(name, "LocalSystem", null, out output);
        }

        /// <summary>Installs the user's service to run as the Network Service account.</summary>
        public static bool InstallAsNetworkService(string name, out string output)
        {
            return CreateService(name, @"NT AUTHORITY\NetworkService", string.Empty, out output);
        }

        /// <summary>Installs the user's service to run as the given account (DOMAIN\user, user@domain, or a local user).</summary>
        public static bool InstallAsUser(string name, string user, string password, out string output)
        {
            string account = user.Contains("\\") || user.Contains("@") ? user : ".\\" + user;
            return CreateService(name, account, password ?? string.Empty, out output);
        }

        /// <summary>
        /// Creates the service "DirectoryMonitorService$name" that starts with Windows and runs the service program
        /// DirectoryMonitorService.exe from this program's folder under the account; on failure the output ends with "The service could not be installed."
        /// </summary>
        private static bool CreateService(string name, string account, string password, out string output)
        {
            string serviceName = Constants.SERVICE_NAME + "$" + name;
            string binaryPath = QuoteArgument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectoryMonitorService.exe"));
            string arguments = "create " + QuoteArgument(serviceName) +
                               " binPath= " + QuoteArgument(binaryPath) +
                               " start= auto" +
                               " DisplayName= " + QuoteArgument(ProductInfo.ProductName + " (" + name + ")") +
                               " obj= " + QuoteArgument(account) +
                               (password == null ? string.Empty : " password= " + QuoteArgument(password));

            bool installed = RunServiceControl(arguments, out output);
            if (!installed)
                output = (output ?? string.Empty).TrimEnd() + Environment.NewLine + "The service could not be installed." + Environment.NewLine;
            return installed;
        }

        /// <summary>Quotes one argument of a Windows command line (quotes and the backslashes before them escaped).</summary>
        private static string QuoteArgument(string argument)
        {
            var quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in argument)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                quoted.Append(c);
            }

            return quoted.Append('\\', backslashes * 2).Append('"').ToString();
        }

        internal static bool RunServiceControl(string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo("sc.exe", arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                output = "sc.exe: " + new System.ComponentModel.Win32Exception(ex.NativeErrorCode).Message;
                return false;
            }
        }
    }
}
