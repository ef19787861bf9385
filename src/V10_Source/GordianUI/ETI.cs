/*
 * Loads file-system monitors, replays stored monitoring events into the plugin views, and keeps
 * the monitor grid in step with each monitor's state once background tasks finish. Refresh and
 * restore entry points pass work through SyroNor.Core.Plugin.Extensions.Invoke with this form as
 * target, and most of them end in RefreshMonitors. Task continuations for save, update, restore
 * and plugin UI refresh log a flattened exception when the task faulted, then decide whether to
 * refresh or restore events. Shared state includes the views list with its Active flags, the
 * events held by eventsManager, and the firstCheck and starting flags. The busy indicator started
 * in InternalRefreshMonitors is stopped at the end of HandleRefreshPluginUICompleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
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
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.UI
{
    public sealed partial class MonitorManagerForm : Form, IMonitoringPluginHost
    {
        private void RefreshManager()
        {
            // Routes the refresh through Extensions.Invoke with this form as target instead of
            // calling InternalRefreshMonitors directly.
            SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.InternalRefreshMonitors));
        }

        private void InternalRefreshMonitors()
        {
            // The busy indicator is stopped at the end of HandleRefreshPluginUICompleted, not in
            // this method.
            this.tlvMonitors.StartBusyWait();
            // Passes HandleMonitoringEvent and HandlePluginViewError into Load, then hands the
            // loaded monitors to MonitorsLoaded with false as the second argument.
            this.MonitorsLoaded(this.monitorManager.Load(new EventHandler<MonitoringEventArgs>(this.HandleMonitoringEvent), new EventHandler<PluginErrorEventArgs>(this.HandlePluginViewError)), false);
        }

        /// <summary>Restores the manager.</summary>
        private void RestoreManager()
        {
            // Restoring goes through the same Invoke path as RefreshManager and ends in
            // RefreshMonitors.
            SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.InternalRestoreMonitors));
        }

        private void InternalRestoreMonitors()
        {
            this.RefreshMonitors(this, EventArgs.Empty);
        }

        /// <summary>Loads the monitors.</summary>
        private void LoadMonitors()
        {
            Log.Trace("In MonitorManagerForm.LoadMonitors");
            // Registers the same two handlers as InternalRefreshMonitors, but the loaded monitors
            // are not passed on from here.
            IEnumerable<FileSystemMonitor> fileSystemMonitors = this.monitorManager.Load(new EventHandler<MonitoringEventArgs>(this.HandleMonitoringEvent), new EventHandler<PluginErrorEventArgs>(this.HandlePluginViewError));
        }

        /// <summary>Starts the monitors.</summary>
        private void StartMonitors()
        {
            Log.Trace("In MonitorManagerForm.StartMonitors");
            // Reads events from disk only when eventsManager holds none yet; otherwise it reuses
            // the events already in memory.
            FileSystemEventCollection source = !this.eventsManager.HasEvents ? this.eventsManager.Load() : this.eventsManager.Events;
            // Oldest events come first, so each view replays them in the order they happened.
            List<MonitoringEventArgs> list = source.OrderBy<MonitoringEventArgs, DateTime>(e => e.EventTime).ToList<MonitoringEventArgs>();
            // With no configured initial view, only the first view, if there is one, gets the
            // events. Otherwise every view whose PluginName matches the setting gets them.
            if (string.IsNullOrEmpty(Config.InitialSelectedView))
            {
                IView view = this.views.FirstOrDefault<IView>();
                if (view != null)
                {
                    view.RestoreEvents(list, this.cancellationToken);
                    // Each view that receives events is left inactive; SelectedTabIndexChanged is
                    // what sets a view to active.
                    view.Active = false;
                }
            }
            else
            {
                foreach (IView view in (IEnumerable<IView>)this.views)
                {
                    // Matching ignores case using the current culture, so a setting of "grid" also
                    // matches a plugin named "Grid".
                    if (Config.InitialSelectedView.Equals(view.PluginName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        view.RestoreEvents(list, this.cancellationToken);
                        view.Active = false;
                    }
                }
            }
        }

        /// <summary>Handles the get user credentials completed.</summary>
        /// <param name="task">The task.</param>
        private void GetUserCredentialsCompleted(Task task)
        {
            Log.Trace("In MonitorManagerForm.GetUserCredentialsCompleted");
            // Starts the control host whatever the task's outcome; task status is not checked.
            this.monitorHost.StartControlHost();
        }

        /// <summary>Handles the post back.</summary>
        private void HandlePostBack()
        {
            this.RefreshApplication();
        }

        private void RefreshAfterMonitorStarted()
        {
            this.RefreshMonitors(this, EventArgs.Empty);
        }

        private void SelectedTabIndexChanged(object sender, EventArgs e)
        {
            // A tab whose Tag is not an IView is ignored, and the method does nothing.
            IView view = this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Tag as IView;
            if (view != null)
            {
                // Returns early only when the selected view is already active and at least one
                // other view is not. For example, with three views all active, the method still
                // goes on and leaves only the selected one active.
                if (view.Active && !this.views.All<IView>((Func<IView, bool>)(v => v.Active)))
                    return;
                foreach (IView view1 in (IEnumerable<IView>)this.views)
                {
                    view1.Active = false;
                    // Each view is cleared with an empty event list before the selected view is
                    // refilled, so no inactive view keeps stale rows.
                    view1.RestoreEvents((IEnumerable<MonitoringEventArgs>)new List<MonitoringEventArgs>(), this.cancellationToken);
                }
                // Sorting by EventTime here matches the replay order used in StartMonitors.
                List<MonitoringEventArgs> list = this.eventsManager.Events.OrderBy<MonitoringEventArgs, DateTime>(e1 => e1.EventTime).ToList<MonitoringEventArgs>();
                view.Active = true;
                view.RestoreEvents((IEnumerable<MonitoringEventArgs>)list, this.cancellationToken);
            }
        }

        /// <summary>Handles the load completed.</summary>
        private void HandleLoadCompleted()
        {
            Log.Trace("In MonitorManagerForm.HandleLoadCompleted");
            this.monitorManager.CheckAvailability();
        }

        /// <summary>Handles the refresh plugin ui completed.</summary>
        /// <param name="task">The task.</param>
        private void HandleRefreshPluginUICompleted(Task task)
        {
            // A faulted refresh skips the row updates but still restores events, stops the busy
            // indicator and clears firstCheck and starting.
            if (task.IsFaulted)
            {
                Log.Error(task.Exception.Flatten(), "Handle refresh status of plugin ui(s) completed");
                this.RestoreEvents();
            }
            else
            {
                foreach (TreeListRow row in this.tlvMonitors.Rows)
                {
                    // Guid.Equals(object) is true only when row.Tag holds the monitor's Id as a
                    // boxed Guid. A row with no matching monitor is left as it is.
                    FileSystemMonitor fileSystemMonitor = this.monitorManager.Monitors.FirstOrDefault<FileSystemMonitor>((Func<FileSystemMonitor, bool>)(monitor => monitor.Id.Equals(row.Tag)));
                    if (fileSystemMonitor != null)
                    {
                        // Checks run in a fixed order: Paused, then Disabled, then a change in
                        // Enabled, then whether the directory exists. Only the first check that
                        // matches updates the status.
                        if (fileSystemMonitor.Paused)
                        {
                            row.Cells["enableDisableMonitor"].Value = (object)false;
                            row.Cells["status"].CellImage = this.GetStateImage(EState.Paused);
                        }
                        else if (fileSystemMonitor.Disabled)
                        {
                            row.Cells["enableDisableMonitor"].Value = (object)false;
                            row.Cells["status"].CellImage = this.GetStateImage(EState.PermissionsError);
                        }
                        else if (fileSystemMonitor.Enabled != (bool)row.Cells["enableDisableMonitor"].Value)
                        {
                            row.Cells["enableDisableMonitor"].Value = (object)fileSystemMonitor.Enabled;
                            // A monitor shows the user-state image when it is enabled but either
                            // needs admin rights the process lacks or needs event-user detection
                            // that is not running.
                            if (fileSystemMonitor.Enabled && (fileSystemMonitor.RequiresAdmin && !UacHelper.IsProcessElevated() || fileSystemMonitor.IncludeEventUser && !fileSystemMonitor.UserDetectionRunning))
                            {
                                row.Cells["status"].CellImage = this.GetStateImage(EState.UserState);
                            }
                            else
                            {
                                row.Cells["status"].CellImage = fileSystemMonitor.Enabled ? this.GetStateImage(EState.On) : this.GetStateImage(EState.Off);
                            }
                            // Because firstCheck is cleared at the end of this method,
                            // availability balloons can appear only on the first completed
                            // refresh.
                            if (this.firstCheck && fileSystemMonitor.Enabled)
                            {
                                if (Config.ShowStatusNotificationBubbles)
                                {
                                    // The UI is believed to be in a user session where the notification balloons should be active
                                    if (!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
                                    {
                                        Debug.WriteLine("Display the positive balloon notification");
                                        this.changeNotificationIcon.ShowBalloonTip(Config.BalloonTipDelayInMilliseconds, Resources.DIRECTORY_AVAILABLE, string.Format((IFormatProvider)CultureInfo.CurrentCulture, Resources.MSG_DIRECTORY_AVAILABLE, new object[2]
                                        {
                      (object) fileSystemMonitor.PathToMonitor,
                      null
                                        }), ToolTipIcon.Info);
                                    }
                                    else
                                    {
                                        Debug.WriteLine("Skip the positive balloon notification if the screensaver, or the system, is running.");
                                    }
                                }
                                else
                                {
                                    Debug.WriteLine("Skipping the positive balloon notification based on settings.", "MonitorManagerForm.HandleRefreshPluginUICompleted");
                                }
                            }
                        }
                        else if (!Alphaleonis.Win32.Filesystem.Directory.Exists(fileSystemMonitor.PathToMonitor))
                        {
                            Debug.WriteLineIf(fileSystemMonitor.Enabled, "Background update directory existence check failed: " + fileSystemMonitor.PathToMonitor);
                            if (!Directory.Exists(fileSystemMonitor.PathToMonitor))
                                row.Cells["status"].CellImage = this.GetStateImage(EState.Unavailable);
                        }
                        // Plugin columns are taken to be the last columns of the grid. With 8
                        // columns and 3 plugins, plugins fill columns 5, 6 and 7 in MonitorPlugins
                        // order.
                        int num = this.tlvMonitors.Columns.Count - fileSystemMonitor.MonitorPlugins.Count<IMonitoringPlugin>();
                        foreach (IMonitoringPlugin plugin in fileSystemMonitor.MonitorPlugins)
                        {
                            if (row.Cells[num] != null)
                                row.Cells[num].Value = (object)plugin.Enabled;
                            num = num + 1;
                        }
                        // The images are compared by reference, so the cell is disabled only when
                        // the stored status image is the same object that
                        // GetStateImage(EState.Error) returns.
                        row.Cells["launchWorkflow"].Enabled = row.Cells["status"].CellImage != this.GetStateImage(EState.Error);
                    }
                    // The grid is redrawn once for each row rather than once after the loop.
                    this.tlvMonitors.Refresh();
                }
                this.RestoreEvents();
            }
            this.tlvMonitors.StopBusyWait();
            this.firstCheck = false;
            this.starting = false;
        }

        private void HandleRefreshPluginUIFailed(Task task)
        {
            // Unlike HandleRefreshPluginUICompleted, this does not stop the busy indicator or
            // reset firstCheck and starting.
            Log.Error(task.Exception.Flatten(), "Handle refresh status of plugin ui(s) completed");
            this.RestoreEvents();
        }

        private bool IsSelectedMonitor(FileSystemMonitor monitor)
        {
            // Uses the same comparison as MatchesSelectedMonitor.
            return monitor.Id.Equals(this.GetSelectedMonitorId());
        }

        /// <summary>Handles the save completed.</summary>
        /// <param name="task">The task.</param>
        private void HandleSaveCompleted(Task task)
        {
            // Saves whether or not the task faulted; the grid is refreshed only after a fault.
            this.monitorManager.Save();
            if (!task.IsFaulted)
                return;
            Log.Error(task.Exception.Flatten(), "HandleSaveCompleted (Removing Monitors)");
            SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.RefreshAfterSave));
        }

        private void RefreshAfterSave()
        {
            this.RefreshMonitors(this, EventArgs.Empty);
        }

        private void HandleUpdateCompleted(Task task)
        {
            // A successful update triggers nothing further here.
            if (!task.IsFaulted)
                return;
            Log.Error(task.Exception.Flatten(), "HandleUpdateCompleted");
            SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.RefreshAfterUpdate));
        }

        private void RefreshAfterUpdate()
        {
            this.RefreshMonitors(this, EventArgs.Empty);
        }

        /// <summary>Handles the manager restore completed.</summary>
        /// <param name="task">The task.</param>
        private void HandleRestoreCompleted(Task task)
        {
            if (task.IsFaulted)
            {
                // A fault is only logged. The manager is still saved and the grid reloaded.
                Log.Error(task.Exception.Flatten(), "Restore completed, applying restored manager");
            }
            this.monitorManager.Save();
            SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.ReloadManager));
        }

        /// <summary>Reloads the manager.</summary>
        private void ReloadManager()
        {
            this.RefreshMonitors(this, EventArgs.Empty);
        }

        private bool MatchesSelectedMonitor(FileSystemMonitor monitor)
        {
            Guid monitorId = monitor.Id;
            return monitorId.Equals(this.GetSelectedMonitorId());
        }

        /// <summary>Determines whether the specified monitor is selected.</summary>
        /// <param name="monitor">Monitor being checked.</param>
        /// <returns><c>true</c> if the specified monitor is selected; otherwise, <c>false</c>.</returns>
        private bool IsMonitorSelected(FileSystemMonitor monitor)
        {
            // Only selected elements that are TreeListRow are considered. Each row's Tag is turned
            // into a string and parsed as a Guid, so a null Tag or text that is not a Guid throws
            // instead of returning false.
            TreeListRow dataGridViewRow = this.tlvMonitors.SelectedElements.OfType<TreeListRow>().FirstOrDefault<TreeListRow>(row =>
            {
                Guid monitorId = monitor.Id;
                return new Guid(((object)row.Tag).ToString()).Equals(monitorId);
            });
            if (dataGridViewRow != null)
                return true;
            return false;
        }
    }
}
