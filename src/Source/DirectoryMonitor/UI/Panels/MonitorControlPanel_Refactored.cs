/*
 * Starts, refreshes and shuts down the form's file-system monitors and feeds monitoring events to
 * the loaded views, reading the form's shared monitorManager, eventsManager, views and
 * cancellationToken. BeginMonitoring and RequestRefresh do no work themselves; each hands an
 * action to ThreadHolder. StartupContext holds a sequence of startup steps, and most of them take
 * a Task and first pass it, with a description, to Continuation. DelegateCache supplies a single
 * shared instance whose methods serve as delegates for sorting, filtering, per-monitor checks and
 * fault logging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid.Data;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.UI;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// The action shows a busy state on monitorTree, then passes to ReloadMonitors whatever
        /// SharedSlot31 returns for the manager and both callbacks.
        /// </summary>
        private void BeginMonitoring()
        {
            Action action = delegate()
            {
                monitorTree.StartBusyWait();

                // Create all monitors as configured.
                ReloadMonitors(
                    SharedSlot31.c4c3c26c91b3d46715f84b3dc4b846192(
                        monitorManager,
                        OnMonitoringEvent,
                        OnPluginError
                    ),
                    IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(8128) != 0
                );
            };

            // BeginMonitoring runs none of the action itself; it only passes the form and the
            // action to ThreadHolder.
            ThreadHolder.cce32a022a75e7770467411a81589758d(this, action);
        }

        private void RequestRefresh()
        {
            Action action = delegate
            {
                // The form is passed as the sender, with EventArgs.Empty.
                this.RefreshMonitors(this, EventArgs.Empty);
            };

            ThreadHolder.cce32a022a75e7770467411a81589758d(this, action);
        }

        void WaitRandomThenStart()
        {
            // Next(250, 4000) returns 250 through 3999, so the calling thread blocks for a quarter
            // second to just under four seconds before RaiseStartup.
            System.Threading.Thread.Sleep(new Random().Next(250, 4000) * 1);

            RaiseStartup();
        }

        void Reload()
        {
            StartMonitoring();
        }

        #region Event Handlers
        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            // Pages whose Tag is not an IView leave the views untouched.
            var activeTabView = tabControl.TabPages[tabControl.SelectedIndex].Tag as IView;

            if(activeTabView != null)
            {
                // Views are refreshed when SharedSlot39 returns false for the active view, or when
                // ShouldIncludeView holds for every view; All returns true for an empty list.
                if(!SharedSlot39.c4c3c26c91b3d46715f84b3dc4b846192(activeTabView) || views.All(DelegateCache.Instance.ShouldIncludeView))
                {
                    // Refresh the UI for all loaded views.
                    foreach(var view in views)
                    {
                        // Every view, the active one included, first gets false and an empty event
                        // list.
                        Gatekeeper.c4c3c26c91b3d46715f84b3dc4b846192(view, false);

                        Timer2.c4c3c26c91b3d46715f84b3dc4b846192(view, new List<MonitoringEventArgs>(), cancellationToken);
                    }

                    // Events are sorted oldest first by GetEventTimestamp, and ToList makes a
                    // single list that is then passed on.
                    var orderedEvents = Worker.c4c3c26c91b3d46715f84b3dc4b846192(eventsManager)
                        .OrderBy(DelegateCache.Instance.GetEventTimestamp)
                        .ToList();

                    // Let the active view add all events.
                    Gatekeeper.c4c3c26c91b3d46715f84b3dc4b846192(activeTabView, true);
                    // This must follow the loop: the active view is also in views, so in the
                    // reverse order its last calls would be the false flag and the empty list.
                    Timer2.c4c3c26c91b3d46715f84b3dc4b846192(activeTabView, orderedEvents, cancellationToken);
                }
            }
        }

        private void ShutdownMonitors()
        {
            // Status messages go out before and after the manager is passed to GroupHolder.
            InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(49653));

            GroupHolder.c4c3c26c91b3d46715f84b3dc4b846192(monitorManager);

            InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(49700));
        }
        #endregion

        private bool IsUnidentified(FileSystemMonitor monitor)
        {
            System.Guid id = TimerHolder.c4c3c26c91b3d46715f84b3dc4b846192(monitor);
            // Guid.Equals compares values, so any monitor with the same id as GetSelectedId
            // matches.
            return id.Equals(GetSelectedId());
        }

        private bool IsUnidentifiedMonitor(FileSystemMonitor monitor)
        {
            System.Guid id = TimerHolder.c4c3c26c91b3d46715f84b3dc4b846192(monitor);
            return id.Equals(GetSelectedId());
        }

        private bool IsMonitorSelected(FileSystemMonitor monitor)
        {
            // Only TreeListRow entries count, and Tag is compared by reference, so an equal but
            // separate monitor object does not count as selected.
            return monitorTree.SelectedElements.OfType<TreeListRow>().FirstOrDefault(e => object.ReferenceEquals(e.Tag, monitor)) != null;
        }

        private sealed class StartupContext
        {
            /// <summary>
            /// Every step reads fields through host, so it must be set before any step runs.
            /// </summary>
            public MonitoringHostForm host;

            /// <summary>
            /// Its signature matches DelegateCache.LogIfFaulted; a null value makes each step that
            /// calls it throw.
            /// </summary>
            public Action<Task, string> Continuation;

            internal void LoadMonitors()
            {
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(56444));

                // Unlike BeginMonitoring, the result of SharedSlot31 is discarded here.
                SharedSlot31.c4c3c26c91b3d46715f84b3dc4b846192(host.monitorManager, host.OnMonitoringEvent, host.OnPluginError);
            }

            internal void ApplyMonitors(Task task)
            {
                Continuation(task, StringTable.GetString(56513));
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(56574));

                // A null result becomes an empty list, so ReloadMonitors never receives null.
                IEnumerable<FileSystemMonitor> monitors = SharedSlot01.c4c3c26c91b3d46715f84b3dc4b846192(host.monitorManager) ?? new List<FileSystemMonitor>();

                host.ReloadMonitors(monitors, IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9484) != 0);
            }

            internal void EnsureAutoStart(Task task)
            {
                Continuation(task, StringTable.GetString(56629));
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(56700));

                // Mapper runs only when TreeHolder returns true and ZipArchiver also accepts the
                // same PluginHostState value.
                if (TreeHolder.cce32a022a75e7770467411a81589758d())
                {
                    if (ZipArchiver.cce32a022a75e7770467411a81589758d(PluginHostState.cec9d55983e24b59d097baa3814d6d956))
                    {
                        Mapper.cce32a022a75e7770467411a81589758d(PluginHostState.cec9d55983e24b59d097baa3814d6d956);
                    }
                }
            }

            internal void ScanMonitorsParallel(Task task)
            {
                Continuation(task, StringTable.GetString(56775));
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(56842));

                IEnumerable<FileSystemMonitor> monitors = SharedSlot01.c4c3c26c91b3d46715f84b3dc4b846192(host.monitorManager);

                // CheckMonitor runs concurrently across monitors and catches its own exceptions,
                // so one failing monitor does not end the loop with an AggregateException.
                Parallel.ForEach(monitors, new Action<FileSystemMonitor>(DelegateCache.Instance.CheckMonitor));
            }

            internal void FinishStartup(Task task)
            {
                Continuation(task, StringTable.GetString(56899));
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(56948));

                // Timer settings are applied only after the continuation and the status message.
                host.ApplyTimerSettings();
            }

            internal void ReportStatus(Task task)
            {
                Continuation(task, StringTable.GetString(57001));
            }

            /// <summary>
            /// This step takes no Task and never calls Continuation.
            /// </summary>
            internal void RefreshViews()
            {
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(57046));

                IEnumerable<MonitoringEventArgs> source;
                // When EncoderHolder returns false, events come from TemplateHolder with an
                // IntTable value; otherwise the full set comes from Worker.
                if (!EncoderHolder.c4c3c26c91b3d46715f84b3dc4b846192(host.eventsManager))
                    source = TemplateHolder.c4c3c26c91b3d46715f84b3dc4b846192(host.eventsManager, IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9488));
                else
                    source = Worker.c4c3c26c91b3d46715f84b3dc4b846192(host.eventsManager);

                List<MonitoringEventArgs> orderedEvents = source.OrderBy(DelegateCache.Instance.ReadEventTime).ToList();

                // With no configured value, only the first view, if there is one, receives events;
                // otherwise every view whose StringTable prefix plus SharedSlot02 name equals the
                // value does, so several views or none may match.
                if (string.IsNullOrEmpty(Config.ce1e99872f63a1e512128c2501ad664b4))
                {
                    IView firstView = host.views.FirstOrDefault();
                    if (firstView != null)
                    {
                        // Here events are passed before the Gatekeeper flag, the opposite order to
                        // the tab handler.
                        Timer2.c4c3c26c91b3d46715f84b3dc4b846192(firstView, orderedEvents, host.cancellationToken);
                        Gatekeeper.c4c3c26c91b3d46715f84b3dc4b846192(firstView, IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9492) != 0);
                    }
                }
                else
                {
                    foreach (IView view in host.views)
                    {
                        if (Config.ce1e99872f63a1e512128c2501ad664b4.Equals(StringTable.GetString(35184) + SharedSlot02.c4c3c26c91b3d46715f84b3dc4b846192(view), (StringComparison)IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9496)))
                        {
                            Timer2.c4c3c26c91b3d46715f84b3dc4b846192(view, orderedEvents, host.cancellationToken);
                            Gatekeeper.c4c3c26c91b3d46715f84b3dc4b846192(view, IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9500) != 0);
                        }
                    }
                }
            }

            internal void CountEvents(Task task)
            {
                Continuation(task, StringTable.GetString(57101));
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(57164));

                StateHolder.c4c3c26c91b3d46715f84b3dc4b846192(host.eventsManager);
            }

            /// <summary>
            /// The task is ignored and Continuation is never called, so a fault in it is not
            /// reported here.
            /// </summary>
            internal void ApplyFilterSettings(Task task)
            {
                InstanceSlot21.cce32a022a75e7770467411a81589758d(StringTable.GetString(57219));

                GraphCanvas.c4c3c26c91b3d46715f84b3dc4b846192(host.controlHost);
            }

            internal void ReportCompletion(Task task)
            {
                Continuation(task, StringTable.GetString(57316));
            }
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Created once when the type initializes, so every method group taken from it binds to
            /// the same object.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            internal void LogIfFaulted(Task task, string description)
            {
                if (task.IsFaulted)
                {
                    // Flatten merges nested AggregateExceptions into one level; canceled or
                    // completed tasks log nothing.
                    GridHolder.cce32a022a75e7770467411a81589758d(task.Exception.Flatten(), description, ObjectArrayFactory.CreateObjectArray(IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9504)));
                }
            }

            internal void CheckMonitor(FileSystemMonitor monitor)
            {
                try
                {
                    // A failure is logged with the monitor's DocketSorter value and the message,
                    // then swallowed, so callers never see it.
                    SharedSlot15.c4c3c26c91b3d46715f84b3dc4b846192(monitor);
                }
                catch (Exception ex)
                {
                    string description = StringTable.GetString(57405);
                    object[] details = ObjectArrayFactory.CreateObjectArray(IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9508));
                    details[IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9512)] = DocketSorter.c4c3c26c91b3d46715f84b3dc4b846192(monitor);
                    details[IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9516)] = ex.Message;
                    GridHolder.cce32a022a75e7770467411a81589758d(ex, description, details);
                }
            }

            internal DateTime ReadEventTime(MonitoringEventArgs eventArgs)
            {
                // Key selector used by RefreshViews to sort events by time.
                return SharedSlot54.c4c3c26c91b3d46715f84b3dc4b846192(eventArgs);
            }

            internal bool IsViewActive(IView view)
            {
                // Gives SharedSlot39 a form usable as a delegate.
                return SharedSlot39.c4c3c26c91b3d46715f84b3dc4b846192(view);
            }

            internal int GetUiPosition(IMonitoringPluginUI pluginUI)
            {
                return StyleHolder.c4c3c26c91b3d46715f84b3dc4b846192(pluginUI);
            }

            internal string ResolvePath(string path)
            {
                // A non-empty path that has no DirectorySeparatorChar and starts with neither
                // StringTable prefix gets the first prefix and a separator; on Windows "logs"
                // becomes that prefix plus "\logs", while "a\b" is returned unchanged.
                if (!string.IsNullOrEmpty(path)
                    && !path.StartsWith(StringTable.GetString(56438), (StringComparison)IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9520))
                    && !path.Contains(Path.DirectorySeparatorChar)
                    && !path.StartsWith(StringTable.GetString(56441), (StringComparison)IntTable.c5ad213fb3bbdfabda989b5ca942ca41c(9524)))
                {
                    return StringTable.GetString(56438) + Path.DirectorySeparatorChar.ToString() + path;
                }

                // A null path becomes an empty string; an empty path is returned unchanged.
                return path ?? string.Empty;
            }
        }
    }
}
