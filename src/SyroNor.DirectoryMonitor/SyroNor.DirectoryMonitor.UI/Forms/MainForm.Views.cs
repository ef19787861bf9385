/*
 * Rebuilds the plugin views when options change, runs the view-loaded handler through the form's
 * Invoke, and replays stored events to every view in time order. Faulted tasks are logged with
 * their flattened exceptions. Small helpers read a plugin's priority, match a monitor against the
 * selected id, and start a monitor with this form as its host.
 */
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        private void OnOptionsChanged()
        {
            RestoreViews(0, true);
        }

        private void HandleViewLoaded()
        {
            this.Invoke(() => OnPluginViewLoaded(this, EventArgs.Empty));
        }

        private static void LogPotentialException(Task task, string message)
        {
            if (task.IsFaulted)
            {
                // Flatten merges nested aggregate exceptions into one level so the log shows each
                // inner failure; tasks that did not fault are not logged.
                Log.Error(task.Exception.Flatten(), message);
            }
        }

        private void RestoreEvents()
        {
            Log.Trace("Restoring events");

            // Load events if cache is empty
            var rawEvents = _eventsManager.HasEvents ? _eventsManager.Events : _eventsManager.Load();

            // Sorting by event time and materialising once gives every view the same chronological
            // list instead of re-enumerating the source for each view.
            var events = rawEvents.OrderBy(e => e.EventTime).ToList();
            
            foreach (var view in _views)
            {
                view.RestoreEvents(events, _cancellationToken);
            }
        }

        private static void LogExceptions(Task t)
        {
            if (t.IsFaulted)
            {
                Log.Error(t.Exception.Flatten(), "Event restoration");
            }
        }

        private static int GetPriority(IMonitoringPluginUI pui)
        {
            return pui.Priority;
        }

        private static int GetPriority2(IMonitoringPluginUI pui)
        {
            return pui.Priority;
        }

        private static int GetPriority3(IMonitoringPluginUI pui)
        {
            return pui.Priority;
        }

        private bool CompareMonitorIdWithOption(FileSystemMonitor monitor)
        {
            return monitor.Id.Equals(GetSelectedMonitorIdAsGuid());
        }

        private void StartMonitoring(FileSystemMonitor monitor)
        {
            // The form passes itself as the plugin host the monitor reports to.
            monitor.StartMonitoring(this);
        }
    }
}
