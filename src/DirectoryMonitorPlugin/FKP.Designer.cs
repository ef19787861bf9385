using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyroNor.DirectoryMonitor.UI.Properties;

namespace SyroNor.DirectoryMonitor.UI
{
    partial class FKP
    {
        private IContainer components;
        private Label DirectoryPathLabel;
        private Button BrowseButton;
        private TextBox DirectoryPath;
        private FolderBrowserDialog FolderBrowserDialog;
        private CheckBox ChkOption1;
        private CheckBox ChkRealtimeAlerts;
        private CheckBox ChkOption2;
        private CheckBox ChkOption3;
        private Label OptionsLabel1;
        private Button BtnCancel;
        private Button BtnOk;
        private CheckBox ChkOption4;
        private GroupBox DirectoryGroupBox;
        private Label OptionsLabel2;
        private CheckBox ChkFixNtfsNameCacheEnable;
        private GroupBox OptionsGroupBox;
        private TextBox PasswordTextBox;
        private TextBox UserNameTextBox;
        private Label UserNameLabel;
        private Label PasswordLabel;
        private TableLayoutPanel ButtonsTableLayoutPanel;
        private TabPage GeneralTabPage;
        private TabControl tc_Tabs;
        private GroupBox CommandsGroupBox;
        private Label CommandLabel1;
        private TextBox CommandTextBox1;
        private Label CommandLabel2;
        private TextBox CommandTextBox2;
        private TableLayoutPanel CommandsTableLayoutPanel;
        private CheckBox ChkIncrementalSearch;
        private CheckBox ChkSmbEnable;
        private Button AuditRightsButton1;
        private CheckBox ChkOption5;
        private PictureBox UacPictureBox1;
        private PictureBox UacPictureBox2;
        private Button AuditRightsButton2;
        private RadioButton RadioOption1;
        private RadioButton RadioOption2;
        private RadioButton RadioOption3;
        private Label OptionsLabel3;
        private Label SmbGroupNotificationsLabel;
        private NumericUpDown SmbGroupNotificationsInterval;
        private TextBox FilterTextBox;
        private Label FilterLabel;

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

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FKP));
            DirectoryPathLabel = new Label();
            BrowseButton = new Button();
            DirectoryPath = new TextBox();
            FolderBrowserDialog = new FolderBrowserDialog();
            ChkOption1 = new CheckBox();
            ChkRealtimeAlerts = new CheckBox();
            ChkOption2 = new CheckBox();
            ChkOption3 = new CheckBox();
            BtnCancel = new Button();
            BtnOk = new Button();
            ChkOption4 = new CheckBox();
            ChkFixNtfsNameCacheEnable = new CheckBox();
            UserNameTextBox = new TextBox();
            PasswordTextBox = new TextBox();
            CommandLabel1 = new Label();
            CommandTextBox1 = new TextBox();
            CommandLabel2 = new Label();
            CommandTextBox2 = new TextBox();
            ChkIncrementalSearch = new CheckBox();
            OptionsLabel1 = new Label();
            DirectoryGroupBox = new GroupBox();
            FilterTextBox = new TextBox();
            FilterLabel = new Label();
            UserNameLabel = new Label();
            PasswordLabel = new Label();
            OptionsLabel2 = new Label();
            OptionsGroupBox = new GroupBox();
            SmbGroupNotificationsInterval = new NumericUpDown();
            SmbGroupNotificationsLabel = new Label();
            RadioOption1 = new RadioButton();
            RadioOption2 = new RadioButton();
            RadioOption3 = new RadioButton();
            OptionsLabel3 = new Label();
            AuditRightsButton2 = new Button();
            UacPictureBox2 = new PictureBox();
            UacPictureBox1 = new PictureBox();
            ChkOption5 = new CheckBox();
            AuditRightsButton1 = new Button();
            ChkSmbEnable = new CheckBox();
            ButtonsTableLayoutPanel = new TableLayoutPanel();
            GeneralTabPage = new TabPage();
            CommandsGroupBox = new GroupBox();
            CommandsTableLayoutPanel = new TableLayoutPanel();
            tc_Tabs = new TabControl();
            DirectoryGroupBox.SuspendLayout();
            OptionsGroupBox.SuspendLayout();
            ((ISupportInitialize)SmbGroupNotificationsInterval).BeginInit();
            ((ISupportInitialize)UacPictureBox2).BeginInit();
            ((ISupportInitialize)UacPictureBox1).BeginInit();
            ButtonsTableLayoutPanel.SuspendLayout();
            GeneralTabPage.SuspendLayout();
            CommandsGroupBox.SuspendLayout();
            CommandsTableLayoutPanel.SuspendLayout();
            tc_Tabs.SuspendLayout();
            SuspendLayout();
            // 
            // DirectoryPathLabel
            // 
            resources.ApplyResources(DirectoryPathLabel, "DirectoryPathLabel");
            DirectoryPathLabel.Name = "DirectoryPathLabel";
            // 
            // BrowseButton
            // 
            resources.ApplyResources(BrowseButton, "BrowseButton");
            BrowseButton.Name = "BrowseButton";
            BrowseButton.UseVisualStyleBackColor = true;
            BrowseButton.Click += OnBrowseClicked;
            // 
            // DirectoryPath
            // 
            resources.ApplyResources(DirectoryPath, "DirectoryPath");
            DirectoryPath.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            DirectoryPath.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            DirectoryPath.Name = "DirectoryPath";
            DirectoryPath.KeyPress += OnKeyPressCheckDirectoryPathChar;
            DirectoryPath.KeyUp += OnKeyUpValidateControls;
            DirectoryPath.Leave += OnValidateControls;
            // 
            // FolderBrowserDialog
            // 
            resources.ApplyResources(FolderBrowserDialog, "FolderBrowserDialog");
            FolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ChkOption1
            // 
            resources.ApplyResources(ChkOption1, "ChkOption1");
            ChkOption1.Checked = true;
            ChkOption1.CheckState = CheckState.Checked;
            ChkOption1.Name = "ChkOption1";
            ChkOption1.UseVisualStyleBackColor = true;
            // 
            // ChkRealtimeAlerts
            // 
            resources.ApplyResources(ChkRealtimeAlerts, "ChkRealtimeAlerts");
            ChkRealtimeAlerts.Name = "ChkRealtimeAlerts";
            ChkRealtimeAlerts.UseVisualStyleBackColor = true;
            ChkRealtimeAlerts.CheckedChanged += OnCheckedChangedRealtimeAlerts;
            // 
            // ChkOption2
            // 
            resources.ApplyResources(ChkOption2, "ChkOption2");
            ChkOption2.Name = "ChkOption2";
            ChkOption2.UseVisualStyleBackColor = true;
            // 
            // ChkOption3
            // 
            resources.ApplyResources(ChkOption3, "ChkOption3");
            ChkOption3.Name = "ChkOption3";
            ChkOption3.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            resources.ApplyResources(BtnCancel, "BtnCancel");
            BtnCancel.CausesValidation = false;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Name = "BtnCancel";
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += OnClickCancel;
            // 
            // BtnOk
            // 
            resources.ApplyResources(BtnOk, "BtnOk");
            BtnOk.CausesValidation = false;
            BtnOk.Name = "BtnOk";
            BtnOk.UseVisualStyleBackColor = true;
            BtnOk.Click += OnClickOk;
            // 
            // ChkOption4
            // 
            resources.ApplyResources(ChkOption4, "ChkOption4");
            ChkOption4.Checked = true;
            ChkOption4.CheckState = CheckState.Checked;
            ChkOption4.Name = "ChkOption4";
            ChkOption4.UseVisualStyleBackColor = true;
            // 
            // ChkFixNtfsNameCacheEnable
            // 
            resources.ApplyResources(ChkFixNtfsNameCacheEnable, "ChkFixNtfsNameCacheEnable");
            ChkFixNtfsNameCacheEnable.Name = "ChkFixNtfsNameCacheEnable";
            ChkFixNtfsNameCacheEnable.UseVisualStyleBackColor = true;
            // 
            // UserNameTextBox
            // 
            resources.ApplyResources(UserNameTextBox, "UserNameTextBox");
            UserNameTextBox.Name = "UserNameTextBox";
            // 
            // PasswordTextBox
            // 
            resources.ApplyResources(PasswordTextBox, "PasswordTextBox");
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // CommandLabel1
            // 
            resources.ApplyResources(CommandLabel1, "CommandLabel1");
            CommandLabel1.Name = "CommandLabel1";
            // 
            // CommandTextBox1
            // 
            CommandTextBox1.AcceptsReturn = true;
            resources.ApplyResources(CommandTextBox1, "CommandTextBox1");
            CommandTextBox1.Name = "CommandTextBox1";
            // 
            // CommandLabel2
            // 
            resources.ApplyResources(CommandLabel2, "CommandLabel2");
            CommandLabel2.Name = "CommandLabel2";
            // 
            // CommandTextBox2
            // 
            CommandTextBox2.AcceptsReturn = true;
            resources.ApplyResources(CommandTextBox2, "CommandTextBox2");
            CommandTextBox2.Name = "CommandTextBox2";
            // 
            // ChkIncrementalSearch
            // 
            resources.ApplyResources(ChkIncrementalSearch, "ChkIncrementalSearch");
            ChkIncrementalSearch.Name = "ChkIncrementalSearch";
            ChkIncrementalSearch.UseVisualStyleBackColor = true;
            // 
            // OptionsLabel1
            // 
            resources.ApplyResources(OptionsLabel1, "OptionsLabel1");
            OptionsLabel1.Name = "OptionsLabel1";
            // 
            // DirectoryGroupBox
            // 
            resources.ApplyResources(DirectoryGroupBox, "DirectoryGroupBox");
            DirectoryGroupBox.Controls.Add(FilterTextBox);
            DirectoryGroupBox.Controls.Add(FilterLabel);
            DirectoryGroupBox.Controls.Add(PasswordTextBox);
            DirectoryGroupBox.Controls.Add(UserNameTextBox);
            DirectoryGroupBox.Controls.Add(UserNameLabel);
            DirectoryGroupBox.Controls.Add(PasswordLabel);
            DirectoryGroupBox.Controls.Add(DirectoryPathLabel);
            DirectoryGroupBox.Controls.Add(DirectoryPath);
            DirectoryGroupBox.Controls.Add(BrowseButton);
            DirectoryGroupBox.Name = "DirectoryGroupBox";
            DirectoryGroupBox.TabStop = false;
            // 
            // FilterTextBox
            // 
            resources.ApplyResources(FilterTextBox, "FilterTextBox");
            FilterTextBox.Name = "FilterTextBox";
            // 
            // FilterLabel
            // 
            resources.ApplyResources(FilterLabel, "FilterLabel");
            FilterLabel.Name = "FilterLabel";
            // 
            // UserNameLabel
            // 
            resources.ApplyResources(UserNameLabel, "UserNameLabel");
            UserNameLabel.Name = "UserNameLabel";
            // 
            // PasswordLabel
            // 
            resources.ApplyResources(PasswordLabel, "PasswordLabel");
            PasswordLabel.Name = "PasswordLabel";
            // 
            // OptionsLabel2
            // 
            resources.ApplyResources(OptionsLabel2, "OptionsLabel2");
            OptionsLabel2.Name = "OptionsLabel2";
            // 
            // OptionsGroupBox
            // 
            resources.ApplyResources(OptionsGroupBox, "OptionsGroupBox");
            OptionsGroupBox.Controls.Add(SmbGroupNotificationsInterval);
            OptionsGroupBox.Controls.Add(SmbGroupNotificationsLabel);
            OptionsGroupBox.Controls.Add(RadioOption1);
            OptionsGroupBox.Controls.Add(RadioOption2);
            OptionsGroupBox.Controls.Add(RadioOption3);
            OptionsGroupBox.Controls.Add(OptionsLabel3);
            OptionsGroupBox.Controls.Add(AuditRightsButton2);
            OptionsGroupBox.Controls.Add(UacPictureBox2);
            OptionsGroupBox.Controls.Add(UacPictureBox1);
            OptionsGroupBox.Controls.Add(ChkOption5);
            OptionsGroupBox.Controls.Add(AuditRightsButton1);
            OptionsGroupBox.Controls.Add(ChkSmbEnable);
            OptionsGroupBox.Controls.Add(ChkIncrementalSearch);
            OptionsGroupBox.Controls.Add(ChkFixNtfsNameCacheEnable);
            OptionsGroupBox.Controls.Add(OptionsLabel1);
            OptionsGroupBox.Controls.Add(OptionsLabel2);
            OptionsGroupBox.Controls.Add(ChkOption3);
            OptionsGroupBox.Controls.Add(ChkOption2);
            OptionsGroupBox.Controls.Add(ChkOption4);
            OptionsGroupBox.Controls.Add(ChkRealtimeAlerts);
            OptionsGroupBox.Controls.Add(ChkOption1);
            OptionsGroupBox.Name = "OptionsGroupBox";
            OptionsGroupBox.TabStop = false;
            // 
            // SmbGroupNotificationsInterval
            // 
            resources.ApplyResources(SmbGroupNotificationsInterval, "SmbGroupNotificationsInterval");
            SmbGroupNotificationsInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            SmbGroupNotificationsInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            SmbGroupNotificationsInterval.Name = "SmbGroupNotificationsInterval";
            SmbGroupNotificationsInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // SmbGroupNotificationsLabel
            // 
            resources.ApplyResources(SmbGroupNotificationsLabel, "SmbGroupNotificationsLabel");
            SmbGroupNotificationsLabel.Name = "SmbGroupNotificationsLabel";
            // 
            // RadioOption1
            // 
            resources.ApplyResources(RadioOption1, "RadioOption1");
            RadioOption1.Name = "RadioOption1";
            RadioOption1.UseVisualStyleBackColor = true;
            // 
            // RadioOption2
            // 
            resources.ApplyResources(RadioOption2, "RadioOption2");
            RadioOption2.Name = "RadioOption2";
            RadioOption2.UseVisualStyleBackColor = true;
            // 
            // RadioOption3
            // 
            resources.ApplyResources(RadioOption3, "RadioOption3");
            RadioOption3.Checked = true;
            RadioOption3.Name = "RadioOption3";
            RadioOption3.TabStop = true;
            RadioOption3.UseVisualStyleBackColor = true;
            // 
            // OptionsLabel3
            // 
            resources.ApplyResources(OptionsLabel3, "OptionsLabel3");
            OptionsLabel3.Name = "OptionsLabel3";
            // 
            // AuditRightsButton2
            // 
            resources.ApplyResources(AuditRightsButton2, "AuditRightsButton2");
            AuditRightsButton2.Image = (Image)Strings.lock_open;
            AuditRightsButton2.Name = "AuditRightsButton2";
            AuditRightsButton2.UseVisualStyleBackColor = true;
            AuditRightsButton2.Click += OnCheckAdministratorAuditRights;
            // 
            // UacPictureBox2
            // 
            resources.ApplyResources(UacPictureBox2, "UacPictureBox2");
            UacPictureBox2.Image = (Image)Strings.uac;
            UacPictureBox2.Name = "UacPictureBox2";
            UacPictureBox2.TabStop = false;
            UacPictureBox2.Click += OnMouseClickUac;
            // 
            // UacPictureBox1
            // 
            resources.ApplyResources(UacPictureBox1, "UacPictureBox1");
            UacPictureBox1.Image = (Image)Strings.uac;
            UacPictureBox1.Name = "UacPictureBox1";
            UacPictureBox1.TabStop = false;
            UacPictureBox1.Click += OnMouseClickUac;
            // 
            // ChkOption5
            // 
            resources.ApplyResources(ChkOption5, "ChkOption5");
            ChkOption5.Name = "ChkOption5";
            ChkOption5.UseVisualStyleBackColor = true;
            // 
            // AuditRightsButton1
            // 
            resources.ApplyResources(AuditRightsButton1, "AuditRightsButton1");
            AuditRightsButton1.Image = (Image)Strings.lock_open;
            AuditRightsButton1.Name = "AuditRightsButton1";
            AuditRightsButton1.UseVisualStyleBackColor = true;
            AuditRightsButton1.Click += OnCheckAdministratorAuditRights;
            // 
            // ChkSmbEnable
            // 
            resources.ApplyResources(ChkSmbEnable, "ChkSmbEnable");
            ChkSmbEnable.Name = "ChkSmbEnable";
            ChkSmbEnable.UseVisualStyleBackColor = true;
            ChkSmbEnable.CheckedChanged += OnCheckedChangedSmbEnable;
            // 
            // ButtonsTableLayoutPanel
            // 
            resources.ApplyResources(ButtonsTableLayoutPanel, "ButtonsTableLayoutPanel");
            ButtonsTableLayoutPanel.CausesValidation = false;
            ButtonsTableLayoutPanel.Controls.Add(BtnOk, 0, 0);
            ButtonsTableLayoutPanel.Controls.Add(BtnCancel, 1, 0);
            ButtonsTableLayoutPanel.Name = "ButtonsTableLayoutPanel";
            // 
            // GeneralTabPage
            // 
            resources.ApplyResources(GeneralTabPage, "GeneralTabPage");
            GeneralTabPage.BackColor = SystemColors.Control;
            GeneralTabPage.Controls.Add(CommandsGroupBox);
            GeneralTabPage.Controls.Add(DirectoryGroupBox);
            GeneralTabPage.Controls.Add(OptionsGroupBox);
            GeneralTabPage.Name = "GeneralTabPage";
            // 
            // CommandsGroupBox
            // 
            resources.ApplyResources(CommandsGroupBox, "CommandsGroupBox");
            CommandsGroupBox.Controls.Add(CommandsTableLayoutPanel);
            CommandsGroupBox.Name = "CommandsGroupBox";
            CommandsGroupBox.TabStop = false;
            // 
            // CommandsTableLayoutPanel
            // 
            resources.ApplyResources(CommandsTableLayoutPanel, "CommandsTableLayoutPanel");
            CommandsTableLayoutPanel.Controls.Add(CommandTextBox1, 1, 0);
            CommandsTableLayoutPanel.Controls.Add(CommandTextBox2, 1, 1);
            CommandsTableLayoutPanel.Controls.Add(CommandLabel1, 0, 0);
            CommandsTableLayoutPanel.Controls.Add(CommandLabel2, 0, 1);
            CommandsTableLayoutPanel.Name = "CommandsTableLayoutPanel";
            // 
            // tc_Tabs
            // 
            resources.ApplyResources(tc_Tabs, "tc_Tabs");
            tc_Tabs.Controls.Add(GeneralTabPage);
            tc_Tabs.Name = "tc_Tabs";
            tc_Tabs.SelectedIndex = 0;
            // 
            // FKP
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            Controls.Add(tc_Tabs);
            Controls.Add(ButtonsTableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FKP";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += OnLoadSettings;
            DirectoryGroupBox.ResumeLayout(false);
            DirectoryGroupBox.PerformLayout();
            OptionsGroupBox.ResumeLayout(false);
            OptionsGroupBox.PerformLayout();
            ((ISupportInitialize)SmbGroupNotificationsInterval).EndInit();
            ((ISupportInitialize)UacPictureBox2).EndInit();
            ((ISupportInitialize)UacPictureBox1).EndInit();
            ButtonsTableLayoutPanel.ResumeLayout(false);
            GeneralTabPage.ResumeLayout(false);
            CommandsGroupBox.ResumeLayout(false);
            CommandsTableLayoutPanel.ResumeLayout(false);
            CommandsTableLayoutPanel.PerformLayout();
            tc_Tabs.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
