namespace DirectoryMonitor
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
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using CG.Controls.Grid;
	using CG.Controls.Grid.Data;
	using CG.Controls.Grid.Events;
	using SyroNor.Core.Logging;
	using SyroNor.Core.Monitoring;
	using SyroNor.Core.Plugin;
	using SyroNor.Core.Plugin.Contracts;
	using SyroNor.DirectoryMonitor.Common;
	using SyroNor.DirectoryMonitor.UI;
	using SyroNor.Utility;

	using Microsoft.WindowsAPICodePack.Dialogs;

	/// <summary>
	/// The main screen.
	/// </summary>
	public sealed partial class ComponentStack : Form, IMonitoringPluginHost
	{
		#region Methods

		/// <summary>
		/// The toggle condition.
		/// </summary>
		/// <param name="names">
		/// The names.
		/// </param>
		/// <param name="optionsCount">
		/// The optionsCount.
		/// </param>
		private void ToggleCondition(object names, EventArgs optionsCount)
		{
			// Only one caller at a time walks the rows and updates their check boxes and images.
			lock (cu)
			{
				if (this.co.HasMonitors)
				{
					Log.Debug("Checking availability ...");

					// A ". " separator is added only when the status text has more than one
					// character. For example, "" becomes just the checking message, and "Ready"
					// becomes "Ready. " followed by the message.
					this.dv.Text = string.Concat(
						this.dv.Text,
						this.dv.Text.Length > 1 ? ". " : string.Empty,
						ActivitySet.CHECKING_DIRECTORIES);
					this.co.CheckAvailability(this);
					foreach (TreeListRow row in this.ec.Rows)
					{
						var associatedMonitor = this.co.Monitors.FirstOrDefault(
							m => m.Id.Equals(row.Tag));

						// The monitor could have been deleted via WCF
						if (associatedMonitor == null)
						{
							continue;
						}

						// A paused monitor always shows as checked with the paused image. The rest
						// of the checks are skipped for it.
						if (associatedMonitor.Paused)
						{
							row.Cells[0].Value = true;
							row.Cells[3].CellImage = this.di.Images[0];

							continue;
						}

						// When the enabled state already matches the checkbox, only the
						// missing-directory image is refreshed. The state-change image and balloon
						// below appear only on a change. The cell value must be a bool or null for
						// the cast to succeed.
						if (associatedMonitor.Enabled == (bool?)row.Cells[0].Value)
						{
							if (!Directory.Exists(associatedMonitor.PathToMonitor))
							{
								row.Cells[3].CellImage = this.di.Images[8];
							}

							continue;
						}

						row.Cells[0].Value = associatedMonitor.Enabled;

						if (associatedMonitor.Enabled &&
							(associatedMonitor.RequiresAdmin && !UacHelper.IsProcessElevated()) ||
							associatedMonitor.IncludeEventUser && !associatedMonitor.UserDetectionRunning)
						{
							row.Cells[3].CellImage = this.di.Images[1];
						}
						else
						{
							row.Cells[3].CellImage = associatedMonitor.Enabled
								? this.di.Images[6]
								: this.di.Images[2];
						}

						// Balloons are shown only while this flag is set; the images above are
						// updated either way.
						if (!this.cv)
						{
							continue;
						}

						if (associatedMonitor.Enabled)
						{
							if (SyroNor.DirectoryMonitor.UI.Config.LetLogsCaptureTestPopups)
							{
								// No balloon is shown while the screensaver runs or the
								// workstation is locked.
								if (!NativeMethods.IsScreensaverRunning() && !NativeMethods.IsWorkstationLocked())
								{
									this.dg.ShowBalloonTip(
										SyroNor.DirectoryMonitor.UI.Config.BalloonTimeout,
										ActivitySet.DIRECTORY_AVAILABLE,
										string.Format(
											CultureInfo.CurrentCulture,
											ActivitySet.MSG_DIRECTORY_AVAILABLE,
											associatedMonitor.PathToMonitor),
										ToolTipIcon.Info);
								}
							}
						}
					}

					this.ec.Refresh();
				}
			}

			// This runs outside the lock, even when there are no monitors.
			this.AttachPage();
		}

		/// <summary>
		/// Handles the SplitterMoved event of the splitContainer control.
		/// </summary>
		/// <param name="names">
		/// The source of the event.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="SplitterEventArgs"/> instance containing the event data.
		/// </param>
		private void FindConfig(object names, SplitterEventArgs optionsCount)
		{
			this.DisableSolution();
		}

		/// <summary>
		/// Handles tab selection.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="TabControlEventArgs"/> instance containing the event data.
		/// </param>
		private void FindConfig(object names, TabControlEventArgs optionsCount)
		{
			// ScrollToCaret can throw COMException. It is ignored so that switching tabs never
			// fails.
			if (ReferenceEquals(this.dz.SelectedTab, this.ez))
			{
				try
				{
					this.fb.ScrollToCaret();
				}
				catch (COMException)
				{
				}
			}
		}

		/// <summary>
		/// Handles the aboutMenu click event.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		private void DisableSolution(object names, EventArgs optionsCount)
		{
			this.dm.PerformClick();
		}

		/// <summary>
        /// Handles the KeyUp event of the ComponentStack control.
        /// </summary>
        /// <param name="names">The source of the event.</param>
        /// <param name="optionsCount">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
		private void FindConfig(object names, KeyEventArgs optionsCount)
		{
            // Each shortcut triggers one click and returns, so a single key press never fires two
            // commands.
            if (optionsCount.Control)
			{
                if (optionsCount.KeyCode == Keys.N)
				{
					this.queryDisposed.PerformClick();
					return;
				}
			}

            if (optionsCount.KeyCode == Keys.F1)
			{
				this.dl.PerformClick();
				return;
			}

            if (optionsCount.KeyCode == Keys.F2)
			{
				this.dm.PerformClick();
				return;
			}

            if (optionsCount.KeyCode == Keys.F3)
			{
				this.windowToken.PerformClick();
			}
		}

		/// <summary>
		/// Handles the addButton click event.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		private void AttachPage(object names, EventArgs optionsCount)
		{
			// Typed text is added directly. An empty box opens the add command instead. The box is
			// cleared in both cases.
			if (!string.IsNullOrWhiteSpace(this.dd.Text))
			{
				this.FindConfig(this.dd.Text, false);
			}
			else
			{
				this.addressToken.PerformClick();
			}

			this.dd.Text = string.Empty;
		}

		/// <summary>
		/// Handles the BrowseButtonClick event of the control.
		/// </summary>
		/// <param name="names">
		/// The source of the event.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		private void DeleteProcess(object names, EventArgs optionsCount)
		{
			// The common dialog is used only where the platform supports it. Otherwise the classic
			// FolderBrowserDialog is the fallback.
			if (CommonFileDialog.IsPlatformSupported)
			{
				using (var folderBrowserDialog = new CommonOpenFileDialog())
				{
					folderBrowserDialog.EnsurePathExists = true;
					folderBrowserDialog.EnsureValidNames = true;
					folderBrowserDialog.IsFolderPicker = true;
					folderBrowserDialog.Multiselect = false;
					// The form is kept on top while the dialog is open. Afterwards it goes back to
					// the configured setting, whichever button closed the dialog.
					this.TopMost = true;
					if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
					{
						string path = folderBrowserDialog.FileName;

						// The default folder picker controls will not select a file, so make sure the path
						// is a valid *directory*.
						while (!Directory.Exists(path))
						{
							DirectoryInfo dirInfo = Directory.GetParent(path);
							if (dirInfo != null)
							{
								path = dirInfo.FullName;
							}
							else
							{
								break;
							}
						}

						this.FindConfig(path, false);
					}

					this.TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
				}
			}
			else
			{
				using (var folderBrowserDialog = new FolderBrowserDialog())
				{
					this.TopMost = true;
					if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
					{
						this.FindConfig(folderBrowserDialog.SelectedPath, false);
					}

					this.TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
				}
			}
		}

		/// <summary>
		/// The filter key press.
		/// </summary>
		/// <param name="names">
		/// The filter.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void FindConfig(object names, KeyPressEventArgs optionsCount)
		{
			// CTRL+C fires KeyPress but the KeyCode is set to ControlKey.
			// All CTRL+<key> combos will cause a ding to sound unless handled.
			optionsCount.Handled =
				optionsCount.KeyChar == 3 ||   // CTRL+C
				optionsCount.KeyChar == 22 ||  // CTRL+V
				optionsCount.KeyChar == 24 ||  // CTRL+X
				optionsCount.KeyChar == 26 ||  // CTRL+Z
				optionsCount.KeyChar == 127;   // CTRL+Backspace
		}

		/// <summary>
		/// The editMenu row click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void ConnectSolution(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 1)
			{
				// The selection index is used as the row index. The image is set before the
				// background work starts.
				this.ec.Rows[this.ec.SelectedElements[0].SelectionIndex].Cells[3].CellImage = this.di.Images[3];
				this.ec.Refresh();

				FileSystemMonitor backingObject = this.co.Monitors.FirstOrDefault(this.LoadPlugin);

				if (backingObject != null)
				{
					// These four controls stay hidden until the background work finishes.
					this.idCount.Visible = false;
					this.activeFont.Visible = false;
					this.uriHeader.Visible = false;
					this.generatorHandle.Visible = false;

					// The work runs on a thread-pool thread. The continuation uses
					// TaskScheduler.Default, so ConfigureShowDirectoryCommand also runs off the UI
					// thread. Because both get the same token, a cancelled token skips the
					// continuation.
					Task.Factory
						.StartNew(
							() => InitializeOpenDirCommandDirectly(backingObject),
							this.cl)
						.ContinueWith(
							task => this.ConfigureShowDirectoryCommand(backingObject, task),
							this.cl,
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default);
				}
			}
		}

		/// <summary>
		/// The editMenu row click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void EnableAddin(object names, EventArgs optionsCount)
		{
			FileSystemMonitor backingObject;
			if (this.ec.SelectedElements.Count == 1)
			{
				this.ec.Rows[this.ec.SelectedElements[0].SelectionIndex].Cells[7].CellImage = this.di.Images[9];
				this.ec.Refresh();

				backingObject = this.co.Monitors.FirstOrDefault(this.CopySolution);

				if (backingObject != null)
				{
					this.idCount.Visible = false;
					this.activeFont.Visible = false;
					this.uriHeader.Visible = false;
					this.generatorHandle.Visible = false;

					Task.Factory
						.StartNew(
							() => InitializeMultiSelectOpenDirCommand(backingObject),
							this.cl)
						.ContinueWith(
							task => this.ConfigureShowDirectoryCommand(backingObject, task),
							this.cl,
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default);
				}
			}
		}

		/// <summary>
		/// The menu item reset monitoringEventTimeout_ click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void GenerateOptions(object names, EventArgs optionsCount)
		{
			this.ToggleCondition(names, optionsCount);
		}

		/// <summary>
		/// The menu item add click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void ReplaceAddin(object names, EventArgs optionsCount)
		{
			this.EditMonitor(Guid.Empty);
		}

		/// <summary>
		/// The menu item edit click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void ExtractAction(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 1)
			{
				this.EditMonitor(this.GetSelectedId());
			}
		}

		/// <summary>
		/// The menu item duplicate click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void EditIcon(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 1)
			{
				var allMonitors = this.co.Monitors.Where(SplitProject)
					.ToList();

				string serializedCollection = allMonitors.ToXml();
				if (!string.IsNullOrEmpty(serializedCollection))
				{
					var monitors = XDocument.Parse(allMonitors.ToXml());

					// Visible and Enabled are removed from the first FileSystemMonitor element, so
					// the copy does not take the source's values for them. Each attribute must be
					// present, because Attribute returns null when it is missing.
					monitors.Root.Descendants(DirectoryMonitor.ControlCollection.FindConfig("FileSystemMonitor"))
						.First().Attribute(DirectoryMonitor.ControlCollection.FindConfig("Visible")).Remove();

					monitors.Root.Descendants(DirectoryMonitor.ControlCollection.FindConfig("FileSystemMonitor"))
						.First().Attribute(DirectoryMonitor.ControlCollection.FindConfig("Enabled")).Remove();

					try
					{
						var newCopy = this.co.Add(
							XmlSerializerHelper.FromXml<FileSystemMonitor>(monitors.ToString())
								.First(),
							this.OnMonitoringStarted,
							this.OnMonitoringError);
						if (newCopy != null)
						{
							// The copy is paused before its plugin settings load and before it is
							// shown and saved.
							bool isRunning = newCopy.PauseMonitoring();
							newCopy.LoadExternalPluginSettings();
							this.PauseMonitor(newCopy, false);
							this.co.Save();
						}
					}
					catch (ReflectionTypeLoadException reflectionException)
					{
						// LoaderExceptions can contain null entries, and these are skipped.
						var msg = new StringBuilder();
						foreach (Exception error in reflectionException.LoaderExceptions)
						{
							if (error != null)
							{
								msg.AppendLine(error.ToString());
							}
						}

						Log.Error(
							reflectionException,
							"Unable to start monitoring. Error details: {0}.",
							msg.ToString());

						DialogResult result = this.ShowMessage(
							true,
							ActivitySet.MSG_PLUGIN_LOADING_ERROR,
							ActivitySet.TITLE_PLUGIN_LOADING_ERROR,
							HostMessageType.Error);
					}
				}
			}
		}

		/// <summary>
		/// The menu item remove click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The e.
		/// </param>
		private void SortBuilder(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 0)
			{
				return;
			}

			var shouldDelete = false;
			// A single selection names its directory in the confirmation. A multiple selection
			// gets a generic message.
			if (this.ec.SelectedElements.Count == 1)
			{
				shouldDelete = this.ShowMessage(
					   string.Format(
						   CultureInfo.CurrentCulture,
						   ActivitySet.MSG_CONFIRM_REMOVE,
						   this.co.GetDirectoryPathFromId(this.GetSelectedId())),
					   ActivitySet.CONFIRM,
					   HostMessageType.Question,
					   true) == DialogResult.Yes;
			}
			else
			{
				shouldDelete = this.ShowMessage(
					   ActivitySet.MSG_CONFIRM_REMOVE_MULTIPLE,
					   ActivitySet.CONFIRM,
					   HostMessageType.Question,
					   true) == DialogResult.Yes;
			}

			if (shouldDelete)
			{
				// Each monitor is removed from the collection before the grid rows are removed.
				// Each Tag must be a Guid or a Guid string, or the Guid constructor throws.
				this.ec.SuspendLayout();
				foreach (TreeListRow listRow in this.ec.SelectedElements)
				{
					this.co.Remove(new Guid(listRow.Tag.ToString()));
				}

				this.ec.RemoveSelectedRows();
				this.AdjustButtons(this, MonitorSettings.EmptyMonitor);
				this.ec.ResumeLayout();
				this.ec.Refresh();
				this.AttachPage();
				// Saving comes last, after the grid reflects the removal.
				this.co.Save();
			}
		}

		/// <summary>
		/// The llinkLabel show directory link clicked.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		private void IncreaseForm(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 1)
			{
				try
				{
					// The path is quoted so that spaces do not split the argument. Disposing the
					// Process releases only the handle, and Explorer keeps running.
					using (Process.Start(@"explorer", "\"" + this.co.GetDirectoryPathFromId(this.GetSelectedId()) + "\""))
					{
					}
				}
				catch (Win32Exception)
				{
					Log.Error(
						ActivitySet.TITLE_ERROR_DETAILS,
						@"explorer");
				}
			}
		}

		/// <summary>
		/// The menu item copy directory name click.
		/// </summary>
		/// <param name="names">
		/// The sender.
		/// </param>
		/// <param name="optionsCount">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		private void RemoveStore(object names, EventArgs optionsCount)
		{
			if (this.ec.SelectedElements.Count == 1)
			{
				try
				{
					// The copy flag keeps the text on the clipboard after the process exits. The
					// clipboard is retried up to 10 times, 250 ms apart (about 2.5 s), before
					// ExternalException is raised.
					Clipboard.SetDataObject(
						this.co.GetDirectoryPathFromId(this.GetSelectedId()),
						true,
						10,
						250);
				}
				catch (ExternalException externalException)
				{
					// When every attempt fails the copy is only logged, and the user gets no
					// message.
					Log.Warn(externalException, "Unable to perform a copy ... will try again.");
				}
			}
		}

        /// <summary>
        /// The export command.
        /// </summary>
        /// <param name="names">The names.</param>
        /// <param name="optionsCount">The optionsCount.</param>
        private void ListCommand(object names, EventArgs optionsCount)
        {
            // The default file name is the app name with " SyroNor" removed, followed by
            // "_Watchers.xml".
            this.eb.FileName = string.Format(
                CultureInfo.CurrentCulture,
                "{0}_Watchers.xml",
                ActivitySet.APP_NAME.Replace(" SyroNor", string.Empty));
            this.eb.Title = ActivitySet.EXPORT_DIRECTORIES;
            if (this.eb.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Saving directories to file: {0}", this.eb.FileName);
                try
                {
                    // A confirmation appears only when some, but not all, monitors are selected.
                    // Yes writes every monitor, and any other answer writes only the selection.
                    // With no selection, or with everything selected, all monitors are written
                    // without asking.
                    if (this.ec.SelectedElements.Count != 0
                        && this.ec.SelectedElements.Count !=
                        this.co.Monitors.Count())
                    {
                        DialogResult result = this.ShowMessage(
                            string.Format(
                                CultureInfo.CurrentCulture,
                                ActivitySet.MSG_EXPORT,
                                this.ec.SelectedElements.Count),
                            ActivitySet.TITLE_EXPORT,
                            HostMessageType.Question);
                        if (result == DialogResult.Yes)
                        {
                            File.WriteAllText(
                                this.eb.FileName,
                                this.co.Monitors
                                    .ToList()
                                    .ToXml());
                        }
                        else
                        {
                            File.WriteAllText(
                                this.eb.FileName,
                                this.co.Monitors.Where(ReplaceSymbol)
                                    .ToList()
                                    .ToXml());
                        }
                    }
                    else
                    {

                        File.WriteAllText(
                            this.eb.FileName,
                            this.co.Monitors
                                .ToList()
                                .ToXml());
                    }
                }
                catch (UnauthorizedAccessException unauthorized)
                {
                    Log.Error(
                        unauthorized,
                        "Unable to export directories. Error details: {0}.",
                        this.eb.FileName);

                    DialogResult result = this.ShowMessage(
                        false,
                        unauthorized.Message,
                        ActivitySet.ERROR,
                        HostMessageType.Error);
                }
            }

            // Restored whether the dialog was accepted or cancelled.
            this.TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
        }

        /// <summary>
        /// The import command.
        /// </summary>
        /// <param name="names">The names.</param>
        /// <param name="optionsCount">The optionsCount.</param>
        private void FreeWindow(object names, EventArgs optionsCount)
        {
            if (this.dt.ShowDialog() == DialogResult.OK)
            {
                Log.Info("Loading directories from file: {0}", this.dt.FileName);

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Any extension containing "TXT", in any case, is read as a plain list with
                    // one directory per line. Everything else is parsed as serialized monitors.
                    if (Path.GetExtension(this.dt.FileName).ToUpperInvariant()
                        .Contains(
                            "TXT"))
                    {
                        string[] directories = File.ReadAllLines(this.dt.FileName);
                        foreach (string directory in directories)
                        {
                            if (!string.IsNullOrWhiteSpace(directory))
                            {
                                this.FindConfig(directory, false);
                            }

                            // DoEvents keeps the window responsive during a long import, but other
                            // event handlers can run between items.
                            Application.DoEvents();
                        }

                        // SetMonitor runs on every monitor, not only the imported ones.
                        this.co.Save();
                        this.co
                            .Monitors
                            .ToList()
                            .ForEach(this.SetMonitor);
                    }
                    else
                    {
                        try
                        {
                            foreach (
                                FileSystemMonitor monitor in
                                XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(this.dt.FileName)))
                            {
                                var newCopy = this.co.Add(
                                    monitor,
                                    this.OnMonitoringStarted,
                                    this.OnMonitoringError);

                                if (newCopy != null)
                                {
                                    // Any row already tagged with the imported Id is removed
                                    // first, so the grid keeps one row per Id.
                                    foreach (TreeListRow row in this.ec.Rows)
                                    {
                                        if (monitor.Id.Equals(row.Tag))
                                        {
                                            this.ec.Remove(row);
                                            break;
                                        }
                                    }

                                    this.PauseMonitor(newCopy, false);
                                }

                                Application.DoEvents();
                            }
                        }

                        catch (IOException ioEx)
                        {
                            Log.Error(
                                ioEx,
                                "Unable to import directories. Please verify that {0} is not used by another process.",
                                this.dt.FileName);

                            // The cursor is reset before the message box so the box does not show
                            // the wait cursor. Monitors added before the failure are still saved
                            // below.
                            this.Cursor = Cursors.Default;
                            DialogResult result = this.ShowMessage(
                                ioEx.Message,
                                ActivitySet.ERROR,
                                HostMessageType.Error);
                        }

                        this.co.Save();
                        this.co.Monitors.ToList()
                            .ForEach(this.SetMonitor);
                    }
                }
                finally
                {
                    // The cursor is reset even when the import throws.
                    this.Cursor = Cursors.Default;
                }
            }

            this.TopMost = SyroNor.DirectoryMonitor.UI.Config.AlwaysOnTop;
        }

        /// <summary>
        /// The view logs on startup menu item click.
        /// </summary>
        /// <param name="names">
        /// The sender.
        /// </param>
        /// <param name="optionsCount">
        /// The e.
        /// </param>
        private void SaveTextFile(object names, EventArgs optionsCount)
        {
            this.ToggleCondition();
        }

		#endregion
	}
}
