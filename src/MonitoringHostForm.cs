/*
 * Handles the monitor tree's context actions in the host form: restarting, starting, cloning,
 * deleting, opening and copying the monitors behind the selected rows. Each handler finds a row's
 * monitor by comparing each monitor's Id with the row's Tag, then updates the grid cells and the
 * monitor manager. Restart and start mark rows on the UI thread first, then issue the monitor
 * calls on a background task whose continuation logs only when that task ran to completion. Clone
 * and delete persist the changed list through SaveMonitorListAsync once the manager has been
 * updated.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Utility;
#endregion

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
		#region methods

        /// <summary>
        /// Marks every matched row as restarting and disabled before any background work is
        /// scheduled, so the tree shows the pending state at once; rows whose Tag matches no
        /// monitor are skipped without notice.
        /// </summary>
        private void RestartSelectedMonitors(object sender, EventArgs e)
        {
            List<FileSystemMonitor> monitorsToRestart = new List<FileSystemMonitor>();
            foreach (var selectedMonitor in monitorTree.SelectedElements)
            {
                TreeListRow row = (TreeListRow)selectedMonitor;
                // FirstOrDefault yields null when no monitor Id equals the row's Tag, which is why
                // the null check below decides whether the row takes part.
                var monitor = monitorManager.AllMonitors.FirstOrDefault(m => m.Id.Equals(row.Tag));
                if (monitor != null)
                {
                    row.Cells[statusColumn.Index].CellImage = GetIconImage(ChangeKind.Restarting);
                    row.Cells[enabledColumn.Index].Value = false;
                    monitorsToRestart.Add(monitor);
                }
            }

            // Don't even start the task if none of the selected rows has a monitor.
            if (monitorsToRestart.Any())
            {
                // The continuation runs only if the StartNew delegate finished without throwing or
                // being cancelled, and it runs on the default pool scheduler rather than the UI
                // thread, so it touches only loggers, not controls.
                Task.Factory.
                    StartNew(
                        () =>
                        {
                            foreach (var monitor in monitorsToRestart)
                            {
                                monitor.RestartAsync(true);
                            }
                        },
                        cancellationToken).
                    ContinueWith(
                        antecedent =>
                        {
                            foreach (var monitor in monitorsToRestart)
                            {
                                monitor.Logger.Debug(AlarmType.Application, StatusCode.Debug, SR.MonitorRestartComplete);
                            }
                        }, cancellationToken,
                        TaskContinuationOptions.OnlyOnRanToCompletion,
                        TaskScheduler.Default);
            }

            // Refresh runs right after the task is scheduled, so the tree shows the Restarting
            // icons and unchecked Enabled cells, not the outcome of the restarts.
            monitorTree.Refresh();
        }

        /// <summary>
        /// Same flow as the restart handler, but the Enabled cell is set to true and StartAsync is
        /// called; rows still get the Restarting icon while starting.
        /// </summary>
        private void StartSelectedMonitors(object sender, EventArgs e)
        {
            List<FileSystemMonitor> monitorsToStart = new List<FileSystemMonitor>();
            foreach (var selectedRow in monitorTree.SelectedElements)
            {
                var row = (TreeListRow)selectedRow;
                var monitor = monitorManager.AllMonitors.FirstOrDefault(m => m.Id.Equals(row.Tag));
                if (monitor != null)
                {
                    row.Cells[statusColumn.Index].CellImage = GetIconImage(ChangeKind.Restarting);
                    row.Cells[enabledColumn.Index].Value = true;
                    monitorsToStart.Add(monitor);
                }
            }

            // Don't even start the task if none of the selected rows has a monitor.
            if (monitorsToStart.Any())
            {
                Task.Factory.
                    StartNew(
                        () =>
                        {
                            foreach (var monitor in monitorsToStart)
                            {
                                monitor.StartAsync();
                            }
                        },
                        cancellationToken).
                    ContinueWith(
                        antecedent =>
                        {
                            foreach (var monitor in monitorsToStart)
                            {
                                // The start path logs the same restart-complete message as the
                                // restart path.
                                monitor.Logger.Debug(AlarmType.Application, StatusCode.Debug, SR.MonitorRestartComplete);
                            }
                        }, cancellationToken,
                        TaskContinuationOptions.OnlyOnRanToCompletion,
                        TaskScheduler.Default);
            }

            monitorTree.Refresh();
        }

        /// <summary>
        /// Passes the same sender and event arguments straight on to RefreshMonitors.
        /// </summary>
        private void ForwardMenuClick(object sender, EventArgs e)
        {
            RefreshMonitors(sender, e);
        }

        /// <summary>
        /// Guid.Empty is passed instead of a selected id, so this path does not depend on the tree
        /// selection.
        /// </summary>
        private void ClearMonitorSelection(object sender, EventArgs e)
        {
            EditMonitorSettings(Guid.Empty);
        }

        private void OpenSelectedMonitor(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; zero or several selected rows do
            // nothing.
            if (monitorTree.SelectedElements.Count == 1)
            {
                EditMonitorSettings(GetSelectedId());
            }
        }

        /// <summary>
        /// Clones by an XML round trip: the matching monitor is serialized as a list, its Id and
        /// Status attributes are stripped so the copy keeps neither the original's identity nor its
        /// running state, and the result is deserialized and added to the manager.
        /// </summary>
        private void CloneSelectedMonitor(object sender, EventArgs e)
        {
            if (monitorTree.SelectedElements.Count == 1)
            {
                try
                {
                    string serializedObject = XmlSerializerHelper
                        .ToXml(
                            monitorManager.AllMonitors
                                .Where(monitor => monitor.Id.Equals(GetSelectedId()))
                                .ToList());
                    if (!string.IsNullOrEmpty(serializedObject))
                    {
                        // Load the serialized object into an XML document, and remove the monitor's guid.
                        // If the monitor list XML ever changes, this will have to change as well.
                        XDocument xdoc = XDocument.Parse(serializedObject);
                        // The monitor element is found by its fully qualified type name, and only
                        // the first such element is edited.
                        var entryNode = xdoc.Root.Descendants("SyroNor.Core.Monitoring.FileSystemMonitor").FirstOrDefault();
                        if (entryNode != null)
                        {
                            var guidAttribute = entryNode.Attribute("Id");
                            var statusAttribute = entryNode.Attribute("Status");
                            if (guidAttribute != null)
                            {
                                guidAttribute.Remove();
                            }

                            if (statusAttribute != null)
                            {
                                statusAttribute.Remove();
                            }
                        }

                        FileSystemMonitor monitor = null;
                        try
                        {
                            // First throws InvalidOperationException if deserialization yields an
                            // empty list; that case is reported by the catch below with the
                            // exception's own message.
                            monitor =
                                monitorManager.AddMonitor(
                                    XmlSerializerHelper.FromXml<FileSystemMonitor>(xdoc.ToString()).First(),
                                    OnMonitoringEvent, OnPluginError);
                            if (monitor != null)
                            {
                                // The running flag is read from the new monitor before
                                // UpdateMonitor, then the copy is disabled and the list is saved.
                                bool status = StatusCode.Running == monitor.Status;
                                this.monitorManager.UpdateMonitor(monitor, status);
                                EnableMonitor(monitor, false);
                                this.monitorManager.SaveMonitorListAsync();
                            }
                        }   
                        catch (ReflectionTypeLoadException ex)
                        {
                            // Joins every non-null loader exception into one text block so the log
                            // records each type-load failure, not just the outer exception.
                            StringBuilder sb = new StringBuilder();
                            foreach (Exception exSub in ex.LoaderExceptions)
                            {
                                if (exSub != null)
                                {
                                    sb.AppendLine(exSub.ToString());
                                }
                            }

                            Log.Error(ex, SR.DuplicateMonitorExceptionMessage, sb.ToString());
                            ShowMessage(false, SR.DuplicateMonitorLoadError, SR.DuplicateMonitorCaption, HostMessageType.Error);
                        }
                        catch (InvalidOperationException ex)
                        {
                            Log.Error(ex, "DuplicateMonitorException");
                            ShowMessage(false, ex.Message, SR.DuplicateMonitorErrorCaption, HostMessageType.Error);
                        }
                    }

                }
                catch (NullReferenceException ex)
                {
                    // Handles a null reference anywhere in the serialize, edit and add sequence by
                    // logging it and showing its message.
                    Log.Error(ex, "DuplicateMonitorException");
                    ShowMessage(false, ex.Message, SR.DuplicateMonitorErrorCaption, HostMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first: several rows get a generic warning, a single row gets a
        /// warning that names that monitor's path; anything but Yes leaves everything unchanged.
        /// </summary>
        private void DeleteSelectedMonitors(object sender, EventArgs e)
        {
            if (monitorTree.SelectedElements.Count > 0)
            {
                bool removeMonitors = false;
                if (monitorTree.SelectedElements.Count > 1)
                {
                    removeMonitors = ShowMessage2(
                        SR.RemoveMonitorsWarning,
                        SR.RemoveMonitorsWarningCaption,
                        HostMessageType.Warning,
                        true) == DialogResult.Yes;
                }
                else
                {
                    removeMonitors = ShowMessage2(
                        string.Format(CultureInfo.CurrentCulture, SR.RemoveMonitorWarning, monitorManager.GetMonitorPath(GetSelectedId())),
                        SR.RemoveMonitorsWarningCaption,
                        HostMessageType.Warning,
                        true) == DialogResult.Yes;
                }

                if (removeMonitors)
                {
                    // Layout is suspended while rows are removed and resumed before the refresh,
                    // so the tree is redrawn once instead of per row.
                    monitorTree.SuspendLayout();

                    foreach (TreeListRow selectedRow in monitorTree.SelectedElements)
                    {
                        // The Tag text is parsed into a Guid for the manager; the monitor's per-id
                        // folder under the application data folder is then deleted recursively if
                        // it exists.
                        monitorManager.RemoveMonitor(new Guid(selectedRow.Tag.ToString()), true);
                        if (Directory.Exists(Path.Combine(pathHelper.ApplicationDataFolder, selectedRow.Tag.ToString())))
                        {
                            Directory.Delete(Path.Combine(pathHelper.ApplicationDataFolder, selectedRow.Tag.ToString()), true);
                        }
                    }

                    // Rows leave the grid only after all manager removals, then listeners are
                    // notified, status is updated and the shortened list is saved.
                    monitorTree.RemoveSelectedRows();
                    OnMonitorListChanged(this, EventArgs.Empty);
                    monitorTree.ResumeLayout();
                    monitorTree.Refresh();
                    UpdateStatus();
                    monitorManager.SaveMonitorListAsync();
                }
            }
        }

        /// <summary>
        /// Opens the selected monitor's path in Notepad; the path is quoted so spaces in it stay
        /// one argument.
        /// </summary>
        private void OpenMonitorFolder(object sender, EventArgs e)
        {
            if (monitorTree.SelectedElements.Count == 1)
            {
                Process process = null;
                try
                {
                    process = Process.Start("notepad.exe", "\"" + monitorManager.GetMonitorPath(GetSelectedId()) + "\"");
                }
                catch (Win32Exception)
                {
                    // Win32Exception covers Notepad failing to start and is only logged as a
                    // warning; the finally block disposes the process handle whenever one was
                    // returned.
                    Log.Warning(SR.MonitorLogNotAvailable, "notepad.exe");
                }
                finally
                {
                    if (process != null)
                    {
                        process.Dispose();
                    }
                }
            }
        }

        private void CopySelectedMonitor(object sender, EventArgs e)
        {
            if (monitorTree.SelectedElements.Count == 1)
            {
                try
                {
                    // Copies the selected monitor's path; true keeps the data on the clipboard
                    // after the application exits, and the call retries up to 10 times, 100 ms
                    // apart, before raising ExternalException, which is then only logged.
                    Clipboard.SetDataObject(monitorManager.GetMonitorPath(GetSelectedId()), true, 10, 100);
                }
                catch (ExternalException ex)
                {
                    Log.Warning(ex, "ExternalException");
                }
            }
        }
		#endregion
    }
}
