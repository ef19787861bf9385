using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.UI;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        internal void InitializeHost()
        {
            object[] titleArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3328));
            titleArgs[IntTable.Get(3332)] = InstanceSlot18.Invoke();
            titleArgs[IntTable.Get(3336)] = Application.ProductVersion;
            titleArgs[IntTable.Get(3340)] = PluginHostState.RuntimeVersion;
            this.Text = string.Format(CultureInfo.CurrentCulture, StringTable.GetString(30882), titleArgs);

            trayIcon.Text = InstanceSlot18.Invoke();

            var sw = Stopwatch.StartNew();
            ScheduleAt(IntTable.Get(3344), ImporterHolder.Invoke(), IntTable.Get(3348) != 0);

            columnSeparator.Visible = IntTable.Get(3352) != 0;
            exportAllMenuItem.Visible = IntTable.Get(3356) != 0;
            exitMenuItem2.Visible = IntTable.Get(3360) != 0;
            if (Config.IconVisibleInSecondaryMonitor)
            {
                filterSaveMenuItem.Visible = IntTable.Get(3364) != 0;
                this.helpProvider.HelpNamespace = ArchiveCatalog.Invoke() ??
                    this.helpProvider.HelpNamespace;
                if (File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30909))))
                {
                    var icon = new Icon(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30909)));
                    this.Icon = icon;
                    this.defaultIcon = icon;
                    if (File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30926))))
                    {
                        alertIcon = new Icon(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30926)));
                    }
                    else
                    {
                        alertIcon = icon;
                    }
                    if (File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30945))))
                    {
                        DefaultIcon = new Icon(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(30945)));
                    }
                    else
                    {
                        DefaultIcon = icon;
                    }
                }
            }
            UpdateTrayIcon(IntTable.Get(3368) != 0);
            CreateStartupShortcut(IntTable.Get(3372) != 0);
            ComposePlugins(IntTable.Get(3376));
            RebuildViews(IntTable.Get(3380));
            StartBackgroundChecks();
            ScheduleAt(IntTable.Get(3384), string.Empty, IntTable.Get(3388) != 0);
            if (Config.RunUpdateCheck)
            {
                ScheduleAt(IntTable.Get(3392), InstanceSlot40.Invoke(), IntTable.Get(3396) != 0);
                TimeSpan diff = InstanceSlot41.Invoke(Scheduler.Invoke());
                if (TimeSpanInequalityChecker.TimeSpansNotEqual(diff, TimeSpan.MinValue))
                {
                    object[] captionArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3400));
                    captionArgs[IntTable.Get(3404)] = this.Text;
                    captionArgs[IntTable.Get(3408)] = InstanceSlot36.Invoke();
                    captionArgs[IntTable.Get(3412)] = DateTime.Today.AddDays(diff.TotalDays).ToShortDateString();
                    this.Text = string.Format(CultureInfo.CurrentCulture, StringTable.GetString(30968), captionArgs);

                    object[] questionArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3416));
                    questionArgs[IntTable.Get(3420)] = diff.TotalDays;
                    var result = ShowMessage2(string.Format(CultureInfo.CurrentCulture, InstanceSlot12.Invoke(), questionArgs), InstanceSlot50.Invoke(), (HostMessageType)IntTable.Get(3424), IntTable.Get(3428) != 0);
                    expiryTimer.Start();
                }
                else if (!Config.BypassChecksOnMustIgnoreError)
                {
                    isTreeExpanded = IntTable.Get(3432) != 0;
                }
            }

            ScheduleAt(IntTable.Get(3436), InstanceSlot22.Invoke(), IntTable.Get(3440) != 0);
            if (Config.CheckPluginUI)
            {
                ScheduleAt(IntTable.Get(3444), string.Empty, IntTable.Get(3448) != 0);
                SplashForm.ResetState();
            }

            object[] startupArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3452));
            startupArgs[IntTable.Get(3456)] = StringTable.GetString(31173);
            startupArgs[IntTable.Get(3460)] = Math.Round(sw.Elapsed.TotalSeconds, IntTable.Get(3464));
            startupArgs[IntTable.Get(3468)] = PluginHostState.RuntimeVersion;
            startupArgs[IntTable.Get(3472)] = Application.ProductVersion;
            startupArgs[IntTable.Get(3476)] = Environment.Is64BitProcess ? StringTable.GetString(852) : StringTable.GetString(845);
            startupArgs[IntTable.Get(3480)] = TreeHolder.Invoke() ? StringJoiner.ConcatThreeStrings(StringTable.GetString(31180), WalletHolder.Invoke(), StringTable.GetString(31185)) : string.Empty;
            startupArgs[IntTable.Get(3484)] = Environment.MachineName;
            startupArgs[IntTable.Get(3488)] = Environment.OSVersion.VersionString;
            startupArgs[IntTable.Get(3492)] = Environment.NewLine;
            CurrencyHolder.Invoke(StringTable.GetString(30995), startupArgs);

            Merger.Invoke(Task.Factory.StartNew(new Action(WaitRandomThenStart)));

            Splitter.Invoke(Config.ImageOptimDelay);

            ProfileHolder.Invoke(Path.GetDirectoryName(FileFilter.Invoke()));
            Task.Factory.StartNew(new Action(LoadPluginSettings), cancellationToken, (TaskCreationOptions)IntTable.Get(3496), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void StartBackgroundChecks()
        {
            var context = new StartupContext();
            context.host = this;
            Action<Task, string> faultLogger = DelegateCache.FaultLogger;
            if (faultLogger == null)
            {
                faultLogger = new Action<Task, string>(DelegateCache.Instance.LogIfFaulted);
                DelegateCache.FaultLogger = faultLogger;
            }
            context.Continuation = faultLogger;

            monitorTree.StartBusyWait();

            TaskScheduler uiScheduler;
            if (SynchronizationContext.Current != null)
            {
                uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            }
            else
            {
                uiScheduler = TaskScheduler.Current;
            }

            Task.Factory.StartNew(new Action(context.LoadMonitors), cancellationToken, (TaskCreationOptions)IntTable.Get(3500), TaskScheduler.Default)
                .ContinueWith(new Action<Task>(context.ApplyMonitors), cancellationToken, (TaskContinuationOptions)IntTable.Get(3504), uiScheduler)
                .ContinueWith(new Action<Task>(context.EnsureAutoStart), cancellationToken, (TaskContinuationOptions)IntTable.Get(3508), TaskScheduler.Default)
                .ContinueWith(new Action<Task>(context.ScanMonitorsParallel), cancellationToken, (TaskContinuationOptions)IntTable.Get(3512), TaskScheduler.Default)
                .ContinueWith(new Action<Task>(context.FinishStartup), cancellationToken, (TaskContinuationOptions)IntTable.Get(3516), uiScheduler)
                .ContinueWith(new Action<Task>(context.ReportStatus), cancellationToken);

            Task.Factory.StartNew(new Action(context.RefreshViews), cancellationToken, (TaskCreationOptions)IntTable.Get(3520), uiScheduler)
                .ContinueWith(new Action<Task>(context.CountEvents), cancellationToken, (TaskContinuationOptions)IntTable.Get(3524), TaskScheduler.Default)
                .ContinueWith(new Action<Task>(context.ApplyFilterSettings), cancellationToken, (TaskContinuationOptions)IntTable.Get(3528), TaskScheduler.Default)
                .ContinueWith(new Action<Task>(context.ReportCompletion), cancellationToken, (TaskContinuationOptions)IntTable.Get(3532), TaskScheduler.Default);
        }

        private void LoadPluginSettings()
        {
            string pluginsSet = string.Empty;
            if (File.Exists(SharedSlot36.Call(pathHelper)))
            {
                pluginsSet = File.ReadAllText(SharedSlot36.Call(pathHelper));
            }

            var incompatiblePlugins = new Dictionary<string, object>();
            foreach (IMonitoringPluginUI item in pluginUis)
            {
                try
                {
                    if (string.IsNullOrEmpty(pluginsSet))
                    {
                        object[] initArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3536));
                        initArgs[IntTable.Get(3540)] = SharedSlot02.Call(item);
                        InboxHolder.Invoke(StringTable.GetString(31188), initArgs);
                        UndoStack.Call(item, QueueHolder.Invoke(SharedSlot02.Call(item), pluginsSet));
                    }
                    object[] doneArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3544));
                    doneArgs[IntTable.Get(3548)] = SharedSlot02.Call(item);
                    InboxHolder.Invoke(StringTable.GetString(31261), doneArgs);
                    SharedSlot10.Call(item, incompatiblePlugins, string.Empty);
                }
                catch (Exception exc)
                {
                    object[] errorArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(3552));
                    errorArgs[IntTable.Get(3556)] = SharedSlot02.Call(item);
                    GridHolder.Invoke(exc, StringTable.GetString(31336), errorArgs);
                }
            }
        }
    }
}
