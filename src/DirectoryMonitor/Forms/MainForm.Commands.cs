namespace SyroNor.DirectoryMonitor.UI.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using CG.Controls.Grid.Data;
    using CG.Controls.Grid.Events;
    using Core.Logging;
    using Core.Monitoring;
    using Core.Plugin;
    using Core.Plugin.Contracts;
    using Exceptions;
    using Common;
    using Utility;

    /// <summary>
    /// Represents the main form for the Directory Monitor.
    /// </summary>
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Main (add)
        /// <summary>
        /// Adds the typed directory as a monitor or performs the paste action when the text is empty.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void other(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtFile.Text))
            {
                AddMonitor(txtFile.Text, true);
            }
            else
            {
                buttonFolderBrowser.PerformClick();
            }

            txtFile.Text = string.Empty;
        }
        #endregion

        #region Main (dead)
        /// <summary>
        /// Determines the state of the menu items based upon the selection within the listview.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="TreeListElementEventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void load(object sender, TreeListElementEventArgs e)
        {
            FileSystemMonitor monitor = _manager.Monitors.FirstOrDefault(item => item.Id.Equals(GetSelectedId()));
            bool hasSelectedItem = StartupTracker.IsComplete && listViewMonitored.SelectedElements.Count == 1;
            bool isEnabled = hasSelectedItem && monitor != null && (monitor.Enabled || monitor.Paused);

            if (monitor != null && hasSelectedItem)
            {
                contextMenuStripItemStop.Visible = monitor.Enabled && !monitor.Paused;
                toolStripMenuItemStop.Visible = monitor.Enabled && !monitor.Paused;
                contextMenuStripItemStart.Visible = !monitor.Enabled || monitor.Paused;
                toolStripMenuItemStart.Visible = !monitor.Enabled || monitor.Paused;
            }
            else
            {
                contextMenuStripItemStop.Visible = false;
                toolStripMenuItemStop.Visible = false;
                contextMenuStripItemStart.Visible = true;
                toolStripMenuItemStart.Visible = true;
            }

            contextMenuStripItemCopyToClipboard.Enabled = listViewMonitored.SelectedElements.Count > 0;
            contextMenuStripItemDelete.Enabled = hasSelectedItem && isEnabled;
            contextMenuStripItemOpenFolder.Enabled = hasSelectedItem;
            contextMenuStripItemEdit.Enabled = hasSelectedItem;
            contextMenuStripItemStart.Enabled = hasSelectedItem;
            contextMenuStripItemStop.Enabled = hasSelectedItem;
            contextMenuStripItemClearAll.Enabled = hasSelectedItem;
            toolStripMenuItemCopyToClipboard.Enabled = listViewMonitored.SelectedElements.Count > 0;
            toolStripMenuItemDelete.Enabled = hasSelectedItem && isEnabled;
            toolStripMenuItemOpen.Enabled = hasSelectedItem;
            toolStripMenuItemEdit.Enabled = hasSelectedItem;
            toolStripMenuItemStart.Enabled = hasSelectedItem;
            toolStripMenuItemStop.Enabled = hasSelectedItem;
            toolStripMenuItemClearAll.Enabled = hasSelectedItem;
        }

        /// <summary>
        /// Runs the start operation for the selected monitor in the background.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void start(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                StartMonitorOperation operation = new StartMonitorOperation();
                operation.Owner = this;
                listViewMonitored.Rows[listViewMonitored.SelectedElements[0].SelectionIndex].Cells[0].CellImage = imageListStatus.Images[3];
                listViewMonitored.Refresh();

                operation.Monitor = _manager.Monitors.FirstOrDefault(IsSelectedMonitor);

                if (operation.Monitor != null)
                {
                    toolStripMenuItemStart.Visible = false;
                    contextMenuStripItemStart.Visible = false;
                    toolStripMenuItemStop.Visible = true;
                    contextMenuStripItemStop.Visible = true;

                    Task.Factory.StartNew<bool>(operation.Run, _cancellationToken).ContinueWith(
                        operation.Complete,
                        _cancellationToken,
                        TaskContinuationOptions.LongRunning,
                        TaskScheduler.Default);
                }
            }
        }

        /// <summary>
        /// Runs the stop operation for the selected monitor in the background.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void stop(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                StopMonitorOperation operation = new StopMonitorOperation();
                operation.Owner = this;
                listViewMonitored.Rows[listViewMonitored.SelectedElements[0].SelectionIndex].Cells[0].CellImage = imageListStatus.Images[3];
                listViewMonitored.Refresh();

                operation.Monitor = _manager.Monitors.FirstOrDefault(monitor => monitor.Id.Equals(GetSelectedId()));

                if (operation.Monitor != null)
                {
                    toolStripMenuItemStart.Visible = true;
                    contextMenuStripItemStart.Visible = true;
                    toolStripMenuItemStop.Visible = false;
                    contextMenuStripItemStop.Visible = false;

                    Task.Factory.StartNew<bool>(operation.Run, _cancellationToken).ContinueWith(
                        operation.Complete,
                        _cancellationToken,
                        TaskContinuationOptions.LongRunning,
                        TaskScheduler.Default);
                }
            }
        }

        /// <summary>
        /// Forwards the event to the pause handler.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void restart(object sender, EventArgs e)
        {
            pause(sender, e);
        }

        /// <summary>
        /// Inserts a monitor into the listview.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void add(object sender, EventArgs e)
        {
            ShowMonitorDialog(Guid.Empty);
        }

        /// <summary>
        /// Edits the selected monitor.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void edit(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                ShowMonitorDialog(GetSelectedId());
            }
        }

        /// <summary>
        /// Adds a paused copy of the selected monitor.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void duplicate(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                List<FileSystemMonitor> selectedMonitors = _manager.Monitors.Where(monitor => monitor.Id.Equals(GetSelectedId())).ToList();
                string xml = XmlSerializerHelper.ToXml(selectedMonitors);

                if (!string.IsNullOrEmpty(xml))
                {
                    XDocument document = XDocument.Parse(XmlSerializerHelper.ToXml(selectedMonitors));
                    document.Root.Descendants("FileSystemMonitor").First().Attribute("Id").Remove();
                    document.Root.Descendants("FileSystemMonitor").First().Attribute("IsMonitoring").Remove();

                    try
                    {
                        FileSystemMonitor monitor = _manager.Add(XmlSerializerHelper.FromXml<FileSystemMonitor>(document.ToString()).First(), HandleMonitoringEvent, HandlePluginError);

                        if (monitor != null)
                        {
                            monitor.PauseMonitoring();
                            AddTreeListRow(monitor, false);
                            _manager.Save();
                        }
                    }
                    catch (ReflectionTypeLoadException exception)
                    {
                        StringBuilder loaderErrors = new StringBuilder();

                        foreach (Exception loaderException in exception.LoaderExceptions)
                        {
                            if (loaderException != null)
                            {
                                loaderErrors.AppendLine(loaderException.ToString());
                            }
                        }

                        Log.Error(exception, "The monitor types could not be loaded. Loader exceptions: {0}", loaderErrors.ToString());
                        ShowMessage(true, Strings.DuplicateMonitorFailed(), Strings.DuplicateMonitorTitle(), HostMessageType.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected items from the listview.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void remove(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count > 0)
            {
                bool confirmDeletion = false;

                if (listViewMonitored.SelectedElements.Count == 1)
                {
                    confirmDeletion = ShowHostMessage(
                                          string.Format(
                                              CultureInfo.CurrentCulture,
                                              Strings.ConfirmRemoveMonitor(),
                                              _manager.GetDirectoryPathFromId(GetSelectedId())),
                                          Strings.RemoveMonitorTitle(),
                                          HostMessageType.Question,
                                          false) == DialogResult.Yes;
                }
                else
                {
                    confirmDeletion = ShowHostMessage(
                                          Strings.ConfirmRemoveMonitors(),
                                          Strings.RemoveMonitorTitle(),
                                          HostMessageType.Question,
                                          false) == DialogResult.Yes;
                }

                if (confirmDeletion)
                {
                    listViewMonitored.SuspendLayout();

                    foreach (TreeListRow selectedRow in listViewMonitored.SelectedElements)
                    {
                        _manager.Remove(new Guid(selectedRow.Tag.ToString()));
                    }

                    listViewMonitored.RemoveSelectedRows();

                    load(this, null);

                    listViewMonitored.ResumeLayout();
                    listViewMonitored.Refresh();

                    UpdateStatus();

                    _manager.Save();
                }
            }
        }

        /// <summary>
        /// Opens the explorer and navigates to the specified folder.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Quality", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The file manager disposes of the process.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The method must trap all exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void open(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                try
                {
                    using (Process.Start("explorer.exe", _manager.GetDirectoryPathFromId(GetSelectedId())))
                    {
                    }
                }
                catch (Win32Exception)
                {
                    Log.Error("Error opening {0}", "explorer.exe");
                }
            }
        }

        /// <summary>
        /// Copies the folder path to the clipboard.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The method must trap all exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void copy(object sender, EventArgs e)
        {
            if (listViewMonitored.SelectedElements.Count == 1)
            {
                try
                {
                    Clipboard.SetDataObject(_manager.GetDirectoryPathFromId(GetSelectedId()), true, 10, 200);
                }
                catch (ExternalException exception)
                {
                    Log.Warn(exception, "Failed to copy the path with the selected directory. ");
                }
            }
        }

        /// <summary>
        /// Opens a dialog and saves the data to the selected file.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The method must trap all exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void export(object sender, EventArgs e)
        {
            saveFileDialogFilter.FileName = string.Format(
                CultureInfo.CurrentCulture,
                "{0}.mon",
                Strings.ExportFileNameSuffix().Replace(".", string.Empty));
            saveFileDialogFilter.Title = Strings.ExportDialogTitle();

            if (saveFileDialogFilter.ShowDialog() == DialogResult.OK)
            {
                Log.Info("{0} Exporting Monitoring Configuration. ", saveFileDialogFilter.FileName);

                try
                {
                    bool exportSelectedOnly = false;

                    if (listViewMonitored.SelectedElements.Count != 0 && listViewMonitored.SelectedElements.Count != _manager.Monitors.Count())
                    {
                        exportSelectedOnly = ShowHostMessage(
                                                 string.Format(
                                                     CultureInfo.CurrentCulture,
                                                     Strings.ConfirmExportAll(),
                                                     listViewMonitored.SelectedElements.Count),
                                                 Strings.ExportTitle(),
                                                 HostMessageType.Question,
                                                 false) != DialogResult.Yes;
                    }

                    if (exportSelectedOnly)
                    {
                        File.WriteAllText(
                            saveFileDialogFilter.FileName,
                            XmlSerializerHelper.ToXml(
                                _manager.Monitors.Where(monitor => listViewMonitored.SelectedElements.OfType<TreeListRow>().FirstOrDefault(row => row.Tag.ToString() == monitor.Id.ToString()) != null).ToList()));
                    }
                    else
                    {
                        File.WriteAllText(saveFileDialogFilter.FileName, XmlSerializerHelper.ToXml(_manager.Monitors.ToList()));
                    }
                }
                catch (UnauthorizedAccessException exception)
                {
                    Log.Error(exception, "An unauthorized access operation occurred while exporting to {0}.", saveFileDialogFilter.FileName);
                    ShowMessage(
                        true,
                        exception.Message,
                        Strings.FileAccessErrorTitle(),
                        HostMessageType.Warning);
                }
            }

            TopMost = Config.TopMost;
        }

        /// <summary>
        /// Opens a dialog and imports the data from the specified file.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The method must trap all exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The MainForm validates the argument.")]
        private void import(object sender, EventArgs e)
        {
            if (openFileDialogFilter.ShowDialog() == DialogResult.OK)
            {
                Log.Info("{0} Extracting Import Configuration. ", openFileDialogFilter.FileName);

                try
                {
                    Cursor = Cursors.WaitCursor;

                    if (Path.GetExtension(openFileDialogFilter.FileName).ToUpperInvariant() == ".TXT")
                    {
                        string[] directories = File.ReadAllLines(openFileDialogFilter.FileName);

                        foreach (string directory in directories)
                        {
                            if (!string.IsNullOrWhiteSpace(directory))
                            {
                                AddMonitor(directory, false);
                            }

                            Application.DoEvents();
                        }

                        _manager.Save();

                        _manager.Monitors.ToList().ForEach(monitor => monitor.StartMonitoring(this));
                    }
                    else
                    {
                        try
                        {
                            IList<FileSystemMonitor> importedMonitors = XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(openFileDialogFilter.FileName));

                            foreach (FileSystemMonitor importedMonitor in importedMonitors)
                            {
                                FileSystemMonitor monitor = _manager.Add(importedMonitor, HandleMonitoringEvent, HandlePluginError);

                                if (monitor != null)
                                {
                                    foreach (TreeListRow row in listViewMonitored.Rows)
                                    {
                                        if (importedMonitor.Id.Equals(row.Tag))
                                        {
                                            listViewMonitored.Remove(row);
                                            break;
                                        }
                                    }

                                    AddTreeListRow(monitor, true);
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (IOException exception)
                        {
                            Log.Error(exception, "An unauthorized access operation occurred while exporting to {0}.", openFileDialogFilter.FileName);
                            Cursor = Cursors.Default;
                            ShowHostMessage(exception.Message, Strings.FileAccessErrorTitle(), HostMessageType.Warning, true);
                        }

                        _manager.Save();

                        _manager.Monitors.ToList().ForEach(StartMonitor);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            TopMost = Config.TopMost;
        }

        /// <summary>
        /// Shows or hides the main window.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void toggle(object sender, EventArgs e)
        {
            ShowHideForm();
        }

        /// <summary>
        /// Stops the monitors.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void stopAll(object sender, EventArgs e)
        {
            StopMonitors();
        }

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void refresh(object sender, EventArgs e)
        {
            RefreshView(true);
        }

        /// <summary>
        /// Shows the events.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void showEvents(object sender, EventArgs e)
        {
            ShowEvents();
        }

        /// <summary>
        /// Restarts the application.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void restartApplication(object sender, EventArgs e)
        {
            RestartApplication(false, true);
        }

        /// <summary>
        /// Clears the events.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void clearEvents(object sender, EventArgs e)
        {
            ClearEvents();
        }

        /// <summary>
        /// Displays the unlock dialog.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void unlock(object sender, EventArgs e)
        {
            ShowUnlockDialog(99, string.Empty);
        }

        /// <summary>
        /// Opens the help file.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Quality", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The file manager disposes of the process.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The method must trap all exceptions.")]
        private void help(object sender, EventArgs e)
        {
            try
            {
                using (Process.Start(helpProvider1.HelpNamespace))
                {
                }
            }
            catch (Win32Exception)
            {
                Log.Error("Error opening {0}", helpProvider1.HelpNamespace);
            }
        }

        /// <summary>
        /// Displays the <see cref="OptionsDialog" />.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void options(object sender, EventArgs e)
        {
            TopMost = false;

            PerformOptions();

            TopMost = Config.TopMost;
        }

        /// <summary>
        /// Rewrites the settings file according to the checked state of the menu item.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void wordWrap(object sender, EventArgs e)
        {
            if (File.Exists("_backup.xml"))
            {
                XDocument closedAccordionDocument = XDocument.Parse(File.ReadAllText("_backup.xml"));
                if (toolStripMenuItemStartup.Checked)
                {
                    File.WriteAllText("_backup.xml", closedAccordionDocument.ToString(SaveOptions.None).Replace2("<EventsCollapsed>false</EventsCollapsed>", "<EventsCollapsed>true</EventsCollapsed>", StringComparison.Ordinal));
                }
                else
                {
                    File.WriteAllText("_backup.xml", closedAccordionDocument.ToString(SaveOptions.None).Replace2("<EventsCollapsed>true</EventsCollapsed>", "<EventsCollapsed>false</EventsCollapsed>", StringComparison.Ordinal));
                }
            }
        }

        /// <summary>
        /// Displays the bug report.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void submitBug(object sender, EventArgs e)
        {
            ShowException(new BugReportException(), Strings.SubmitBugTitle(), Strings.SubmitBugMessage(), MessageBoxIcon.Question, false);
        }

        /// <summary>
        /// Handles the donate menu item.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void donate(object sender, EventArgs e)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles an exception that has been logged.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="suppressPrompt">if set to <c>true</c> no question is asked on access errors.</param>
        private void ExceptionHandlerCallback(Exception exception, bool suppressPrompt)
        {
            StopMonitors();

            if (exception is System.ServiceProcess.TimeoutException)
            {
                Log.Warn("Unable to start a service in the time specified by a ServiceController.");
                ShowHostMessage(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Strings.MonitorErrorMessage(),
                        Environment.NewLine,
                        exception.Message),
                    Strings.MonitorErrorTitle(),
                    HostMessageType.Warning,
                    true);
            }
            else if (exception is ArgumentOutOfRangeException)
            {
                Log.Warn(exception, "An argument was out of range while the monitors were configured.");
            }
            else if (exception is InvalidOperationException && exception.InnerException is Win32Exception)
            {
                Win32Exception win32Exception = exception.InnerException as Win32Exception;
                if (win32Exception != null)
                {
                    Log.Warn(exception, "The authorization file could not be found.");
                    ShowHostMessage(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Strings.MonitorErrorMessage(),
                            Environment.NewLine,
                            win32Exception.Message),
                        Strings.MonitorErrorTitle(),
                        HostMessageType.Warning,
                        true);
                }
            }
            else if (exception is Win32Exception)
            {
                Log.Warn(exception, "Invalid username or password.");
                ShowHostMessage(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Strings.AccessDeniedForUser(),
                        IdentityHelper.GetCurrentUserName()),
                    Strings.MonitorErrorTitle(),
                    HostMessageType.Error,
                    false);
            }
            else if (exception is UnauthorizedAccessException)
            {
                Log.Error(exception, "Directory Monitor has encountered an unhandled exception error.");
                if (!suppressPrompt)
                {
                    DialogResult dialogResult = ShowHostMessage(Strings.UnauthorizedAccessQuestion(), Strings.MonitorErrorTitle(), HostMessageType.Question, false);

                    if (dialogResult == DialogResult.Yes)
                    {
                        RestartApplication(true, false);
                    }
                }
                else
                {
                    ShowHostMessage(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Strings.MonitorErrorMessage(),
                            Environment.NewLine,
                            exception.Message),
                        Strings.MonitorErrorTitle(),
                        HostMessageType.Warning,
                        true);
                }
            }
            else
            {
                Log.Error(exception, "Directory Monitor has encountered an unhandled exception error.");
                ShowHostMessage(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Strings.UnexpectedErrorMessage(),
                        exception.Message),
                    Strings.MonitorErrorTitle(),
                    HostMessageType.Warning,
                    false);
            }
        }

        /// <summary>
        /// Handles an exception thrown on the UI thread.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ThreadExceptionEventArgs" /> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The event must handle all exceptions.")]
        private void ThreadexceptionEvent(object sender, ThreadExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Log.Error(e.Exception, "Handling thread exception with debugger attached.");
            }
            else
            {
                ShowException(e.Exception, Strings.ThreadExceptionTitle(), string.Format(CultureInfo.CurrentCulture, Strings.ExceptionMessageFormat(), e.Exception.Message, Environment.NewLine), MessageBoxIcon.Error, false);
            }
        }

        /// <summary>
        /// Handles an unhandled exception of the application domain.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The <see cref="UnhandledExceptionEventArgs" />
        /// instance containing the event data.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The event must handle all exceptions.")]
        private void UnhandledexceptionEvent(object sender, UnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached && e.ExceptionObject is ObjectDisposedException)
            {
                Log.Warn((ObjectDisposedException)e.ExceptionObject, "Handling Unhandled Exceptions with debugger attached.");
            }
            else if (Debugger.IsAttached)
            {
                Log.Error(e.ExceptionObject as Exception, "Handling Unhandled Exceptions with debugger attached.");
            }
            else
            {
                ShowException((Exception)e.ExceptionObject, Strings.UnhandledExceptionTitle(), string.Format(CultureInfo.CurrentCulture, Strings.ExceptionMessageFormat(), ((Exception)e.ExceptionObject).Message, Environment.NewLine), MessageBoxIcon.Error, e.IsTerminating);
            }
        }

        /// <summary>
        /// Handles an unobserved task exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The
        /// <see cref="System.Threading.Tasks.UnobservedTaskExceptionEventArgs" /> instance containing the event data.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The event must handle all exceptions.")]
        private void TaskscheduleUnobservedeventHandler(object sender, UnobservedTaskExceptionEventArgs e)
        {
            ShowException(e.Exception, Strings.UnobservedTaskExceptionTitle(), string.Format(CultureInfo.CurrentCulture, Strings.ExceptionMessageFormat(), e.Exception.Message, Environment.NewLine), MessageBoxIcon.Error, false);

            e.SetObserved();
        }
        #endregion
    }
}
