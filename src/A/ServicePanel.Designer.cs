namespace A {
    sealed partial class ServicePanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServicePanel));
            this.m_grpServiceLogon = new System.Windows.Forms.GroupBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_lblUserName = new System.Windows.Forms.Label();
            this.m_txtUserName = new System.Windows.Forms.TextBox();
            this.m_optCustomCredentials = new System.Windows.Forms.RadioButton();
            this.m_optCurrentUser = new System.Windows.Forms.RadioButton();
            this.m_optNetworkService = new System.Windows.Forms.RadioButton();
            this.m_optLocalSystem = new System.Windows.Forms.RadioButton();
            this.m_picUAC = new System.Windows.Forms.PictureBox();
            this.m_btnLock = new System.Windows.Forms.Button();
            this.m_chkInstallService = new System.Windows.Forms.CheckBox();
            this.m_HelpProvider = new System.Windows.Forms.HelpProvider();
            this.m_lblServiceStatusCaption = new System.Windows.Forms.Label();
            this.m_lblServiceStatus = new System.Windows.Forms.Label();
            this.m_btnServiceStartStop = new System.Windows.Forms.Button();
            this.m_txtServiceInstallerLog = new System.Windows.Forms.TextBox();
            this.m_tmrServiceStatus = new System.Windows.Forms.Timer(this.components);
            this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_grpServiceLogon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picUAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpServiceLogon
            // 
            resources.ApplyResources(this.m_grpServiceLogon, "m_grpServiceLogon");
            this.m_grpServiceLogon.Controls.Add(this.m_lblPassword);
            this.m_grpServiceLogon.Controls.Add(this.m_txtPassword);
            this.m_grpServiceLogon.Controls.Add(this.m_lblUserName);
            this.m_grpServiceLogon.Controls.Add(this.m_txtUserName);
            this.m_grpServiceLogon.Controls.Add(this.m_optCustomCredentials);
            this.m_grpServiceLogon.Controls.Add(this.m_optCurrentUser);
            this.m_grpServiceLogon.Controls.Add(this.m_optNetworkService);
            this.m_grpServiceLogon.Controls.Add(this.m_optLocalSystem);
            this.m_ErrorProvider.SetError(this.m_grpServiceLogon, resources.GetString("m_grpServiceLogon.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_grpServiceLogon, resources.GetString("m_grpServiceLogon.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_grpServiceLogon, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_grpServiceLogon.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_grpServiceLogon, resources.GetString("m_grpServiceLogon.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_grpServiceLogon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_grpServiceLogon.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_grpServiceLogon, ((int)(resources.GetObject("m_grpServiceLogon.IconPadding"))));
            this.m_grpServiceLogon.Name = "m_grpServiceLogon";
            this.m_HelpProvider.SetShowHelp(this.m_grpServiceLogon, ((bool)(resources.GetObject("m_grpServiceLogon.ShowHelp"))));
            this.m_grpServiceLogon.TabStop = false;
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPasswordConfirm");
            this.m_ErrorProvider.SetError(this.m_lblPassword, resources.GetString("m_lblPasswordConfirm.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_lblPassword, resources.GetString("m_lblPasswordConfirm.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_lblPassword, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_lblPasswordConfirm.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_lblPassword, resources.GetString("m_lblPasswordConfirm.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_lblPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblPasswordConfirm.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_lblPassword, ((int)(resources.GetObject("m_lblPasswordConfirm.IconPadding"))));
            this.m_lblPassword.Name = "m_lblPasswordConfirm";
            this.m_HelpProvider.SetShowHelp(this.m_lblPassword, ((bool)(resources.GetObject("m_lblPasswordConfirm.ShowHelp"))));
            // 
            // m_txtPassword
            // 
            resources.ApplyResources(this.m_txtPassword, "m_txtPasswordConfirm");
            this.m_ErrorProvider.SetError(this.m_txtPassword, resources.GetString("m_txtPasswordConfirm.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_txtPassword, resources.GetString("m_txtPasswordConfirm.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_txtPassword, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_txtPasswordConfirm.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_txtPassword, resources.GetString("m_txtPasswordConfirm.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_txtPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtPasswordConfirm.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_txtPassword, ((int)(resources.GetObject("m_txtPasswordConfirm.IconPadding"))));
            this.m_txtPassword.Name = "m_txtPasswordConfirm";
            this.m_HelpProvider.SetShowHelp(this.m_txtPassword, ((bool)(resources.GetObject("m_txtPasswordConfirm.ShowHelp"))));
            this.m_txtPassword.UseSystemPasswordChar = true;
            // 
            // m_lblUserName
            // 
            resources.ApplyResources(this.m_lblUserName, "m_lblPassword");
            this.m_ErrorProvider.SetError(this.m_lblUserName, resources.GetString("m_lblPassword.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_lblUserName, resources.GetString("m_lblPassword.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_lblUserName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_lblPassword.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_lblUserName, resources.GetString("m_lblPassword.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_lblUserName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblPassword.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_lblUserName, ((int)(resources.GetObject("m_lblPassword.IconPadding"))));
            this.m_lblUserName.Name = "m_lblPassword";
            this.m_HelpProvider.SetShowHelp(this.m_lblUserName, ((bool)(resources.GetObject("m_lblPassword.ShowHelp"))));
            // 
            // m_txtUserName
            // 
            resources.ApplyResources(this.m_txtUserName, "m_txtPassword");
            this.m_ErrorProvider.SetError(this.m_txtUserName, resources.GetString("m_txtPassword.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_txtUserName, resources.GetString("m_txtPassword.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_txtUserName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_txtPassword.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_txtUserName, resources.GetString("m_txtPassword.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_txtUserName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtPassword.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_txtUserName, ((int)(resources.GetObject("m_txtPassword.IconPadding"))));
            this.m_txtUserName.Name = "m_txtPassword";
            this.m_HelpProvider.SetShowHelp(this.m_txtUserName, ((bool)(resources.GetObject("m_txtPassword.ShowHelp"))));
            // 
            // m_optCustomCredentials
            // 
            resources.ApplyResources(this.m_optCustomCredentials, "m_optCustomCredentials");
            this.m_ErrorProvider.SetError(this.m_optCustomCredentials, resources.GetString("m_optCustomCredentials.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_optCustomCredentials, resources.GetString("m_optCustomCredentials.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_optCustomCredentials, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_optCustomCredentials.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_optCustomCredentials, resources.GetString("m_optCustomCredentials.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_optCustomCredentials, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_optCustomCredentials.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_optCustomCredentials, ((int)(resources.GetObject("m_optCustomCredentials.IconPadding"))));
            this.m_optCustomCredentials.Name = "m_optCustomCredentials";
            this.m_HelpProvider.SetShowHelp(this.m_optCustomCredentials, ((bool)(resources.GetObject("m_optCustomCredentials.ShowHelp"))));
            this.m_optCustomCredentials.UseVisualStyleBackColor = true;
            this.m_optCustomCredentials.CheckedChanged += new System.EventHandler(this.OnServiceLogonRadioButton_CheckedChanged);
            // 
            // m_optCurrentUser
            // 
            resources.ApplyResources(this.m_optCurrentUser, "m_optNetworkService");
            this.m_ErrorProvider.SetError(this.m_optCurrentUser, resources.GetString("m_optNetworkService.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_optCurrentUser, resources.GetString("m_optNetworkService.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_optCurrentUser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_optNetworkService.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_optCurrentUser, resources.GetString("m_optNetworkService.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_optCurrentUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_optNetworkService.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_optCurrentUser, ((int)(resources.GetObject("m_optNetworkService.IconPadding"))));
            this.m_optCurrentUser.Name = "m_optNetworkService";
            this.m_HelpProvider.SetShowHelp(this.m_optCurrentUser, ((bool)(resources.GetObject("m_optNetworkService.ShowHelp"))));
            this.m_optCurrentUser.UseVisualStyleBackColor = true;
            this.m_optCurrentUser.CheckedChanged += new System.EventHandler(this.OnServiceLogonRadioButton_CheckedChanged);
            // 
            // m_optNetworkService
            // 
            resources.ApplyResources(this.m_optNetworkService, "m_optLocalSystem");
            this.m_ErrorProvider.SetError(this.m_optNetworkService, resources.GetString("m_optLocalSystem.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_optNetworkService, resources.GetString("m_optLocalSystem.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_optNetworkService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_optLocalSystem.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_optNetworkService, resources.GetString("m_optLocalSystem.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_optNetworkService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_optLocalSystem.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_optNetworkService, ((int)(resources.GetObject("m_optLocalSystem.IconPadding"))));
            this.m_optNetworkService.Name = "m_optLocalSystem";
            this.m_HelpProvider.SetShowHelp(this.m_optNetworkService, ((bool)(resources.GetObject("m_optLocalSystem.ShowHelp"))));
            this.m_optNetworkService.UseVisualStyleBackColor = true;
            this.m_optNetworkService.CheckedChanged += new System.EventHandler(this.OnServiceLogonRadioButton_CheckedChanged);
            // 
            // m_optLocalSystem
            // 
            resources.ApplyResources(this.m_optLocalSystem, "m_optCurrentUser");
            this.m_ErrorProvider.SetError(this.m_optLocalSystem, resources.GetString("m_optCurrentUser.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_optLocalSystem, resources.GetString("m_optCurrentUser.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_optLocalSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_optCurrentUser.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_optLocalSystem, resources.GetString("m_optCurrentUser.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_optLocalSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_optCurrentUser.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_optLocalSystem, ((int)(resources.GetObject("m_optCurrentUser.IconPadding"))));
            this.m_optLocalSystem.Name = "m_optCurrentUser";
            this.m_HelpProvider.SetShowHelp(this.m_optLocalSystem, ((bool)(resources.GetObject("m_optCurrentUser.ShowHelp"))));
            this.m_optLocalSystem.UseVisualStyleBackColor = true;
            this.m_optLocalSystem.CheckedChanged += new System.EventHandler(this.OnServiceLogonRadioButton_CheckedChanged);
            // 
            // m_picUAC
            // 
            resources.ApplyResources(this.m_picUAC, "m_picUAC");
            this.m_ErrorProvider.SetError(this.m_picUAC, resources.GetString("m_picUAC.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_picUAC, resources.GetString("m_picUAC.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_picUAC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_picUAC.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_picUAC, resources.GetString("m_picUAC.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_picUAC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_picUAC.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_picUAC, ((int)(resources.GetObject("m_picUAC.IconPadding"))));
            this.m_picUAC.Image = global::SyroNor.DirectoryMonitor.UI.Resources.uac;
            this.m_picUAC.Name = "m_picUAC";
            this.m_HelpProvider.SetShowHelp(this.m_picUAC, ((bool)(resources.GetObject("m_picUAC.ShowHelp"))));
            this.m_picUAC.TabStop = false;
            this.m_picUAC.Click += new System.EventHandler(this.OnHelpUAC_Click);
            // 
            // m_btnLock
            // 
            resources.ApplyResources(this.m_btnLock, "m_btnLock");
            this.m_ErrorProvider.SetError(this.m_btnLock, resources.GetString("m_btnLock.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_btnLock, resources.GetString("m_btnLock.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_btnLock, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnLock.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_btnLock, resources.GetString("m_btnLock.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_btnLock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnLock.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_btnLock, ((int)(resources.GetObject("m_btnLock.IconPadding"))));
            this.m_btnLock.Image = global::SyroNor.DirectoryMonitor.UI.Resources.lock_open;
            this.m_btnLock.Name = "m_btnLock";
            this.m_HelpProvider.SetShowHelp(this.m_btnLock, ((bool)(resources.GetObject("m_btnLock.ShowHelp"))));
            this.m_btnLock.UseVisualStyleBackColor = true;
            this.m_btnLock.Click += new System.EventHandler(this.OnPromptServiceLogon_Click);
            // 
            // m_chkInstallService
            // 
            resources.ApplyResources(this.m_chkInstallService, "m_chkInstallService");
            this.m_ErrorProvider.SetError(this.m_chkInstallService, resources.GetString("m_chkInstallService.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_chkInstallService, resources.GetString("m_chkInstallService.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_chkInstallService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_chkInstallService.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_chkInstallService, resources.GetString("m_chkInstallService.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_chkInstallService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_chkInstallService.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_chkInstallService, ((int)(resources.GetObject("m_chkInstallService.IconPadding"))));
            this.m_chkInstallService.Name = "m_chkInstallService";
            this.m_HelpProvider.SetShowHelp(this.m_chkInstallService, ((bool)(resources.GetObject("m_chkInstallService.ShowHelp"))));
            this.m_chkInstallService.UseVisualStyleBackColor = true;
            this.m_chkInstallService.CheckedChanged += new System.EventHandler(this.OnInstallService_CheckedChanged);
            // 
            // m_HelpProvider
            // 
            resources.ApplyResources(this.m_HelpProvider, "m_HelpProvider");
            // 
            // m_lblServiceStatusCaption
            // 
            resources.ApplyResources(this.m_lblServiceStatusCaption, "m_lblServiceStatusCaption");
            this.m_ErrorProvider.SetError(this.m_lblServiceStatusCaption, resources.GetString("m_lblServiceStatusCaption.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_lblServiceStatusCaption, resources.GetString("m_lblServiceStatusCaption.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_lblServiceStatusCaption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_lblServiceStatusCaption.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_lblServiceStatusCaption, resources.GetString("m_lblServiceStatusCaption.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_lblServiceStatusCaption, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblServiceStatusCaption.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_lblServiceStatusCaption, ((int)(resources.GetObject("m_lblServiceStatusCaption.IconPadding"))));
            this.m_lblServiceStatusCaption.Name = "m_lblServiceStatusCaption";
            this.m_HelpProvider.SetShowHelp(this.m_lblServiceStatusCaption, ((bool)(resources.GetObject("m_lblServiceStatusCaption.ShowHelp"))));
            // 
            // m_lblServiceStatus
            // 
            resources.ApplyResources(this.m_lblServiceStatus, "m_lblServiceStatus");
            this.m_ErrorProvider.SetError(this.m_lblServiceStatus, resources.GetString("m_lblServiceStatus.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_lblServiceStatus, resources.GetString("m_lblServiceStatus.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_lblServiceStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_lblServiceStatus.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_lblServiceStatus, resources.GetString("m_lblServiceStatus.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_lblServiceStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblServiceStatus.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_lblServiceStatus, ((int)(resources.GetObject("m_lblServiceStatus.IconPadding"))));
            this.m_lblServiceStatus.Name = "m_lblServiceStatus";
            this.m_HelpProvider.SetShowHelp(this.m_lblServiceStatus, ((bool)(resources.GetObject("m_lblServiceStatus.ShowHelp"))));
            // 
            // m_btnServiceStartStop
            // 
            resources.ApplyResources(this.m_btnServiceStartStop, "m_btnServiceStartStop");
            this.m_ErrorProvider.SetError(this.m_btnServiceStartStop, resources.GetString("m_btnServiceStartStop.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_btnServiceStartStop, resources.GetString("m_btnServiceStartStop.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_btnServiceStartStop, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_btnServiceStartStop.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_btnServiceStartStop, resources.GetString("m_btnServiceStartStop.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_btnServiceStartStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnServiceStartStop.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_btnServiceStartStop, ((int)(resources.GetObject("m_btnServiceStartStop.IconPadding"))));
            this.m_btnServiceStartStop.Name = "m_btnServiceStartStop";
            this.m_HelpProvider.SetShowHelp(this.m_btnServiceStartStop, ((bool)(resources.GetObject("m_btnServiceStartStop.ShowHelp"))));
            this.m_btnServiceStartStop.UseVisualStyleBackColor = true;
            this.m_btnServiceStartStop.Click += new System.EventHandler(this.OnServiceStartStop_Click);
            // 
            // m_txtServiceInstallerLog
            // 
            resources.ApplyResources(this.m_txtServiceInstallerLog, "m_txtServiceInstallerLog");
            this.m_txtServiceInstallerLog.BackColor = System.Drawing.SystemColors.Window;
            this.m_ErrorProvider.SetError(this.m_txtServiceInstallerLog, resources.GetString("m_txtServiceInstallerLog.Error"));
            this.m_HelpProvider.SetHelpKeyword(this.m_txtServiceInstallerLog, resources.GetString("m_txtServiceInstallerLog.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this.m_txtServiceInstallerLog, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_txtServiceInstallerLog.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this.m_txtServiceInstallerLog, resources.GetString("m_txtServiceInstallerLog.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this.m_txtServiceInstallerLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtServiceInstallerLog.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this.m_txtServiceInstallerLog, ((int)(resources.GetObject("m_txtServiceInstallerLog.IconPadding"))));
            this.m_txtServiceInstallerLog.Name = "m_txtServiceInstallerLog";
            this.m_txtServiceInstallerLog.ReadOnly = true;
            this.m_HelpProvider.SetShowHelp(this.m_txtServiceInstallerLog, ((bool)(resources.GetObject("m_txtServiceInstallerLog.ShowHelp"))));
            // 
            // m_tmrServiceStatus
            // 
            this.m_tmrServiceStatus.Interval = 5000;
            this.m_tmrServiceStatus.Tick += new System.EventHandler(this.OnServiceStatus_TimerTick);
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_ErrorProvider, "m_ErrorProvider");
            // 
            // ServicePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtServiceInstallerLog);
            this.Controls.Add(this.m_btnServiceStartStop);
            this.Controls.Add(this.m_lblServiceStatusCaption);
            this.Controls.Add(this.m_lblServiceStatus);
            this.Controls.Add(this.m_picUAC);
            this.Controls.Add(this.m_btnLock);
            this.Controls.Add(this.m_chkInstallService);
            this.Controls.Add(this.m_grpServiceLogon);
            this.m_ErrorProvider.SetError(this, resources.GetString("$this.Error"));
            this.m_HelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.m_HelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.m_HelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.m_ErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.m_ErrorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "ServicePanel";
            this.m_HelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.OnLoad);
            this.m_grpServiceLogon.ResumeLayout(false);
            this.m_grpServiceLogon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picUAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox m_grpServiceLogon;
        private System.Windows.Forms.RadioButton m_optCustomCredentials;
        private System.Windows.Forms.RadioButton m_optCurrentUser;
        private System.Windows.Forms.RadioButton m_optNetworkService;
        private System.Windows.Forms.RadioButton m_optLocalSystem;
        private System.Windows.Forms.PictureBox m_picUAC;
        private System.Windows.Forms.Button m_btnLock;
        private System.Windows.Forms.CheckBox m_chkInstallService;
        private System.Windows.Forms.HelpProvider m_HelpProvider;
        private System.Windows.Forms.Label m_lblServiceStatusCaption;
        private System.Windows.Forms.Label m_lblServiceStatus;
        private System.Windows.Forms.Button m_btnServiceStartStop;
        private System.Windows.Forms.TextBox m_txtServiceInstallerLog;
        private System.Windows.Forms.Timer m_tmrServiceStatus;
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
        private System.Windows.Forms.Label m_lblPassword;
        private System.Windows.Forms.TextBox m_txtPassword;
        private System.Windows.Forms.Label m_lblUserName;
        private System.Windows.Forms.TextBox m_txtUserName;
    }
}
