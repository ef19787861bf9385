/*
 * Holds the captured state and callbacks that the monitoring host form's lambdas and task
 * continuations use. DelegateCache wraps single holder or slot delegates in instance methods so
 * they can be cached and passed as Func or Action, for example to List.ForEach or Where. The
 * closure classes keep an Owner reference to the form plus the event, monitor or view they act on.
 * Their continuation methods check whether the task faulted, log the flattened exception through
 * GridHolder.Call, and pass a monitor list refresh to ThreadHolder.Call with the form. The matcher
 * classes hold one target and compare each candidate to it by reference, by Guid, or through
 * MacroNameMatcher.Matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.UI;
namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost {

        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// GetUiOrder and GetUiPriority2 both return StyleHolder.Invoke(ui), so they give the
            /// same value for the same UI object.
            /// </summary>
            internal int GetUiOrder(IMonitoringPluginUI ui)
            {
                return StyleHolder.Invoke(ui);
            }

            internal void LogTaskError(Task<bool> task)
            {
                // The exception is passed through CommandHolder.Call and the result goes to
                // InstanceSlot21.Call; unlike LogTaskFault, the aggregate exception is not
                // flattened first.
                InstanceSlot21.Call(CommandHolder.Call(task.Exception));
            }

            internal int GetUiPriority2(IMonitoringPluginUI ui)
            {
                return StyleHolder.Invoke(ui);
            }

            internal bool ShouldIncludeView(IView view)
            {
                return SharedSlot39.Invoke(view);
            }

            internal DateTime GetEventTimestamp(MonitoringEventArgs args)
            {
                return SharedSlot54.Invoke(args);
            }

            internal void LogTaskFault(Task task)
            {
                // Flattening puts exceptions from nested tasks at one level before they are logged
                // with a fixed message and argument array.
                GridHolder.Call(task.Exception.Flatten(), StringTable.GetString(49751), ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9528)));
            }

            internal void StartMonitor2(FileSystemMonitor monitor)
            {
                // The signature matches Action<FileSystemMonitor>, so MonitorListClosure.StartAll
                // can apply it to every monitor with List.ForEach.
                Normalizer.Invoke(monitor, IntTable.GetValue(9532) != 0);
            }

            internal void StopMonitor2(FileSystemMonitor monitor)
            {
                // FaultHandlerState.StopAll caches this method in DelegateCache.DisposeMonitor and
                // applies it to each monitor in its list.
                SharedSlot07.Invoke(monitor);
            }

            internal void PauseMonitor(FileSystemMonitor monitor)
            {
                SharedSlot40.Invoke(monitor);
            }

            internal void ResumeMonitor(FileSystemMonitor monitor)
            {
                // ResumeMonitor and RestartMonitor both invoke SharedSlot15, the same slot that
                // MonitorStopClosure.StopIfRequested calls.
                SharedSlot15.Invoke(monitor);
            }

            internal void RestartMonitor(FileSystemMonitor monitor)
            {
                SharedSlot15.Invoke(monitor);
            }
        }

        // Passes a monitoring event to the active views and queues it afterwards.
        private sealed class MonitorContinuation
        {
            public MonitoringHostForm Owner;
            public MonitoringEventArgs Args;

            internal void NotifyViews()
            {
                ICollection<IView> activeViews = Owner.views;
                // The filter delegate is built once from DelegateCache.Instance.IsViewActive and
                // stored in DelegateCache.ViewFilter, so later events reuse it without allocating
                // a new delegate.
                Func<IView, bool> filter = DelegateCache.ViewFilter ?? (DelegateCache.ViewFilter = DelegateCache.Instance.IsViewActive);
                foreach (IView view in activeViews.Where(filter))
                {
                    // Cancellation is checked before each view. A cancel stops delivery to the
                    // remaining views, but a view that is already handling the event finishes.
                    if (Owner.cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    // Each view is isolated from the others: its exception is logged and reported
                    // through OnPluginError, and the loop then moves on to the next view.
                    try
                    {
                        Iterator.Invoke(view, Args);
                    }
                    catch (Exception ex)
                    {
                        string message = StringTable.GetString(57480);
                        object[] logArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9536));
                        // The log arguments are the view's SharedSlot02 value, the formatted event
                        // args and the Renderer value, placed at indices read from IntTable.
                        logArgs[IntTable.GetValue(9540)] = SharedSlot02.Invoke(view);
                        logArgs[IntTable.GetValue(9544)] = CacheHolder.Call(Formatter.Invoke(Args));
                        logArgs[IntTable.GetValue(9548)] = Renderer.Invoke(Args);
                        GridHolder.Call(ex, message, logArgs);
                        Owner.OnPluginError(view, FormatHolder.Call(ex));
                    }
                }
            }

            internal void OnRefreshCompleted(Task task)
            {
                // A faulted refresh task is only logged, and the event is neither buffered nor
                // removed from pendingEvents.
                if (task.IsFaulted)
                {
                    GridHolder.Call(task.Exception.Flatten(), StringTable.GetString(57601), ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9552)));
                    return;
                }
                // Holding pendingEvents.SyncRoot makes the cancellation check, count test, Clear
                // and Add one step with respect to any other code that locks the same collection.
                lock (Owner.pendingEvents.SyncRoot)
                {
                    if (Owner.cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    if (Config.BufferEvents)
                    {
                        // The buffer is cleared only when it already holds more than the IntTable
                        // limit, so it never exceeds the limit plus one. With a limit of N, a
                        // buffer of N+1 events is emptied and the new event becomes its only
                        // entry.
                        if (Owner.pendingEvents.Count > IntTable.GetValue(9560))
                        {
                            Owner.pendingEvents.Clear();
                        }
                        Owner.pendingEvents.Add(Args);
                        Owner.autoSaveTimer.Enabled = IntTable.GetValue(9564) != 0;
                        string message = StringTable.GetString(57674);
                        object[] logArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9568));
                        logArgs[IntTable.GetValue(9572)] = Owner.pendingEvents.Count;
                        ResourceHolder.Call(message, logArgs);
                        return;
                    }
                    // When buffering is off, pending events are discarded, and the tray icon is
                    // updated only if the window state equals the IntTable value or the form is
                    // hidden.
                    Owner.pendingEvents.Clear();
                    Owner.autoSaveTimer.Enabled = IntTable.GetValue(9576) != 0;
                    if ((int)Owner.WindowState == IntTable.GetValue(9580) || !Owner.Visible)
                    {
                        Owner.UpdateTrayIcon(IntTable.GetValue(9584) != 0);
                    }
                }
            }
        }

        private sealed class OptionsViewMatcher
        {
            public IOptionsView Target;

            internal bool IsTarget(IOptionsView view)
            {
                // Compares by reference, so only the same instance matches. OptionsViewFilter
                // instead compares SharedSlot02 values through MacroNameMatcher.
                return view == Target;
            }
        }

        private sealed class OptionsViewFilter
        {
            public IOptionsView Target;

            internal bool MatchesTarget(IView view)
            {
                return MacroNameMatcher.Matches(SharedSlot02.Invoke(view), SharedSlot02.Invoke(Target));
            }
        }

        private sealed class MonitorContext
        {
            public Guid MonitorId;

            internal bool IsMonitorId(FileSystemMonitor monitor)
            {
                // All three MonitorContext methods compare the monitor's TimerHolder Guid with
                // MonitorId and return the same result.
                return TimerHolder.Invoke(monitor).Equals(MonitorId);
            }

            internal bool HasMonitorId(FileSystemMonitor monitor)
            {
                return TimerHolder.Invoke(monitor).Equals(MonitorId);
            }

            internal bool MatchesMonitorId(FileSystemMonitor monitor)
            {
                return TimerHolder.Invoke(monitor).Equals(MonitorId);
            }
        }

        private sealed class PluginUiContext
        {
            public IMonitoringPluginUI PluginUi;

            internal bool MatchesPluginUi(IMonitoringPlugin plugin)
            {
                // Matches a plugin to the UI by passing both SharedSlot02 values to
                // MacroNameMatcher.Matches, not by comparing references.
                return MacroNameMatcher.Matches(SharedSlot02.Invoke(plugin), SharedSlot02.Invoke(PluginUi));
            }
        }

        // Stops a single monitor and refreshes the list once the stop task is done.
        private sealed class MonitorStopClosure
        {
            public bool ShouldStop;
            public FileSystemMonitor Monitor;
            public MonitoringHostForm Owner;
            public Action OnCompleted;

            internal void StopIfRequested()
            {
                // When ShouldStop is false, no call is made.
                if (ShouldStop)
                {
                    SharedSlot15.Invoke(Monitor);
                }
            }

            internal void OnStopTaskCompleted(Task task)
            {
                if (task.IsFaulted)
                {
                    AggregateException error = task.Exception.Flatten();
                    string message = StringTable.GetString(57733);
                    object[] logArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9588));
                    // The log arguments carry DocketSorter's value for the monitor that failed to
                    // stop.
                    logArgs[IntTable.GetValue(9592)] = DocketSorter.Invoke(Monitor);
                    GridHolder.Call(error, message, logArgs);
                }
                // This runs whether or not the task faulted, so the monitor list is refreshed in
                // both cases. The RaiseStopped delegate is created on first use and kept in
                // OnCompleted.
                ThreadHolder.Call(Owner, OnCompleted ?? (OnCompleted = RaiseStopped));
            }

            internal void RaiseStopped()
            {
                Owner.RefreshMonitors(Owner, EventArgs.Empty);
            }
        }

        private sealed class PluginNameMatcher
        {
            public IMonitoringPlugin Plugin;

            internal bool MatchesPluginName(TreeListColumn column)
            {
                // Compares the column header text with Plugin's SharedSlot37 value, so it finds
                // the column that belongs to the plugin.
                return MacroNameMatcher.Matches(column.Text, SharedSlot37.Invoke(Plugin));
            }
        }

        private sealed class PluginViewState
        {
            public IView View;

            internal bool IsView(IView view)
            {
                return view == View;
            }
        }

        // Shows or hides a view tab when its menu item is toggled.
        private sealed class TabToggleClosure
        {
            public IView View;
            public TabPage Tab;
            public ToolStripMenuItem MenuItem;
            public MonitoringHostForm Owner;

            internal void OnToggleChanged(object sender, EventArgs e)
            {
                // Dispatcher gets the new checked state before the tab changes. Checking records
                // the view's SharedSlot02 value in Config and inserts the tab at the position read
                // from IntTable; unchecking removes both.
                Dispatcher.Invoke(View, MenuItem.Checked);
                if (MenuItem.Checked)
                {
                    Config.AddVisibleView(SharedSlot02.Invoke(View));
                    Owner.tabControl.TabPages.Insert(IntTable.GetValue(9596), Tab);
                    return;
                }
                Config.RemoveVisibleView(SharedSlot02.Invoke(View));
                Owner.tabControl.TabPages.Remove(Tab);
            }
        }

        private sealed class LogEntryContext
        {
            public MonitoringHostForm Owner;
            public object Sender;
            public LogEventArgs Args;

            internal void ForwardLog()
            {
                // Captures sender and args so ForwardLog can be passed as a parameterless
                // callback.
                Owner.AppendLogEntry(Sender, Args);
            }
        }

        private sealed class TreeRowGuidMatcher
        {
            public TreeListRow Row;

            internal bool MatchesRowGuid(FileSystemMonitor monitor)
            {
                Guid id = TimerHolder.Invoke(monitor);
                // Guid.Equals(object) is true only when Row.Tag is a boxed Guid with the same
                // value; a string tag holding the same Guid text does not match.
                return id.Equals(Row.Tag);
            }
        }

        // Starts a list of monitors and refreshes the list if starting failed.
        private sealed class MonitorListClosure
        {
            public List<FileSystemMonitor> Monitors;
            public MonitoringHostForm Owner;
            public Action OnComplete;

            internal void StartAll()
            {
                // Starts each monitor through StartMonitor2, using a delegate cached in
                // DelegateCache.StopMonitor.
                Monitors.ForEach(DelegateCache.StopMonitor ?? (DelegateCache.StopMonitor = DelegateCache.Instance.StartMonitor2));
            }

            internal void OnStartTaskCompleted(Task task)
            {
                // SharedSlot16 is invoked on monitorManager before the fault check, so it runs
                // whether the start succeeded or failed.
                SharedSlot16.Invoke(Owner.monitorManager);
                if (task.IsFaulted)
                {
                    GridHolder.Call(task.Exception.Flatten(), StringTable.GetString(57824), ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(9600)));
                    ThreadHolder.Call(Owner, OnComplete ?? (OnComplete = RaiseCompleted));
                }
            }

            internal void RaiseCompleted()
            {
                Owner.RefreshMonitors(Owner, EventArgs.Empty);
            }
        }

        private sealed class RowMonitorMatcher2
        {
            public TreeListRow Row;

            internal bool MatchesRowId(FileSystemMonitor monitor)
            {
                Guid id = TimerHolder.Invoke(monitor);
                // Parses Tag.ToString() into a Guid, so a string tag matches as well. A null Tag
                // throws NullReferenceException, and text that is not a Guid throws
                // FormatException.
                return id.Equals(new Guid(Row.Tag.ToString()));
            }
        }

        private sealed partial class FaultHandlerState
        {
            public List<FileSystemMonitor> Monitors;
            public MonitoringHostForm Owner;
            public Action Callback;

            internal void StopAll()
            {
                // Applies StopMonitor2 to every monitor in the list through the delegate cached in
                // DelegateCache.DisposeMonitor.
                Monitors.ForEach(DelegateCache.DisposeMonitor ?? (DelegateCache.DisposeMonitor = DelegateCache.Instance.StopMonitor2));
            }
        }
    }
}
