using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
namespace A {
	internal sealed class DebuggerDetector {
		internal delegate int QueryDebugPortDelegate ( IntPtr ProcessHandle , Int32 ProcessInformationClass , out UInt32 debugPort , UInt32 ProcessInformationLength , out UInt32 ReturnLength );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , CharSet = CharSet.Ansi , ExactSpelling = true )]
		internal static extern QueryDebugPortDelegate GetQueryDebugPort ( IntPtr module , string procName );
		internal delegate int EnumWindowsProc ( IntPtr wnd , IntPtr lParam );
		[DllImport ( "user32.dll" , EntryPoint = "GetClassName" , CharSet = CharSet.Auto )]
		internal static extern int GetClassName ( IntPtr hWnd , StringBuilder className , int maxCount );
		[StructLayout ( LayoutKind.Sequential )]
		internal sealed class ProcessBasicInformation {
			internal IntPtr Reserved1;
			internal IntPtr PebBaseAddress;
			internal IntPtr Reserved2a;
			internal IntPtr Reserved2b;
			internal IntPtr UniqueProcessId;
			internal IntPtr Reserved3;
		}
		internal delegate int QueryBasicInformationDelegate ( IntPtr ProcessHandle , Int32 ProcessInformationClass , ProcessBasicInformation ProcessInformation , uint ProcessInformationLength , out uint ReturnLength );
		internal delegate int CheckRemoteDebuggerPresentDelegate ( IntPtr hProcess , ref int pbDebuggerPresent );
		[DllImport ( "kernel32.dll" , EntryPoint = "LoadLibrary" , CharSet = CharSet.Auto , SetLastError = true )]
		internal static extern IntPtr LoadLibrary ( string fileName );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , CharSet = CharSet.Ansi , ExactSpelling = true )]
		internal static extern EnumWindowsDelegate GetEnumWindows ( IntPtr module , string procName );
		[DllImport ( "kernel32.dll" , EntryPoint = "OpenProcess" , ExactSpelling = true )]
		internal static extern IntPtr OpenProcess ( uint desiredAccess , Int32 inheritHandle , uint processId );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetCurrentProcessId" , ExactSpelling = true )]
		internal static extern uint GetCurrentProcessId ();
		[DllImport ( "kernel32.dll" , EntryPoint = "CloseHandle" , ExactSpelling = true )]
		internal static extern int CloseHandle ( IntPtr handle );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , CharSet = CharSet.Ansi , ExactSpelling = true )]
		internal static extern CheckRemoteDebuggerPresentDelegate GetCheckRemoteDebuggerPresent ( IntPtr module , string procName );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , CharSet = CharSet.Ansi , ExactSpelling = true )]
		internal static extern IsDebuggerPresentDelegate GetIsDebuggerPresent ( IntPtr module , string procName );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , CharSet = CharSet.Ansi , ExactSpelling = true )]
		internal static extern DebuggerDetector.OutputDebugStringDelegate GetOutputDebugString ( IntPtr module , string procName );
		[DllImport ( "kernel32.dll" , EntryPoint = "GetProcAddress" , ExactSpelling = true , CharSet = CharSet.Ansi )]
		internal static extern DebuggerDetector.QueryBasicInformationDelegate GetQueryBasicInformation ( IntPtr module , string procName );
		internal delegate int IsDebuggerPresentDelegate ();
		[DllImport ( "kernel32.dll" , EntryPoint = "SetLastError" , ExactSpelling = true )]
		internal static extern void SetLastError ( uint errorCode );
		internal delegate void OutputDebugStringDelegate ( [MarshalAs ( UnmanagedType.LPStr )] string lpOutputString );
		private static bool debuggerWindowFound;
		internal delegate int EnumWindowsDelegate ( EnumWindowsProc lpEnumFunc , IntPtr lParam );
		private static int CheckWindow ( IntPtr hwnd , IntPtr lParam )
		{
			string[] debuggerClassNames = new string[] { FSN.D(48969) };
			string className = GetWindowClassName ( hwnd );
			for ( int i = 0 ; i < debuggerClassNames.Length ; i++ ) {
				if ( string.Compare ( className , debuggerClassNames[i] , false ) == 0 ) {
					debuggerWindowFound = true;
					return 0;
				}
			}
			return 1;
		}
		internal static string GetWindowClassName ( IntPtr hwnd )
		{
			var className = new StringBuilder ( 256 );
			GetClassName ( hwnd , className , className.Capacity );
			return className.ToString ();
		}
		internal static void EnsureNoDebugger()
		{
			if ( DebuggerDetector.IsDebuggerAttached() ) {
				string assemblyName = FSN.D(48984);
				throw new Exception ( string.Format ( FSN.D(49001), assemblyName ) );
			}		}
		internal static bool IsDebuggerAttached()
		{
			try {
				if ( Debugger.IsAttached ) return true;
				IntPtr kernel32 = LoadLibrary ( FSN.D(49128) );
				var isDebuggerPresent = GetIsDebuggerPresent ( kernel32 , FSN.D(49153) );
				if ( isDebuggerPresent != null )
					if ( isDebuggerPresent () != 0 ) return true;

				var pid = GetCurrentProcessId ();
				var processHandle = OpenProcess ( 0x400 , (int)0 , pid );
				if ( processHandle != IntPtr.Zero )
					try {
						var checkRemoteDebugger = GetCheckRemoteDebuggerPresent ( kernel32 , FSN.D(49188) );
						if ( checkRemoteDebugger != null ) {
							int pbDebuggerPresent = (int)0;
							if ( checkRemoteDebugger ( processHandle , ref pbDebuggerPresent ) != 0 )
								if ( pbDebuggerPresent != 0 )
									return true;
						}
					} finally {
						CloseHandle ( processHandle );
					}

				bool isDebuggerAttached = false;

				try {
					CloseHandle ( new IntPtr ( 0x4 ) );
				} catch {
					isDebuggerAttached = true;
				}

				if ( isDebuggerAttached ) return true;

				try {
					IntPtr user32 = LoadLibrary ( FSN.D(49241) );
					var enumWindows = DebuggerDetector.GetEnumWindows ( user32 , FSN.D(49262) );
					if ( enumWindows != null ) {
						debuggerWindowFound = false;
						enumWindows ( new EnumWindowsProc ( CheckWindow ) , IntPtr.Zero );

						if ( debuggerWindowFound ) {
							return true;
						}
					}
				} catch { }
			} catch { }

			return false;
		}
	}
}
