using System;
using System.Diagnostics;
using SyroNor.DirectoryMonitor.Common;

namespace SyroNor.DirectoryMonitor.Service
{
    /// <summary>
    /// Installs and removes a user's Directory Monitor service with the Windows service control tool (sc.exe).
    /// </summary>
    public static class DirectoryMonitorServiceInstaller
    {
        public static bool Uninstall(string name, out string output)
        {
            return RunServiceControl("delete \"" + Constants.SERVICE_NAME + "$" + name + "\"", out output);
        }

        private static bool RunServiceControl(string arguments, out string output)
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
                output = ex.Message;
                return false;
            }
        }
    }
}
