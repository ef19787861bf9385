namespace A {
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Security;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.ServiceProcess;
	using System.Threading;
	using System.Windows.Automation;
	using System.Windows.Forms;
	
	using SyroNor.Core.Logging;
	using SyroNor.Core.Monitoring;
	using SyroNor.Core.Plugin;
	using SyroNor.DirectoryMonitor.Common;
	using SyroNor.DirectoryMonitor.Service;
	using SyroNor.Utility;
	using SyroNor.DirectoryMonitor.UI;

	using Exceptionless;
	using System.Globalization;
	
	public static class Program
	{
		#region fields
		
		static string userName;
		internal static string UserName { get { return userName; } }
		#endregion
		#region Constructors
		static Program() {
			var parts = IdentityHelper.GetCurrentUserName().Split(@"\".ToCharArray());
			userName = parts.Last();
		}
		#endregion

		#region Methods

		/// <summary>
		/// Provides the main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			DQN.SA();
			YSN.qi();

			if (!Environment.UserInteractive) {
				Environment.Exit(3);
			}
			
			if (!NativeMethods.CheckStrongNameValid()) {
				Environment.Exit(4);
			}

			ExceptionlessClient.Default.Configuration.ReadFromAttributes(Assembly.GetExecutingAssembly(), typeof(Constants).Assembly);
			ExceptionlessClient.Default.Register();
			
			InitializeContext();

			try {
				File.WriteAllText(Path.Combine(PathHelper.AppSettingsDirectory, @"$80777B78-9287-479F-B856-0AF36128E227$"), @"CissRFFhUlVrc1dnUWdSVk1nVTFsRFUxUWdRMUJXVlV3Z1ZGaGFJRXhCVlZRZ1pqQXdPQT09");
			}
			catch (SecurityException pee) {
				if (pee != null) {
					if (RestartApplicationElevated()) {
						return;
					}
				}
			} 
			catch (UnauthorizedAccessException ex) {
				if (ex != null) {
					if (RestartApplicationElevated()) {
						return;
					}
				}
			} 
			catch (Exception ueg) {
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try {
				HandleArgs(args);
				ProxyConfig.Load(new PathHelper(UserName).ProxySettingsFile);
			}
			catch (UnauthorizedAccessException uae) {
				if (RestartApplicationElevated()) {
					return;
				}
				throw;
			}

			if (!ProcessChecker.IsAlreadyRunning(@"DirectoryMonitorUI", UserName, false)) {
				TSN.D();
				if (ShowSplashScreen()) {
					
					HWU.D(PathHelper.UnlockKeysFile);
					
					using (var form = new JSN()) {
						form.D();
						Application.Run(form);
					}
				}
			}
			else {
				Log.Debug(@"Application was already running. Exiting {0}.", ProductInfo.ProductName);

				var dialogResult = MessageBox.Show(null, string.Format(CultureInfo.CurrentCulture, RTN.MSG_ALREADY_RUNNING, ProductInfo.ProductName, UserName), RTN.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				
				var process = Process.GetProcessesByName(@"DirectoryMonitorUI").FirstOrDefault(prc => prc.Id != Process.GetCurrentProcess().Id && prc.SessionId == Process.GetCurrentProcess().SessionId);
				if (process != null) {
					if (process.MainWindowHandle != IntPtr.Zero) {
						try {
							var rootElement = AutomationElement.FromHandle(process.MainWindowHandle);
							if (rootElement.InvokeDirectoryMonitorUIWindow()) {
								try {
									rootElement.SetFocus();
								}
								catch (InvalidOperationException) {
									// Ignore this exception, this occurs when the AutomationElement is disabled.
								}
							}
						}
						catch (ElementNotAvailableException) {
							// Ignore this exception, this occurs when the window handle has disappeared by the time we query the UI Automation tree.
						}
					}
				}
			}
			ProcessChecker.Stop();
			ExceptionlessClient.Default.ProcessQueue();
		}


		internal static bool RestartApplicationElevated() {
			return UacHelper.RestartElevated(
				string.Format(CultureInfo.InvariantCulture, @"/instance:{0}",
				              string.Equals(Constants.SingleUserName, UserName, StringComparison.OrdinalIgnoreCase) ? @"Default" : string.Empty));
		}

		internal static void RestartApplication() {
			var psi = new ProcessStartInfo {
				UseShellExecute = true,
				WorkingDirectory = Environment.CurrentDirectory,
				FileName = Assembly.GetEntryAssembly().Location,
				Arguments = string.Join(" ", Environment.GetCommandLineArgs().Skip(1))
			};

			if (psi.Arguments.IndexOf(@"/instance:", StringComparison.Ordinal) > 0) {
				psi.Arguments = psi.Arguments.Replace(string.Format("{0}", psi.Arguments.Substring(psi.Arguments.IndexOf(@"/instance:", StringComparison.Ordinal))), string.Empty).TrimEnd(' ');
			}
			
			using (var process = Process.Start(psi)) {
				try {
					Application.Exit();
				}
				catch (Exception ex) {
					Log.Error(ex, "Error while restarting application.");
					Environment.Exit((int)SingleInstanceMonitorEvents.OpenProcessError);
				}
			}
		}

		static void HandleArgs(string[] args) {
			if (args.LongCount() > 0) {
				Log.Debug("Processing arguments: {0}.", string.Join(" ", args));
				
				if (args.Contains(@"/single", StringComparer.OrdinalIgnoreCase) || args.Contains(@"-single", StringComparer.OrdinalIgnoreCase)) {
					userName = Constants.SingleUserName;
				}
				if (args.Contains(@"/persistent", StringComparer.OrdinalIgnoreCase) || args.Contains(@"-persistent", StringComparer.OrdinalIgnoreCase)) {
					var success = RestartApplicationElevated();
				}
				if (args.Any(arg => arg.StartsWith(@"/instance:", StringComparison.OrdinalIgnoreCase))) {
					for (var i = 0; i < 10; i += 1) {
						if (!ProcessChecker.IsAlreadyRunning(@"DirectoryMonitorUI", UserName, true)) {
							break;
						}
						Thread.Sleep(500);
					}
					foreach (var process in Process.GetProcessesByName(@"DirectoryMonitorUI").Where(proc => proc.Id != Process.GetCurrentProcess().Id && proc.SessionId == Process.GetCurrentProcess().SessionId)) {
						Log.Warn(@"Killing (1): {0}.", process.Id);
						try {
							process.Kill();
						}
						catch (System.ComponentModel.Win32Exception ex) {
							Log.Error(ex, "Error while killing process.");
						}
						catch (InvalidOperationException ex) {
							Log.Error(ex, "Error while killing process.");
						}
						Thread.Sleep(1000);
					}
				}
				if (args.Contains(@"/add", StringComparer.OrdinalIgnoreCase)) {
					if (args.Length > 1) {
						var username = IdentityHelper.GetCurrentUserName();
						using (var manager = new MonitorManager(new PathHelper(username.Split(@"\".ToCharArray()).Last()))) {
							var monitors = manager.Load();
							using (var monitor = manager.Add(args[1])) {
								monitor.EventTypes = MonitoringEventTypes.All;
								monitor.IncludeSubdirectories = true;
								manager.Save();
							}
						}
						// Allow time for the config file to be updated
						Thread.Sleep(2500);
						Environment.Exit(5);
					}
				}
			}
		}

		static bool ShowSplashScreen() {
			try {
				TSN.D((int)Log.EventId.ControlConfigured, RTN.SPLASH_SERVICE);
				if (ServiceHelper.ServiceExists(UserName)) {
					var success = (RestartApplicationElevated() ? false : true);
					if (success) {
						// Check service startup mode
						if (Config.W) {
							if (Config.R) {
								ServiceHelper.StartService(UserName, true);
								return success;
							}
						}
						
						if (ServiceHelper.SendServiceCommand(UserName, (int)ServiceCommand.Heartbeat)) {
							Config.D(null, null, null, null, null, null, null, true, null, null, null, null, null, null, null);
						}
					}
					return success;
				}
			}
			
			catch (InvalidOperationException ex) {
				Log.Error(ex, "Error while checking for the existence of required services.");
				if (UacHelper.IsProcessElevated()) {
					Log.Warn(@"Service cannot start, queued service object has closed. Mark service for deletion and proceed.");
					ServiceHelper.StopServiceHeartbeat();
					var outMessage = string.Empty;
					DirectoryMonitorServiceInstaller.Uninstall(UserName, out outMessage);
					if (!string.IsNullOrEmpty(outMessage)) {
						Log.Info(outMessage);
					}
					return true;
				}
				return (RestartApplicationElevated() ? false : true);
			}
				
			return true;
		}
		

		static void InitializeContext() {
			Context.Initialize();
		}

		#endregion
	}
}
