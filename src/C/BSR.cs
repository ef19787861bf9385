/*
 * Shows a modal WinForms dialog where the user writes a destination path that contains macros, and
 * previews how that path expands for a fixed sample monitoring event. The constructor builds the
 * sample event and seeds the text box. Load fills each description label's format placeholders
 * with its macro's sample expansion, then enables the link labels whose macros appear in the
 * supplied list. Clicking a link inserts its text at the caret, and each text change re-runs macro
 * replacement into the result label. The caller reads DestinationFileName after the dialog closes
 * through OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using SyroNor.Core.Plugin;

namespace SyroNor.DirectoryMonitor
{
	/// <summary>
	/// This testbed provide a testing tool for custom directory monitoring events.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
		Justification="That's not the case.")]
	public sealed class RootConfigurationTestBed : Form
	{
		#region Private Fields

		/// <summary>
		/// Sample event that every macro expansion in the form is evaluated against; the
		/// constructor fills its fields before Load or any preview uses them.
		/// </summary>
		readonly MonitoringEventArgs args =
			new MonitoringEventArgs(true);
		/// <summary>
		/// Macro names the caller allows. It is never null after construction because a null
		/// argument becomes an empty list, in which case Load's loop enables nothing.
		/// </summary>
		readonly IEnumerable<string> macros;
		/// <summary>
		/// Passed unchanged to every ReplaceMacros call, so expansions can differ between directory
		/// and file events.
		/// </summary>
		readonly bool isDirectory;

		IContainer components;
		TableLayoutPanel tableLayoutPanelMacros;
		Label labelDirPathDescription;
		LinkLabel linkLabelDirPath;
		LinkLabel linkLabelFile;
		LinkLabel linkLabelFullDir;
		Label labelFullFileDescription;
		LinkLabel linkLabelFullFile;
		Label labelFullDirectoryDescription;
		Label labelFileDescription;
		LinkLabel linkLabelDir;
		LinkLabel linkLabelOldFullFile;
		Label labelDirDescription;
		Label labelOldFullFileDescription;
		TextBox editBoxDestinationFilePath;
		TableLayoutPanel tableLayoutPanelButtons;
		Button buttonCancel;
		Button buttonOk;
		Label labelResult;
		LinkLabel linkLabelUserName;
		Label labelUserNameDescription;
		Label labelEventDescription;
		LinkLabel linkLabelEvent;
		LinkLabel linkLabelUserProcess;
		Label labelUserProcessDescription;
		Label labelTimeDescription;
		LinkLabel linkLabelDate;
		LinkLabel linkLabelTime;
		Label labelDateDescription;
		LinkLabel linkLabelUser;
		Label labelUserDescription;
		Label labelResultCaption;
		LinkLabel linkLabelOldFile;
		Label labelOldFileDescription;

		#endregion

		#region Exposed Properties

		/// <summary>
		/// Gets the destination file name.
		/// </summary>
		public string DestinationFileName
		{
			// Trimmed, so spaces the user types at either end are not returned, although the
			// preview label is built from the untrimmed text.
			get { return this.editBoxDestinationFilePath.Text.Trim(); }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		public RootConfigurationTestBed(
			string filename,
			bool isDirectory,
			IEnumerable<string> availableMacros)
		{
			// Must run first: it creates the text box written at the end of the constructor.
			this.InitializeComponent();

			this.macros = availableMacros ?? new List<string>();
			this.isDirectory = isDirectory;

			// Captured once here, so date and time macros show when the dialog was built, not when
			// each preview is drawn.
			this.args.EventTime = DateTime.Now;
			this.args.EventType = MonitoringEventTypes.Created;
			this.args.DirectoryPath = @"C:\data";
			this.args.FullPath = Alphaleonis.Win32.Filesystem.Path.Combine(
				new[] { @"C:\data", @"myfile.txt" });
			this.args.FileName = @"myfile.txt";
			// ChangeExtension turns "myfile.txt" into "myfile.old", and the next statement puts
			// that name under C:\data, giving rename-style macros sample values.
			this.args.OldFileName = Alphaleonis.Win32.Filesystem.Path.ChangeExtension(
				@"myfile.txt", ".old");
			this.args.OldFullPath = Alphaleonis.Win32.Filesystem.Path.Combine(
				new[] { @"C:\data", Alphaleonis.Win32.Filesystem.Path.ChangeExtension(
					@"myfile.txt", ".old") });
			// Current user's name, null for the second value, and the path of this process's main
			// module.
			this.args.User = new UserInformation(
				SyroNor.Utility.IdentityHelper.GetCurrentUserName(), null,
					System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

			// Assigning Text raises TextChanged, so the result label already shows the expansion
			// of the initial filename before the form appears; this is why args is filled first.
			this.editBoxDestinationFilePath.Text = filename;
		}

		#endregion

		#region Even Handler

		void directoryTestBed_Load(object sender, EventArgs e)
		{
			// Each description label's resource text is a composite format string whose
			// placeholder receives the sample expansion of the matching macro.
			this.labelDirPathDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelDirPathDescription.Text,
					Macros.ReplaceMacros(Macros.MacroDirPath,
						this.isDirectory, this.args));
			this.labelFullFileDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelFullFileDescription.Text,
					Macros.ReplaceMacros(Macros.MacroFullFile,
						this.isDirectory, this.args));
			this.labelFullDirectoryDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelFullDirectoryDescription.Text,
					Macros.ReplaceMacros(Macros.MacroFullDir,
						this.isDirectory, this.args));
			this.labelFileDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelFileDescription.Text,
					Macros.ReplaceMacros(Macros.MacroFile,
						this.isDirectory, this.args));
			this.labelDirDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelDirDescription.Text,
					Macros.ReplaceMacros(Macros.MacroDir,
						this.isDirectory, this.args));
			this.labelOldFullFileDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelOldFullFileDescription.Text,
					Macros.ReplaceMacros(Macros.MacroOldFullFile,
						this.isDirectory, this.args));
			this.labelOldFileDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelOldFileDescription.Text,
					Macros.ReplaceMacros(Macros.MacroOldFile,
						this.isDirectory, this.args));
			this.labelUserDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelUserDescription.Text,
					Macros.ReplaceMacros(Macros.MacroUser,
						this.isDirectory, this.args));
			this.labelUserNameDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelUserNameDescription.Text,
					Macros.ReplaceMacros(Macros.MacroUserName,
						this.isDirectory, this.args));
			this.labelUserProcessDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelUserProcessDescription.Text,
					Macros.ReplaceMacros(Macros.MacroUserProcess,
						this.isDirectory, this.args));
			this.labelDateDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelDateDescription.Text,
					Macros.ReplaceMacros(Macros.MacroDate,
						this.isDirectory, this.args));
			this.labelTimeDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelTimeDescription.Text,
					Macros.ReplaceMacros(Macros.MacroTime,
						this.isDirectory, this.args));
			// Instead of a sample value, this format gets five arguments: the descriptions of
			// Created, Deleted, Changed, Renamed and Error in that order, so the resource's
			// placeholders {0} to {4} must follow that order.
			this.labelEventDescription.Text = string.Format(
				CultureInfo.CurrentCulture, this.labelEventDescription.Text,
					MonitoringEventTypes.Created.GetDescription(),
					MonitoringEventTypes.Deleted.GetDescription(),
					MonitoringEventTypes.Changed.GetDescription(),
					MonitoringEventTypes.Renamed.GetDescription(),
					MonitoringEventTypes.Error.GetDescription());

			// Matching uses exact string equality. Unknown or repeated names change nothing, and
			// links for macros not listed keep the Enabled state the resources gave them.
			foreach (var macro in this.macros)
			{
				if (macro == Macros.MacroDirPath)
				{
					this.linkLabelDirPath.Enabled = true;
				}
				else if (macro == Macros.MacroFullFile)
				{
					this.linkLabelFullFile.Enabled = true;
				}
				else if (macro == Macros.MacroFullDir)
				{
					this.linkLabelFullDir.Enabled = true;
				}
				else if (macro == Macros.MacroFile)
				{
					this.linkLabelFile.Enabled = true;
				}
				else if (macro == Macros.MacroDir)
				{
					this.linkLabelDir.Enabled = true;
				}
				else if (macro == Macros.MacroOldFullFile)
				{
					this.linkLabelOldFullFile.Enabled = true;
				}
				else if (macro == Macros.MacroOldFile)
				{
					this.linkLabelOldFile.Enabled = true;
				}
				else if (macro == Macros.MacroUser)
				{
					this.linkLabelUser.Enabled = true;
				}
				else if (macro == Macros.MacroUserName)
				{
					this.linkLabelUserName.Enabled = true;
				}
				else if (macro == Macros.MacroUserProcess)
				{
					this.linkLabelUserProcess.Enabled = true;
				}
				else if (macro == Macros.MacroDate)
				{
					this.linkLabelDate.Enabled = true;
				}
				else if (macro == Macros.MacroTime)
				{
					this.linkLabelTime.Enabled = true;
				}
				else if (macro == Macros.MacroEvent)
				{
					this.linkLabelEvent.Enabled = true;
				}
			}
		}

		void directoryTestBed_TextChanged(object sender, EventArgs e)
		{
			// Expands the raw text rather than the trimmed DestinationFileName.
			this.labelResult.Text = Macros.ReplaceMacros(
				this.editBoxDestinationFilePath.Text,
					this.isDirectory, this.args);
		}

		void linkLabel_LinkClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			// The label's own text is inserted, so each link's resource text must be the exact
			// macro token.
			var text = ((LinkLabel)sender).Text;
			// Insertion happens at SelectionStart, and selected text is kept rather than replaced.
			// For example, with "C:\out\" and the caret at 7, a 6-character token leaves the caret
			// at 13.
			var caretPos = this.editBoxDestinationFilePath.SelectionStart;
			// Replacing Text raises TextChanged, which refreshes the preview, and resets the
			// caret; that is why the caret is set again on the next line.
			this.editBoxDestinationFilePath.Text =
				this.editBoxDestinationFilePath.Text.Insert(caretPos, text);
			this.editBoxDestinationFilePath.SelectionStart = caretPos + text.Length;
			// Returns focus to the text box so typing can continue after a click.
			var result = this.editBoxDestinationFilePath.Focus();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, and the base call runs in
			// both cases.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Lays out the macro table with link labels in column 0 and descriptions in column 1
		/// across rows 0 to 12, and routes every link label to linkLabel_LinkClicked. OK and Cancel
		/// set DialogResult and are the accept and cancel buttons, so Enter or Escape closes the
		/// dialog.
		/// </summary>
		void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(RootConfigurationTestBed));
			this.tableLayoutPanelMacros = new TableLayoutPanel();
			this.labelDirPathDescription = new Label();
			this.linkLabelDirPath = new LinkLabel();
			this.linkLabelFile = new LinkLabel();
			this.linkLabelFullDir = new LinkLabel();
			this.labelFullFileDescription = new Label();
			this.linkLabelFullFile = new LinkLabel();
			this.labelFullDirectoryDescription = new Label();
			this.labelFileDescription = new Label();
			this.linkLabelDir = new LinkLabel();
			this.linkLabelOldFullFile = new LinkLabel();
			this.labelDirDescription = new Label();
			this.labelOldFullFileDescription = new Label();
			this.labelTimeDescription = new Label();
			this.linkLabelTime = new LinkLabel();
			this.labelDateDescription = new Label();
			this.linkLabelDate = new LinkLabel();
			this.labelEventDescription = new Label();
			this.linkLabelEvent = new LinkLabel();
			this.linkLabelUserProcess = new LinkLabel();
			this.labelUserProcessDescription = new Label();
			this.labelUserNameDescription = new Label();
			this.linkLabelUserName = new LinkLabel();
			this.labelUserDescription = new Label();
			this.linkLabelUser = new LinkLabel();
			this.linkLabelOldFile = new LinkLabel();
			this.labelOldFileDescription = new Label();
			this.editBoxDestinationFilePath = new TextBox();
			this.tableLayoutPanelButtons = new TableLayoutPanel();
			this.buttonCancel = new Button();
			this.buttonOk = new Button();
			this.labelResult = new Label();
			this.labelResultCaption = new Label();
			this.tableLayoutPanelMacros.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutPanelMacros
			//
			resources.ApplyResources(this.tableLayoutPanelMacros, "tableLayoutPanelMacros");
			this.tableLayoutPanelMacros.Controls.Add(this.labelDirPathDescription, 1, 0);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDirPath, 0, 0);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFile, 0, 3);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFullDir, 0, 2);
			this.tableLayoutPanelMacros.Controls.Add(this.labelFullFileDescription, 1, 1);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFullFile, 0, 1);
			this.tableLayoutPanelMacros.Controls.Add(this.labelFullDirectoryDescription, 1, 2);
			this.tableLayoutPanelMacros.Controls.Add(this.labelFileDescription, 1, 3);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDir, 0, 4);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelOldFullFile, 0, 5);
			this.tableLayoutPanelMacros.Controls.Add(this.labelDirDescription, 1, 4);
			this.tableLayoutPanelMacros.Controls.Add(this.labelOldFullFileDescription, 1, 5);
			this.tableLayoutPanelMacros.Controls.Add(this.labelTimeDescription, 1, 11);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelTime, 0, 11);
			this.tableLayoutPanelMacros.Controls.Add(this.labelDateDescription, 1, 10);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDate, 0, 10);
			this.tableLayoutPanelMacros.Controls.Add(this.labelEventDescription, 1, 12);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelEvent, 0, 12);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUserProcess, 0, 9);
			this.tableLayoutPanelMacros.Controls.Add(this.labelUserProcessDescription, 1, 9);
			this.tableLayoutPanelMacros.Controls.Add(this.labelUserNameDescription, 1, 8);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUserName, 0, 8);
			this.tableLayoutPanelMacros.Controls.Add(this.labelUserDescription, 1, 7);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUser, 0, 7);
			this.tableLayoutPanelMacros.Controls.Add(this.linkLabelOldFile, 0, 6);
			this.tableLayoutPanelMacros.Controls.Add(this.labelOldFileDescription, 1, 6);
			this.tableLayoutPanelMacros.Name = "tableLayoutPanelMacros";
			//
			// labelDirPathDescription
			//
			resources.ApplyResources(this.labelDirPathDescription, "labelDirPathDescription");
			this.labelDirPathDescription.AutoEllipsis = true;
			this.labelDirPathDescription.Name = "labelDirPathDescription";
			//
			// linkLabelDirPath
			//
			resources.ApplyResources(this.linkLabelDirPath, "linkLabelDirPath");
			this.linkLabelDirPath.Name = "linkLabelDirPath";
			this.linkLabelDirPath.TabStop = true;
			this.linkLabelDirPath.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// linkLabelFile
			//
			resources.ApplyResources(this.linkLabelFile, "linkLabelFile");
			this.linkLabelFile.Name = "linkLabelFile";
			this.linkLabelFile.TabStop = true;
			this.linkLabelFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// linkLabelFullDir
			//
			resources.ApplyResources(this.linkLabelFullDir, "linkLabelFullDir");
			this.linkLabelFullDir.Name = "linkLabelFullDir";
			this.linkLabelFullDir.TabStop = true;
			this.linkLabelFullDir.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelFullFileDescription
			//
			resources.ApplyResources(this.labelFullFileDescription, "labelFullFileDescription");
			this.labelFullFileDescription.AutoEllipsis = true;
			this.labelFullFileDescription.Name = "labelFullFileDescription";
			//
			// linkLabelFullFile
			//
			resources.ApplyResources(this.linkLabelFullFile, "linkLabelFullFile");
			this.linkLabelFullFile.Name = "linkLabelFullFile";
			this.linkLabelFullFile.TabStop = true;
			this.linkLabelFullFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelFullDirectoryDescription
			//
			resources.ApplyResources(this.labelFullDirectoryDescription, "labelFullDirectoryDescription");
			this.labelFullDirectoryDescription.AutoEllipsis = true;
			this.labelFullDirectoryDescription.Name = "labelFullDirectoryDescription";
			//
			// labelFileDescription
			//
			resources.ApplyResources(this.labelFileDescription, "labelFileDescription");
			this.labelFileDescription.AutoEllipsis = true;
			this.labelFileDescription.Name = "labelFileDescription";
			//
			// linkLabelDir
			//
			resources.ApplyResources(this.linkLabelDir, "linkLabelDir");
			this.linkLabelDir.Name = "linkLabelDir";
			this.linkLabelDir.TabStop = true;
			this.linkLabelDir.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// linkLabelOldFullFile
			//
			resources.ApplyResources(this.linkLabelOldFullFile, "linkLabelOldFullFile");
			this.linkLabelOldFullFile.Name = "linkLabelOldFullFile";
			this.linkLabelOldFullFile.TabStop = true;
			this.linkLabelOldFullFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelDirDescription
			//
			resources.ApplyResources(this.labelDirDescription, "labelDirDescription");
			this.labelDirDescription.AutoEllipsis = true;
			this.labelDirDescription.Name = "labelDirDescription";
			//
			// labelOldFullFileDescription
			//
			resources.ApplyResources(this.labelOldFullFileDescription, "labelOldFullFileDescription");
			this.labelOldFullFileDescription.AutoEllipsis = true;
			this.labelOldFullFileDescription.Name = "labelOldFullFileDescription";
			//
			// labelTimeDescription
			//
			resources.ApplyResources(this.labelTimeDescription, "labelTimeDescription");
			this.labelTimeDescription.AutoEllipsis = true;
			this.labelTimeDescription.Name = "labelTimeDescription";
			//
			// linkLabelTime
			//
			resources.ApplyResources(this.linkLabelTime, "linkLabelTime");
			this.linkLabelTime.Name = "linkLabelTime";
			this.linkLabelTime.TabStop = true;
			this.linkLabelTime.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelDateDescription
			//
			resources.ApplyResources(this.labelDateDescription, "labelDateDescription");
			this.labelDateDescription.AutoEllipsis = true;
			this.labelDateDescription.Name = "labelDateDescription";
			//
			// linkLabelDate
			//
			resources.ApplyResources(this.linkLabelDate, "linkLabelDate");
			this.linkLabelDate.Name = "linkLabelDate";
			this.linkLabelDate.TabStop = true;
			this.linkLabelDate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelEventDescription
			//
			resources.ApplyResources(this.labelEventDescription, "labelEventDescription");
			this.labelEventDescription.AutoEllipsis = true;
			this.labelEventDescription.Name = "labelEventDescription";
			//
			// linkLabelEvent
			//
			resources.ApplyResources(this.linkLabelEvent, "linkLabelEvent");
			this.linkLabelEvent.Name = "linkLabelEvent";
			this.linkLabelEvent.TabStop = true;
			this.linkLabelEvent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// linkLabelUserProcess
			//
			resources.ApplyResources(this.linkLabelUserProcess, "linkLabelUserProcess");
			this.linkLabelUserProcess.Name = "linkLabelUserProcess";
			this.linkLabelUserProcess.TabStop = true;
			this.linkLabelUserProcess.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelUserProcessDescription
			//
			resources.ApplyResources(this.labelUserProcessDescription, "labelUserProcessDescription");
			this.labelUserProcessDescription.AutoEllipsis = true;
			this.labelUserProcessDescription.Name = "labelUserProcessDescription";
			//
			// labelUserNameDescription
			//
			resources.ApplyResources(this.labelUserNameDescription, "labelUserNameDescription");
			this.labelUserNameDescription.AutoEllipsis = true;
			this.labelUserNameDescription.Name = "labelUserNameDescription";
			//
			// linkLabelUserName
			//
			resources.ApplyResources(this.linkLabelUserName, "linkLabelUserName");
			this.linkLabelUserName.Name = "linkLabelUserName";
			this.linkLabelUserName.TabStop = true;
			this.linkLabelUserName.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelUserDescription
			//
			resources.ApplyResources(this.labelUserDescription, "labelUserDescription");
			this.labelUserDescription.AutoEllipsis = true;
			this.labelUserDescription.Name = "labelUserDescription";
			//
			// linkLabelUser
			//
			resources.ApplyResources(this.linkLabelUser, "linkLabelUser");
			this.linkLabelUser.Name = "linkLabelUser";
			this.linkLabelUser.TabStop = true;
			this.linkLabelUser.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// linkLabelOldFile
			//
			resources.ApplyResources(this.linkLabelOldFile, "linkLabelOldFile");
			this.linkLabelOldFile.Name = "linkLabelOldFile";
			this.linkLabelOldFile.TabStop = true;
			this.linkLabelOldFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			//
			// labelOldFileDescription
			//
			resources.ApplyResources(this.labelOldFileDescription, "labelOldFileDescription");
			this.labelOldFileDescription.AutoEllipsis = true;
			this.labelOldFileDescription.Name = "labelOldFileDescription";
			//
			// editBoxDestinationFilePath
			//
			resources.ApplyResources(this.editBoxDestinationFilePath, "editBoxDestinationFilePath");
			this.editBoxDestinationFilePath.Name = "editBoxDestinationFilePath";
			this.editBoxDestinationFilePath.TextChanged += new EventHandler(this.directoryTestBed_TextChanged);
			//
			// tableLayoutPanelButtons
			//
			resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
			this.tableLayoutPanelButtons.CausesValidation = false;
			this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 1, 0);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonOk, 0, 0);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			//
			// buttonCancel
			//
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonOk
			//
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			//
			// labelResult
			//
			resources.ApplyResources(this.labelResult, "labelResult");
			this.labelResult.AutoEllipsis = true;
			this.labelResult.Name = "labelResult";
			//
			// labelResultCaption
			//
			resources.ApplyResources(this.labelResultCaption, "labelResultCaption");
			this.labelResultCaption.Name = "labelResultCaption";
			//
			// RootConfigurationTestBed
			//
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.labelResultCaption);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.tableLayoutPanelButtons);
			this.Controls.Add(this.editBoxDestinationFilePath);
			this.Controls.Add(this.tableLayoutPanelMacros);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RootConfigurationTestBed";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.directoryTestBed_Load);
			this.tableLayoutPanelMacros.ResumeLayout(false);
			this.tableLayoutPanelMacros.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
