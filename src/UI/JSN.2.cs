using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using Action = System.Action;
using SyroNor.DirectoryMonitor.Common.Resources;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The main form of the application.
    /// </summary>
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Load initial monitors (async)
        /// <summary>
        /// Automatically add the monitors to UI
        /// </summary>
        private void LoadMonitors()
        {
            // The busy indicator is started on the form's thread before the monitors are loaded.
            this.Invoke(() =>
            {
                hk.StartBusyWait();
                D(fb.Load(D, D), true);
            });
        }
        #endregion

        #region Load initial views

        /// <summary>
        /// Automatically loads the monitors
        /// </summary>
        private void LoadViews()
        {
            Log.Trace("Start LoadViews");

            var monitors = fb.Load(D, D);
        }
        #endregion

        #region Load initial events (async)

        /// <summary>
        /// Loads it's saved events into the event buffer.
        /// </summary>
        private void LoadEvents()
        {
            Log.Trace("Start LoadEvents");

            // build an ordered list of the persisted events
            var events = !fc.HasEvents ? fc.Load() : fc.Events;
            // Events are restored in time order, oldest first.
            var ordered = events.OrderBy(ev => ev.EventTime).ToList();

            // restore the events to the remembered view, otherwise start with the first view
            if (string.IsNullOrEmpty(Config.RememberSelectedTab))
            {
                // With no remembered tab the first view is used. If there are no views, no events
                // are restored.
                var tempView = ew.FirstOrDefault();

                if (tempView != null)
                {
                    tempView.RestoreEvents(ordered, ey);
                    tempView.Active = true;
                }
            }
            else
            {
                foreach (var view in ew)
                {
                    // Tab names are "tabPage_" plus the plugin name, compared without case. Every
                    // matching view is restored and activated.
                    if (Config.RememberSelectedTab.Equals("tabPage_" + view.PluginName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        view.RestoreEvents(ordered, ey);
                        view.Active = true;
                    }
                }
            }
        }

        private void OnMonitorsAdded(Task t)
        {
            Log.Trace("Beginning Auto Start Logic");

            fd.StartControlHost();
        }

        #endregion

        #region Io-Schedule
        /// <summary>
        /// Auto refresh the treelistview
        /// </summary>
        private void RefreshTreeListViewControl()
        {
            this.Invoke(() => L(this, EventArgs.Empty));
        }

        private void RefreshTreeListViewControl(object sender, EventArgs e)
        {
            // The tab Tag holds its view. A tab whose Tag is not an IView gives null and changes
            // nothing.
            var selectedView = hh.TabPages[hh.SelectedIndex].Tag as IView;

            // A switch happens only when the selected view is inactive or every view is active.
            // Otherwise an active selected view keeps its events and nothing is rebuilt.
            if (selectedView != null && (selectedView.Active == false || ew.All(v => v.Active)))
            {
                // We are selecting this view, so we want it and ONLY it active.
                foreach (var view in ew)
                {
                    view.Active = false;
                    // Every view is emptied and deactivated first, so that afterwards only the
                    // selected view holds the ordered events.
                    view.RestoreEvents(new List<MonitoringEventArgs>(), ey);
                }

                var events = fc.Events;
                var orderedEvents = events.OrderBy(ev => ev.EventTime).ToList();
                selectedView.Active = true;
                selectedView.RestoreEvents(orderedEvents, ey);
            }
        }

        #endregion

        /// <summary>
        /// Automatically check the availability of the monitors
        /// </summary>
        private void CheckMonitorAvailability()
        {
            Log.Trace("Start CheckMonitorAvailability");
            fb.CheckAvailability();
        }

        #region Monitor updating (async)
        /// <summary>
        /// Updates the list of monitors in the UI.
        /// </summary>
        private void UpdateList(Task task)
        {
            // On a fault the rows are left as they are, but Z still runs and the busy wait still
            // stops.
            if (task.IsFaulted)
            {
                Log.Error(task.Exception.Flatten(), "Failed to check for monitors running as administrator");
                Z();
            }
            else
            {
                // update the monitor list
                foreach (TreeListRow row in hk.Rows)
                {
                    var rid = row;
                    // The row Tag holds the monitor Id. Rows with no matching monitor are left
                    // untouched and skip the refresh below.
                    var monitor = fb.Monitors.FirstOrDefault(m => m.Id.Equals(rid.Tag));

                    if (monitor == null)
                        continue;  // nothing else to do

                    if (monitor.Paused)
                    {
                        row.Cells[COL_ENABLED].Value = false;
                        row.Cells[COL_LIVE_STATE].CellImage = D(LiveState.Paused);
                    }
                    else if (monitor.Disabled)
                    {
                        row.Cells[COL_ENABLED].Value = false;
                        row.Cells[COL_LIVE_STATE].CellImage = D(LiveState.Disabled);
                    }
                    // default how we get the current state of the monitor enabled/disabled
                    else if (monitor.Enabled != (bool)row.Cells[COL_ENABLED].Value)
                    {
                        // This branch runs only when the enabled state differs from the grid, so
                        // the balloon below appears on a change rather than on every refresh.
                        row.Cells[COL_ENABLED].Value = monitor.Enabled;

                        if (monitor.Enabled && (monitor.RequiresAdmin && !UacHelper.IsProcessElevated()) ||
                            (monitor.IncludeEventUser && !monitor.UserDetectionRunning))
                        {
                            // If we are a non-admin then we can't run monitors that require admin so mark them as
                            // disabled.
                            row.Cells[COL_LIVE_STATE].CellImage = D(LiveState.Disabled);
                        }
                        else
                        {
                            row.Cells[COL_LIVE_STATE].CellImage = monitor.Enabled
                                ? D(LiveState.Running)
                                : D(LiveState.Stopped);
                        }

                        // The balloon is shown only while fh is set, and fh is cleared at the end
                        // of every update, so it applies to a single pass.
                        if (fh)
                        {
                            // No balloon appears while the screensaver runs or the workstation is
                            // locked.
                            if (monitor.Enabled && Config.ShowTrayTooltip && NativeMethods.IsScreensaverRunning() == false)
                            {
                                if (NativeMethods.IsWorkstationLocked() == false)
                                {
                                    fu.ShowBalloonTip(Config.BalloonNotificationTimeout,
                                        Resources.DIRECTORY_AVAILABLE,
                                        string.Format(CultureInfo.CurrentCulture,
                                            Resources.MSG_DIRECTORY_AVAILABLE, monitor.PathToMonitor),
                                        ToolTipIcon.Info);
                                }
                            }
                        }
                    }
                    else
                    {
                        // if the state isn't being updated elsewhere, ensure that we test in case we are meant to not be monitoring.
                        if (!Alphaleonis.Win32.Filesystem.Directory.Exists(monitor.PathToMonitor) && !System.IO.Directory.Exists(monitor.PathToMonitor))
                        {
                            row.Cells[COL_LIVE_STATE].CellImage = D(LiveState.Delayed);
                        }
                    }

                    // now handle the custom column for each loaded plugin
                    var index = hk.Columns.Count - monitor.MonitorPlugins.Count();

                    // Plugin columns are the last N columns of the grid. With 10 columns and 3
                    // plugins they are columns 7, 8 and 9, in the order of MonitorPlugins.
                    foreach (var monitorPlugin in monitor.MonitorPlugins)
                    {
                        if (row.Cells[index] != null)
                        {
                            row.Cells[index].Value = monitorPlugin.Enabled;
                        }
                        index++;
                    }

                    var optionsCell = row.Cells[COL_OPTIONS];
                    // The options cell stays enabled unless this row was just marked Delayed.
                    optionsCell.Enabled = row.Cells[COL_LIVE_STATE].CellImage != D(LiveState.Delayed);

                    hk.Refresh();
                }

                Z();
            }

            // The busy wait is stopped and both flags are cleared on both the fault and the
            // success path.
            hk.StopBusyWait();
            fh = false;
            fm = false;
        }

        /// <summary>
        /// Reports a failed check of the monitors.
        /// </summary>
        private void OnUpdateListFailed(Task task)
        {
            Log.Error(task.Exception.Flatten(), "Failed to check for monitors running as administrator");
            Z();
        }

        #endregion

        private bool Predicate(FileSystemMonitor monitor)
        {
            Guid id = monitor.Id;
            return id.Equals(qg());
        }

        /// <summary>
        /// Saves the monitors and refreshes the list when the task failed.
        /// </summary>
        private void SaveMonitors(Task task)
        {
            // The monitors are saved whether or not the task failed. The list is refreshed only
            // after a failure.
            fb.Save();
            if (task.IsFaulted)
            {
                Log.Error(task.Exception.Flatten(), "Failed to save the monitor.");
                this.Invoke(() => L(this, EventArgs.Empty));
            }
        }

        /// <summary>
        /// Refreshes the list when a monitor task failed.
        /// </summary>
        private void OnMonitorTaskCompleted(Task task)
        {
            if (task.IsFaulted)
            {
                Log.Error(task.Exception.Flatten(), "Monitor task failed.");
                this.Invoke(() => L(this, EventArgs.Empty));
            }
        }

        /// <summary>
        /// Updates the list of monitors in the UI.
        /// </summary>
        private void SaveAndUpdateList(Task t)
        {
            if (t.IsFaulted)
            {
                Log.Error(t.Exception.Flatten(), "Failed to update the monitors.");
            }
            // The save and the refresh run even after a fault, which is only logged.
            fb.Save();
            this.Invoke(() => L(this, EventArgs.Empty)); // not interested in the task anymore
        }

        private bool FsmIsSelected(FileSystemMonitor monitor)
        {
            Guid id = monitor.Id;
            return id.Equals(qg());
        }

        #region Context Menu Handlers

        private bool RowIsSelected(FileSystemMonitor monitor)
        {
            // Selected elements that are not rows are ignored. The result is true if any selected
            // row carries this monitor's Id.
            var selectedTreeListRow = hk.SelectedElements.OfType<TreeListRow>();
            var treeListRow = selectedTreeListRow.FirstOrDefault(c => c.Tag.Equals(monitor.Id));
            
            return (treeListRow != null);
        }
        #endregion
    }
}
