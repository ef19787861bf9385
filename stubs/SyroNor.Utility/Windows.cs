// Stand-in for SyroNor.Utility, the maker's helper library, which can't be had here: its Windows helpers.
// Written from their callers. They call Windows (user32, advapi32, dbghelp, auditpol, fsutil, WMI);
// where Windows is not the host they answer that nothing is running and do nothing.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace SyroNor.Utility
{
    public static partial class NativeMethods
    {
        private const int SpiGetScreenSaverRunning = 0x0072;
        private const uint ServiceNoChange = 0xFFFFFFFF;

        private static bool OnWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(int action, int param, ref bool result, int winIni);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr OpenInputDesktop(uint flags, bool inherit, uint desiredAccess);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseDesktop(IntPtr desktop);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool ChangeServiceConfig(SafeHandle service, uint serviceType, uint startType, uint errorControl, string binaryPath,
                                                       string loadOrderGroup, IntPtr tagId, string dependencies, string startName, string password, string displayName);

        public static bool IsScreensaverRunning()
        {
            bool running = false;
            return OnWindows && SystemParametersInfo(SpiGetScreenSaverRunning, 0, ref running, 0) && running;
        }

        /// <summary>True when the input desktop can't be opened, which is the case while the workstation is locked.</summary>
        public static bool IsWorkstationLocked()
        {
            if (!OnWindows)
                return false;

            IntPtr desktop = OpenInputDesktop(0, false, 0x0100);
            if (desktop == IntPtr.Zero)
                return true;

            CloseDesktop(desktop);
            return false;
        }

        public static void SetServiceStartMode(ServiceController service, ServiceStartMode mode)
        {
            if (!ChangeServiceConfig(service.ServiceHandle, ServiceNoChange, (uint)mode, ServiceNoChange, null, null, IntPtr.Zero, null, null, null, null))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }

        public static class MiniDumpHelper
        {
            [DllImport("dbghelp.dll", SetLastError = true)]
            private static extern bool MiniDumpWriteDump(IntPtr process, int processId, SafeHandle file, int dumpType, IntPtr exception, IntPtr userStream, IntPtr callback);

            /// <summary>Writes a dump of this process next to the debug log (Windows only).</summary>
            public static void CreateDump()
            {
                if (!OnWindows)
                    return;

                using (Process process = Process.GetCurrentProcess())
                using (var file = new FileStream(Path.Combine(Path.GetTempPath(), process.ProcessName + ".dmp"), FileMode.Create))
                {
                    MiniDumpWriteDump(process.Handle, process.Id, file.SafeFileHandle, 2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }
    }

    /// <summary>Runs the Windows tools for auditing and diagnostics and returns their output.</summary>
    public static class ExternalProcessHelper
    {
        /// <summary>Turns the success auditing of file system objects on (or off with disable) with the resource kit's auditpol, on a machine.</summary>
        public static bool AuditPolResKit(bool disable, string machineName, string userName, string password, out string output)
        {
            string target = string.IsNullOrEmpty(machineName) ? string.Empty : "\\\\" + machineName + " ";
            return Run("auditpol.exe", target + (disable ? "/disable" : "/enable /object:success"), out output);
        }

        /// <summary>Turns the success auditing of the file system subcategory on (or off with disable).</summary>
        public static bool AuditPol(bool disable, out string output)
        {
            return Run("auditpol.exe", "/set /subcategory:\"File System\" /success:" + (disable ? "disable" : "enable"), out output);
        }

        /// <summary>Reads whether the file system keeps the last access time.</summary>
        public static bool FSUtil(out string output)
        {
            return Run("fsutil.exe", "behavior query disablelastaccess", out output);
        }

        /// <summary>Collects the WMI diagnostics of this machine.</summary>
        public static bool WmiDiag(out string output)
        {
            return Run("winmgmt.exe", "/verifyrepository", out output);
        }

        private static bool Run(string fileName, string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo(fileName, arguments)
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

    public static class DnsHelper
    {
        /// <summary>True when the name is this computer: its name, its host name, localhost or one of its addresses.</summary>
        public static bool IsLocalMachine(string name)
        {
            if (string.IsNullOrEmpty(name) || name == "." ||
                string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, IPGlobalProperties.GetIPGlobalProperties().HostName, StringComparison.OrdinalIgnoreCase))
                return true;

            IPAddress address;
            return IPAddress.TryParse(name, out address) &&
                   (IPAddress.IsLoopback(address) || Dns.GetHostAddresses(Dns.GetHostName()).Contains(address));
        }
    }
}
