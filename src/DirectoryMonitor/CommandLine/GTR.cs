namespace A
{
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Diagnostics;
    using System;

	internal sealed class GTR
    {
        internal static uint reservedFlags;
        internal static uint reservedAccess;
        internal static int reservedCount;
        private static bool windowFound;

        #region Constructors
        public GTR()
        {
        }
        #endregion

        [DllImport("kernel32.dll", ExactSpelling = true, EntryPoint = "SetLastError")]
        internal static extern void SetLastError(uint lastError);

        [DllImport("kernel32.dll", ExactSpelling = true, EntryPoint = "CloseHandle")]
        internal static extern int CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", ExactSpelling = true, EntryPoint = "OpenProcess")]
        internal static extern IntPtr OpenProcess(uint desiredAccess, int inherit, uint ProcessId);

        [DllImport("kernel32.dll", ExactSpelling = true, EntryPoint = "GetCurrentProcessId")]
        internal static extern uint GetCurrentProcessId();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "LoadLibrary")]
        internal static extern IntPtr LoadLibrary(string lpLibraryFilename);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern QueryInformationProcessProc GetQueryInformationProcess(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern QueryDebugPortProc GetQueryDebugPort(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern CheckRemoteDebuggerPresentProc GetCheckRemoteDebuggerPresent(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern IsDebuggerPresentProc GetIsDebuggerPresent(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern OutputDebugStringProc GetOutputDebugString(IntPtr hModule, string lpProcName);

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Ansi, EntryPoint = "GetProcAddress")]
        internal static extern EnumWindowsFunc GetEnumWindows(IntPtr hModule, string lpProcName);

        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "GetClassName")]
        internal static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        private static int EnumWindowsCallback(IntPtr wnd, IntPtr lParam)
        {
            string[] classNames = AXR.W(HTR.W(9052));
            classNames[HTR.W(9056)] = DTR.W(44603);
            string className = GetWindowClassName(wnd);

            for (int index = HTR.W(9060); index < classNames.Length; index += HTR.W(9076))
            {
                string candidate = classNames[index];
                if (string.Compare(className, candidate, HTR.W(9064) != 0) == 0)
                {
                    windowFound = HTR.W(9068) != 0;
                    return HTR.W(9072);
                }
            }

            return HTR.W(9080);
        }

        internal static string GetWindowClassName(IntPtr SW)
        {
            StringBuilder stringBuilder = new StringBuilder(HTR.W(9084));
            int length = GetClassName(SW, stringBuilder, stringBuilder.Capacity);
            return stringBuilder.ToString();
        }

        internal static void ThrowIfDebugged()
        {
            if (IsDebugged())
            {
                string exsDesc = DTR.W(44618);
                throw new Exception(string.Format(DTR.W(44635), exsDesc));
            }
        }

        internal static bool IsDebugged()
        {
            try
            {
                if (Debugger.IsAttached)
                {
                    return HTR.W(9088) != 0;
                }

                IntPtr lib = LoadLibrary(DTR.W(44762));
                IsDebuggerPresentProc isDebuggerPresent = GetIsDebuggerPresent(lib, DTR.W(44787));
                if (isDebuggerPresent != null && isDebuggerPresent() != 0)
                {
                    return HTR.W(9092) != 0;
                }

                uint currentProcessId = GetCurrentProcessId();
                IntPtr handle = OpenProcess((uint)HTR.W(9096), HTR.W(9100), currentProcessId);
                if (IntPtr.Zero != handle)
                {
                    try
                    {
                        CheckRemoteDebuggerPresentProc checkRemoteDebugger = GetCheckRemoteDebuggerPresent(lib, DTR.W(44822));
                        if (checkRemoteDebugger != null)
                        {
                            int present = HTR.W(9104);
                            if (checkRemoteDebugger(handle, ref present) != 0 && present != 0)
                            {
                                return HTR.W(9108) != 0;
                            }
                        }
                    }
                    finally
                    {
                        CloseHandle(handle);
                    }
                }

                bool closeFailed = (byte)HTR.W(9112) != 0;
                try
                {
                    CloseHandle(new IntPtr(HTR.W(9116)));
                }
                catch
                {
                    closeFailed = (byte)HTR.W(9120) != 0;
                }

                if (closeFailed)
                {
                    return HTR.W(9124) != 0;
                }

                IntPtr lib2;
                EnumWindowsFunc enumWindows;
                try
                {
                    lib2 = LoadLibrary(DTR.W(44875));
                    enumWindows = GetEnumWindows(lib2, DTR.W(44896));
                    if (enumWindows != null)
                    {
                        windowFound = HTR.W(9128) != 0;
                        enumWindows(new EnumWindowsProc(EnumWindowsCallback), IntPtr.Zero);
                        if (windowFound)
                        {
                            return HTR.W(9132) != 0;
                        }
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }

            return HTR.W(9136) != 0;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal sealed class ProcessBasicInformation
        {
            internal IntPtr ExitStatus;
            internal IntPtr PebBaseAddress;
            internal IntPtr AffinityMask;
            internal IntPtr BasePriority;
            internal IntPtr UniqueProcessId;
            internal IntPtr InheritedFromUniqueProcessId;
        }
        internal delegate void OutputDebugStringProc([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);
        internal delegate int EnumWindowsProc(IntPtr wnd, IntPtr lParam);
        internal delegate int QueryDebugPortProc(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);
        internal delegate int QueryInformationProcessProc(IntPtr ProcessHandle, int ProcessInformationClass, ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);
        internal delegate int CheckRemoteDebuggerPresentProc(IntPtr hProcess, ref int pbDebuggerPresent);
        internal delegate int EnumWindowsFunc(EnumWindowsProc lpEnumFunc, IntPtr lParam);
        internal delegate int IsDebuggerPresentProc();
    }
}
