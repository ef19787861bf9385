/*
 * Drives part of a Windows Forms window that acts as an IMonitoringPluginHost. It replays
 * monitoring events into plugin views, makes one view active when a tab is selected, and queues
 * and dispatches single events to the active views. It also handles the results of starting,
 * stopping, pausing and resuming file system monitors. The nested classes bundle the state their
 * methods need (the form, a monitor, a view or an event); many are predicates that match monitors
 * by Id, views by reference or plugins by name. Continuations log a faulted task first, and those
 * that refresh the form marshal the refresh back through Extensions.Invoke into the
 * RegisterDrive(sender, EventArgs) handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    public sealed partial class ClientEventArgs 
        : Form
        , IMonitoringPluginHost
    {
        #region Instance Methods

        private void SelectEditor()
        {
            // Passes two values from ToolbarInvoker to the two-argument ExtractActivator overload;
            // the second becomes a bool by testing it against zero, so any non-zero value means
            // true.
            this.ExtractActivator(ToolbarInvoker.ExtractActivator(6348), ToolbarInvoker.ExtractActivator(6352) != 0);
        }

        /// <summary>
        /// Registers a drive.
        /// </summary>
        private void RegisterDrive() => SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.UpdateXmlFile));

        /// <summary>
        /// Joins the assembly.
        /// </summary>
        private void JoinAssembly()
        {
            // Delegates straight to the parameterless DeployProject overload; the one-argument
            // DeployProject below is a row-selection predicate and is not what runs here.
            DeployProject();
        }

        /// <summary>
        /// This is the body that RegisterDrive hands to Extensions.Invoke. It raises the
        /// handler-shaped RegisterDrive(sender, EventArgs) overload with this form as sender, the
        /// same call kq, kr, ks and kt make from the nested continuation classes.
        /// </summary>
        private void UpdateXmlFile()
        {
            this.RegisterDrive(this, EventArgs.Empty);
        }

        /// <summary>
        /// Logs the error of a faulted task.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="message">The message.</param>
        private static void ExtractActivator(Task task, string message)
        {
            // Only a faulted task is logged; a canceled or successful task passes silently.
            // Flatten merges nested AggregateExceptions, so every inner exception reaches the log
            // in one entry.
            if (task.IsFaulted)
            {
                Log.Error(
                          task.Exception.Flatten(),
                          message,
                          DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(6356)));
            }
        }

        /// <summary>
        /// Starts the control host.
        /// </summary>
        /// <param name="task">The task.</param>
        private void ExtractActivator(Task task)
        {
            // The task's outcome is not inspected, so the control host is started even when the
            // preceding task failed.
            Log.Trace(Resources.StartingControlHost);
            this.dc.StartControlHost();
        }

        /// <summary>
        /// Loads the events.
        /// </summary>
        private void CleanFile()
        {
            Log.Trace(Resources.ClientEventArgs_LoadEvents_Author);
            // Reuses the events db already holds when HasEvents is true, and only otherwise calls
            // Load, so repeated calls do not reload.
            var events = (!this.db.HasEvents)
                             ? this.db.Load()
                             : this.db.Events;
            // Views get the events in ascending EventTime order. OrderBy is stable, so events with
            // equal times keep their original relative order.
            var monitoringEvents = events.OrderBy(monitoringEvent => monitoringEvent.EventTime)
                                         .ToList();
            // With no configured plugin name (null or empty), only the first view is restored. If
            // cv is empty, nothing happens at all.
            if (string.IsNullOrEmpty(Config.ExtractActivator))
            {
                var view = this.cv.FirstOrDefault();
                if (view != null)
                {
                    view.RestoreEvents(monitoringEvents, this.cx);
                    view.Active = ToolbarInvoker.ExtractActivator(6360) != 0;
                }

                return;
            }

            // Otherwise every view whose FileService result for its PluginName equals the
            // configured value is restored. The comparison mode comes from ToolbarInvoker cast to
            // StringComparison. Several matching views all receive the same list instance, and no
            // match leaves every view untouched.
            foreach (var view in this.cv)
            {
                if (!Config.ExtractActivator.Equals(
                                                    FileService.ExtractActivator(
                                                                                 Resources
                                                                                     .ClientEventArgs_LoadEvents_XPath,
                                                                                 view.PluginName),
                                                    (StringComparison)ToolbarInvoker.ExtractActivator(6364)))
                {
                    continue;
                }

                view.RestoreEvents(monitoringEvents, this.cx);
                view.Active = ToolbarInvoker.ExtractActivator(6368) != 0;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <param name="monitoringEvent">The monitoring event.</param>
        /// <returns></returns>
        private static DateTime ExtractActivator(MonitoringEventArgs monitoringEvent) => monitoringEvent.EventTime;

        /// <summary>
        /// Key selector returning a plugin's Priority; DetachIcon and TestProcess below return the
        /// same value.
        /// </summary>
        private static int ExtractActivator(IMonitoringPluginUI plugin) => plugin.Priority;

        /// <summary>
        /// Formats the folder path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        private static string jz(string path)
        {
            // Rewrites a path only when all three tests pass: it is non-empty, it does not start
            // with BackslashPrefix, and it has no directory separator. Such a bare name goes
            // through XmlFileOptions.ExtractActivator with the prefix and separator. A path that
            // already contains a separator, such as one with a folder part, comes back unchanged.
            if (!string.IsNullOrEmpty(path))
            {
                if (!path.StartsWith(Resources.BackslashPrefix, (StringComparison)ToolbarInvoker.ExtractActivator(6372)))
                {
                    if (!path.Contains(Path.DirectorySeparatorChar))
                    {
                        return XmlFileOptions.ExtractActivator(
                                                               Resources.BackslashPrefix
                                                             , Path.DirectorySeparatorChar
                                                             , path);
                    }
                }
            }

            // Null becomes string.Empty, so callers never receive null; an empty string is
            // returned as it is.
            return path ?? string.Empty;
        }

        private static int DetachIcon(IMonitoringPluginUI plugin) => plugin.Priority;

        private static int TestProcess(IMonitoringPluginUI plugin) => plugin.Priority;

        #endregion

        #region Instance Methods

        /// <summary>
        /// Activates the view of the selected tab.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ea">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CloseCommand(object sender, EventArgs ea)
        {
            // The view comes from the Tag of the currently selected tab through
            // DockingPaneType.ExtractActivator.
            var view = DockingPaneType.ExtractActivator(this.ek.TabPages[this.ek.SelectedIndex]
                                                 .Tag);
            // A tab whose Tag yields no view leaves every view as it is.
            if (view == null)
            {
                return;
            }

            // Nothing changes when the selected view is already active while at least one other
            // view is inactive. For example, with views A active and B and C inactive, selecting A
            // returns here, while selecting B falls through. If every view is active, even an
            // active selection falls through and everything is reset.
            if (view.Active && !this.cv.All(
                                            innerView
                                                => innerView
                                                    .Active))
            {
                return;
            }

            // Every view is reset before the selected one is filled. Reversing the order would
            // empty the selected view again in this loop.
            foreach (var innerView in this.cv)
            {
                innerView.Active = ToolbarInvoker.ExtractActivator(6376) != 0;

                // This resets the state of the view.
                innerView.RestoreEvents(new List<MonitoringEventArgs>(), this.cx);
            }

            // Reads db.Events directly, without the Load fallback used in CleanFile, and sorts by
            // EventTime as CleanFile does.
            var monitoringEvents = this.db.Events
                                       .OrderBy(monitoringEvent => monitoringEvent.EventTime)
                                       .ToList();

            view.Active = ToolbarInvoker.ExtractActivator(6380) != 0;
            view.RestoreEvents(monitoringEvents, this.cx);
        }

        private static bool ExtractActivator(IView view) => view.Active;

        private static DateTime DetachIcon(MonitoringEventArgs monitoringEvent) => monitoringEvent.EventTime;

        /// <summary>
        /// Five identical predicates follow, each matching a monitor whose Id equals jx(). jx is
        /// called again for every monitor tested.
        /// </summary>
        private bool ExtractActivator(FileSystemMonitor monitor)
        {
            var guid = monitor.Id;

            return guid.Equals(jx());
        }

        private bool DetachIcon(FileSystemMonitor monitor)
        {
            var guid = monitor.Id;

            return guid.Equals(jx());
        }

        private bool TestProcess(FileSystemMonitor monitor)
        {
            var guid = monitor.Id;

            return guid.Equals(jx());
        }

        private bool OrderStore(FileSystemMonitor monitor)
        {
            var guid = monitor.Id;

            return guid.Equals(jx());
        }

        private bool DisconnectToolbar(FileSystemMonitor monitor) => monitor
            .Id.Equals(jx());

        /// <summary>
        /// Looks for the first selected TreeListRow whose Tag equals the monitor's Id; OfType skips
        /// selected elements that are not rows. A missing row maps to 1 and a found row to 0, and
        /// the predicate holds when that flag equals the ToolbarInvoker value.
        /// </summary>
        private bool DeployProject(FileSystemMonitor monitor) => (this.en.SelectedElements.OfType<TreeListRow>()
                                                            .FirstOrDefault(
                                                                            new IconQueue
                                                                            {
                                                                                idDisposed =
                                                                                    monitor
                                                                            }
                                                                                .ExtractActivator) == null ? 1 : 0)
                                                       == ToolbarInvoker.ExtractActivator(6384);

        /// <summary>
        /// Starts the monitor with this form as its host; kb below does exactly the same.
        /// </summary>
        private void ka(FileSystemMonitor monitor)
        {
            monitor.StartMonitoring(this);
        }

        private void kb(FileSystemMonitor monitor)
        {
            monitor.StartMonitoring(this);
        }
        #endregion

        #region Nested Types

        /// <summary>
        /// Groups continuations that share the form (jh) and a logging delegate (idDisposed). Each
        /// method first passes the task and a resource message to that delegate and then does its
        /// own step, whatever the task's outcome.
        /// </summary>
        private sealed class PaneOptions
        {
            public Action<Task, string> idDisposed;

            public ClientEventArgs jh;

            public void ExtractActivator(Task task) => this.idDisposed(
                                                                 task
                                                               , Resources
                                                                     .DirectoryMonitor_RefreshMenuItem_Click_UpdateFc);

            /// <summary>
            /// After logging, this runs jh's parameterless DisconnectToolbar, stops the busy wait
            /// on en, and sets dh from a ToolbarInvoker value, in that order.
            /// </summary>
            public void DetachIcon(Task task)
            {
                this.idDisposed(task, Resources.DirectoryMonitor_HandleMonitoringError_UAcXcscx);
                Log.Trace(Resources.StdioWrapper_SetupMinidumpIfNotUnderDebugger_Prefix);

                this.jh.DisconnectToolbar();
                
                this.jh.en.StopBusyWait();
                this.jh
                    .dh = ToolbarInvoker.ExtractActivator(7940) != 0;
            }

            /// <summary>
            /// Starts the service heartbeat.
            /// </summary>
            /// <param name="task">The task.</param>
            public void TestProcess(Task task)
            {
                this.idDisposed(
                                task
                              , Resources
                                    .DirectoryMonitor_RefreshMenuItem_Click_UpdateMms);

                Log.Trace(Resources.SplitContainer_Panel2_UpdatedMms);

                // The heartbeat is started only in an elevated process and only for an existing
                // service; otherwise the step is skipped silently.
                if (UacHelper.IsProcessElevated())
                {
                    if (ServiceHelper.ServiceExists(ContextOptions.b_))
                    {
                        ServiceHelper.StartServiceHeartbeat(ContextOptions.b_);
                    }
                }
            }

            /// <summary>
            /// Starts the monitors.
            /// </summary>
            /// <param name="task">The task.</param>
            public void OrderStore(Task task)
            {
                this.idDisposed(
                                task
                              , Resources
                                    .DirectoryMonitor_RefreshMenuItem_Click_UpdateFc);

                Log.Trace(Resources.Icon_StartingMonitorsInTreeView);

                // Each monitor is started with the form as host. An exception from one monitor is
                // logged with its PathToMonitor and message, and the loop goes on to the next, so
                // one failure does not block the others.
                foreach (var monitor in this.jh.da.Monitors)
                {
                    try
                    {
                        var started = monitor.StartMonitoring(this.jh);
                    }
                    catch (Exception ex)
                    {
                        // The log arguments are built by DriveLayout and filled under keys taken
                        // from ToolbarInvoker.
                        var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(7944));
                        args[ToolbarInvoker.ExtractActivator(7948)] = monitor.PathToMonitor;
                        args[ToolbarInvoker.ExtractActivator(7952)] = ex.Message;
                        Log.Error(ex, Resources
                                          .SplitContainer_Panel2_StartingMonitorOop
                                  , args);
                    }
                }
            }

            public void DisconnectToolbar(Task task)
            {
                this.idDisposed(
                                task
                              , Resources
                                    .DirectoryMonitor_RefreshMenuItem_Click_UpdateFc);

                Log.Trace(Resources.ClearEventsSqlCe);
                // Trims db after the trace; this continuation does nothing else.
                var events = this.jh.db
                                 .TrimExcess();
            }
        }

        /// <summary>
        /// Pairs the form with one MonitoringEventArgs (ji). The Task overload queues or drops that
        /// event, and the parameterless overload dispatches it to the active views.
        /// </summary>
        private sealed class Node
        {
            #region Fields

            public ClientEventArgs idDisposed;

            public MonitoringEventArgs ji;

            #endregion

            #region Instance Methods

            public void ExtractActivator(Task task)

            {
                // On a faulted task the error is logged and the method returns before taking the
                // lock, so the collection is left untouched.
                if (task.IsFaulted)
                {
                    Log.Error(
                              task.Exception
                                      .Flatten()
                            , Resources.Icon_EventsQueueExceptionMessage
                            , DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(7956)));
                    return;
                }

                // Monitor.Enter with a ref flag requires that flag to be false on entry, so this
                // value must resolve to zero.
                var lockTaken = ToolbarInvoker.ExtractActivator(7960) != 0;
                object syncRoot = null;
                try
                {
                    // The entered object is kept in syncRoot so the finally block exits exactly
                    // the object that was locked. It exits only when lockTaken became true, which
                    // also covers Enter failing before the lock was acquired.
                    System.Threading.Monitor.Enter(syncRoot = this.idDisposed.cy.SyncRoot, ref lockTaken);
                    // Cancellation is checked inside the lock. Returning here still runs the
                    // finally block, so the lock is released.
                    if (this.idDisposed.cx.IsCancellationRequested)
                    {
                        return;
                    }

                    // When Config.RestoreEvents is set, the event is appended and ei is enabled,
                    // and the trace reports the new Count.
                    if (Config.RestoreEvents)
                    {
                        this.idDisposed.cy
                            .Add(this.ji);
                        this.idDisposed.ei.Enabled = ToolbarInvoker.ExtractActivator(7964) != 0;

                        var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(7968));
                        args[ToolbarInvoker.ExtractActivator(7972)] = this.idDisposed.cy.Count;
                        Log.Trace(
                                  Resources
                                      .Icon_EventQueuedToProcessMilestoneCount
                                , args);
                    }
                    else
                    {
                        // When restoring is off, nothing is kept: the collection is cleared rather
                        // than appended to.
                        this.idDisposed.cy
                            .Clear();
                        this.idDisposed.ei.Enabled = ToolbarInvoker.ExtractActivator(7976) != 0;

                        // The form's OrderStore(bool) is called only when WindowState, compared as
                        // an int, equals the ToolbarInvoker value or the form is not visible.
                        if ((int)this.idDisposed.WindowState ==
                            ToolbarInvoker.ExtractActivator(7980)
                            || !this.idDisposed.Visible)
                        {
                            this.idDisposed.OrderStore(ToolbarInvoker.ExtractActivator(7984) != 0);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(syncRoot);
                    }
                }
            }

            public void ExtractActivator()
            {
                // Where is lazy, so each view's Active flag is read when the loop reaches it.
                // Cancellation is checked before each view and stops the remaining ones.
                foreach (var view in this.idDisposed.cv.Where(ExtractActivator))
                {
                    if (this.idDisposed.cx.IsCancellationRequested)
                    {
                        break;
                    }

                    // A throwing view is logged with its plugin name, the event type's description
                    // and the event's FullPath. It is then reported to the form through
                    // ExtractActivator(view, PluginErrorEventArgs), and the loop continues with
                    // the next view.
                    try
                    {
                        view.HandleEvent(this.ji);
                    }
                    catch (Exception ex)
                    {
                        var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(7988));
                        args[ToolbarInvoker.ExtractActivator(7992)] = view.PluginName;
                        args[ToolbarInvoker.ExtractActivator(7996)] = this.ji.EventType.GetDescription();
                        args[ToolbarInvoker.ExtractActivator(8000)] = this.ji.FullPath;
                        Log.Error(
                                  ex
                                , Resources.HandlePluginEventError
                                , args);
                        
                        this.idDisposed
                            .ExtractActivator(
                                              view
                                            , new PluginErrorEventArgs(ex));
                    }
                }
            }

            private static bool ExtractActivator(IView view) => view.Active;

            #endregion
        }

        /// <summary>
        /// Matches only the very IOptionsView instance stored in idDisposed, by reference; an equal
        /// but different object does not match.
        /// </summary>
        private sealed class RegistryDesigner
        {

            #region Fields

            public IOptionsView idDisposed;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(IOptionsView view) => ReferenceEquals(
                                                                                     view
                                                                                   , this.idDisposed);

            #endregion
        }

        /// <summary>
        /// Matches a view whose PluginName agrees with the stored options view's PluginName under
        /// ViewTable.ExtractActivator.
        /// </summary>
        private sealed class ToolbarEventArgs
        {
            #region Fields

            public IOptionsView idDisposed;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(IView view) => ViewTable.ExtractActivator(view.PluginName, this.idDisposed.PluginName);

            #endregion
        }

        /// <summary>
        /// Holds a monitor Id. Its three identical predicates each match a FileSystemMonitor whose
        /// Id equals it.
        /// </summary>
        private sealed class RegistryConverter
        {
            #region Fields

            public Guid idDisposed;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(FileSystemMonitor monitor) => monitor.Id.Equals(this.
                                                                                                       idDisposed);

            public bool DetachIcon(FileSystemMonitor monitor) => monitor.Id.Equals(this.
                                                                                                   idDisposed);

            public bool TestProcess(FileSystemMonitor monitor) => monitor.Id.Equals(this
                                                                                                   .idDisposed);

            #endregion
        }

        /// <summary>
        /// Matches a plugin whose PluginName agrees with jk's PluginName under
        /// ViewTable.ExtractActivator.
        /// </summary>
        private sealed class PathQueue
        {
            #region Fields

            public RegistryConverter idDisposed;

            public IMonitoringPluginUI jk;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(IMonitoringPlugin plugin) => ViewTable.ExtractActivator(plugin
                                                                                                           .PluginName, this.jk.PluginName);

            #endregion
        }

        /// <summary>
        /// Handles starting one monitor (jl) hosted by the form. The parameterless method returns
        /// StartMonitoring's result. The Task&lt;bool&gt; overload logs a fault with the monitor's
        /// PathToMonitor and then, faulted or not, marshals kq onto the form to refresh it.
        /// </summary>
        private sealed class DomainFactory
        {
            public ClientEventArgs idDisposed;

            public FileSystemMonitor jl;


            public void ExtractActivator(Task<bool> task)
            {
                if (task.IsFaulted)
                {
                    var exception = task
                        .Exception.Flatten();
                    var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(8004));
                    args[ToolbarInvoker.ExtractActivator(8008)] = this.jl.PathToMonitor;
                    Log.Error(
                              exception, Resources.CannotStartMonitorExceptionMessage
                            , args);
                }
                
                SyroNor.Core.Plugin.Extensions.Invoke(this.idDisposed, new Action(this.kq));
            }

            public bool ExtractActivator() => this.jl.StartMonitoring(this.idDisposed);

            private void kq()
            {
                this.idDisposed.RegisterDrive(this.idDisposed, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Matches a tree column whose Text agrees with the plugin's DisplayName under
        /// ViewTable.ExtractActivator.
        /// </summary>
        private sealed class ToolboxFactory
        {
            #region Fields

            public DomainFactory idDisposed;

            public IMonitoringPlugin jm;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(TreeListColumn column) => ViewTable.ExtractActivator(column
                                                                                                          .Text, this.jm
                                                                                                        .DisplayName);

            #endregion
        }

        /// <summary>
        /// Matches only the stored IView instance, by reference.
        /// </summary>
        private sealed class SelectionStack
        {
            #region Fields

            public IView idDisposed;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(IView view) => ReferenceEquals(view, this.
                                                                                              idDisposed);

            #endregion
        }

        private sealed class TemplateStack
        {
            #region Fields

            public IView idDisposed;

            #endregion
        }

        private sealed class PcitureTree
        {
            #region Fields

            public TabPage idDisposed;

            #endregion
        }

        /// <summary>
        /// Click handler that toggles one plugin view from a menu item's Checked state. It sets the
        /// view's Enabled flag before changing the tabs in both branches.
        /// </summary>
        private sealed class TextFileToken
        {
            #region Fields

            public PcitureTree idDisposed;

            public TemplateStack jn;

            public ToolStripMenuItem jo;

            public ClientEventArgs jp;

            #endregion

            #region Instance Methods

            public void ExtractActivator(object sender, EventArgs e)
            {
                this.jn.idDisposed.Enabled = this.jo.Checked;
                // When checked, the plugin name goes to Config.DisconnectToolbar and the view's
                // tab is inserted at the position ToolbarInvoker gives. When unchecked, the name
                // goes to Config.OrderStore and the tab is removed.
                if (this.jo.Checked)
                {
                    Config.DisconnectToolbar(this.jn.idDisposed.PluginName);
                    this.jp.ek.TabPages.Insert(ToolbarInvoker.ExtractActivator(8012), this.idDisposed.idDisposed);
                    return;
                }

                Config.OrderStore(this.jn.idDisposed.PluginName);
                this.jp.ek.TabPages.Remove(this.idDisposed.idDisposed);
            }

            #endregion
        }

        private sealed class DialogOptions
        {
            #region Fields

            public TreeListRow idDisposed;

            #endregion

            #region Instance Methods

            /// <summary>
            /// Guid.Equals(object) is true only for a boxed Guid with the same value. A row whose
            /// Tag is null or holds any other type therefore never matches.
            /// </summary>
            public bool ExtractActivator(FileSystemMonitor monitor) => monitor.Id
                                                                                  .Equals(this
                                                                                              .idDisposed.Tag);

            #endregion
        }


        /// <summary>
        /// Handles stopping one monitor; the argument to StopMonitoring comes from ToolbarInvoker.
        /// </summary>
        private sealed class OptionsQueue
        {
            #region Fields

            public FileSystemMonitor idDisposed;

            public ClientEventArgs jq;

            #endregion

            #region Instance Methods

            public void ExtractActivator(Task<bool> task)
            {
                // A fault is logged with the monitor's path; only a task that did not fault leads
                // to da.Save. Both outcomes then marshal kr onto the form to refresh it.
                if (task.IsFaulted)
                {
                    var exception = task
                        .Exception.Flatten();
                    var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(8016));
                    args[ToolbarInvoker.ExtractActivator(8020)] = this.idDisposed.PathToMonitor;
                    Log.Error(
                              exception
                            , Resources.CannotStopMonitorExceptionMessage
                            , args);
                }
                else
                {
                    this.jq.da.Save();
                }

                SyroNor.Core.Plugin.Extensions.Invoke(this.jq, new Action(this.kr));
            }

            public bool ExtractActivator() => this.idDisposed.StopMonitoring(
                                                                     ToolbarInvoker.ExtractActivator(8024) != 0);

            private void kr()
            {
                this.jq.RegisterDrive(this.jq, EventArgs.Empty);
            }

            #endregion
        }

        /// <summary>
        /// Handles pausing one monitor. Unlike the stop and resume handlers it never calls da.Save,
        /// and it refreshes the form through ks after logging any fault.
        /// </summary>
        private sealed class ToolbarSet
        {
            #region Fields

            public FileSystemMonitor idDisposed;

            public ClientEventArgs jr;

            #endregion

            #region Instance Methods

            public void ExtractActivator(Task<bool> task)
            {
                if (task.IsFaulted)
                {
                    var exception = task
                        .Exception.Flatten();
                    var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(8028));
                    args[ToolbarInvoker.ExtractActivator(8032)] = this.idDisposed.PathToMonitor;
                    Log.Error(
                              exception
                            , Resources.CannotPauseMonitorExceptionMessage
                            , args);
                }

                SyroNor.Core.Plugin.Extensions.Invoke(this.jr, new Action(this.ks));
            }

            public bool ExtractActivator() => this.idDisposed.PauseMonitoring();

            private void ks()
            {
                this.jr.RegisterDrive(this.jr, EventArgs.Empty);
            }

            #endregion
        }

        /// <summary>
        /// Handles resuming one monitor with the form as host. da.Save runs only when the task did
        /// not fault, and the form is refreshed through kt either way.
        /// </summary>
        private sealed class ToolboxQueue
        {
            #region Fields

            public FileSystemMonitor idDisposed;

            public ClientEventArgs js;

            #endregion

            #region Instance Methods

            public void ExtractActivator(Task<bool> task)
            {
                if (task.IsFaulted)
                {
                    var exception = task
                        .Exception.Flatten();
                    var args = DriveLayout.ExtractActivator(ToolbarInvoker.ExtractActivator(8036));
                    args[ToolbarInvoker.ExtractActivator(8040)] = this.idDisposed.PathToMonitor;
                    Log.Error(
                              exception
                            , Resources.CannotResumeMonitorExceptionMessage
                            , args);
                }
                else
                {
                    this.js.da.Save();
                }

                SyroNor.Core.Plugin.Extensions.Invoke(this.js, new Action(this.kt));
            }

            public bool ExtractActivator() => this.idDisposed.ResumeMonitoring(this.js);

            private void kt()
            {
                this.js.RegisterDrive(this.js, EventArgs.Empty);
            }

            #endregion
        }

        /// <summary>
        /// Matches a tree row whose Tag equals the monitor's Id. DeployProject creates one instance
        /// per call to find the selected row for a monitor.
        /// </summary>
        private sealed class IconQueue
        {
            #region Fields

            public FileSystemMonitor idDisposed;

            #endregion

            #region Instance Methods

            public bool ExtractActivator(TreeListRow row) => this.idDisposed.Id
                                                                             .Equals(row.Tag);

            #endregion
        }

        #endregion
    }
}
