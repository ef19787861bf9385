namespace A
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class USR
    {
        private IContainer components = null;

        private Label directoryLabel;
        private Button browseButton;
        private TextBox directoryTextBox;
        private FolderBrowserDialog folderBrowserDialog;
        private CheckBox noRecursiveCheckBox;
        private CheckBox recursiveCheckBox;
        private CheckBox addTrailingCheckBox;
        private CheckBox removeTrailingCheckBox;
        private Label label3;
        private Button cancelButton;
        private Button okButton;
        private CheckBox subDirCheckBox;
        private GroupBox directoryGroupBox;
        private Label label13;
        private CheckBox includeSubOfSubCheckBox;
        private GroupBox optionsGroupBox;
        private TextBox passwordTextBox;
        private TextBox accountTextBox;
        private Label label5;
        private Label label4;
        private TableLayoutPanel buttonsTable;

        private TabPage mainTabPage;
        private TabControl tabControl;
        private GroupBox fileGroupBox;
        private Label label9;
        private TextBox fileTextBox;
        private Label label10;
        private TextBox userTextBox;
        private TableLayoutPanel fileTable;
        private CheckBox mirroringCopyCheckBox;
        private CheckBox monitorSubDirCheckBox;
        private Button encodeUnlockButton;
        private CheckBox addAttributeCheckBox;
        private PictureBox uacPictureBox1;
        private PictureBox uacPictureBox2;
        private Button unlockButton;
        private RadioButton addRadioButton;
        private RadioButton deleteRadioButton;
        private RadioButton moveRadioButton;
        private Label label2;
        private Label label14;
        private NumericUpDown trailingCountUpDown;
        private TextBox textBox1;
        private Label label62;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(USR));

            this.directoryLabel = new Label();
            this.browseButton = new Button();
            this.directoryTextBox = new TextBox();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.noRecursiveCheckBox = new CheckBox();
            this.recursiveCheckBox = new CheckBox();
            this.addTrailingCheckBox = new CheckBox();
            this.removeTrailingCheckBox = new CheckBox();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.subDirCheckBox = new CheckBox();
            this.includeSubOfSubCheckBox = new CheckBox();
            this.accountTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.label9 = new Label();
            this.fileTextBox = new TextBox();
            this.label10 = new Label();
            this.userTextBox = new TextBox();
            this.mirroringCopyCheckBox = new CheckBox();
            this.label3 = new Label();
            this.directoryGroupBox = new GroupBox();
            this.textBox1 = new TextBox();
            this.label62 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label13 = new Label();
            this.optionsGroupBox = new GroupBox();
            this.trailingCountUpDown = new NumericUpDown();
            this.label14 = new Label();
            this.addRadioButton = new RadioButton();
            this.deleteRadioButton = new RadioButton();
            this.moveRadioButton = new RadioButton();
            this.label2 = new Label();
            this.unlockButton = new Button();
            this.uacPictureBox2 = new PictureBox();
            this.uacPictureBox1 = new PictureBox();
            this.addAttributeCheckBox = new CheckBox();
            this.encodeUnlockButton = new Button();
            this.monitorSubDirCheckBox = new CheckBox();
            this.buttonsTable = new TableLayoutPanel();
            this.mainTabPage = new TabPage();
            this.fileGroupBox = new GroupBox();
            this.fileTable = new TableLayoutPanel();
            this.tabControl = new TabControl();
            this.directoryGroupBox.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.trailingCountUpDown)).BeginInit();
            ((ISupportInitialize)(this.uacPictureBox2)).BeginInit();
            ((ISupportInitialize)(this.uacPictureBox1)).BeginInit();
            this.buttonsTable.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            this.fileGroupBox.SuspendLayout();
            this.fileTable.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // directoryLabel
            // 
            resources.ApplyResources(this.directoryLabel, "Label1");
            this.directoryLabel.Name = "Label1";
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "Button1");
            this.browseButton.Name = "Button1";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new EventHandler(this.BrowseButton_Click);
            // 
            // directoryTextBox
            // 
            resources.ApplyResources(this.directoryTextBox, "txtName");
            this.directoryTextBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.directoryTextBox.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.directoryTextBox.Name = "txtName";
            this.directoryTextBox.KeyPress += new KeyPressEventHandler(this.DirectoryTextBox_KeyPress);
            this.directoryTextBox.KeyUp += new KeyEventHandler(this.DirectoryTextBox_KeyUp);
            this.directoryTextBox.Leave += new EventHandler(this.DirectoryTextBox_Leave);
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "bg");
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // noRecursiveCheckBox
            // 
            resources.ApplyResources(this.noRecursiveCheckBox, "NoRecursive");
            this.noRecursiveCheckBox.Checked = true;
            this.noRecursiveCheckBox.CheckState = CheckState.Checked;
            this.noRecursiveCheckBox.Name = "NoRecursive";
            this.noRecursiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // recursiveCheckBox
            // 
            resources.ApplyResources(this.recursiveCheckBox, "Recursive");
            this.recursiveCheckBox.Name = "Recursive";
            this.recursiveCheckBox.UseVisualStyleBackColor = true;
            this.recursiveCheckBox.CheckedChanged += new EventHandler(this.RecursiveCheckBox_CheckedChanged);
            // 
            // addTrailingCheckBox
            // 
            resources.ApplyResources(this.addTrailingCheckBox, "AddTrailing");
            this.addTrailingCheckBox.Name = "AddTrailing";
            this.addTrailingCheckBox.UseVisualStyleBackColor = true;
            // 
            // removeTrailingCheckBox
            // 
            resources.ApplyResources(this.removeTrailingCheckBox, "RemoveTrailing");
            this.removeTrailingCheckBox.Name = "RemoveTrailing";
            this.removeTrailingCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "Button3");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "Button3";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "Button2");
            this.okButton.CausesValidation = false;
            this.okButton.Name = "Button2";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // subDirCheckBox
            // 
            resources.ApplyResources(this.subDirCheckBox, "SubDir");
            this.subDirCheckBox.Checked = true;
            this.subDirCheckBox.CheckState = CheckState.Checked;
            this.subDirCheckBox.Name = "SubDir";
            this.subDirCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeSubOfSubCheckBox
            // 
            resources.ApplyResources(this.includeSubOfSubCheckBox, "IncludeSubOfSub");
            this.includeSubOfSubCheckBox.Name = "IncludeSubOfSub";
            this.includeSubOfSubCheckBox.UseVisualStyleBackColor = true;
            // 
            // accountTextBox
            // 
            resources.ApplyResources(this.accountTextBox, "Password_Needed");
            this.accountTextBox.Name = "Password_Needed";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "DomainName");
            this.passwordTextBox.Name = "DomainName";
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "Label9");
            this.label9.Name = "Label9";
            // 
            // fileTextBox
            // 
            this.fileTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.fileTextBox, "txtFile");
            this.fileTextBox.Name = "txtFile";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "Label10");
            this.label10.Name = "Label10";
            // 
            // userTextBox
            // 
            this.userTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.userTextBox, "txtUsr");
            this.userTextBox.Name = "txtUsr";
            // 
            // mirroringCopyCheckBox
            // 
            resources.ApplyResources(this.mirroringCopyCheckBox, "MirroringCopy");
            this.mirroringCopyCheckBox.Name = "MirroringCopy";
            this.mirroringCopyCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "Label3");
            this.label3.Name = "Label3";
            // 
            // directoryGroupBox
            // 
            this.directoryGroupBox.Controls.Add(this.textBox1);
            this.directoryGroupBox.Controls.Add(this.label62);
            this.directoryGroupBox.Controls.Add(this.passwordTextBox);
            this.directoryGroupBox.Controls.Add(this.accountTextBox);
            this.directoryGroupBox.Controls.Add(this.label5);
            this.directoryGroupBox.Controls.Add(this.label4);
            this.directoryGroupBox.Controls.Add(this.directoryLabel);
            this.directoryGroupBox.Controls.Add(this.directoryTextBox);
            this.directoryGroupBox.Controls.Add(this.browseButton);
            resources.ApplyResources(this.directoryGroupBox, "GroupBox1");
            this.directoryGroupBox.Name = "GroupBox1";
            this.directoryGroupBox.TabStop = false;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "Label62");
            this.label62.Name = "Label62";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "Label5");
            this.label5.Name = "Label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "Label4");
            this.label4.Name = "Label4";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "Label13");
            this.label13.Name = "Label13";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.trailingCountUpDown);
            this.optionsGroupBox.Controls.Add(this.label14);
            this.optionsGroupBox.Controls.Add(this.addRadioButton);
            this.optionsGroupBox.Controls.Add(this.deleteRadioButton);
            this.optionsGroupBox.Controls.Add(this.moveRadioButton);
            this.optionsGroupBox.Controls.Add(this.label2);
            this.optionsGroupBox.Controls.Add(this.unlockButton);
            this.optionsGroupBox.Controls.Add(this.uacPictureBox2);
            this.optionsGroupBox.Controls.Add(this.uacPictureBox1);
            this.optionsGroupBox.Controls.Add(this.addAttributeCheckBox);
            this.optionsGroupBox.Controls.Add(this.encodeUnlockButton);
            this.optionsGroupBox.Controls.Add(this.monitorSubDirCheckBox);
            this.optionsGroupBox.Controls.Add(this.mirroringCopyCheckBox);
            this.optionsGroupBox.Controls.Add(this.includeSubOfSubCheckBox);
            this.optionsGroupBox.Controls.Add(this.label3);
            this.optionsGroupBox.Controls.Add(this.label13);
            this.optionsGroupBox.Controls.Add(this.removeTrailingCheckBox);
            this.optionsGroupBox.Controls.Add(this.addTrailingCheckBox);
            this.optionsGroupBox.Controls.Add(this.subDirCheckBox);
            this.optionsGroupBox.Controls.Add(this.recursiveCheckBox);
            this.optionsGroupBox.Controls.Add(this.noRecursiveCheckBox);
            resources.ApplyResources(this.optionsGroupBox, "GroupBox2");
            this.optionsGroupBox.Name = "GroupBox2";
            this.optionsGroupBox.TabStop = false;
            // 
            // trailingCountUpDown
            // 
            resources.ApplyResources(this.trailingCountUpDown, "TrailingCount");
            this.trailingCountUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.trailingCountUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trailingCountUpDown.Name = "TrailingCount";
            this.trailingCountUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "Label14");
            this.label14.Name = "Label14";
            // 
            // addRadioButton
            // 
            resources.ApplyResources(this.addRadioButton, "ADD");
            this.addRadioButton.Name = "ADD";
            this.addRadioButton.UseVisualStyleBackColor = true;
            // 
            // deleteRadioButton
            // 
            resources.ApplyResources(this.deleteRadioButton, "DEL");
            this.deleteRadioButton.Name = "DEL";
            this.deleteRadioButton.UseVisualStyleBackColor = true;
            // 
            // moveRadioButton
            // 
            resources.ApplyResources(this.moveRadioButton, "MOVE");
            this.moveRadioButton.Checked = true;
            this.moveRadioButton.Name = "MOVE";
            this.moveRadioButton.TabStop = true;
            this.moveRadioButton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "Label2");
            this.label2.Name = "Label2";
            // 
            // unlockButton
            // 
            resources.ApplyResources(this.unlockButton, "Button4");
            this.unlockButton.Image = PTR.lock_open;
            this.unlockButton.Name = "Button4";
            this.unlockButton.UseVisualStyleBackColor = true;
            this.unlockButton.Click += new EventHandler(this.UnlockButton_Click);
            // 
            // uacPictureBox2
            // 
            resources.ApplyResources(this.uacPictureBox2, "PictureBox2");
            this.uacPictureBox2.Image = PTR.uac;
            this.uacPictureBox2.Name = "PictureBox2";
            this.uacPictureBox2.TabStop = false;
            this.uacPictureBox2.Click += new EventHandler(this.UacPictureBox_Click);
            // 
            // uacPictureBox1
            // 
            resources.ApplyResources(this.uacPictureBox1, "PictureBox1");
            this.uacPictureBox1.Image = PTR.uac;
            this.uacPictureBox1.Name = "PictureBox1";
            this.uacPictureBox1.TabStop = false;
            this.uacPictureBox1.Click += new EventHandler(this.UacPictureBox_Click);
            // 
            // addAttributeCheckBox
            // 
            resources.ApplyResources(this.addAttributeCheckBox, "AddAssemblyAttributeToHashtag");
            this.addAttributeCheckBox.Name = "AddAssemblyAttributeToHashtag";
            this.addAttributeCheckBox.UseVisualStyleBackColor = true;
            // 
            // encodeUnlockButton
            // 
            resources.ApplyResources(this.encodeUnlockButton, "EncodeSpecialCharacters");
            this.encodeUnlockButton.Image = PTR.lock_open;
            this.encodeUnlockButton.Name = "EncodeSpecialCharacters";
            this.encodeUnlockButton.UseVisualStyleBackColor = true;
            this.encodeUnlockButton.Click += new EventHandler(this.UnlockButton_Click);
            // 
            // monitorSubDirCheckBox
            // 
            resources.ApplyResources(this.monitorSubDirCheckBox, "MonitoringSubDir");
            this.monitorSubDirCheckBox.Name = "MonitoringSubDir";
            this.monitorSubDirCheckBox.UseVisualStyleBackColor = true;
            this.monitorSubDirCheckBox.CheckedChanged += new EventHandler(this.MonitorSubDirCheckBox_CheckedChanged);
            // 
            // buttonsTable
            // 
            resources.ApplyResources(this.buttonsTable, "tblButtons");
            this.buttonsTable.CausesValidation = false;
            this.buttonsTable.Controls.Add(this.okButton, 1, 0);
            this.buttonsTable.Controls.Add(this.cancelButton, 0, 0);
            this.buttonsTable.Name = "tblButtons";
            // 
            // mainTabPage
            // 
            resources.ApplyResources(this.mainTabPage, "tabPageMainMonitor");
            this.mainTabPage.BackColor = SystemColors.Control;
            this.mainTabPage.Controls.Add(this.fileGroupBox);
            this.mainTabPage.Controls.Add(this.directoryGroupBox);
            this.mainTabPage.Controls.Add(this.optionsGroupBox);
            this.mainTabPage.Name = "tabPageMainMonitor";
            // 
            // fileGroupBox
            // 
            this.fileGroupBox.Controls.Add(this.fileTable);
            resources.ApplyResources(this.fileGroupBox, "GroupBox4");
            this.fileGroupBox.Name = "GroupBox4";
            this.fileGroupBox.TabStop = false;
            // 
            // fileTable
            // 
            this.fileTable.Controls.Add(this.fileTextBox, 1, 1);
            this.fileTable.Controls.Add(this.userTextBox, 1, 0);
            this.fileTable.Controls.Add(this.label9, 0, 1);
            this.fileTable.Controls.Add(this.label10, 0, 0);
            resources.ApplyResources(this.fileTable, "tableFile");
            this.fileTable.Name = "tableFile";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.mainTabPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // USR
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonsTable);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wizardDirectoryMonitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.Wizard_Load);
            this.directoryGroupBox.ResumeLayout(false);
            this.directoryGroupBox.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.trailingCountUpDown)).EndInit();
            ((ISupportInitialize)(this.uacPictureBox2)).EndInit();
            ((ISupportInitialize)(this.uacPictureBox1)).EndInit();
            this.buttonsTable.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            this.fileGroupBox.ResumeLayout(false);
            this.fileTable.ResumeLayout(false);
            this.fileTable.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

   }

}
