using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Exceptionless;
using SyroNor.Utility;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.Service;

namespace A
{
public static class Program
{
	private static string userName;
	internal static string UserName
	{
		get
		{
			return Program.userName;
		}
	}
	static Program()
	{
		string currentUserName = IdentityHelper.GetCurrentUserName();
		char[] separator = EVP.Y(CWP.Y(8192));
		separator[CWP.Y(8196)] = (char)CWP.Y(8200);
		Program.userName = currentUserName.Split(separator).Last<string>();
	}
	[STAThread]
	private static void Main(string[] args)
	{
		WWP.NC();
		DebuggerDetector.EnsureNoDebugger();
		bool flag = !Environment.UserInteractive;
		if (flag)
		{
			Environment.Exit(CWP.Y(7968));
		}
		bool flag2 = !NativeMethods.CheckStrongNameValid();
		if (flag2)
		{
			Environment.Exit(CWP.Y(7972));
		}
		ExceptionlessConfiguration configuration = ExceptionlessClient.Default.Configuration;
		Assembly[] assemblies = GIP.Y(CWP.Y(7976));
		assemblies[CWP.Y(7980)] = Type.GetTypeFromHandle(AIP.Y()).Assembly;
		ExceptionlessConfigurationExtensions.ReadFromAttributes(configuration, assemblies);
		ExceptionlessWindowsExtensions.Register(ExceptionlessClient.Default, CWP.Y(7984) != 0);
		Program.Initialize();
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(CWP.Y(7988) != 0);
		Program.ProcessArguments(args);
		global::SyroNor.Utility.ProxyConfig.Load(new PathHelper(Program.UserName).ProxySettingsFile);
		bool flag3 = ProcessChecker.IsAlreadyRunning(YWP.Y(26256), Program.UserName, CWP.Y(7992) != 0);
		if (!flag3)
		{
			DXP.Y();
			bool flag4 = Program.PrepareService();
			if (flag4)
			{
				DKD.Y(global::SyroNor.DirectoryMonitor.Common.PathHelper.UnlockKeysFile);
				BKP mainForm = null;
				try
				{
					mainForm = new BKP();
					mainForm.Y();
					Application.Run(mainForm);
				}
				catch (UnauthorizedAccessException)
				{
					Program.RestartElevated();
				}
				finally
				{
					bool flag5 = mainForm != null;
					if (flag5)
					{
						bool flag6 = !mainForm.IsDisposed;
						if (flag6)
						{
							mainForm.Dispose();
							mainForm = null;
						}
					}
				}
			}
		}
		else
		{
			object[] debugArgs = FVP.Y(CWP.Y(7996));
			debugArgs[CWP.Y(8000)] = ProductInfo.ProductName;
			Log.Debug(YWP.Y(41019), debugArgs);
			object[] messageArgs = FVP.Y(CWP.Y(8004));
			messageArgs[CWP.Y(8008)] = ProductInfo.ProductName;
			messageArgs[CWP.Y(8012)] = Program.UserName;
			DialogResult dialogResult = MessageBox.Show(null, string.Format(CultureInfo.CurrentCulture, EXP.MSG_ALREADY_RUNNING, messageArgs), EXP.WARNING, (MessageBoxButtons)CWP.Y(8016), (MessageBoxIcon)CWP.Y(8020), (MessageBoxDefaultButton)CWP.Y(8024), (MessageBoxOptions)CWP.Y(8028));
		}
		ProcessChecker.Dispose();
		ExceptionlessClient.Default.ProcessQueue();
	}
	internal static bool RestartElevated()
	{
		return UacHelper.RestartElevated(EWP.Y(YWP.Y(41082), OWP.Y(Constants.SingleUserName, Program.UserName) ? YWP.Y(41093) : string.Empty));
	}
	internal static void Restart()
	{
		ProcessStartInfo processStartInfo = new ProcessStartInfo();
		processStartInfo.UseShellExecute = (CWP.Y(8032) != 0);
		processStartInfo.WorkingDirectory = Environment.CurrentDirectory;
		processStartInfo.FileName = Assembly.GetEntryAssembly().Location;
		processStartInfo.Arguments = string.Join(YWP.Y(7194), Environment.GetCommandLineArgs().Skip(CWP.Y(8036)));
		ProcessStartInfo si = processStartInfo;
		bool flag = si.Arguments.IndexOf(YWP.Y(41082), (StringComparison)CWP.Y(8040)) > CWP.Y(8044);
		if (flag)
		{
			si.Arguments = EWP.Y(si.Arguments, EWP.Y(YWP.Y(41110), si.Arguments).TrimEnd(EVP.Y(CWP.Y(8048))));
		}
		Process process = Process.Start(si);
		try
		{
			Application.Exit();
		}
		catch (Exception ex)
		{
			Log.Error(ex, YWP.Y(41123), FVP.Y(CWP.Y(8052)));
			Environment.Exit(CWP.Y(8056));
		}
		finally
		{
			bool flag2 = process != null;
			if (flag2)
			{
				((IDisposable)process).Dispose();
			}
		}
	}
	private static void ProcessArguments(string[] args)
	{
		bool flag = (int)JVP.Y(args) > CWP.Y(8060);
		if (flag)
		{
			object[] debugArgs = FVP.Y(CWP.Y(8064));
			debugArgs[CWP.Y(8068)] = string.Join(YWP.Y(7194), args);
			Log.Debug(YWP.Y(41206), debugArgs);
			bool flag2 = args.Contains(YWP.Y(20764), StringComparer.OrdinalIgnoreCase) || args.Contains(YWP.Y(41253), StringComparer.OrdinalIgnoreCase);
			if (flag2)
			{
				Program.userName = Constants.SingleUserName;
			}
			bool flag3 = args.Contains(YWP.Y(41276), StringComparer.OrdinalIgnoreCase) || args.Contains(YWP.Y(41285), StringComparer.OrdinalIgnoreCase);
			if (flag3)
			{
				Program.RestartElevated();
			}
			bool flag4 = args.Contains(YWP.Y(41082), StringComparer.OrdinalIgnoreCase);
			if (flag4)
			{
				for (short num = (short)CWP.Y(8072); num < CWP.Y(8088); num = (short)(num + CWP.Y(8084)))
				{
					bool flag5 = !ProcessChecker.IsAlreadyRunning(YWP.Y(26256), Program.UserName, CWP.Y(8076) != 0);
					if (flag5)
					{
						break;
					}
					Thread.Sleep(CWP.Y(8080));
				}
				IEnumerator<Process> enumerator = (from a in Process.GetProcessesByName(YWP.Y(26256))
				where a.Id != Process.GetCurrentProcess().Id && a.SessionId == Process.GetCurrentProcess().SessionId
				select a).GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Process current = enumerator.Current;
						object[] warnArgs = FVP.Y(CWP.Y(8092));
						warnArgs[CWP.Y(8096)] = current.Id;
						Log.Warn(YWP.Y(41298), warnArgs);
						try
						{
							current.Kill();
						}
						catch (Win32Exception ex)
						{
							Log.Error(ex, YWP.Y(41444), FVP.Y(CWP.Y(8100)));
						}
						catch (InvalidOperationException ex2)
						{
							Log.Error(ex2, YWP.Y(41444), FVP.Y(CWP.Y(8104)));
						}
						Thread.Sleep(CWP.Y(8108));
					}
				}
				finally
				{
					bool flag6 = enumerator != null;
					if (flag6)
					{
						enumerator.Dispose();
					}
				}
			}
			bool flag7 = args.Contains(YWP.Y(41523), StringComparer.OrdinalIgnoreCase);
			if (flag7)
			{
				bool flag8 = (int)JVP.Y(args) > CWP.Y(8112);
				if (flag8)
				{
					string currentUserName = IdentityHelper.GetCurrentUserName();
					char[] separator = EVP.Y(CWP.Y(8116));
					separator[CWP.Y(8120)] = (char)CWP.Y(8124);
					PathHelper pathHelper = new PathHelper(currentUserName.Split(separator).Last<string>());
					MonitorManager monitorManager = new MonitorManager(pathHelper, null, PNP.Y);
					using (monitorManager)
					{
						IEnumerable<FileSystemMonitor> enumerable = monitorManager.Load();
						FileSystemMonitor fileSystemMonitor = monitorManager.Add(args[CWP.Y(8128)]);
						try
						{
							fileSystemMonitor.EventTypes = (MonitoringEventTypes)CWP.Y(8132);
							fileSystemMonitor.IncludeSubdirectories = (CWP.Y(8136) != 0);
							monitorManager.Save();
						}
						finally
						{
							bool flag9 = fileSystemMonitor != null;
							if (flag9)
							{
								((IDisposable)fileSystemMonitor).Dispose();
							}
						}
					}
					Thread.Sleep(CWP.Y(8140));
					Environment.Exit(CWP.Y(8144));
				}
			}
		}
	}
	private static bool PrepareService()
	{
		bool result;
		try
		{
			DXP.Y(CWP.Y(8148), EXP.SPLASH_SERVICE);
			bool flag = ServiceHelper.ServiceExists(Program.UserName);
			if (flag)
			{
				bool flag2 = (Program.RestartElevated() ? 1 : 0) == CWP.Y(8152);
				if (flag2)
				{
					bool started = false;
					bool flag3 = Config.L;
					if (flag3)
					{
						bool flag4 = Config.I;
						if (flag4)
						{
							ServiceHelper.StartService(Program.UserName, CWP.Y(8156) != 0);
							started = true;
						}
					}
					if (!started)
					{
						bool flag5 = ServiceHelper.SendServiceCommand(Program.UserName, CWP.Y(8160));
						if (flag5)
						{
							Config.Y(new bool?(), new bool?(), new bool?(), new bool?(), new int?(), new bool?(), new int?(), new bool?(CWP.Y(8164) != 0), new bool?(), (string)null, (ISet<string>)null, (ISet<string>)null, new int?(), new DateTime?(), new bool?());
						}
					}
				}
				result = flag2;
			}
			else
			{
				result = (CWP.Y(8180) != 0);
			}
		}
		catch (InvalidOperationException ex)
		{
			Log.Error(ex, YWP.Y(41536), FVP.Y(CWP.Y(8168)));
			bool flag6 = UacHelper.IsProcessElevated();
			if (flag6)
			{
				Log.Warn(YWP.Y(41637));
				ServiceHelper.StopServiceHeartbeat();
				string empty = string.Empty;
				DirectoryMonitorServiceInstaller.Uninstall(Program.UserName, out empty);
				bool flag7 = !string.IsNullOrEmpty(empty);
				if (flag7)
				{
					Log.Info(empty);
				}
				result = (CWP.Y(8172) != 0);
			}
			else
			{
				result = ((Program.RestartElevated() ? 1 : 0) == CWP.Y(8176));
			}
		}
		return result;
	}
	private static void Initialize()
	{
		NWP.Y.Invoke();
	}
}
}
