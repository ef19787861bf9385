/*
 * Private helpers of the BKP form that load monitors, show their status in the gn grid, switch
 * plugin views in the gk tab control and pass monitoring events to active views. Small nested
 * classes carry state into task continuations and LINQ predicates, each pointing back to the form
 * through an Owner field. The start sequence runs through ContinuationContext: after a
 * continuation logs any fault, StartControlHostContinuation calls StartMonitors, and
 * MonitorStartHandlerContinuation starts every monitor in parallel. Shared state includes
 * queuedEvents, guarded by its SyncRoot lock, the eb.IsCancellationRequested check, and the ek and
 * ep flags set when a status load completes. The busy indicator that RefreshMonitors starts is
 * stopped in OnLoadStatusesCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Monitoring;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.Utility;
using PluginExtensions = SyroNor.Core.Plugin.Extensions;

namespace A
{
    public sealed partial class BKP : Form, IMonitoringPluginHost
    {
        #region Private Methods

        /// <summary>
        /// Handler for a full refresh request; it hands RefreshMonitors to PluginExtensions.Invoke
        /// with this form as the target and does no work of its own.
        /// </summary>
        private void OnFullRefreshRequested()
        {
            PluginExtensions.Invoke(this, RefreshMonitors);
        }

        /// <summary>
        /// Handler for a monitor status change; it hands ReloadMonitorStatuses to
        /// PluginExtensions.Invoke with this form as the target.
        /// </summary>
        private void OnMonitorStatusChanged()
        {
            PluginExtensions.Invoke(this, ReloadMonitorStatuses);
        }

        private void OnStopRequested()
        {
            StopMonitoring();
        }

        /// <summary>
        /// Turns on the grid's busy indicator, loads monitors through ee.Load with the event and
        /// plugin-error callbacks, and repopulates the grid. The matching gn.StopBusyWait call in
        /// this file is at the end of OnLoadStatusesCompleted.
        /// </summary>
        private void RefreshMonitors()
        {
            gn.StartBusyWait();

            PopulateMonitors(ee.Load(OnMonitoringEvent, OnPluginError), true);
        }

        /// <summary>
        /// Runs LoadMonitorStatuses with this form as sender and empty event args, the same call
        /// the start and stop contexts make after a monitor changes state.
        /// </summary>
        private void ReloadMonitorStatuses()
        {
            LoadMonitorStatuses(this, EventArgs.Empty);
        }

        /// <summary>
        /// Logs only a task that faulted and has an exception. Flatten merges nested
        /// AggregateExceptions into one level, so the log shows every inner exception directly.
        /// </summary>
        private static void LogTaskFault(Task task, string message)
        {
            if (task.IsFaulted && task.Exception != null)
                Log.Error(task.Exception.Flatten(), message, new object[1]);
        }

        /// <summary>
        /// Reloads monitors through ee.Load with the same callbacks as RefreshMonitors. Unlike
        /// RefreshMonitors, it does not start the busy indicator or repopulate the grid.
        /// </summary>
        private void OnMonitorLoadRequested()
        {
            Log.Trace("DirectoryMonitorForm.MonitorManagerOnMonitorLoadRequested()");

            var monitors = ee.Load(OnMonitoringEvent, OnPluginError);
        }

        /// <summary>
        /// Starts the control host through eg once a monitor load task finishes. The task argument
        /// is not inspected, so the host starts even after a faulted load.
        /// </summary>
        private void OnMonitorLoadCompleted(Task task)
        {
            Log.Trace("DirectoryMonitorForm.MonitorManagerOnMonitorLoadCompleted()");

            eg.StartControlHost();
        }

        /// <summary>
        /// Gives the stored events, oldest first, to the view that was active when the
        /// configuration was saved.
        /// </summary>
        private void RestoreActiveViewEvents()
        {
            Log.Trace("DirectoryMonitorForm.OnLoad()");

            // Uses events already held by ef if there are any, and otherwise loads them. Either
            // way the result is sorted by EventTime before being handed to a view.
            var monitoringContexts = ef.HasEvents ? ef.Events : ef.Load();

            List<MonitoringEventArgs> events = (from monitoringEventArgs in monitoringContexts
                                               orderby monitoringEventArgs.EventTime
                                               select monitoringEventArgs).ToList<MonitoringEventArgs>();

            // With no saved active view, the first entry in dz gets the events and becomes active.
            // If dz is empty, nothing is restored.
            if (string.IsNullOrEmpty(Config.ActiveView))
            {
                var firstPluginView = this.dz.FirstOrDefault();

                if (firstPluginView != null)
                {
                    firstPluginView.RestoreEvents(events, this.eb);
                    firstPluginView.Active = true;
                }

                return;
            }

            // The saved name has the form "Plugin: <PluginName>" and is matched case-sensitively.
            // For example, "Plugin: Log" matches a view named "Log" but not "log". Every matching
            // view is restored, not just the first.
            foreach (var view in dz)
            {
                if (Config.ActiveView.Equals($"Plugin: {view.PluginName}", StringComparison.Ordinal))
                {
                    view.RestoreEvents(events, this.eb);
                    view.Active = true;
                }
            }
        }

        /// <summary>
        /// Key selector that returns an event's EventTime, for sorting events chronologically.
        /// </summary>
        private static DateTime GetEventTime(MonitoringEventArgs monitoringEvent)
        {
            return monitoringEvent.EventTime;
        }

        /// <summary>
        /// Key selector that returns a plugin UI's Priority. GetPriorityForOptions and
        /// GetPriorityForViews below return the same value.
        /// </summary>
        private static int GetPriority(IMonitoringPluginUI plugin)
        {
            return plugin.Priority;
        }

        /// <summary>
        /// Adds "%" and a directory separator in front of a bare name. Paths that already start
        /// with "%" or contain a separator are left as they are, and null becomes an empty string.
        /// Examples on Windows: "logs" becomes "%\logs", "%TEMP%\x" and "C:\data" are unchanged,
        /// and "" is returned as "".
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The argument cannot be null in this case.")]
        private static string PrefixPath(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                if (!path.StartsWith("%", StringComparison.Ordinal) && !path.Contains(Path.DirectorySeparatorChar))
                {
                    return "%" + Path.DirectorySeparatorChar + path;
                }
            }

            return path ?? string.Empty;
        }

        private static int GetPriorityForOptions(IMonitoringPluginUI plugin)
        {
            return plugin.Priority;
        }

        private static int GetPriorityForViews(IMonitoringPluginUI plugin)
        {
            return plugin.Priority;
        }

        /// <summary>
        /// Switches the active view when the user selects a tab. The selected tab page's Tag must
        /// hold an IView, or nothing happens.
        /// </summary>
        private void TabControlOnSelectedIndexChanged(object sender, EventArgs e)
        {
            var activeView = gk.TabPages[gk.SelectedIndex].Tag as IView;

            // Acts only if the selected view is not active yet, or if every view is active. For
            // example, with A active and B inactive, selecting B resets both and activates B,
            // while selecting A again does nothing.
            if (activeView != null && (activeView.Active == false || dz.All(IsViewActive)))
            {
                // Every view is first deactivated and given an empty event list, so only one view
                // ends up holding the events.
                foreach (IView view in dz)
                {
                    // Reset all.
                    view.Active = false;
                    view.RestoreEvents(new List<MonitoringEventArgs>(), this.eb);
                }

                var events = ef.Events;

                // Sorts ef.Events by time so the newly active view replays them oldest first, as
                // RestoreActiveViewEvents does at load.
                var orderedEvents = events
                        .OrderBy(GetEventTimeForView)
                        .ToList();

                activeView.Active = true;
                activeView.RestoreEvents(orderedEvents, this.eb);
            }
        }

        /// <summary>
        /// Predicate used by the All check in TabControlOnSelectedIndexChanged.
        /// </summary>
        private static bool IsViewActive(IView view)
        {
            return view.Active;
        }

        private static DateTime GetEventTimeForView(MonitoringEventArgs monitoringEvent)
        {
            return monitoringEvent.EventTime;
        }

        /// <summary>
        /// Hands ShowWatcherStatuses to PluginExtensions.Invoke with this form as the target.
        /// </summary>
        private void OnShowWatcherStatusesRequested()
        {
            PluginExtensions.Invoke(this, ShowWatcherStatuses);
        }

        /// <summary>
        /// Calls ShowFileSystemWatchersStatuses with true as its argument.
        /// </summary>
        private void ShowWatcherStatuses()
        {
            ShowFileSystemWatchersStatuses(true);
        }

        /// <summary>
        /// Logs a faulted status load and turns the form's controls back on, so the UI is usable
        /// again after the failure.
        /// </summary>
        private void OnLoadStatusesFaulted(Task task)
        {
            Log.Error(task.Exception.Flatten(), "DirectoryMonitorForm.PauseLoadHandlerContinuation()", new object[1]);

            EnableControlsAfterContinuation();
        }

        /// <summary>
        /// Continuation of a status load. It updates each grid row from its monitor, then turns
        /// controls back on, stops the busy indicator and sets ek to true and ep to false. The
        /// faulted path does the same cleanup without touching the rows.
        /// </summary>
        private void OnLoadStatusesCompleted(Task task)
        {
            if (task.IsFaulted)
            {
                Log.Error(task.Exception.Flatten(), "DirectoryMonitorForm.PauseLoadHandlerContinuation()", new object[1]);

                EnableControlsAfterContinuation();
            }
            else
            {
                foreach (TreeListRow row in gn.Rows)
                {
                    // Row.Tag holds a monitor Id. Guid.Equals(object) is true only when Tag is a
                    // boxed Guid with the same value, so rows tagged with anything else get no
                    // monitor.
                    var monitor = ee.Monitors.FirstOrDefault(m => m.Id.Equals(row.Tag));

                    if (monitor != null)
                    {
                        // The branches are checked in order: paused, then disabled, then an
                        // Enabled value that differs from the checkbox, then a missing directory.
                        // A paused monitor therefore shows the pause icon whatever its other flags
                        // are.
                        if (monitor.Paused)
                        {
                            row.Cells["EnabledColumn"].Value = false;
                            row.Cells["IconColumn"].CellImage = GetIcon(MonitorIcon.Pause);
                        }
                        else if (monitor.Disabled)
                        {
                            row.Cells["EnabledColumn"].Value = false;
                            row.Cells["IconColumn"].CellImage = GetIcon(MonitorIcon.Information);
                        }
                        else if (monitor.Enabled != (bool)row.Cells["EnabledColumn"].Value)
                        {
                            row.Cells["EnabledColumn"].Value = monitor.Enabled;

                            // Because && binds tighter than ||, the exclamation icon shows when
                            // the monitor is enabled but needs elevation the process lacks, or
                            // when IncludeEventUser is set while user detection is not running.
                            // Otherwise the enabled or disabled folder icon shows.
                            if (monitor.Enabled && (monitor.RequiresAdmin && !UacHelper.IsProcessElevated()) || monitor.IncludeEventUser && !monitor.UserDetectionRunning)
                            {
                                row.Cells["IconColumn"].CellImage = GetIcon(MonitorIcon.ExclamationMark);
                            }
                            else
                            {
                                row.Cells["IconColumn"].CellImage = monitor.Enabled ? GetIcon(MonitorIcon.FolderEnabled) : GetIcon(MonitorIcon.FolderDisabled);
                            }

                            // A balloon is shown only when ek is already true, the monitor has
                            // just become enabled, tray notifications are on, and neither the
                            // screensaver nor the workstation lock is active. ek is set to true at
                            // the end of this method.
                            if (ek && monitor.Enabled && Config.ShowTrayNotifications && !NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
                            {
                                this.ex.ShowBalloonTip(
                                        Config.TrayNotificationTimeout,
                                        SyroNor.DirectoryMonitor.Properties.Resources.DIRECTORY_AVAILABLE,
                                        string.Format(
                                                CultureInfo.CurrentCulture,
                                                SyroNor.DirectoryMonitor.Properties.Resources.MSG_DIRECTORY_AVAILABLE,
                                                monitor.PathToMonitor),
                                        ToolTipIcon.Info);
                            }
                        }
                        else if (!Alphaleonis.Win32.Filesystem.Directory.Exists(monitor.PathToMonitor))
                        {
                            if (!Directory.Exists(monitor.PathToMonitor))
                                row.Cells["IconColumn"].CellImage = GetIcon(MonitorIcon.FolderDisabled);
                        }
                    }

                    if (monitor != null)
                    {
                        // Plugin columns are the last columns of the grid, one for each plugin, in
                        // MonitorPlugins order. For example, with 8 columns and 3 plugins, the
                        // plugin flags go to columns 5, 6 and 7.
                        var columnIndex = gn.Columns.Count - monitor.MonitorPlugins.Count();

                        foreach (IMonitoringPlugin plugin in monitor.MonitorPlugins)
                        {
                            // The null check keeps a row without a cell at that index from
                            // throwing. The index still advances, so later plugins stay aligned
                            // with their columns.
                            if (row.Cells[columnIndex] != null)
                            {
                                row.Cells[columnIndex].Value = plugin.Enabled;
                            }

                            columnIndex += 1;
                        }
                    }

                    ((TreeListButtonCell)row.Cells["PauseColumn"]).Enabled = row.Cells["IconColumn"].CellImage == GetIcon(MonitorIcon.Pause);

                    gn.Refresh();
                }

                EnableControlsAfterContinuation();
            }

            gn.StopBusyWait();
            ek = true;
            ep = false;
        }

        /// <summary>
        /// Timer work that asks ee to check the availability of its monitors.
        /// </summary>
        private void CheckMonitorsAvailability()
        {
            Log.Trace("DirectoryMonitorForm.CheckMonitorsTimerOnTick()");

            ee.CheckAvailability();
        }

        /// <summary>
        /// Predicate that is true when the monitor's Id equals the Id of the selected row. The next
        /// four predicates make the same comparison.
        /// </summary>
        private bool IsCurrentMonitor(FileSystemMonitor monitor)
        {
            return monitor.Id.Equals(GetSelectedMonitorId());
        }

        private bool IsCurrentMonitorToEdit(FileSystemMonitor monitor)
        {
            return monitor.Id.Equals(GetSelectedMonitorId());
        }

        private bool IsCurrentMonitorToRemove(FileSystemMonitor monitor)
        {
            Guid id;
            return (id = monitor.Id).Equals(GetSelectedMonitorId());
        }

        private bool IsCurrentMonitorToPause(FileSystemMonitor monitor)
        {
            Guid id;
            return (id = monitor.Id).Equals(GetSelectedMonitorId());
        }

        private bool IsCurrentMonitorToResume(FileSystemMonitor monitor)
        {
            Guid id;
            return (id = monitor.Id).Equals(GetSelectedMonitorId());
        }

        /// <summary>
        /// True when no selected grid row matches the monitor, as decided by SelectedRowMatcher
        /// with its Monitor set.
        /// </summary>
        private bool IsNotSelected(FileSystemMonitor monitor)
        {
            var matcher = new SelectedRowMatcher();
            matcher.Monitor = monitor;

            var notSelected = gn.SelectedElements.OfType<TreeListRow>().FirstOrDefault(matcher.Matches) == null;

            return notSelected;
        }

        /// <summary>
        /// Starts a monitor with no exception handling, unlike StartMonitorSafely in
        /// ContinuationContext.
        /// </summary>
        private static void StartMonitor(FileSystemMonitor monitor)
        {
            bool monitorStarted = monitor.StartMonitoring();
        }

        private static void StartMonitorOnResume(FileSystemMonitor monitor)
        {
            bool monitorStarted = monitor.StartMonitoring();
        }
        #endregion // Private Methods


        #region Nested Types

        /// <summary>
        /// State for the task continuations of load, start, refresh and close. LogFault and Owner
        /// must both be set before a continuation runs, since every method here calls LogFault and
        /// most call Owner.
        /// </summary>
        private sealed class ContinuationContext
        {
            #region Static Fields

            /// <summary>
            /// Static delegate built on first use in MonitorStartHandlerContinuation and reused
            /// afterwards.
            /// </summary>
            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "StyleCop is having a tough time with this.")]
            private static Action<FileSystemMonitor> startMonitorAction;

            #endregion // Static Fields


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public Action<Task, string> LogFault;

            #endregion // Instance Fields

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            #endregion // Instance Fields

            #region Public Methods

            public void FullRefreshContinuation(Task task)
            {
                this.LogFault(task, "MonitoringControlHostOnFullRefreshRequestedContinuation");
            }

            /// <summary>
            /// Logs any fault, then calls the owner's StartMonitors, so this step runs whether or
            /// not the earlier task succeeded.
            /// </summary>
            public void StartControlHostContinuation(Task task)
            {
                this.LogFault(task, "MonitoringControlHostOnFullRefreshRequestedContinuation");

                Log.Trace("DirectoryMonitorForm.StartControlHostContinuation()");

                this.Owner.StartMonitors();
            }

            public void MonitorStartHandlerContinuation(Task task)
            {
                this.LogFault(task, "StartControlHostContinuation");

                Log.Trace("DirectoryMonitorForm.MonitorStartHandlerContinuation()");
                // Starts every monitor on thread-pool threads at once. StartMonitorSafely catches
                // each exception, so one failing monitor neither stops the others nor makes
                // Parallel.ForEach throw an AggregateException.
                Parallel.ForEach(this.Owner.ee.Monitors, startMonitorAction ?? (startMonitorAction = StartMonitorSafely));
            }

            public void ControlHostStartContinuation(Task task)
            {
                this.LogFault(task, "MonitorStartHandlerContinuation");

                Log.Trace("DirectoryMonitorForm->MonitoringControlHostOnStartContinuation()");

                // The service heartbeat starts only when the process is elevated and the named
                // service exists. Otherwise this continuation only logs.
                if (UacHelper.IsProcessElevated())
                {
                    if (ServiceHelper.ServiceExists(ServiceInfo.ServiceName))
                        ServiceHelper.StartServiceHeartbeat(ServiceInfo.ServiceName);
                }
            }

            public void FullRefreshRequestedContinuation(Task task)
            {
                this.LogFault(task, "MonitoringControlHostOnFullRefreshRequestedContinuation");

                Log.Trace("DirectoryMonitorForm.MonitoringControlHostOnFullRefreshRequestedContinuation()");

                // Repopulates the grid from the current monitors. A null list is replaced with an
                // empty one, so PopulateMonitors always receives a list.
                this.Owner.PopulateMonitors(this.Owner.ee.Monitors ?? new List<FileSystemMonitor>(), true);
            }

            public void LoadMonitorStatusesContinuation(Task task)
            {
                this.LogFault(task, "MonitoringControlHostOnStartContinuation");
            }

            /// <summary>
            /// Logs any fault and then calls TrimExcess on the owner's ef.
            /// </summary>
            public void FormCloseContinuation(Task task)
            {
                this.LogFault(task, "DirectoryMonitorFormOnCloseContinuation");

                Log.Trace("DirectoryMonitorForm.DirectoryMonitorFormOnCloseContinuation()");

                int trimmedEventsCount = this.Owner.ef.TrimExcess();
            }

            #endregion // Public Methods


            #region Private Methods

            /// <summary>
            /// Wrapper for Parallel.ForEach that logs a start failure along with the monitor's path
            /// and the exception message, instead of letting it escape.
            /// </summary>
            private static void StartMonitorSafely(FileSystemMonitor monitor)
            {
                try
                {
                    bool monitorStarted = monitor.StartMonitoring();
                }
                catch (Exception exception)
                {
                    Log.Error(exception, "", new object[] { monitor.PathToMonitor, exception.Message });
                }
            }

            #endregion // Private Methods
        }

        /// <summary>
        /// Carries one MonitoringEvent and its Owner form. It queues or clears the event depending
        /// on Config.PauseEvents, and passes the event to the active views.
        /// </summary>
        private sealed class EventContext
        {
            #region Static Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "StyleCop is having a tough time with this.")]
            private static Func<IView, bool> isActiveFilter;

            #endregion // Static Fields


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            #endregion // Instance Fields

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public MonitoringEventArgs MonitoringEvent;

            #endregion // Instance Fields

            #region Public Methods

            /// <summary>
            /// A faulted task is logged and the event is dropped. Otherwise all the queue work runs
            /// under the queuedEvents.SyncRoot lock, and the finally block releases it on each
            /// early return too.
            /// </summary>
            public void EventContinuation(Task task)
            {
                if (task.IsFaulted)
                {
                    Log.Error(task.Exception.Flatten(), "UIHelper.ResetMonitorServicesContinuation()", new object[1]);
                    return;
                }

                bool lockTaken = false;

                try
                {
                    Monitor.Enter(this.Owner.queuedEvents.SyncRoot, ref lockTaken);

                    // Once eb reports cancellation, the event is ignored and neither the queue nor
                    // the UI changes.
                    if (this.Owner.eb.IsCancellationRequested)
                    {
                        return;
                    }

                    if (Config.PauseEvents)
                    {
                        // The paused queue is bounded by clearing it, not by dropping the oldest
                        // entry. With 51 events queued, the next event empties the queue and is
                        // then added, leaving a count of 1.
                        if (this.Owner.queuedEvents.Count > 50)
                        {
                            this.Owner.queuedEvents.Clear();
                        }

                        this.Owner.queuedEvents.Add(this.MonitoringEvent);
                        // While events are paused the events button is disabled. It is turned back
                        // on in the else branch when pausing ends.
                        this.Owner.eventsToolStripButton.Enabled = false;

                        Log.Trace("DirectoryMonitorForm.MonitoringControlHostOnMonitoringEventArgsBreakageDetectedContinuation() - {0}-", this.Owner.queuedEvents.Count);
                    }
                    else
                    {
                        this.Owner.queuedEvents.Clear();
                        this.Owner.eventsToolStripButton.Enabled = true;

                        // The tray icon is updated only when the form is minimized or hidden. A
                        // visible, non-minimized form returns here after the queue is cleared.
                        if (this.Owner.WindowState != FormWindowState.Minimized && this.Owner.Visible)
                        {
                            return;
                        }

                        this.Owner.UpdateTrayIcon(false);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.Owner.queuedEvents.SyncRoot);
                    }
                }
            }

            /// <summary>
            /// Passes the event to every view in dz that is active, stopping as soon as eb reports
            /// cancellation.
            /// </summary>
            public void DispatchToActiveViews()
            {
                var activeViews = this.Owner.dz
                    .Where(isActiveFilter ?? (isActiveFilter = IsActive));

                foreach (var view in activeViews)
                {
                    if (this.Owner.eb.IsCancellationRequested)
                    {
                        break;
                    }

                    // Each plugin view is isolated: an exception is logged with the plugin name,
                    // the event type and the path, then reported through OnPluginError, and the
                    // loop goes on to the next view.
                    try
                    {
                        view.HandleEvent(this.MonitoringEvent);
                    }
                    catch (Exception exception)
                    {
                        // Catch any exceptions from the plugin.
                        Log.Error(exception, "UIHelper.MonitoringEventArgsContinuationByView()", new object[] { view.PluginName, this.MonitoringEvent.EventType.GetDescription(), this.MonitoringEvent.FullPath });
                        this.Owner.OnPluginError(view, new PluginErrorEventArgs(exception));
                    }
                }
            }

            #endregion // Public Methods


            #region Private Methods

            private static bool IsActive(IView view)
            {
                return view.Active;
            }

            #endregion // Private Methods
        }

        /// <summary>
        /// Predicate that matches an options view by reference identity, not by name.
        /// </summary>
        private sealed class OptionsViewMatch
        {
            #region Public Methods

            public bool Matches(IOptionsView view)
            {
                return object.ReferenceEquals(view, this.View);
            }

            #endregion // Public Methods

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IOptionsView View;

            #endregion
        }

        /// <summary>
        /// Predicate that matches a view whose PluginName equals the options view's PluginName,
        /// compared ordinally and case-sensitively.
        /// </summary>
        private sealed class OptionsViewNameMatch
        {
            #region Public Methods

            public bool Matches(IView view)
            {
                return view.PluginName.Equals(this.OptionsView.PluginName, StringComparison.Ordinal);
            }

            #endregion // Public Methods


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IOptionsView OptionsView;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Holds a monitor Id. The three predicates all compare a monitor's Id with it in the same
        /// way.
        /// </summary>
        private sealed class MonitorIdMatch
        {
            #region Public Methods

            public bool Matches(FileSystemMonitor monitor)
            {
                return monitor.Id.Equals(this.Id);
            }

            public bool MatchesToEdit(FileSystemMonitor monitor)
            {
                return monitor.Id.Equals(this.Id);
            }

            public bool MatchesToRemove(FileSystemMonitor monitor)
            {
                return monitor.Id.Equals(this.Id);
            }

            #endregion // Public Methods 


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public Guid Id;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Matches a monitoring plugin to a plugin UI by PluginName, compared ordinally. IdMatch is
        /// not read by Matches.
        /// </summary>
        private sealed class PluginNameMatch
        {
            #region Public Methods

            public bool Matches(IMonitoringPlugin plugin)
            {
                return plugin.PluginName.Equals(this.PluginUI.PluginName, StringComparison.Ordinal);
            }

            #endregion // Public Methods


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP.MonitorIdMatch IdMatch;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IMonitoringPluginUI PluginUI;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Pairs a monitor with the owner form. StartMonitoring runs the start, and
        /// StartContinuation handles the result.
        /// </summary>
        private sealed class StartMonitorContext
        {
            #region Public Methods

            /// <summary>
            /// Logs a faulted start with the monitor's path. Either way, it then reloads all
            /// monitor statuses on the owner through PluginExtensions.Invoke, so the grid is
            /// refreshed even after a failure.
            /// </summary>
            public void StartContinuation(Task<bool> task)
            {
                if (task.IsFaulted)
                {
                    Log.Error(task.Exception.Flatten(), "DirectoryMonitorForm.ToggleMonitoringStatusContinuationByActionPause()", new object[] { this.Monitor.PathToMonitor });
                }

                PluginExtensions.Invoke(this.Owner, ReloadStatuses);
            }

            public bool StartMonitoring()
            {
                return this.Monitor.StartMonitoring();
            }

            #endregion // Public Methods 


            #region Private Methods

            private void ReloadStatuses()
            {
                this.Owner.LoadMonitorStatuses(this.Owner, EventArgs.Empty);
            }

            #endregion // Private Methods


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public FileSystemMonitor Monitor;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Matches a grid column whose header text equals the plugin's DisplayName, compared
        /// ordinally. StartContext is not read by Matches.
        /// </summary>
        private sealed class ColumnMatch
        {
            #region Public Methods

            public bool Matches(TreeListColumn column)
            {
                return column.Text.Equals(this.Plugin.DisplayName, StringComparison.Ordinal);
            }

            #endregion // Public Methods 


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP.StartMonitorContext StartContext;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IMonitoringPlugin Plugin;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Predicate that matches a view by reference identity.
        /// </summary>
        private sealed class ViewMatch
        {
            #region Public Methods

            public bool Matches(IView view)
            {
                return object.ReferenceEquals(this.View, view);
            }

            #endregion // Public Methods 


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IView View;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Single-field box around a view, referenced from ViewMenuContext.ViewHolder.
        /// </summary>
        private sealed class ViewHolder
        {
            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public IView View;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Single-field box around a tab page, referenced from ViewMenuContext.PageHolder.
        /// </summary>
        private sealed class TabPageHolder
        {
            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public TabPage Page;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Click handler state for a view's menu item. It reads the View and Page through the
        /// holder objects when clicked.
        /// </summary>
        private sealed class ViewMenuContext
        {
            #region Public Methods

            /// <summary>
            /// The view's Enabled flag follows the menu item's Checked state. The choice is saved
            /// through Config.ShowView or Config.HideView before the tab is added or removed.
            /// </summary>
            public void MenuItemOnClick(object sender, EventArgs e)
            {
                this.ViewHolder.View.Enabled = this.MenuItem.Checked;

                if (this.MenuItem.Checked)
                {
                    Config.ShowView(this.ViewHolder.View.PluginName);
                    // Showing a view inserts its tab at index 0, so it becomes the first tab no
                    // matter where it was before it was hidden.
                    this.Owner.gk.TabPages.Insert(0, this.PageHolder.Page);
                }
                else
                {
                    Config.HideView(this.ViewHolder.View.PluginName);
                    this.Owner.gk.TabPages.Remove(this.PageHolder.Page);
                }
            }

            #endregion // Public Methods 


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public TabPageHolder PageHolder;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public ViewHolder ViewHolder;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public ToolStripMenuItem MenuItem;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Stores a log event's sender and args so that Raise can forward them to the owner's
        /// OnLogEvent later.
        /// </summary>
        private sealed class LogContext
        {
            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            #endregion // Instance Fields

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public object Sender;

            #endregion // Instance Fields

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public LogEventArgs Args;

            #endregion // Instance Fields

            #region Public Methods

            public void Raise()
            {
                this.Owner.OnLogEvent(this.Sender, this.Args);
            }

            #endregion // Public Methods
        }

        /// <summary>
        /// Predicate that matches a monitor whose Id equals the row's Tag. It is true only when Tag
        /// is a boxed Guid with the same value.
        /// </summary>
        private sealed class RowMatch
        {
            #region Public Methods

            public bool Matches(FileSystemMonitor monitor)
            {
                return monitor.Id.Equals(this.Row.Tag);
            }

            #endregion // Public Methods 


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public TreeListRow Row;

            #endregion // Instance Fields
        }

        /// <summary>
        /// Pairs a monitor with the owner form. StopMonitoring calls Monitor.StopMonitoring(true),
        /// and StopContinuation handles the result.
        /// </summary>
        private sealed class StopMonitorContext
        {
            #region Public Methods

            /// <summary>
            /// A faulted stop is logged with the path and nothing is saved. On success ee.Save
            /// runs. Either way, statuses are then reloaded on the owner through
            /// PluginExtensions.Invoke.
            /// </summary>
            public void StopContinuation(Task<bool> task)
            {
                if (task.IsFaulted)
                {
                    Log.Error(task.Exception.Flatten(), "DirectoryMonitorForm.ToggleMonitoringStatusContinuationByActionResume()", new object[] { this.Monitor.PathToMonitor });
                }
                else
                {
                    this.Owner.ee.Save();
                }

                PluginExtensions.Invoke(this.Owner, ReloadStatuses);
            }

            public bool StopMonitoring()
            {
                return this.Monitor.StopMonitoring(true);
            }

            #endregion // Public Methods 


            #region Private Methods

            private void ReloadStatuses()
            {
                this.Owner.LoadMonitorStatuses(this.Owner, EventArgs.Empty);
            }

            #endregion // Private Methods


            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public FileSystemMonitor Monitor;

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            #endregion // Instance Fields
        }

        private sealed partial class MonitorContext
        {
            #region Instance Fields

            /// <summary>
            /// Monitor and Owner fields of MonitorContext.
            /// </summary>
            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public FileSystemMonitor Monitor;

            #endregion // Instance Fields

            #region Instance Fields

            [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1206:DeclarationKeywordsMustFollowOrder", Justification = "The field are declared here so that the state object types are named.")]
            public BKP Owner;

            #endregion // Instance Fields
        }

        #endregion // Nested Types
    }
}
