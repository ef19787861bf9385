using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
namespace A
{
internal sealed class DebuggerDetector
{
	internal delegate int NtQueryInformationProcessHandler(IntPtr ProcessHandle, int ProcessInformationClass, DebuggerDetector.ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);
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
	internal delegate int NtQueryDebugPortHandler(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);
	internal delegate int CheckRemoteDebuggerPresentHandler(IntPtr hProcess, ref int pbDebuggerPresent);
	internal delegate int EnumWindowsProc(IntPtr wnd, IntPtr lParam);
	internal delegate void OutputDebugStringHandler([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);
	internal delegate int IsDebuggerPresentHandler();
	internal delegate int EnumWindowsHandler(DebuggerDetector.EnumWindowsProc lpEnumFunc, IntPtr lParam);
	internal static uint Reserved1;
	internal static uint Reserved2;
	internal static int Reserved3;
	private static bool debuggerWindowFound;
	[DllImport("kernel32.dll", EntryPoint = "SetLastError", ExactSpelling = true)]
	internal static extern void SetLastError(uint errorCode);
	[DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true)]
	internal static extern int CloseHandle(IntPtr handle);
	[DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true)]
	internal static extern IntPtr OpenProcess(uint desiredAccess, int inheritHandle, uint processId);
	[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
	internal static extern uint GetCurrentProcessId();
	[DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
	internal static extern IntPtr LoadLibrary(string fileName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.NtQueryInformationProcessHandler GetNtQueryInformationProcess(IntPtr module, string procName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.NtQueryDebugPortHandler GetNtQueryDebugPort(IntPtr module, string procName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.CheckRemoteDebuggerPresentHandler GetCheckRemoteDebuggerPresent(IntPtr module, string procName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.IsDebuggerPresentHandler GetIsDebuggerPresent(IntPtr module, string procName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.OutputDebugStringHandler GetOutputDebugString(IntPtr module, string procName);
	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
	internal static extern DebuggerDetector.EnumWindowsHandler GetEnumWindows(IntPtr module, string procName);
	[DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
	internal static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);
	private static int FindDebuggerWindow(IntPtr wnd, IntPtr lParam)
	{
		string[] array = WVP.Y(CWP.Y(8516));
		array[CWP.Y(8520)] = YWP.Y(50383);
		string text2 = DebuggerDetector.GetWindowClassName(wnd);
		for (int i = CWP.Y(8524); i < (int)JVP.Y(array); i += CWP.Y(8540))
		{
			string text3 = array[i];
			bool flag = string.Compare(text2, text3, CWP.Y(8528) != 0) == 0;
			if (flag)
			{
				DebuggerDetector.debuggerWindowFound = (CWP.Y(8532) != 0);
				return CWP.Y(8536);
			}
		}
		return CWP.Y(8544);
	}
	internal static string GetWindowClassName(IntPtr wnd)
	{
		StringBuilder stringBuilder = new StringBuilder(CWP.Y(8548));
		DebuggerDetector.GetClassName(wnd, stringBuilder, stringBuilder.Capacity);
		return stringBuilder.ToString();
	}
	internal static void EnsureNoDebugger()
	{
		bool flag = DebuggerDetector.DetectDebugger();
		if (flag)
		{
			string arg = YWP.Y(50398);
			throw new Exception(string.Format(YWP.Y(50415), arg));
		}
	}
	internal static bool DetectDebugger()
	{
		try
		{
			if (Debugger.IsAttached)
			{
				return CWP.Y(8552) != 0;
			}
			IntPtr intPtr = DebuggerDetector.LoadLibrary(YWP.Y(50542));
			DebuggerDetector.IsDebuggerPresentHandler isDebuggerPresent = DebuggerDetector.GetIsDebuggerPresent(intPtr, YWP.Y(50567));
			bool flag2 = isDebuggerPresent != null;
			if (flag2)
			{
				bool flag3 = isDebuggerPresent() != 0;
				if (flag3)
				{
					return CWP.Y(8556) != 0;
				}
			}
			uint processId = DebuggerDetector.GetCurrentProcessId();
			IntPtr handle = DebuggerDetector.OpenProcess((uint)CWP.Y(8560), CWP.Y(8564), processId);
			bool flag4 = handle != IntPtr.Zero;
			if (flag4)
			{
				try
				{
					DebuggerDetector.CheckRemoteDebuggerPresentHandler checkRemote = DebuggerDetector.GetCheckRemoteDebuggerPresent(intPtr, YWP.Y(50602));
					bool flag5 = checkRemote != null;
					if (flag5)
					{
						int num = CWP.Y(8568);
						bool flag6 = checkRemote(handle, ref num) != 0 && num != 0;
						if (flag6)
						{
							return CWP.Y(8572) != 0;
						}
					}
				}
				finally
				{
					DebuggerDetector.CloseHandle(handle);
				}
			}
			bool flag7 = (byte)CWP.Y(8576) != 0;
			try
			{
				DebuggerDetector.CloseHandle(new IntPtr(CWP.Y(8580)));
			}
			catch
			{
				flag7 = ((byte)CWP.Y(8584) != 0);
			}
			bool flag8 = flag7;
			if (flag8)
			{
				return CWP.Y(8588) != 0;
			}
			try
			{
				IntPtr userLib = DebuggerDetector.LoadLibrary(YWP.Y(50655));
				DebuggerDetector.EnumWindowsHandler enumWindows = DebuggerDetector.GetEnumWindows(userLib, YWP.Y(50676));
				bool flag9 = enumWindows != null;
				if (flag9)
				{
					DebuggerDetector.debuggerWindowFound = (CWP.Y(8592) != 0);
					enumWindows(new DebuggerDetector.EnumWindowsProc(DebuggerDetector.FindDebuggerWindow), IntPtr.Zero);
					bool flag10 = DebuggerDetector.debuggerWindowFound;
					if (flag10)
					{
						return CWP.Y(8596) != 0;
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
		return CWP.Y(8600) != 0;
	}
}
}
