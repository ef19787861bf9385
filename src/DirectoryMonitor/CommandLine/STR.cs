namespace A
{
    using SyroNor.DirectoryMonitor.Common;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using SyroNor.Utility;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin;
    using SyroNor.DirectoryMonitor.Service;
    using SyroNor.Core.Monitoring;
    using SyroNor.DirectoryMonitor.UI;
    using Exceptionless;
    using System.Reflection;
    using System.ComponentModel;
    using System.Globalization;

	public static class STR
    {
        private static string commandLineUI;

        private static Func<Process, bool> processFilter;

        static STR()
        {
            string userName = IdentityHelper.GetCurrentUserName();
            char[] separators = PIR.W(HTR.W(8728));
            separators[HTR.W(8732)] = (char)HTR.W(8736);
            commandLineUI = userName.Split(separators).Last<string>();
        }

        internal static string Prefix
        {
            get
            {
                return commandLineUI;
            }
        }

        [STAThread]
        private static void Main(string[] args)
        {
            MTR.EF();
            GTR.ThrowIfDebugged();

            bool userInteractive = Environment.UserInteractive;
            if (!userInteractive)
            {
                Environment.Exit(HTR.W(8504));
            }

            bool flag2 = !NativeMethods.CheckStrongNameValid();
            if (flag2)
            {
                Environment.Exit(HTR.W(8508));
            }

            ExceptionlessConfiguration @default = ExceptionlessClient.Default.Configuration;
            QPR form;
            Assembly[] assemblies = IAR.W(HTR.W(8512));
            assemblies[HTR.W(8516)] = Type.GetTypeFromHandle(EAR.W()).Assembly;
            ExceptionlessConfigurationExtensions.ReadFromAttributes(@default, assemblies);
            ExceptionlessWindowsExtensions.Register(ExceptionlessClient.Default, HTR.W(8520) != 0);
            RunStartup();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(HTR.W(8524) != 0);
            ParseArguments(args);
            ProxyConfig.Load(new PathHelper(Prefix).ProxySettingsFile);
            bool flag3 = ProcessChecker.IsAlreadyRunning(DTR.W(23337), Prefix, HTR.W(8528) != 0);
            if (flag3)
            {
                string xExsDesc = DTR.W(35256);
                object[] service = ZXR.W(HTR.W(8532));
                service[HTR.W(8536)] = ProductInfo.ProductName;

                Log.Debug(xExsDesc, service);
                CultureInfo culture = CultureInfo.CurrentCulture;
                string format = PTR.MSG_ALREADY_RUNNING;
                object[] xExsRField = ZXR.W(HTR.W(8540));
                xExsRField[HTR.W(8544)] = ProductInfo.ProductName;
                xExsRField[HTR.W(8548)] = Prefix;

                MessageBox.Show(null, string.Format(culture, format, xExsRField), PTR.WARNING, (MessageBoxButtons)HTR.W(8552), (MessageBoxIcon)HTR.W(8556), (MessageBoxDefaultButton)HTR.W(8560), (MessageBoxOptions)HTR.W(8564));
            }
            else
            {
                NPR.W();
                bool flag4 = StartService();
                if (flag4)
                {
                    USW.W(PathHelper.UnlockKeysFile);
                    form = VAR.W;
                    try
                    {
                        try
                        {
                            form = new QPR();
                            form.W();
                            Application.Run(form);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            bool restarted = RestartElevated();
                        }
                    }
                    finally
                    {
                        bool flag5 = form != null && !form.IsDisposed;
                        if (flag5)
                        {
                            form.Dispose();
                            form = VAR.W;
                        }
                    }
                }
            }

            ProcessChecker.Dispose();
            ExceptionlessClient.Default.ProcessQueue();
        }

        internal static bool RestartElevated()
        {
	        string text = DTR.W(35319);
	        string value;
            if (!SXR.W(Constants.SingleUserName, Prefix))
            {
                value = string.Empty;
            }
            else
            {
                value = DTR.W(35330);
            }

            return UacHelper.RestartElevated(PXR.W(text, value));
        }

        internal static void Restart()
        {
            ProcessStartInfo pe = new ProcessStartInfo();
            pe.UseShellExecute = HTR.W(8568) != 0;
            pe.WorkingDirectory = Environment.CurrentDirectory;
            pe.FileName = Assembly.GetEntryAssembly().Location;
            pe.Arguments = string.Join(DTR.W(7194), Environment.GetCommandLineArgs().Skip(HTR.W(8572)));

            ProcessStartInfo processStartInfo = pe;
            bool flag = processStartInfo.Arguments.IndexOf(DTR.W(35319), (StringComparison)HTR.W(8576)) > HTR.W(8580);
            if (flag)
            {
                processStartInfo.Arguments = PXR.W(processStartInfo.Arguments, PXR.W(DTR.W(35347), processStartInfo.Arguments).TrimEnd(PIR.W(HTR.W(8584))));
            }

            Process process = Process.Start(processStartInfo);
            try
            {
                try
                {
                    Application.Exit();
                }
                catch (Exception x)
                {
                    Log.Error(x, DTR.W(35360), ZXR.W(HTR.W(8588)));
                    Environment.Exit(HTR.W(8592));
                }
            }
            finally
            {
                bool flag2 = process != null;
                if (flag2)
                {
                    process.Dispose();
                }
            }
        }

        private static void ParseArguments(string[] args)
        {
            bool flag = args.Length > HTR.W(8596);
            if (flag)
            {
                string xExsAD = DTR.W(35443);
                object[] service = ZXR.W(HTR.W(8600));
                service[HTR.W(8604)] = string.Join(DTR.W(7194), args);

                Log.Debug(xExsAD, service);
                bool flag2 = args.Contains(DTR.W(18087), StringComparer.OrdinalIgnoreCase) || args.Contains(DTR.W(35490), StringComparer.OrdinalIgnoreCase);
                if (flag2)
                {
                    commandLineUI = Constants.SingleUserName;
                }

                bool flag3 = args.Contains(DTR.W(35513), StringComparer.OrdinalIgnoreCase) || args.Contains(DTR.W(35522), StringComparer.OrdinalIgnoreCase);
                if (flag3)
                {
                    bool b = RestartElevated();
                }

                bool flag4 = args.Contains(DTR.W(35319), StringComparer.OrdinalIgnoreCase);
                if (flag4)
                {
                    for (short num = (short)HTR.W(8608); num < HTR.W(8624); num = (short)(num + HTR.W(8620)))
                    {
                        bool flag5 = !ProcessChecker.IsAlreadyRunning(DTR.W(23337), Prefix, HTR.W(8612) != 0);
                        if (flag5)
                        {
                            break;
                        }

                        Thread.Sleep(HTR.W(8616));
                    }

                    Process[] processes = Process.GetProcessesByName(DTR.W(23337));
                    if (processFilter == null)
                    {
                        processFilter = new Func<Process, bool>(IsOtherInstance);
                    }

                    IEnumerator<Process> iZ = processes.Where(processFilter).GetEnumerator();
                    try
                    {
                        while (iZ.MoveNext())
                        {
                            Process xCP = iZ.Current;
                            string text = DTR.W(35535);
                            object[] xDerivedW = ZXR.W(HTR.W(8628));
                            xDerivedW[HTR.W(8632)] = xCP.Id;

                            Log.Warn(text, xDerivedW);
                            try
                            {
                                xCP.Kill();
                            }
                            catch (Win32Exception ex)
                            {
                                Log.Error(ex, DTR.W(35681), ZXR.W(HTR.W(8636)));
                            }
                            catch (InvalidOperationException ex2)
                            {
                                Log.Error(ex2, DTR.W(35681), ZXR.W(HTR.W(8640)));
                            }
                            Thread.Sleep(HTR.W(8644));
                        }
                    }
                    finally
                    {
                        bool flag6 = iZ != null;
                        if (flag6)
                        {
                            iZ.Dispose();
                        }
                    }
                }

                bool flag7 = args.Contains(DTR.W(35760), StringComparer.OrdinalIgnoreCase);
                if (flag7)
                {
                    bool flag8 = args.Length > HTR.W(8648);
                    if (flag8)
                    {
                        string userName = IdentityHelper.GetCurrentUserName();
                        char[] separators = PIR.W(HTR.W(8652));
                        separators[HTR.W(8656)] = (char)HTR.W(8660);
                        string name = userName.Split(separators).Last<string>();

                        using (MonitorManager monitorManager = new MonitorManager(new PathHelper(name), (Action)null, ZER.W))
                        {
                            IEnumerable<FileSystemMonitor> enumerable2 = monitorManager.Load();
                            using (FileSystemMonitor Mm = monitorManager.Add(args[HTR.W(8664)]))
                            {
                                Mm.EventTypes = (MonitoringEventTypes)HTR.W(8668);
                                Mm.IncludeSubdirectories = HTR.W(8672) != 0;
                                monitorManager.Save();
                            }
                        }

                        Thread.Sleep(HTR.W(8676));
                        Environment.Exit(HTR.W(8680));
                    }
                }
            }
        }

        private static bool StartService()
        {
            Nullable<bool> NullableMeineid = default(Nullable<bool>);
            Nullable<bool> NullableHT = default(Nullable<bool>);
            Nullable<bool> NullableOR = default(Nullable<bool>);
            Nullable<bool> NullableKO = default(Nullable<bool>);
            Nullable<int> NullableNT = default(Nullable<int>);
            Nullable<bool> NullableFO = default(Nullable<bool>);
            Nullable<int> NullableHD = default(Nullable<int>);
            Nullable<bool> NullableOD = default(Nullable<bool>);
            Nullable<int> NullableBH = default(Nullable<int>);
            Nullable<DateTime> NullableJC = default(Nullable<DateTime>);
            Nullable<bool> NullableGS = default(Nullable<bool>);
            try
            {
                NPR.W(HTR.W(8684), PTR.SPLASH_SERVICE);
                bool flag2 = ServiceHelper.ServiceExists(Prefix);
                if (flag2)
                {
                    bool flag = (RestartElevated() ? 1 : 0) == HTR.W(8688);
                    if (flag)
                    {
                        if (Config.E && Config.A)
                        {
                            ServiceHelper.StartService(Prefix, HTR.W(8692) != 0);
                        }
                        else if (ServiceHelper.SendServiceCommand(Prefix, HTR.W(8696)))
                        {
                            GIR.W(ref NullableMeineid);
                            Nullable<bool> meineid = NullableMeineid;
                            GIR.W(ref NullableHT);
                            Nullable<bool> ht = NullableHT;
                            GIR.W(ref NullableOR);
                            Nullable<bool> xCPParam = NullableOR;
                            GIR.W(ref NullableKO);
                            Nullable<bool> ko = NullableKO;
                            QIR.W(ref NullableNT);
                            Nullable<int> nt = NullableNT;
                            GIR.W(ref NullableFO);
                            Nullable<bool> fo = NullableFO;
                            QIR.W(ref NullableHD);
                            Nullable<int> xCPParam2 = NullableHD;
                            Nullable<bool> rebootRequired = new Nullable<bool>(HTR.W(8700) != 0);
                            GIR.W(ref NullableOD);
                            Nullable<bool> od = NullableOD;
                            QIR.W(ref NullableBH);
                            Nullable<int> bh = NullableBH;
                            DIR.W(ref NullableJC);
                            Nullable<DateTime> xCPParam3 = NullableJC;
                            GIR.W(ref NullableGS);
                            Config.W(meineid, ht, xCPParam, ko, nt, fo, xCPParam2, rebootRequired, od, (string)null, (ISet<string>)null, (ISet<string>)null, bh, xCPParam3, NullableGS);
                        }
                    }

                    return flag;
                }
            }
            catch (InvalidOperationException ex)
            {
                Log.Error(ex, DTR.W(35773), ZXR.W(HTR.W(8704)));
                bool flag7 = UacHelper.IsProcessElevated();
                if (flag7)
                {
                    Log.Warn(DTR.W(35874));
                    ServiceHelper.StopServiceHeartbeat();
                    string empty = string.Empty;
                    DirectoryMonitorServiceInstaller.Uninstall(Prefix, out empty);
                    bool flag8 = !string.IsNullOrEmpty(empty);
                    if (flag8)
                    {
                        Log.Info(empty);
                    }

                    return HTR.W(8708) != 0;
                }

                return (RestartElevated() ? 1 : 0) == HTR.W(8712);
            }

            return HTR.W(8716) != 0;
        }

        private static void RunStartup()
        {
            FXR.W.Invoke();
        }

        private static bool IsOtherInstance(Process XYM)
        {
            if (XYM.Id != Process.GetCurrentProcess().Id)
            {
                return XYM.SessionId == Process.GetCurrentProcess().SessionId;
            }

            return HTR.W(8724) != 0;
        }
    }
}
