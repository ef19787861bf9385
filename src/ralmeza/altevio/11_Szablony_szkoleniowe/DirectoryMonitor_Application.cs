/*
 * Helper state for the monitoring host form: task continuations, matchers that pair grid rows with
 * file system monitors by Guid, and a dynamic call-site slot for shortcuts. The continuations
 * report faults through GridHolder.ReportError and then ask the form to refresh its monitors on
 * the UI thread. The refresh callback is made on first use and cached.
 */
using CG.Controls.Grid.Data;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using IWshRuntimeLibrary;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        private sealed partial class FaultHandlerState
        {
            /// <summary>
            /// Only a faulted task is reported, flattened into a single exception list, and only
            /// then is a refresh queued.
            /// </summary>
            internal void OnTaskCompleted(Task task)
            {
                if (task.IsFaulted)
                {
                    GridHolder.ReportError(task.Exception.Flatten(), StringTable.GetString(57933), ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9604)));
                    // The ?? assignment builds the delegate once and reuses it on later calls.
                    ThreadHolder.InvokeOnUi(Owner, Callback ?? (Callback = RaiseCompleted));
                }
            }

            internal void RaiseCompleted()
            {
                Owner.RefreshMonitors(Owner, EventArgs.Empty);
            }
        }

        private sealed class RowMonitorMatcher
        {
            public TreeListRow Row;

            internal bool MatchesMonitor(FileSystemMonitor monitor)
            {
                Guid id = TimerHolder.GetMonitorId(monitor);
                // The row Tag is turned into text and parsed as a Guid, so a Tag without Guid text
                // makes the Guid constructor throw.
                return id.Equals(new Guid(Row.Tag.ToString()));
            }
        }

        private sealed class RefreshState
        {
            public List<FileSystemMonitor> Monitors;
            public MonitoringHostForm Owner;
            public Action Callback;

            internal void NotifyMonitors()
            {
                List<FileSystemMonitor> monitors = Monitors;
                // The delegate is stored in a static field on the first call, and PauseMonitor
                // then runs on each monitor in the list.
                Action<FileSystemMonitor> action = DelegateCache.StartMonitor;
                if (action == null)
                {
                    action = DelegateCache.Instance.PauseMonitor;
                    DelegateCache.StartMonitor = action;
                }
                monitors.ForEach(action);
            }

            /// <summary>
            /// The refresh is queued whether or not the task faulted, and a fault is reported
            /// first.
            /// </summary>
            internal void OnRefreshCompleted(Task task)
            {
                if (task.IsFaulted)
                {
                    GridHolder.ReportError(task.Exception.Flatten(), StringTable.GetString(58038), ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9608)));
                }
                SharedSlot16.Apply(Owner.monitorManager);
                ThreadHolder.InvokeOnUi(Owner, Callback ?? (Callback = RaiseRefreshed));
            }

            internal void RaiseRefreshed()
            {
                Owner.RefreshMonitors(Owner, EventArgs.Empty);
            }
        }

        private sealed class RestartRowContext
        {
            public TreeListRow Row;

            internal bool MatchesMonitor(FileSystemMonitor monitor)
            {
                Guid id = TimerHolder.GetMonitorId(monitor);
                return id.Equals(new Guid(Row.Tag.ToString()));
            }
        }

        private sealed class MonitorFilter
        {
            public FileSystemMonitor Monitor;

            internal bool MatchesRow(TreeListRow row)
            {
                Guid id = TimerHolder.GetMonitorId(Monitor);
                // Equals(object) compares with the boxed Tag, so this is true only when Tag holds
                // a Guid value, not its text.
                return id.Equals(row.Tag);
            }
        }

        private static class ShortcutCallSites
        {
            public static CallSite<Func<CallSite, object, IWshShortcut>> ShortcutCallSite;
        }
    }
}
