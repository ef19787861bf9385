/*
 * Shows a dialog where a command line is edited, with macros inserted from clickable links and a
 * live preview of the expanded text. The constructor builds one set of sample event data: fixed
 * sample paths, the current time, the current user and this process's executable. Every expansion
 * runs against that data. On load, each macro's label is filled with its sample expansion, and any
 * macro found in the supplied list has its link enabled and its label set to "X". Clicking a link
 * inserts its caption at the caret, and each text change re-expands the whole box into the preview
 * label. The caller reads the trimmed CommandLine after the dialog closes.
 */
using SyroNor.Core.Plugin;
using SyroNor.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DirectoryMonitor
{
    /// <summary>
    /// Dialog for editing a command line that may contain macros.
    /// </summary>
    public sealed class DeploymentScope : Form
    {
        #region Fields
        /// <summary>
        /// Sample event data shared by the load handler and the live preview, so both show
        /// expansions of the same fictitious event.
        /// </summary>
        private readonly MonitoringEventArgs args;
        /// <summary>
        /// Macros to mark on load; the constructor turns a null argument into an empty list, so
        /// this is never null.
        /// </summary>
        private readonly IEnumerable<string> fields;
        /// <summary>
        /// Passed unchanged to every ReplaceMacros call, so the sample labels and the preview
        /// expand the same way.
        /// </summary>
        private readonly bool isVariation;

        private IContainer components;
        private TableLayoutPanel tlpRight;
        private Label lblDir;
        private LinkLabel lnkDir;
        private LinkLabel lnkFile;
        private LinkLabel lnkFullDir;
        private Label lblFullFile;
        private LinkLabel lnkFullFile;
        private Label lblFullDir;
        private Label lblFile;
        private LinkLabel lnkParentDir;
        private LinkLabel lnkOldFullFile;
        private Label lblParentDir;
        private Label lblOldFullFile;
        private TextBox txtScope;
        private TableLayoutPanel tlpScope;
        private Button btnCancel;
        private Button btnOK;
        private Label lblCurrent;
        private LinkLabel lnkUserName;
        private Label lblUserName;
        private Label lblEvent;
        private LinkLabel lnkEvent;
        private LinkLabel lnkUserProcess;
        private Label lblUserProcess;
        private Label lblTime;
        private LinkLabel lnkDate;
        private LinkLabel lnkTime;
        private Label lblDate;
        private LinkLabel lnkUser;
        private Label lblUser;
        private Label label1;
        #endregion

        #region Constructors
        /// <summary>
        /// <c>DeploymentScope</c> constructor.
        /// </summary>
        /// <param name="commandLine">A <c>string</c> containing the command line.</param>
        /// <param name="variation">A <c>bool</c> passed on when macros are replaced.</param>
        /// <param name="macros">A <c>IEnumerable</c> of <c>string</c> with the macros to mark.</param>
        public DeploymentScope(string commandLine, bool variation, IEnumerable<string> macros)
        {
            // Created before the text box gets its value, because setting the text at the end of
            // the constructor can raise TextChanged, which reads these args.
            args = new MonitoringEventArgs(true);
            // Must run before txtScope is used, since the designer code creates every control and
            // wires the TextChanged and Load handlers.
            InitializeComponent();
            // A null list makes the load loop run zero times, so no link is enabled or marked.
            fields = macros ?? new List<string>();
            isVariation = variation;
            args.EventTime = DateTime.Now;
            args.EventType = MonitoringEventTypes.All;
            args.DirectoryPath = @"c:\temp\parent";
            args.FullPath = Path.Combine(@"c:\temp\parent", "file.txt");
            args.FileName = "file.txt";
            // Path.ChangeExtension replaces ".txt", giving "file.old", so OldFullPath becomes
            // c:\temp\parent\file.old.
            args.OldFileName = Path.ChangeExtension("file.txt", ".old");
            args.OldFullPath = Path.Combine(@"c:\temp\parent", Path.ChangeExtension("file.txt", ".old"));
            // The user sample uses the current identity's name, a null second value and the full
            // path of this process's main module.
            args.User = new UserInformation(IdentityHelper.GetCurrentUserName(), null, System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            // Assigned last so a TextChanged raised here expands against complete sample data; an
            // empty value leaves the text unchanged, so the preview keeps its designer text until
            // the first edit.
            txtScope.Text = commandLine;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the edited command line.
        /// </summary>
        /// <returns>The trimmed <c>string</c> value.</returns>
        public string CommandLine
        {
            get
            {
                // Leading and trailing spaces are dropped only for the caller; the text box itself
                // keeps the raw text.
                return txtScope.Text.Trim();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Fills the macro labels with sample values when the form loads.
        /// </summary>
        /// <param name="sender">The <c>object</c> that received the event.</param>
        /// <param name="e">An instance of the <c>EventArgs</c> class.</param>
        private void DeploymentScope_Load(object sender, EventArgs e)
        {
            // Each label's designer text acts as a format string whose placeholder takes the
            // sample expansion of one macro. Arguments with no matching placeholder are ignored,
            // while an unescaped brace in the resource text makes string.Format throw.
            this.lblDir.Text = string.Format(CultureInfo.CurrentCulture, this.lblDir.Text, Macros.ReplaceMacros(Macros.MacroDirPath, this.isVariation, args));
            this.lblFullFile.Text = string.Format(CultureInfo.CurrentCulture, this.lblFullFile.Text, Macros.ReplaceMacros(Macros.MacroFullFile, this.isVariation, args));
            this.lblFullDir.Text = string.Format(CultureInfo.CurrentCulture, this.lblFullDir.Text, Macros.ReplaceMacros(Macros.MacroFullDir, this.isVariation, args));
            this.lblFile.Text = string.Format(CultureInfo.CurrentCulture, this.lblFile.Text, Macros.ReplaceMacros(Macros.MacroFile, this.isVariation, args));
            this.lblParentDir.Text = string.Format(CultureInfo.CurrentCulture, this.lblParentDir.Text, Macros.ReplaceMacros(Macros.MacroDir, this.isVariation, args));
            this.lblOldFullFile.Text = string.Format(CultureInfo.CurrentCulture, this.lblOldFullFile.Text, Macros.ReplaceMacros(Macros.MacroOldFullFile, this.isVariation, args));
            this.lblUser.Text = string.Format(CultureInfo.CurrentCulture, this.lblUser.Text, Macros.ReplaceMacros(Macros.MacroUser, this.isVariation, args));
            this.lblUserName.Text = string.Format(CultureInfo.CurrentCulture, this.lblUserName.Text, Macros.ReplaceMacros(Macros.MacroUserName, this.isVariation, args));
            this.lblUserProcess.Text = string.Format(CultureInfo.CurrentCulture, this.lblUserProcess.Text, Macros.ReplaceMacros(Macros.MacroUserProcess, this.isVariation, args));
            this.lblDate.Text = string.Format(CultureInfo.CurrentCulture, this.lblDate.Text, Macros.ReplaceMacros(Macros.MacroDate, this.isVariation, args));
            this.lblTime.Text = string.Format(CultureInfo.CurrentCulture, this.lblTime.Text, Macros.ReplaceMacros(Macros.MacroTime, this.isVariation, args));
            // The event label is formatted with five event-type descriptions, placeholders {0}
            // through {4}, instead of a macro expansion.
            this.lblEvent.Text = string.Format(CultureInfo.CurrentCulture, this.lblEvent.Text, MonitoringEventTypes.All.GetDescription(), MonitoringEventTypes.NameChanged.GetDescription(), MonitoringEventTypes.Changed.GetDescription(), MonitoringEventTypes.Created.GetDescription(), MonitoringEventTypes.Deleted.GetDescription());

            // The else-if chain stops at the first macro found in a field, so each field marks at
            // most one link. A field containing several macros marks only the earliest one in this
            // order, and the "X" overwrites that label's sample text.
            foreach (var field in fields)
            {
                if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroDirPath))
                {
                    lnkDir.Enabled = true;
                    lblDir.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroFullFile))
                {
                    lnkFullFile.Enabled = true;
                    lblFullFile.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroFullDir))
                {
                    lnkFullDir.Enabled = true;
                    lblFullDir.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroFile))
                {
                    lnkFile.Enabled = true;
                    lblFile.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroDir))
                {
                    lnkParentDir.Enabled = true;
                    lblParentDir.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroOldFullFile))
                {
                    lnkOldFullFile.Enabled = true;
                    lblOldFullFile.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroUser))
                {
                    lnkUser.Enabled = true;
                    lblUser.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroUserName))
                {
                    lnkUserName.Enabled = true;
                    lblUserName.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroUserProcess))
                {
                    lnkUserProcess.Enabled = true;
                    lblUserProcess.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroDate))
                {
                    lnkDate.Enabled = true;
                    lblDate.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroTime))
                {
                    lnkTime.Enabled = true;
                    lblTime.Text = "X";
                }
                else if (CommandHelper.IsMacroAvailableInCommand(field, Macros.MacroEvent))
                {
                    lnkEvent.Enabled = true;
                    lblEvent.Text = "X";
                }
            }
        }

        /// <summary>
        /// Updates the preview of the command line.
        /// </summary>
        /// <param name="sender">The <c>object</c> that triggered the event.</param>
        /// <param name="e">An instance of the <c>EventArgs</c> class.</param>
        private void txtScope_TextChanged(object sender, EventArgs e)
        {
            // The whole box is expanded again on every change, including the change made by
            // inserting a macro through a link.
            lblCurrent.Text = Macros.ReplaceMacros(txtScope.Text, this.isVariation, args);
        }

        private void lnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's caption is the exact text inserted, so each caption must be the macro
            // token itself.
            string macro = ((LinkLabel)sender).Text;
            int selectionStart = txtScope.SelectionStart;
            // Inserts at the caret without removing any selected text, and assigning Text raises
            // TextChanged so the preview updates.
            txtScope.Text = txtScope.Text.Insert(selectionStart, macro);
            // Assigning Text moves the caret, so it is put back after the inserted macro; a caret
            // at 4 with a 6-character macro ends at 10.
            txtScope.SelectionStart = selectionStart + macro.Length;
            // Returns focus to the box so typing continues at the restored caret.
            txtScope.Focus();
        }
        #endregion

        #region Windows Forms Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // The container's components are released only for an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized text and layout from resources, and places each
        /// link in column 0 with its sample label in column 1 of the same row. Every link is wired
        /// to one shared click handler. OK and Cancel set DialogResult and serve as the accept and
        /// cancel buttons, so Enter and Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentScope));
            this.tlpRight = new System.Windows.Forms.TableLayoutPanel();
            this.lblDir = new System.Windows.Forms.Label();
            this.lnkDir = new System.Windows.Forms.LinkLabel();
            this.lnkFile = new System.Windows.Forms.LinkLabel();
            this.lnkFullDir = new System.Windows.Forms.LinkLabel();
            this.lblFullFile = new System.Windows.Forms.Label();
            this.lnkFullFile = new System.Windows.Forms.LinkLabel();
            this.lblFullDir = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lnkParentDir = new System.Windows.Forms.LinkLabel();
            this.lnkOldFullFile = new System.Windows.Forms.LinkLabel();
            this.lblParentDir = new System.Windows.Forms.Label();
            this.lblOldFullFile = new System.Windows.Forms.Label();
            this.lnkDate = new System.Windows.Forms.LinkLabel();
            this.lblDate = new System.Windows.Forms.Label();
            this.lnkTime = new System.Windows.Forms.LinkLabel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lnkEvent = new System.Windows.Forms.LinkLabel();
            this.lnkUserProcess = new System.Windows.Forms.LinkLabel();
            this.lblUserProcess = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lnkUserName = new System.Windows.Forms.LinkLabel();
            this.lnkUser = new System.Windows.Forms.LinkLabel();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtScope = new System.Windows.Forms.TextBox();
            this.tlpScope = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpRight.SuspendLayout();
            this.tlpScope.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpRight
            // 
            resources.ApplyResources(this.tlpRight, "tlpRight");
            this.tlpRight.Controls.Add(this.lblDir, 1, 5);
            this.tlpRight.Controls.Add(this.lnkDir, 0, 5);
            this.tlpRight.Controls.Add(this.lnkFile, 0, 7);
            this.tlpRight.Controls.Add(this.lnkFullDir, 0, 3);
            this.tlpRight.Controls.Add(this.lblFullFile, 1, 1);
            this.tlpRight.Controls.Add(this.lnkFullFile, 0, 1);
            this.tlpRight.Controls.Add(this.lblFullDir, 1, 3);
            this.tlpRight.Controls.Add(this.lblFile, 1, 7);
            this.tlpRight.Controls.Add(this.lnkParentDir, 0, 6);
            this.tlpRight.Controls.Add(this.lnkOldFullFile, 0, 9);
            this.tlpRight.Controls.Add(this.lblParentDir, 1, 6);
            this.tlpRight.Controls.Add(this.lblOldFullFile, 1, 9);
            this.tlpRight.Controls.Add(this.lnkDate, 0, 17);
            this.tlpRight.Controls.Add(this.lblDate, 1, 17);
            this.tlpRight.Controls.Add(this.lnkTime, 0, 19);
            this.tlpRight.Controls.Add(this.lblTime, 1, 19);
            this.tlpRight.Controls.Add(this.lblEvent, 1, 20);
            this.tlpRight.Controls.Add(this.lnkEvent, 0, 20);
            this.tlpRight.Controls.Add(this.lnkUserProcess, 0, 15);
            this.tlpRight.Controls.Add(this.lblUserProcess, 1, 15);
            this.tlpRight.Controls.Add(this.lblUserName, 1, 14);
            this.tlpRight.Controls.Add(this.lnkUserName, 0, 14);
            this.tlpRight.Controls.Add(this.lnkUser, 0, 13);
            this.tlpRight.Controls.Add(this.lblUser, 1, 13);
            this.tlpRight.Name = "tlpRight";
            // 
            // lblDir
            // 
            resources.ApplyResources(this.lblDir, "lblDir");
            this.lblDir.AutoEllipsis = true;
            this.lblDir.Name = "lblDir";
            // 
            // lnkDir
            // 
            resources.ApplyResources(this.lnkDir, "lnkDir");
            this.lnkDir.Name = "lnkDir";
            this.lnkDir.TabStop = true;
            this.lnkDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkFile
            // 
            resources.ApplyResources(this.lnkFile, "lnkFile");
            this.lnkFile.Name = "lnkFile";
            this.lnkFile.TabStop = true;
            this.lnkFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkFullDir
            // 
            resources.ApplyResources(this.lnkFullDir, "lnkFullDir");
            this.lnkFullDir.Name = "lnkFullDir";
            this.lnkFullDir.TabStop = true;
            this.lnkFullDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblFullFile
            // 
            resources.ApplyResources(this.lblFullFile, "lblFullFile");
            this.lblFullFile.AutoEllipsis = true;
            this.lblFullFile.Name = "lblFullFile";
            // 
            // lnkFullFile
            // 
            resources.ApplyResources(this.lnkFullFile, "lnkFullFile");
            this.lnkFullFile.Name = "lnkFullFile";
            this.lnkFullFile.TabStop = true;
            this.lnkFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblFullDir
            // 
            resources.ApplyResources(this.lblFullDir, "lblFullDir");
            this.lblFullDir.AutoEllipsis = true;
            this.lblFullDir.Name = "lblFullDir";
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Name = "lblFile";
            // 
            // lnkParentDir
            // 
            resources.ApplyResources(this.lnkParentDir, "lnkParentDir");
            this.lnkParentDir.Name = "lnkParentDir";
            this.lnkParentDir.TabStop = true;
            this.lnkParentDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkOldFullFile
            // 
            resources.ApplyResources(this.lnkOldFullFile, "lnkOldFullFile");
            this.lnkOldFullFile.Name = "lnkOldFullFile";
            this.lnkOldFullFile.TabStop = true;
            this.lnkOldFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblParentDir
            // 
            resources.ApplyResources(this.lblParentDir, "lblParentDir");
            this.lblParentDir.AutoEllipsis = true;
            this.lblParentDir.Name = "lblParentDir";
            // 
            // lblOldFullFile
            // 
            resources.ApplyResources(this.lblOldFullFile, "lblOldFullFile");
            this.lblOldFullFile.AutoEllipsis = true;
            this.lblOldFullFile.Name = "lblOldFullFile";
            // 
            // lnkDate
            // 
            resources.ApplyResources(this.lnkDate, "lnkDate");
            this.lnkDate.Name = "lnkDate";
            this.lnkDate.TabStop = true;
            this.lnkDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.AutoEllipsis = true;
            this.lblDate.Name = "lblDate";
            // 
            // lnkTime
            // 
            resources.ApplyResources(this.lnkTime, "lnkTime");
            this.lnkTime.Name = "lnkTime";
            this.lnkTime.TabStop = true;
            this.lnkTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.AutoEllipsis = true;
            this.lblTime.Name = "lblTime";
            // 
            // lblEvent
            // 
            resources.ApplyResources(this.lblEvent, "lblEvent");
            this.lblEvent.AutoEllipsis = true;
            this.lblEvent.Name = "lblEvent";
            // 
            // lnkEvent
            // 
            resources.ApplyResources(this.lnkEvent, "lnkEvent");
            this.lnkEvent.Name = "lnkEvent";
            this.lnkEvent.TabStop = true;
            this.lnkEvent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkUserProcess
            // 
            resources.ApplyResources(this.lnkUserProcess, "lnkUserProcess");
            this.lnkUserProcess.Name = "lnkUserProcess";
            this.lnkUserProcess.TabStop = true;
            this.lnkUserProcess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblUserProcess
            // 
            resources.ApplyResources(this.lblUserProcess, "lblUserProcess");
            this.lblUserProcess.AutoEllipsis = true;
            this.lblUserProcess.Name = "lblUserProcess";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.Name = "lblUserName";
            // 
            // lnkUserName
            // 
            resources.ApplyResources(this.lnkUserName, "lnkUserName");
            this.lnkUserName.Name = "lnkUserName";
            this.lnkUserName.TabStop = true;
            this.lnkUserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkUser
            // 
            resources.ApplyResources(this.lnkUser, "lnkUser");
            this.lnkUser.Name = "lnkUser";
            this.lnkUser.TabStop = true;
            this.lnkUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.AutoEllipsis = true;
            this.lblUser.Name = "lblUser";
            // 
            // txtScope
            // 
            resources.ApplyResources(this.txtScope, "txtScope");
            this.txtScope.Name = "txtScope";
            this.txtScope.TextChanged += new System.EventHandler(this.txtScope_TextChanged);
            // 
            // tlpScope
            // 
            resources.ApplyResources(this.tlpScope, "tlpScope");
            this.tlpScope.CausesValidation = false;
            this.tlpScope.Controls.Add(this.btnCancel, 0, 0);
            this.tlpScope.Controls.Add(this.btnOK, 1, 0);
            this.tlpScope.Name = "tlpScope";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblCurrent
            // 
            resources.ApplyResources(this.lblCurrent, "lblCurrent");
            this.lblCurrent.AutoEllipsis = true;
            this.lblCurrent.Name = "lblCurrent";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DeploymentScope
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.tlpScope);
            this.Controls.Add(this.txtScope);
            this.Controls.Add(this.tlpRight);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExecutionScope";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeploymentScope_Load);
            this.tlpRight.ResumeLayout(false);
            this.tlpRight.PerformLayout();
            this.tlpScope.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
