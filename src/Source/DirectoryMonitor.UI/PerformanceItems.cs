/*
 * Handles the host form's UI events. Queued change events become tray balloon notifications, and a
 * Windows service's state is shown in a status label. Monitor shutdown and start work runs on
 * background tasks, while shortcut keys, search input and folder picking are routed to menu items
 * or AddMonitor. The shared pendingEvents list is read and trimmed only inside a lock on its
 * SyncRoot. The isDirty and isPaused flags gate RefreshMonitors, and most thresholds and switches
 * come from IntTable lookups rather than literals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Merges the leading run of queued events that share one path and one title into a single
        /// balloon, then removes the consumed entries and sets the next timer interval.
        /// </summary>
        private void ShowEventBalloon(object sender, EventArgs e)
        {
            if (pendingEvents.Count > IntTable.Get(5340))
            {
                if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications)
                {
                    // Both Invoke checks must return false before any work is done, so either one
                    // can suppress the balloon for this tick.
                    if (!ReceiptHolder.Invoke())
                    {
                        if (!WatcherSpool.Invoke())
                        {
                            // The list is read, measured and shortened under one lock, so another
                            // thread cannot add or remove entries between the scan and the
                            // RemoveAt calls.
                            lock (pendingEvents.SyncRoot)
                            {
                                var count = IntTable.Get(5348);

                                // The path and title of a fixed entry act as the grouping key;
                                // GetEventTitle is applied to the Formatter result so items are
                                // compared by title, not by raw kind.
                                var path = Factory2.Get(pendingEvents[IntTable.Get(5352)]);
                                var title = GetEventTitle(Formatter.Get(pendingEvents[IntTable.Get(5356)]));

                                var message = new StringBuilder();

                                foreach (var item in pendingEvents)
                                {
                                    // The scan stops at the first item whose path or title
                                    // differs, so only a contiguous run of matching events is
                                    // merged and the rest stay queued for later ticks.
                                    if (!Factory2.Get(item).Equals(path, (StringComparison)IntTable.Get(5360)) || !GetEventTitle(Formatter.Get(item)).Equals(title, (StringComparison)IntTable.Get(5364)))
                                    {
                                        break;
                                    }

                                    // Only the first matching item writes the heading line from
                                    // FormatEventMessage; each later item just starts a new line
                                    // before its own text is appended.
                                    if (message.Length == 0)
                                    {
                                        message.AppendLine(FormatEventMessage(Formatter.Get(item), Factory2.Get(item)));
                                    }
                                    else
                                    {
                                        message.Append(Environment.NewLine);
                                    }

                                    message.Append(StringTable.GetString(36548));
                                    message.Append(IconHolder.Get(item));

                                    // count records how many items were taken and is later the
                                    // starting index for removal.
                                    count += IntTable.Get(5368);

                                    // Once the text passes a length limit, a span is cut out and a
                                    // closing string appended, and the scan ends so the balloon
                                    // text stays bounded.
                                    if (message.Length > IntTable.Get(5372))
                                    {
                                        message.Remove(IntTable.Get(5376), message.Length - IntTable.Get(5380) + IntTable.Get(5384));
                                        message.Append(StringTable.GetString(36557));

                                        break;
                                    }
                                }

                                // Removal runs from the highest index downward, so each RemoveAt
                                // shifts only entries that have already been handled and the
                                // remaining indexes stay valid.
                                for (var index = count; index >= IntTable.Get(5392); index -= IntTable.Get(5388))
                                {
                                    pendingEvents.RemoveAt(index);
                                }

                                // If events are still queued and a positive notification timeout
                                // is configured, the interval is derived from that timeout, capped
                                // by a fixed value when the scaled timeout is too large; otherwise
                                // a fixed interval is used.
                                if (pendingEvents.Count > IntTable.Get(5396) && SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout > IntTable.Get(5400))
                                {
                                    if (SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout * IntTable.Get(5404) > IntTable.Get(5408))
                                    {
                                        autoSaveTimer.Interval = IntTable.Get(5412);
                                    }
                                    else
                                    {
                                        autoSaveTimer.Interval = IntTable.Get(5416) + SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout * IntTable.Get(5420);
                                    }
                                }
                                else
                                {
                                    autoSaveTimer.Interval = IntTable.Get(5424);
                                }

                                // The tray icon is refreshed only when the window is in one
                                // particular state or is hidden.
                                if ((int)WindowState == IntTable.Get(5428) || !Visible)
                                {
                                    UpdateTrayIcon(IntTable.Get(5432) != 0);
                                }

                                // ShowNotifications is read again here, so a setting change made
                                // while the lock was held still suppresses the balloon.
                                if (SyroNor.DirectoryMonitor.UI.Config.ShowNotifications)
                                {
                                    trayIcon.ShowBalloonTip(SyroNor.DirectoryMonitor.UI.Config.NotificationTimeout, title, message.ToString(), (ToolTipIcon)IntTable.Get(5436));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to CheckForUpdates with a flag taken from IntTable.
        /// </summary>
        private void HandlePauseChanged(object sender, EventArgs e)
        {
            CheckForUpdates(IntTable.Get(5440) != 0);
        }

        /// <summary>
        /// Maps the state of the service named by PluginHostState.ServiceName to an icon and text
        /// on imageStatusLabel.
        /// </summary>
        private void UpdateServiceStatus(object sender, EventArgs e)
        {
            try
            {
                var service = InstanceSlot29.Invoke(PluginHostState.ServiceName);

                if (service != null)
                {
                    switch (service.Status)
                    {
                        // PausePending shares the paused icon, while every other pending state
                        // shares the stopped icon.
                        case ServiceControllerStatus.Running:
                            imageStatusLabel.Image = iconList2.Images[IntTable.Get(5448)];
                            imageStatusLabel.Text = OptionStore.Invoke();
                            break;
                        case ServiceControllerStatus.PausePending:
                        case ServiceControllerStatus.Paused:
                            imageStatusLabel.Image = iconList2.Images[IntTable.Get(5452)];
                            imageStatusLabel.Text = Codec.Invoke();
                            break;
                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.ContinuePending:
                            imageStatusLabel.Image = iconList2.Images[IntTable.Get(5456)];
                            imageStatusLabel.Text = Ranker.Invoke();
                            break;
                        default:
                            imageStatusLabel.Image = ImageSlot.Image;
                            imageStatusLabel.Text = string.Empty;
                            break;
                    }
                }
                else
                {
                    // When the lookup yields no controller, the label shows a distinct icon only
                    // if the service mode is configured; otherwise it is cleared.
                    if (SyroNor.DirectoryMonitor.UI.Config.UseService)
                    {
                        imageStatusLabel.Image = iconList2.Images[IntTable.Get(5460)];
                        imageStatusLabel.Text = InstanceSlot70.Invoke();
                    }
                    else
                    {
                        imageStatusLabel.Image = ImageSlot.Image;
                        imageStatusLabel.Text = string.Empty;
                    }
                }
            }
            catch (ExternalException ex) {
                // Only ExternalException is caught here; it is passed to GridHolder.Invoke with a
                // message string and an object array, so the status label keeps its previous
                // content.
                GridHolder.Invoke(ex, StringTable.GetString(36564), ObjectArrayFactory.CreateObjectArray(IntTable.Get(5464)));
            }
        }

        /// <summary>
        /// Runs only when the form is neither dirty nor paused; isDirty is set before the task
        /// starts, so a repeat call while shutdown is pending does nothing.
        /// </summary>
        private void RefreshMonitors(object sender, EventArgs e)
        {
            if (!isDirty)
            {
                if (!isPaused)
                {
                    if (SharedSlot21.Get(monitorManager))
                    {
                        isDirty = IntTable.Get(5468) != 0;

                        var label = statusLabel;
                        // A separator string is inserted only when the label already has text, so
                        // an empty label gets no leading separator.
                        label.Text = StringJoiner.ConcatThreeStrings(label.Text, statusLabel.Text.Length > IntTable.Get(5472) ? StringTable.GetString(36647) : string.Empty, SerializerHolder.Invoke());

                        TaskScheduler scheduler;

                        // Continuations run on the UI context when one exists, so
                        // OnShutdownFinished and the fault logger can touch controls; the shutdown
                        // itself runs on TaskScheduler.Default.
                        if (SynchronizationContext.Current != null)
                        {
                            scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                        }
                        else
                        {
                            scheduler = TaskScheduler.Current;
                        }

                        // Create an execution task
                        var task = Task.Factory.StartNew(() => ShutdownMonitors(), cancellationToken, (TaskCreationOptions)IntTable.Get(5476), TaskScheduler.Default)
                            .ContinueWith(OnShutdownFinished, cancellationToken, (TaskContinuationOptions)IntTable.Get(5480), scheduler)
                            .ContinueWith(t => DelegateCache.Instance.LogTaskFault(t), cancellationToken, (TaskContinuationOptions)IntTable.Get(5484), scheduler);
                    }

                    // These lines run right after the task is scheduled, not after shutdown
                    // completes, and they also run when SharedSlot21 returns false.
                    isBusy = IntTable.Get(5488) != 0;
                    monitorTree.StopBusyWait();
                }
            }
        }

        private void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
            SaveLayout();
        }

        private void OnTabSelected(object sender, TabControlEventArgs e)
        {
            // Selecting the log tab scrolls LogBox to its caret; a COMException from that call is
            // swallowed so tab switching never fails.
            if (tabControl.SelectedTab == logTab)
            {
                try
                {
                    LogBox.ScrollToCaret();
                }
                catch (COMException)
                {
                }
            }
        }

        private void OnRefreshMenuClick(object sender, EventArgs e)
        {
            exitMenuItem.PerformClick();
        }

        /// <summary>
        /// The Control combination is checked first, and every match returns, so a single key press
        /// triggers at most one action.
        /// </summary>
        private void OnMainKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if ((int)e.KeyCode == IntTable.Get(5596))
                {
                    clearItem.PerformClick();
                    return;
                }
            }

            if ((int)e.KeyCode == IntTable.Get(5600))
            {
                addItem.PerformClick();
                return;
            }

            if ((int)e.KeyCode == IntTable.Get(5604))
            {
                editMenuItem.PerformClick();
                return;
            }

            if ((int)e.KeyCode == IntTable.Get(5608))
            {
                aboutMenuItem.PerformClick();
                return;
            }

            if ((int)e.KeyCode == IntTable.Get(5612))
            {
                monitorTree.ScrollToFirstRow();
                return;
            }

            if ((int)e.KeyCode == IntTable.Get(5616))
            {
                monitorTree.ScrollToLastRow();
            }
        }

        /// <summary>
        /// Non-blank search text is added as a monitor, while blank text opens the folder picker
        /// instead; the box is cleared in both cases.
        /// </summary>
        private void OnSearchSubmit(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(searchBox.Text))
            {
                AddMonitor(searchBox.Text, IntTable.Get(5620) != 0);
            }
            else
            {
                addFolderItem.PerformClick();
            }

            searchBox.Text = string.Empty;
        }

        /// <summary>
        /// Uses CommonOpenFileDialog as a folder picker where the platform supports it and
        /// FolderBrowserDialog otherwise. TopMost is changed while the dialog is open and then
        /// restored from Config.AlwaysOnTop.
        /// </summary>
        private void BrowseForFolder(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var dialog = new CommonOpenFileDialog())
                {
                    dialog.EnsurePathExists = IntTable.Get(5624) != 0;
                    dialog.EnsureValidNames = IntTable.Get(5628) != 0;
                    dialog.IsFolderPicker = IntTable.Get(5632) != 0;
                    dialog.Multiselect = IntTable.Get(5636) != 0;
                    TopMost = IntTable.Get(5640) != 0;

                    if ((int)dialog.ShowDialog() == IntTable.Get(5644))
                    {
                        var path = dialog.FileName;

                        // Walks up parent directories until one exists, for example from
                        // C:\a\b\missing to C:\a\b if that exists. At a root with no parent, or on
                        // ArgumentException, it gives up with an empty path so nothing is added.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                var parent = Directory.GetParent(path);

                                if (parent != null)
                                {
                                    path = parent.FullName;
                                }
                                else
                                {
                                    path = string.Empty;
                                    break;
                                }
                            }
                            catch (ArgumentException)
                            {
                                path = string.Empty;
                                break;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(path))
                        {
                            AddMonitor(path, IntTable.Get(5648) != 0);
                        }
                    }

                    TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
                }
            }
            else
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    TopMost = IntTable.Get(5652) != 0;

                    if ((int)dialog.ShowDialog() == IntTable.Get(5656))
                    {
                        if (!string.IsNullOrWhiteSpace(dialog.SelectedPath))
                        {
                            AddMonitor(dialog.SelectedPath, IntTable.Get(5660) != 0);
                        }
                    }

                    TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
                }
            }
        }

        private void OnLinkClicked(object sender, LinkClickedEventArgs e)
        {
            var opened = InstanceSlot58.Invoke(e.LinkText);
        }

        private void FilterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks five specific characters as handled, so the text box never receives them.
            e.Handled = (e.KeyChar == IntTable.Get(5664)) || (e.KeyChar == IntTable.Get(5668)) || (e.KeyChar == IntTable.Get(5672)) || (e.KeyChar == IntTable.Get(5676)) || (e.KeyChar == IntTable.Get(5680));
        }

        /// <summary>
        /// Collects the monitors behind the selected tree rows, marks each matching row with a new
        /// icon and cell value, and starts them together on a background task.
        /// </summary>
        private void AddSelectedMonitors(object sender, EventArgs e)
        {
            var closure = new MonitorListClosure();
            closure.Owner = this;
            closure.Monitors = new List<FileSystemMonitor>();

            foreach (var element in monitorTree.SelectedElements)
            {
                var matcher = new RowMonitorMatcher2();
                matcher.Row = TreeListRowCaster.CastToTreeListRow(element);

                // Each row is matched through matcher.MatchesRowId; rows without a monitor are
                // skipped and keep their cells unchanged.
                var monitor = SharedSlot01.Get(monitorManager).FirstOrDefault(matcher.MatchesRowId);

                if (monitor != null)
                {
                    matcher.Row.Cells[IntTable.Get(5688)].CellImage = GetIconImage((ChangeKind)IntTable.Get(5692));
                    matcher.Row.Cells[IntTable.Get(5696)].Value = IntTable.Get(5700) != 0;
                    closure.Monitors.Add(monitor);
                }
            }

            if (closure.Monitors.Any())
            {
                // The completion callback runs on TaskScheduler.Default, not the UI context, and
                // no task is created when nothing matched.
                var task = Task.Factory.StartNew(() => { closure.StartAll(); }, cancellationToken)
                    .ContinueWith(closure.OnStartTaskCompleted, cancellationToken, (TaskContinuationOptions)IntTable.Get(5704), TaskScheduler.Default);
            }
            // The refresh happens immediately and shows only the cell changes made above, not the
            // result of starting the monitors.
            monitorTree.Refresh();
        }
    }
}
