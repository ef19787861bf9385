/*
 * Part of the monitoring host window: it checks for application updates through NetSparkle, reacts
 * to plugin errors and monitoring events, clears the event history, and restores window layout and
 * localized captions. Monitoring events are filtered through eventsManager and handed to the views
 * on a background task, with the shared cancellationToken able to stop both that work and the
 * view-clearing loop. The update check pauses notifyTimer while it runs and restarts it only when
 * automatic checks are enabled. The static helpers turn MonitoringEventTypes values into localized
 * titles, messages and labels, and advance the splash progress.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using System.Linq;
using System.Drawing.Imaging;
using SyroNor.Core.Plugin;
using NetSparkle;
using CG.Controls.Grid.Data;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Logging;
using System.Collections.Concurrent;
using SyroNor.DirectoryMonitor;
using SyroNor.DirectoryMonitor.Common;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        private void CheckForUpdates(bool showNoUpdateMessage)
        {
            Trace.TraceInformation("CHECKING_FOR_UPDATES");
            // The timer is stopped first so it cannot fire another check while this one runs; if
            // anything below throws, it stays disabled.
            notifyTimer.Enabled = false;
            statusLabel.Text = Resources.CheckingForUpdatesStatus;
            Bitmap updateImage = Resources.DirMonitor;
            Icon updateIcon = defaultIcon;
            // Files in the "update" folder under the startup path replace the default image and
            // icon only when custom icons are configured and each file exists; either file may be
            // present without the other.
            if (SyroNor.DirectoryMonitor.UI.Config.UseCustomUpdateIcons == true)
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "update", "DirMonUpdateIcon.png")))
                {
                    updateImage = new Bitmap(Path.Combine(Application.StartupPath, "update", "DirMonUpdateIcon.png"));
                }
                if (File.Exists(Path.Combine(Application.StartupPath, "update", "DirMonUpdateIcon.ico")))
                {
                    updateIcon = new Icon(Path.Combine(Application.StartupPath, "update", "DirMonUpdateIcon.ico"));
                    this.Icon = new Icon(Path.Combine(Application.StartupPath, "update", "DirMonUpdateIcon.ico"));
                }
            }
            // Appending the current tick count as the "t" query value makes every request URL
            // different.
            using (var sparkle = new Sparkle(string.Concat(Resources.DirMonUpdateUrl, "?t=", DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)), updateImage, updateIcon))
            {
                sparkle.DoLaunchAfterUpdate = false;
                sparkle.CustomInstallerArguments = "/noProgress";
                // Reload is passed as the callback Sparkle uses to close the application.
                sparkle.CloseApplication = Reload;
                NetSparkleAppCastItem latest;
                if (sparkle.GetUpdateStatus(sparkle.GetApplicationConfig(), out latest) == NetSparkle.Sparkle.UpdateStatus.UpdateAvailable)
                {
                    Trace.TraceInformation("DO_YOU_WANT_TO_UPDATE_TO_VERSION", latest.Version);
                    // With a progress of 50, ScheduleAt(64, ...) moves the splash to 10050 before
                    // its state is reset and the update prompt is shown.
                    ScheduleAt(64, string.Empty, false);
                    SplashForm.ResetState();
                    sparkle.ShowUpdateNeededUI(latest, false);
                }
                else
                {
                    Trace.TraceInformation("YOU_HAVE_THE_LATEST_VERSION_OF_DIRMON");
                    if (showNoUpdateMessage)
                    {
                        ShowMessage2(Resources.CheckingForUpdates, Resources.NoUpdateAvailable, HostMessageType.Information, false);
                    }
                }
            }
            // The timer restarts with the configured interval only here, so with automatic checks
            // off it stays stopped after a manual check.
            if (SyroNor.DirectoryMonitor.UI.Config.AutoUpdateCheckEnabled == true)
            {
                notifyTimer.Interval = SyroNor.DirectoryMonitor.UI.Config.UpdateCheckInterval;
                notifyTimer.Enabled = true;
            }
            UpdateStatus();
        }

        public void OnPluginError(object sender, PluginErrorEventArgs e)
        {
            // Calls missing the sender, the event data or its exception are ignored without any
            // message.
            if (sender != null && e != null && e.Exception != null)
            {
                // The runtime type name is the fallback label, replaced by the plugin's own Name
                // when the sender implements IPlugin.
                string pluginName = sender.GetType().Name;
                IPlugin plugin = sender as IPlugin;
                if (plugin != null)
                {
                    string name = plugin.Name;
                    pluginName = name;
                }
                string message = String.Format(CultureInfo.CurrentCulture, Resources.PluginError, pluginName, e.Exception.Message);
                ShowMessage2(message, Resources.Error, HostMessageType.Error, false);
            }
        }

        public void OnMonitoringEvent(object sender, MonitoringEventArgs args)
        {
            if (args != null)
            {
                // Every event gets its Ignored flag, but dispatch depends only on IsSelected, so a
                // selected event reaches the views even when it is marked ignored.
                args.Ignored = eventsManager.IsEnabled(args) == false;
                if (eventsManager.IsSelected(args))
                {
                    // NotifyViews runs off the UI thread; the continuation calls
                    // OnRefreshCompleted whether that task succeeds or faults, and neither runs if
                    // cancellationToken is cancelled first.
                    Task.Factory.StartNew(() => NotifyViews(args), cancellationToken).ContinueWith(task => OnRefreshCompleted(task), cancellationToken);
                }
            }
        }

        public DialogResult ShowMessage(bool modal, string message, string title, HostMessageType messageType)
        {
            // Reorders the arguments into ShowMessage2's message, title, type, modal order.
            return ShowMessage2(message, title, messageType, modal);
        }

        public void ClearEvents()
        {
            // PerformClick runs the clear menu item's Click handlers before the log file is
            // deleted.
            clearMenuItem.PerformClick();
            try
            {
                eventsManager.DeleteLogFile(true);
            }
            catch (Exception)
            {
                // Any failure to delete the log is reported in a modal error message, and clearing
                // continues.
                ShowMessage(this, true,
                    Resources.UnableToDeleteLogFile,
                    Resources.DeleteLogFileError,
                    HostMessageType.Error);
            }

            // Pending events are dropped even if the log deletion failed.
            pendingEvents.Clear();
            foreach (var view in views)
            {
                // Once cancellation is requested, the remaining views keep their items.
                if (cancellationToken.IsCancellationRequested)
                    break;

                view.ClearItems(new List<MonitoringEventArgs>(), cancellationToken);
            }
        }

        void ApplyWindowSettings()
        {
            this.TopMost = SyroNor.DirectoryMonitor.UI.Config.TopMost;
            this.Size = SyroNor.DirectoryMonitor.UI.Config.GetWindowSize(this.Size);
            this.Location = SyroNor.DirectoryMonitor.UI.Config.GetWindowLocation();
            try
            {
                // A stored distance of zero or less leaves the designer's splitter position in
                // place.
                if (SyroNor.DirectoryMonitor.UI.Config.SplitterDistance > 0)
                {
                    splitContainer.SplitterDistance = SyroNor.DirectoryMonitor.UI.Config.SplitterDistance;
                }
            }
            catch (InvalidOperationException ioe)
            {
                // When the form is minimized, the failure is neither logged nor corrected;
                // otherwise the splitter falls back to 200.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Logger.Error(ioe, "Unable to restore the splitter position.");
                    splitContainer.SplitterDistance = 200;
                }
            }
        }

        void ApplyColumnTitles()
        {
            monitorTree.BusyWaitText = Resources.PleaseWait;
            // This caption is a fixed literal rather than a localized resource.
            iconColumn.TextNonDisplay = "Raw";
            nameColumn.Text = Resources.Time;
            pathColumn.Text = Resources.Type;
            enabledColumn.Text = Resources.SendToSyslog;
            activeColumn2.Text = Resources.Enabled;
            activeColumn.Text = Resources.Ignore;
            dateColumn.Text = Resources.AssemblyVersion;
            PathsColumn.Text = Resources.AssemblyName;
            FiltersColumn.Text = Resources.Host;
            sourceColumn.Text = Resources.User;
            detailsColumn.Text = Resources.DirMonInstanceName;
        }

        /// <summary>
        /// A target of zero does nothing; otherwise progress moves forward only in steps of 10000
        /// and 1000, never straight to the target unless showTarget is set.
        /// </summary>
        static void ScheduleAt(int target, string message, bool showTarget)
        {
            if (target == 0)
                return;

            int progress = SplashForm.Progress;
            // With progress 0 and target 20000: 0 is below the target, giving 10000; 20000 minus
            // 10000 is at least 100, giving 11000.
            if (progress < target)
                progress += 10000;

            // This can hold only when the first step left progress at least 100 below the target;
            // a progress already at or past the target is left unchanged.
            if ((target - progress) >= 100)
                progress += 1000;

            SplashForm.SetProgress(progress, message);
            if (showTarget)
                SplashForm.SetProgress(target, message);
        }

        static string GetEventTitle(MonitoringEventTypes eventType)
        {
            // Each of the six known event types maps to its title resource.
            switch (eventType)
            {
                case MonitoringEventTypes.FileActivity:
                    return Resources.FileActivity;

                case MonitoringEventTypes.DirectoryActivity:
                    return Resources.DirectoryActivityMessage;

                case MonitoringEventTypes.Status:
                    return Resources.StatusMessage;

                case MonitoringEventTypes.RemoteServer:
                    return Resources.RemoteServerMessage;

                case MonitoringEventTypes.RemoteClient:
                    return Resources.RemoteClientMessage;

                case MonitoringEventTypes.Warning:
                    return Resources.WarningMessage;

                default:
                    // Any value outside these six cases throws.
                    throw new InvalidOperationException();
            }
        }

        static string FormatEventMessage(MonitoringEventTypes eventType, string text)
        {
            // Each known type selects its own format string, with the text inserted as the single
            // argument.
            switch (eventType)
            {
                case MonitoringEventTypes.FileActivity:
                    return string.Format(CultureInfo.CurrentCulture, Resources.FileActivityFormatString, text);

                case MonitoringEventTypes.DirectoryActivity:
                    return string.Format(CultureInfo.CurrentCulture, Resources.DirectoryActivityFormatString, text);

                case MonitoringEventTypes.Status:
                    return string.Format(CultureInfo.CurrentCulture, Resources.StatusFormatString, text);

                case MonitoringEventTypes.RemoteServer:
                    return string.Format(CultureInfo.CurrentCulture, Resources.RemoteServerFormatString, text);

                case MonitoringEventTypes.RemoteClient:
                    return string.Format(CultureInfo.CurrentCulture, Resources.RemoteClientFormatString, text);

                case MonitoringEventTypes.Warning:
                    return string.Format(CultureInfo.CurrentCulture, Resources.WarningFormatString, text);

                default:
                    throw new InvalidOperationException();
            }
        }

        static string GetEventTypeLabel(MonitoringEventTypes eventTypes)
        {
            // Each member name in the enum's string form is swapped for its localized text in this
            // order, so a value whose name joins several members gets every name replaced; a
            // localized text that contains a later member name would be replaced again.
            return eventTypes.ToString().
                Replace(MonitoringEventTypes.FileActivity.ToString(), Resources.FileActivity).
                Replace(MonitoringEventTypes.DirectoryActivity.ToString(), Resources.DirectoryActivity).
                Replace(MonitoringEventTypes.Status.ToString(), Resources.Status).
                Replace(MonitoringEventTypes.RemoteServer.ToString(), Resources.RemoteServer).
                Replace(MonitoringEventTypes.RemoteClient.ToString(), Resources.RemoteClient).
                Replace(MonitoringEventTypes.Warning.ToString(), Resources.Warning);
        }
    }
}
