namespace A
{
    sealed partial class WXT
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WXT));
            lblDirectory = new System.Windows.Forms.Label();
            btnBrowseFolder = new System.Windows.Forms.Button();
            txtDirectoryToWatch = new System.Windows.Forms.TextBox();
            folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            chkEventTypesAll = new System.Windows.Forms.CheckBox();
            chkEventTypesCreate = new System.Windows.Forms.CheckBox();
            chkEventTypesDelete = new System.Windows.Forms.CheckBox();
            chkEventTypesRename = new System.Windows.Forms.CheckBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            chkIncludeSubdirectories = new System.Windows.Forms.CheckBox();
            chkIncludeUserInfo = new System.Windows.Forms.CheckBox();
            txtUserName = new System.Windows.Forms.TextBox();
            txtPassword = new System.Windows.Forms.TextBox();
            lblUserName = new System.Windows.Forms.Label();
            txtIncludedFileTypes = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtExcludedFileTypes = new System.Windows.Forms.TextBox();
            lblDescription = new System.Windows.Forms.Label();
            chkIncludeFileProperties = new System.Windows.Forms.CheckBox();
            grpCredentials = new System.Windows.Forms.GroupBox();
            txtDescription = new System.Windows.Forms.TextBox();
            lblNote = new System.Windows.Forms.Label();
            lblPassword = new System.Windows.Forms.Label();
            lblWatchAll = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            grpFilterDescription = new System.Windows.Forms.GroupBox();
            numInterval = new System.Windows.Forms.NumericUpDown();
            lblInterval = new System.Windows.Forms.Label();
            optAll = new System.Windows.Forms.RadioButton();
            optDirectories = new System.Windows.Forms.RadioButton();
            optFiles = new System.Windows.Forms.RadioButton();
            lblInclude = new System.Windows.Forms.Label();
            btnElevatePermissions2 = new System.Windows.Forms.Button();
            pbUacShieldOverlay2 = new System.Windows.Forms.PictureBox();
            pbUacShieldOverlay = new System.Windows.Forms.PictureBox();
            chkEnableSnapshots = new System.Windows.Forms.CheckBox();
            btnElevatePermissions = new System.Windows.Forms.Button();
            chkPeriodicSnapshots = new System.Windows.Forms.CheckBox();
            tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            _tabPageSettings = new System.Windows.Forms.TabPage();
            grpRequired = new System.Windows.Forms.GroupBox();
            tlpExcludeInclude = new System.Windows.Forms.TableLayoutPanel();
            _tabSettings = new System.Windows.Forms.TabControl();
            grpCredentials.SuspendLayout();
            grpFilterDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbUacShieldOverlay2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbUacShieldOverlay).BeginInit();
            tlpButtons.SuspendLayout();
            _tabPageSettings.SuspendLayout();
            grpRequired.SuspendLayout();
            tlpExcludeInclude.SuspendLayout();
            _tabSettings.SuspendLayout();
            SuspendLayout();
            // 
            // lblDirectory
            // 
            resources.ApplyResources(lblDirectory, "lblDirectory");
            lblDirectory.Name = "lblDirectory";
            // 
            // btnBrowseFolder
            // 
            resources.ApplyResources(btnBrowseFolder, "btnBrowseFolder");
            btnBrowseFolder.Name = "btnBrowseFolder";
            btnBrowseFolder.UseVisualStyleBackColor = true;
            btnBrowseFolder.Click += OnBrowseFolderClick;
            // 
            // txtDirectoryToWatch
            // 
            resources.ApplyResources(txtDirectoryToWatch, "txtDirectoryToWatch");
            txtDirectoryToWatch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtDirectoryToWatch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            txtDirectoryToWatch.Name = "txtDirectoryToWatch";
            txtDirectoryToWatch.KeyPress += OnKeyPress;
            txtDirectoryToWatch.KeyUp += OnKeyUp;
            txtDirectoryToWatch.Leave += OnTextBoxLeave;
            // 
            // folderDialog
            // 
            resources.ApplyResources(folderDialog, "folderDialog");
            folderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // chkEventTypesAll
            // 
            resources.ApplyResources(chkEventTypesAll, "chkEventTypesAll");
            chkEventTypesAll.Checked = true;
            chkEventTypesAll.CheckState = System.Windows.Forms.CheckState.Checked;
            chkEventTypesAll.Name = "chkEventTypesAll";
            chkEventTypesAll.UseVisualStyleBackColor = true;
            // 
            // chkEventTypesCreate
            // 
            resources.ApplyResources(chkEventTypesCreate, "chkEventTypesCreate");
            chkEventTypesCreate.Name = "chkEventTypesCreate";
            chkEventTypesCreate.UseVisualStyleBackColor = true;
            chkEventTypesCreate.CheckedChanged += OnCheckedChanged;
            // 
            // chkEventTypesDelete
            // 
            resources.ApplyResources(chkEventTypesDelete, "chkEventTypesDelete");
            chkEventTypesDelete.Name = "chkEventTypesDelete";
            chkEventTypesDelete.UseVisualStyleBackColor = true;
            // 
            // chkEventTypesRename
            // 
            resources.ApplyResources(chkEventTypesRename, "chkEventTypesRename");
            chkEventTypesRename.Name = "chkEventTypesRename";
            chkEventTypesRename.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.CausesValidation = false;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += OnOKClick;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += OnCancelClick;
            // 
            // chkIncludeSubdirectories
            // 
            resources.ApplyResources(chkIncludeSubdirectories, "chkIncludeSubdirectories");
            chkIncludeSubdirectories.Checked = true;
            chkIncludeSubdirectories.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIncludeSubdirectories.Name = "chkIncludeSubdirectories";
            chkIncludeSubdirectories.UseVisualStyleBackColor = true;
            // 
            // chkIncludeUserInfo
            // 
            resources.ApplyResources(chkIncludeUserInfo, "chkIncludeUserInfo");
            chkIncludeUserInfo.Name = "chkIncludeUserInfo";
            chkIncludeUserInfo.UseVisualStyleBackColor = true;
            // 
            // txtUserName
            // 
            resources.ApplyResources(txtUserName, "txtUserName");
            txtUserName.Name = "txtUserName";
            // 
            // txtPassword
            // 
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUserName
            // 
            resources.ApplyResources(lblUserName, "lblUserName");
            lblUserName.Name = "lblUserName";
            // 
            // txtIncludedFileTypes
            // 
            txtIncludedFileTypes.AcceptsReturn = true;
            resources.ApplyResources(txtIncludedFileTypes, "txtIncludedFileTypes");
            txtIncludedFileTypes.Name = "txtIncludedFileTypes";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtExcludedFileTypes
            // 
            txtExcludedFileTypes.AcceptsReturn = true;
            resources.ApplyResources(txtExcludedFileTypes, "txtExcludedFileTypes");
            txtExcludedFileTypes.Name = "txtExcludedFileTypes";
            // 
            // lblDescription
            // 
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            // 
            // chkIncludeFileProperties
            // 
            resources.ApplyResources(chkIncludeFileProperties, "chkIncludeFileProperties");
            chkIncludeFileProperties.Name = "chkIncludeFileProperties";
            chkIncludeFileProperties.UseVisualStyleBackColor = true;
            // 
            // grpCredentials
            // 
            resources.ApplyResources(grpCredentials, "grpCredentials");
            grpCredentials.Controls.Add(txtDescription);
            grpCredentials.Controls.Add(lblDescription);
            grpCredentials.Controls.Add(txtPassword);
            grpCredentials.Controls.Add(txtUserName);
            grpCredentials.Controls.Add(lblPassword);
            grpCredentials.Controls.Add(lblUserName);
            grpCredentials.Controls.Add(lblDirectory);
            grpCredentials.Controls.Add(txtDirectoryToWatch);
            grpCredentials.Controls.Add(btnBrowseFolder);
            grpCredentials.Name = "grpCredentials";
            grpCredentials.TabStop = false;
            // 
            // txtDescription
            // 
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            // 
            // lblNote
            // 
            resources.ApplyResources(lblNote, "lblNote");
            lblNote.Name = "lblNote";
            // 
            // lblPassword
            // 
            resources.ApplyResources(lblPassword, "lblPassword");
            lblPassword.Name = "lblPassword";
            // 
            // lblWatchAll
            // 
            resources.ApplyResources(lblWatchAll, "lblWatchAll");
            lblWatchAll.Name = "lblWatchAll";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // grpFilterDescription
            // 
            resources.ApplyResources(grpFilterDescription, "grpFilterDescription");
            grpFilterDescription.Controls.Add(numInterval);
            grpFilterDescription.Controls.Add(lblInterval);
            grpFilterDescription.Controls.Add(optFiles);
            grpFilterDescription.Controls.Add(optDirectories);
            grpFilterDescription.Controls.Add(optAll);
            grpFilterDescription.Controls.Add(lblInclude);
            grpFilterDescription.Controls.Add(btnElevatePermissions2);
            grpFilterDescription.Controls.Add(pbUacShieldOverlay2);
            grpFilterDescription.Controls.Add(pbUacShieldOverlay);
            grpFilterDescription.Controls.Add(chkEnableSnapshots);
            grpFilterDescription.Controls.Add(btnElevatePermissions);
            grpFilterDescription.Controls.Add(chkPeriodicSnapshots);
            grpFilterDescription.Controls.Add(chkIncludeFileProperties);
            grpFilterDescription.Controls.Add(chkIncludeUserInfo);
            grpFilterDescription.Controls.Add(lblWatchAll);
            grpFilterDescription.Controls.Add(label3);
            grpFilterDescription.Controls.Add(chkEventTypesRename);
            grpFilterDescription.Controls.Add(chkEventTypesDelete);
            grpFilterDescription.Controls.Add(chkIncludeSubdirectories);
            grpFilterDescription.Controls.Add(chkEventTypesCreate);
            grpFilterDescription.Controls.Add(chkEventTypesAll);
            grpFilterDescription.Name = "grpFilterDescription";
            grpFilterDescription.TabStop = false;
            // 
            // numInterval
            // 
            resources.ApplyResources(numInterval, "numInterval");
            int[] bits8 = { 1440, 0, 0, 0 };
            numInterval.Maximum = new decimal(bits8);
            int[] bits9 = { 1, 0, 0, 0 };
            numInterval.Minimum = new decimal(bits9);
            numInterval.Name = "numInterval";
            int[] bits10 = { 1, 0, 0, 0 };
            numInterval.Value = new decimal(bits10);
            // 
            // lblInterval
            // 
            resources.ApplyResources(lblInterval, "lblInterval");
            lblInterval.Name = "lblInterval";
            // 
            // optAll
            // 
            resources.ApplyResources(optAll, "optAll");
            optAll.Checked = true;
            optAll.Name = "optAll";
            optAll.TabStop = true;
            optAll.UseVisualStyleBackColor = true;
            // 
            // optDirectories
            // 
            resources.ApplyResources(optDirectories, "optDirectories");
            optDirectories.Name = "optDirectories";
            optDirectories.UseVisualStyleBackColor = true;
            // 
            // optFiles
            // 
            resources.ApplyResources(optFiles, "optFiles");
            optFiles.Name = "optFiles";
            optFiles.UseVisualStyleBackColor = true;
            // 
            // lblInclude
            // 
            resources.ApplyResources(lblInclude, "lblInclude");
            lblInclude.Name = "lblInclude";
            // 
            // btnElevatePermissions2
            // 
            resources.ApplyResources(btnElevatePermissions2, "btnElevatePermissions2");
            btnElevatePermissions2.Image = Resources.lock_open;
            btnElevatePermissions2.Name = "btnElevatePermissions2";
            btnElevatePermissions2.UseVisualStyleBackColor = true;
            btnElevatePermissions2.Click += OnElevatePermissionsClick;
            // 
            // pbUacShieldOverlay2
            // 
            resources.ApplyResources(pbUacShieldOverlay2, "pbUacShieldOverlay2");
            pbUacShieldOverlay2.Image = Resources.uac;
            pbUacShieldOverlay2.Name = "pbUacShieldOverlay2";
            pbUacShieldOverlay2.TabStop = false;
            pbUacShieldOverlay2.Click += OnUACShieldOverlayClick;
            // 
            // pbUacShieldOverlay
            // 
            resources.ApplyResources(pbUacShieldOverlay, "pbUacShieldOverlay");
            pbUacShieldOverlay.Image = Resources.uac;
            pbUacShieldOverlay.Name = "pbUacShieldOverlay";
            pbUacShieldOverlay.TabStop = false;
            pbUacShieldOverlay.Click += OnUACShieldOverlayClick;
            // 
            // chkEnableSnapshots
            // 
            resources.ApplyResources(chkEnableSnapshots, "chkEnableSnapshots");
            chkEnableSnapshots.Name = "chkEnableSnapshots";
            chkEnableSnapshots.UseVisualStyleBackColor = true;
            // 
            // btnElevatePermissions
            // 
            resources.ApplyResources(btnElevatePermissions, "btnElevatePermissions");
            btnElevatePermissions.Image = Resources.lock_open;
            btnElevatePermissions.Name = "btnElevatePermissions";
            btnElevatePermissions.UseVisualStyleBackColor = true;
            btnElevatePermissions.Click += OnElevatePermissionsClick;
            // 
            // chkPeriodicSnapshots
            // 
            resources.ApplyResources(chkPeriodicSnapshots, "chkPeriodicSnapshots");
            chkPeriodicSnapshots.Name = "chkPeriodicSnapshots";
            chkPeriodicSnapshots.UseVisualStyleBackColor = true;
            chkPeriodicSnapshots.CheckedChanged += ChkPeriodicSnapshots_CheckedChanged;
            // 
            // tlpButtons
            // 
            resources.ApplyResources(tlpButtons, "tlpButtons");
            tlpButtons.CausesValidation = false;
            tlpButtons.Controls.Add(btnOK, 1, 0);
            tlpButtons.Controls.Add(btnCancel, 2, 0);
            tlpButtons.Name = "tlpButtons";
            // 
            // _tabPageSettings
            // 
            resources.ApplyResources(_tabPageSettings, "_tabPageSettings");
            _tabPageSettings.BackColor = System.Drawing.SystemColors.Control;
            _tabPageSettings.Controls.Add(grpRequired);
            _tabPageSettings.Controls.Add(grpCredentials);
            _tabPageSettings.Controls.Add(grpFilterDescription);
            _tabPageSettings.Name = "_tabPageSettings";
            // 
            // grpRequired
            // 
            resources.ApplyResources(grpRequired, "grpRequired");
            grpRequired.Controls.Add(tlpExcludeInclude);
            grpRequired.Name = "grpRequired";
            grpRequired.TabStop = false;
            // 
            // tlpExcludeInclude
            // 
            resources.ApplyResources(tlpExcludeInclude, "tlpExcludeInclude");
            tlpExcludeInclude.Controls.Add(txtExcludedFileTypes, 0, 1);
            tlpExcludeInclude.Controls.Add(txtIncludedFileTypes, 1, 1);
            tlpExcludeInclude.Controls.Add(label1, 1, 0);
            tlpExcludeInclude.Controls.Add(lblNote, 0, 0);
            tlpExcludeInclude.Name = "tlpExcludeInclude";
            // 
            // _tabSettings
            // 
            resources.ApplyResources(_tabSettings, "_tabSettings");
            _tabSettings.Controls.Add(_tabPageSettings);
            _tabSettings.Name = "_tabSettings";
            _tabSettings.SelectedIndex = 0;
            // 
            // WXT
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(_tabSettings);
            Controls.Add(tlpButtons);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WXT";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += OnLoad;
            grpCredentials.ResumeLayout(false);
            grpCredentials.PerformLayout();
            grpFilterDescription.ResumeLayout(false);
            grpFilterDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbUacShieldOverlay2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbUacShieldOverlay).EndInit();
            tlpButtons.ResumeLayout(false);
            _tabPageSettings.ResumeLayout(false);
            grpRequired.ResumeLayout(false);
            tlpExcludeInclude.ResumeLayout(false);
            tlpExcludeInclude.PerformLayout();
            _tabSettings.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.TextBox txtDirectoryToWatch;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.CheckBox chkEventTypesAll;
        private System.Windows.Forms.CheckBox chkEventTypesCreate;
        private System.Windows.Forms.CheckBox chkEventTypesDelete;
        private System.Windows.Forms.CheckBox chkEventTypesRename;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkIncludeSubdirectories;
        private System.Windows.Forms.CheckBox chkIncludeUserInfo;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtIncludedFileTypes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtExcludedFileTypes;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkIncludeFileProperties;
        private System.Windows.Forms.GroupBox grpCredentials;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblWatchAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpFilterDescription;
        private System.Windows.Forms.Label lblInclude;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.PictureBox pbUacShieldOverlay;
        private System.Windows.Forms.CheckBox chkPeriodicSnapshots;
        private System.Windows.Forms.Button btnElevatePermissions;
        private System.Windows.Forms.TabPage _tabPageSettings;
        private System.Windows.Forms.TabControl _tabSettings;
        private System.Windows.Forms.GroupBox grpRequired;
        private System.Windows.Forms.TableLayoutPanel tlpExcludeInclude;
        private System.Windows.Forms.CheckBox chkEnableSnapshots;
        private System.Windows.Forms.Button btnElevatePermissions2;
        private System.Windows.Forms.PictureBox pbUacShieldOverlay2;
        private System.Windows.Forms.RadioButton optAll;
        private System.Windows.Forms.RadioButton optDirectories;
        private System.Windows.Forms.RadioButton optFiles;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
    }
}
