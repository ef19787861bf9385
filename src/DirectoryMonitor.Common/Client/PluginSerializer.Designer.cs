namespace DirectoryMonitor
{
    sealed partial class PluginSerializer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox firstLimitCheckBox;
        private System.Windows.Forms.NumericUpDown firstLimitUpDown;
        private System.Windows.Forms.Label firstLimitLabel;
        private System.Windows.Forms.CheckBox secondLimitCheckBox;
        private System.Windows.Forms.Label secondLimitLabel;
        private System.Windows.Forms.NumericUpDown secondLimitUpDown;
        private System.Windows.Forms.CheckBox firstOptionCheckBox;
        private System.Windows.Forms.CheckBox topMostCheckBox;
        private System.Windows.Forms.CheckBox secondOptionCheckBox;
        private System.Windows.Forms.GroupBox generalGroupBox;
        private System.Windows.Forms.GroupBox serviceGroupBox;
        private System.Windows.Forms.CheckBox thirdOptionCheckBox;
        private System.Windows.Forms.Button unlockButton;
        private System.Windows.Forms.CheckBox serviceCheckBox;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.TableLayoutPanel buttonsTableLayoutPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox contextMenuCheckBox;
        private System.Windows.Forms.PictureBox serviceUacPictureBox;
        private System.Windows.Forms.PictureBox contextMenuUacPictureBox;
        private System.Windows.Forms.GroupBox listsGroupBox;
        private System.Windows.Forms.TableLayoutPanel listsTableLayoutPanel;
        private System.Windows.Forms.TextBox secondListTextBox;
        private System.Windows.Forms.TextBox firstListTextBox;
        private System.Windows.Forms.Label firstListLabel;
        private System.Windows.Forms.Label secondListLabel;
        private System.Windows.Forms.ComboBox logLevelComboBox;
        private System.Windows.Forms.Label logLevelLabel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(ActivatorInfo.GenerateCondition()));
            this.firstLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.firstLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.firstLimitLabel = new System.Windows.Forms.Label();
            this.secondLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.secondLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.firstOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.topMostCheckBox = new System.Windows.Forms.CheckBox();
            this.secondOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.thirdOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.unlockButton = new System.Windows.Forms.Button();
            this.serviceCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.secondLimitLabel = new System.Windows.Forms.Label();
            this.generalGroupBox = new System.Windows.Forms.GroupBox();
            this.logLevelComboBox = new System.Windows.Forms.ComboBox();
            this.logLevelLabel = new System.Windows.Forms.Label();
            this.contextMenuUacPictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.serviceGroupBox = new System.Windows.Forms.GroupBox();
            this.serviceUacPictureBox = new System.Windows.Forms.PictureBox();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.listsGroupBox = new System.Windows.Forms.GroupBox();
            this.listsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.secondListTextBox = new System.Windows.Forms.TextBox();
            this.firstListTextBox = new System.Windows.Forms.TextBox();
            this.firstListLabel = new System.Windows.Forms.Label();
            this.secondListLabel = new System.Windows.Forms.Label();
            this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.firstLimitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondLimitUpDown)).BeginInit();
            this.generalGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuUacPictureBox)).BeginInit();
            this.serviceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serviceUacPictureBox)).BeginInit();
            this.optionsTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.listsGroupBox.SuspendLayout();
            this.listsTableLayoutPanel.SuspendLayout();
            this.buttonsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.firstLimitCheckBox, AspectOptions.GenerateCondition(24190));
            this.firstLimitCheckBox.Checked = DriveManager.GenerateCondition(6216) != 0;
            this.firstLimitCheckBox.CheckState = (System.Windows.Forms.CheckState)DriveManager.GenerateCondition(6220);
            this.firstLimitCheckBox.Name = AspectOptions.GenerateCondition(24190);
            this.firstLimitCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6224) != 0;
            this.firstLimitCheckBox.CheckedChanged += new System.EventHandler(this.firstLimitCheckBox_CheckedChanged);

            resources.ApplyResources(this.firstLimitUpDown, AspectOptions.GenerateCondition(24229));
            int[] firstLimitMaximum = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6228));
            firstLimitMaximum[DriveManager.GenerateCondition(6232)] = DriveManager.GenerateCondition(6236);
            this.firstLimitUpDown.Maximum = new decimal(firstLimitMaximum);
            int[] firstLimitMinimum = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6240));
            firstLimitMinimum[DriveManager.GenerateCondition(6244)] = DriveManager.GenerateCondition(6248);
            this.firstLimitUpDown.Minimum = new decimal(firstLimitMinimum);
            this.firstLimitUpDown.Name = AspectOptions.GenerateCondition(24229);
            int[] firstLimitValue = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6252));
            firstLimitValue[DriveManager.GenerateCondition(6256)] = DriveManager.GenerateCondition(6260);
            this.firstLimitUpDown.Value = new decimal(firstLimitValue);

            resources.ApplyResources(this.firstLimitLabel, AspectOptions.GenerateCondition(24284));
            this.firstLimitLabel.Name = AspectOptions.GenerateCondition(24284);

            resources.ApplyResources(this.secondLimitCheckBox, AspectOptions.GenerateCondition(24311));
            this.secondLimitCheckBox.Checked = DriveManager.GenerateCondition(6264) != 0;
            this.secondLimitCheckBox.CheckState = (System.Windows.Forms.CheckState)DriveManager.GenerateCondition(6268);
            this.secondLimitCheckBox.Name = AspectOptions.GenerateCondition(24311);
            this.secondLimitCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6272) != 0;
            this.secondLimitCheckBox.CheckedChanged += new System.EventHandler(this.secondLimitCheckBox_CheckedChanged);

            resources.ApplyResources(this.secondLimitUpDown, AspectOptions.GenerateCondition(24358));
            int[] secondLimitMaximum = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6276));
            secondLimitMaximum[DriveManager.GenerateCondition(6280)] = DriveManager.GenerateCondition(6284);
            this.secondLimitUpDown.Maximum = new decimal(secondLimitMaximum);
            int[] secondLimitMinimum = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6288));
            secondLimitMinimum[DriveManager.GenerateCondition(6292)] = DriveManager.GenerateCondition(6296);
            this.secondLimitUpDown.Minimum = new decimal(secondLimitMinimum);
            this.secondLimitUpDown.Name = AspectOptions.GenerateCondition(24358);
            int[] secondLimitValue = MenuItemType.GenerateCondition(DriveManager.GenerateCondition(6300));
            secondLimitValue[DriveManager.GenerateCondition(6304)] = DriveManager.GenerateCondition(6308);
            this.secondLimitUpDown.Value = new decimal(secondLimitValue);

            resources.ApplyResources(this.firstOptionCheckBox, AspectOptions.GenerateCondition(24413));
            this.firstOptionCheckBox.Name = AspectOptions.GenerateCondition(24413);
            this.firstOptionCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6312) != 0;

            resources.ApplyResources(this.topMostCheckBox, AspectOptions.GenerateCondition(24458));
            this.topMostCheckBox.Name = AspectOptions.GenerateCondition(24458);
            this.topMostCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6316) != 0;

            resources.ApplyResources(this.secondOptionCheckBox, AspectOptions.GenerateCondition(24497));
            this.secondOptionCheckBox.Name = AspectOptions.GenerateCondition(24497);
            this.secondOptionCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6320) != 0;

            resources.ApplyResources(this.thirdOptionCheckBox, AspectOptions.GenerateCondition(24542));
            this.thirdOptionCheckBox.Checked = DriveManager.GenerateCondition(6324) != 0;
            this.thirdOptionCheckBox.CheckState = (System.Windows.Forms.CheckState)DriveManager.GenerateCondition(6328);
            this.thirdOptionCheckBox.Name = AspectOptions.GenerateCondition(24542);
            this.thirdOptionCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6332) != 0;

            resources.ApplyResources(this.unlockButton, AspectOptions.GenerateCondition(24585));
            this.unlockButton.Image = (System.Drawing.Image)OutlineAttribute.lock_open;
            this.unlockButton.Name = AspectOptions.GenerateCondition(24585);
            this.unlockButton.UseVisualStyleBackColor = DriveManager.GenerateCondition(6336) != 0;
            this.unlockButton.Click += new System.EventHandler(this.unlockButton_Click);

            resources.ApplyResources(this.serviceCheckBox, AspectOptions.GenerateCondition(24610));
            this.serviceCheckBox.Name = AspectOptions.GenerateCondition(24610);
            this.serviceCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6340) != 0;

            resources.ApplyResources(this.cancelButton, AspectOptions.GenerateCondition(8078));
            this.cancelButton.CausesValidation = DriveManager.GenerateCondition(6344) != 0;
            this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)DriveManager.GenerateCondition(6348);
            this.cancelButton.Name = AspectOptions.GenerateCondition(8078);
            this.cancelButton.UseVisualStyleBackColor = DriveManager.GenerateCondition(6352) != 0;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

            resources.ApplyResources(this.okButton, AspectOptions.GenerateCondition(8103));
            this.okButton.Name = AspectOptions.GenerateCondition(8103);
            this.okButton.UseVisualStyleBackColor = DriveManager.GenerateCondition(6356) != 0;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            resources.ApplyResources(this.secondLimitLabel, AspectOptions.GenerateCondition(24651));
            this.secondLimitLabel.Name = AspectOptions.GenerateCondition(24651);

            resources.ApplyResources(this.generalGroupBox, AspectOptions.GenerateCondition(24672));
            this.generalGroupBox.Controls.Add(this.logLevelComboBox);
            this.generalGroupBox.Controls.Add(this.logLevelLabel);
            this.generalGroupBox.Controls.Add(this.contextMenuUacPictureBox);
            this.generalGroupBox.Controls.Add(this.contextMenuCheckBox);
            this.generalGroupBox.Controls.Add(this.firstOptionCheckBox);
            this.generalGroupBox.Controls.Add(this.secondOptionCheckBox);
            this.generalGroupBox.Controls.Add(this.topMostCheckBox);
            this.generalGroupBox.Controls.Add(this.secondLimitUpDown);
            this.generalGroupBox.Controls.Add(this.secondLimitLabel);
            this.generalGroupBox.Controls.Add(this.secondLimitCheckBox);
            this.generalGroupBox.Name = AspectOptions.GenerateCondition(24672);
            this.generalGroupBox.TabStop = DriveManager.GenerateCondition(6360) != 0;

            resources.ApplyResources(this.logLevelComboBox, AspectOptions.GenerateCondition(24703));
            this.logLevelComboBox.DropDownStyle = (System.Windows.Forms.ComboBoxStyle)DriveManager.GenerateCondition(6364);
            this.logLevelComboBox.FormattingEnabled = DriveManager.GenerateCondition(6368) != 0;
            object[] logLevelItems = Client.GenerateCondition(DriveManager.GenerateCondition(6372));
            logLevelItems[DriveManager.GenerateCondition(6376)] = resources.GetString(AspectOptions.GenerateCondition(24752));
            logLevelItems[DriveManager.GenerateCondition(6380)] = resources.GetString(AspectOptions.GenerateCondition(24813));
            logLevelItems[DriveManager.GenerateCondition(6384)] = resources.GetString(AspectOptions.GenerateCondition(24876));
            logLevelItems[DriveManager.GenerateCondition(6388)] = resources.GetString(AspectOptions.GenerateCondition(24939));
            this.logLevelComboBox.Items.AddRange(logLevelItems);
            this.logLevelComboBox.Name = AspectOptions.GenerateCondition(24703);

            resources.ApplyResources(this.logLevelLabel, AspectOptions.GenerateCondition(25002));
            this.logLevelLabel.Name = AspectOptions.GenerateCondition(25002);

            resources.ApplyResources(this.contextMenuUacPictureBox, AspectOptions.GenerateCondition(25045));
            this.contextMenuUacPictureBox.Image = (System.Drawing.Image)OutlineAttribute.uac;
            this.contextMenuUacPictureBox.Name = AspectOptions.GenerateCondition(25045);
            this.contextMenuUacPictureBox.TabStop = DriveManager.GenerateCondition(6392) != 0;
            this.contextMenuUacPictureBox.Click += new System.EventHandler(this.uacPictureBox_Click);

            resources.ApplyResources(this.contextMenuCheckBox, AspectOptions.GenerateCondition(25082));
            this.contextMenuCheckBox.Name = AspectOptions.GenerateCondition(25082);
            this.contextMenuCheckBox.UseVisualStyleBackColor = DriveManager.GenerateCondition(6396) != 0;

            resources.ApplyResources(this.serviceGroupBox, AspectOptions.GenerateCondition(25131));
            this.serviceGroupBox.Controls.Add(this.serviceUacPictureBox);
            this.serviceGroupBox.Controls.Add(this.unlockButton);
            this.serviceGroupBox.Controls.Add(this.serviceCheckBox);
            this.serviceGroupBox.Controls.Add(this.thirdOptionCheckBox);
            this.serviceGroupBox.Controls.Add(this.firstLimitUpDown);
            this.serviceGroupBox.Controls.Add(this.firstLimitLabel);
            this.serviceGroupBox.Controls.Add(this.firstLimitCheckBox);
            this.serviceGroupBox.Name = AspectOptions.GenerateCondition(25131);
            this.serviceGroupBox.TabStop = DriveManager.GenerateCondition(6400) != 0;

            resources.ApplyResources(this.serviceUacPictureBox, AspectOptions.GenerateCondition(25168));
            this.serviceUacPictureBox.Image = (System.Drawing.Image)OutlineAttribute.uac;
            this.serviceUacPictureBox.Name = AspectOptions.GenerateCondition(25168);
            this.serviceUacPictureBox.TabStop = DriveManager.GenerateCondition(6404) != 0;
            this.serviceUacPictureBox.Click += new System.EventHandler(this.uacPictureBox_Click);

            resources.ApplyResources(this.optionsTabControl, AspectOptions.GenerateCondition(25209));
            this.optionsTabControl.Controls.Add(this.generalTabPage);
            this.optionsTabControl.Name = AspectOptions.GenerateCondition(25209);
            this.optionsTabControl.SelectedIndex = DriveManager.GenerateCondition(6408);

            resources.ApplyResources(this.generalTabPage, AspectOptions.GenerateCondition(10905));
            this.generalTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.generalTabPage.Controls.Add(this.listsGroupBox);
            this.generalTabPage.Controls.Add(this.generalGroupBox);
            this.generalTabPage.Controls.Add(this.serviceGroupBox);
            this.generalTabPage.Name = AspectOptions.GenerateCondition(10905);

            resources.ApplyResources(this.listsGroupBox, AspectOptions.GenerateCondition(10928));
            this.listsGroupBox.Controls.Add(this.listsTableLayoutPanel);
            this.listsGroupBox.Name = AspectOptions.GenerateCondition(10928);
            this.listsGroupBox.TabStop = DriveManager.GenerateCondition(6412) != 0;

            resources.ApplyResources(this.listsTableLayoutPanel, AspectOptions.GenerateCondition(10959));
            this.listsTableLayoutPanel.Controls.Add(this.secondListTextBox, DriveManager.GenerateCondition(6416), DriveManager.GenerateCondition(6420));
            this.listsTableLayoutPanel.Controls.Add(this.firstListTextBox, DriveManager.GenerateCondition(6424), DriveManager.GenerateCondition(6428));
            this.listsTableLayoutPanel.Controls.Add(this.firstListLabel, DriveManager.GenerateCondition(6432), DriveManager.GenerateCondition(6436));
            this.listsTableLayoutPanel.Controls.Add(this.secondListLabel, DriveManager.GenerateCondition(6440), DriveManager.GenerateCondition(6444));
            this.listsTableLayoutPanel.Name = AspectOptions.GenerateCondition(10959);

            this.secondListTextBox.AcceptsReturn = DriveManager.GenerateCondition(6448) != 0;
            resources.ApplyResources(this.secondListTextBox, AspectOptions.GenerateCondition(10019));
            this.secondListTextBox.Name = AspectOptions.GenerateCondition(10019);

            this.firstListTextBox.AcceptsReturn = DriveManager.GenerateCondition(6452) != 0;
            resources.ApplyResources(this.firstListTextBox, AspectOptions.GenerateCondition(10105));
            this.firstListTextBox.Name = AspectOptions.GenerateCondition(10105);

            resources.ApplyResources(this.firstListLabel, AspectOptions.GenerateCondition(9978));
            this.firstListLabel.Name = AspectOptions.GenerateCondition(9978);

            resources.ApplyResources(this.secondListLabel, AspectOptions.GenerateCondition(10064));
            this.secondListLabel.Name = AspectOptions.GenerateCondition(10064);

            resources.ApplyResources(this.buttonsTableLayoutPanel, AspectOptions.GenerateCondition(8031));
            this.buttonsTableLayoutPanel.CausesValidation = DriveManager.GenerateCondition(6456) != 0;
            this.buttonsTableLayoutPanel.Controls.Add(this.cancelButton, DriveManager.GenerateCondition(6460), DriveManager.GenerateCondition(6464));
            this.buttonsTableLayoutPanel.Controls.Add(this.okButton, DriveManager.GenerateCondition(6468), DriveManager.GenerateCondition(6472));
            this.buttonsTableLayoutPanel.Name = AspectOptions.GenerateCondition(8031);

            resources.ApplyResources(this, AspectOptions.GenerateCondition(1031));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)DriveManager.GenerateCondition(6476);
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.buttonsTableLayoutPanel);
            this.MaximizeBox = DriveManager.GenerateCondition(6480) != 0;
            this.MinimizeBox = DriveManager.GenerateCondition(6484) != 0;
            this.Name = AspectOptions.GenerateCondition(25244);
            this.ShowIcon = DriveManager.GenerateCondition(6488) != 0;
            this.ShowInTaskbar = DriveManager.GenerateCondition(6492) != 0;
            this.Load += new System.EventHandler(this.PluginSerializer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.firstLimitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondLimitUpDown)).EndInit();
            this.generalGroupBox.ResumeLayout(DriveManager.GenerateCondition(6496) != 0);
            this.generalGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuUacPictureBox)).EndInit();
            this.serviceGroupBox.ResumeLayout(DriveManager.GenerateCondition(6500) != 0);
            this.serviceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serviceUacPictureBox)).EndInit();
            this.optionsTabControl.ResumeLayout(DriveManager.GenerateCondition(6504) != 0);
            this.generalTabPage.ResumeLayout(DriveManager.GenerateCondition(6508) != 0);
            this.listsGroupBox.ResumeLayout(DriveManager.GenerateCondition(6512) != 0);
            this.listsTableLayoutPanel.ResumeLayout(DriveManager.GenerateCondition(6516) != 0);
            this.listsTableLayoutPanel.PerformLayout();
            this.buttonsTableLayoutPanel.ResumeLayout(DriveManager.GenerateCondition(6520) != 0);
            this.ResumeLayout(DriveManager.GenerateCondition(6524) != 0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) 
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
