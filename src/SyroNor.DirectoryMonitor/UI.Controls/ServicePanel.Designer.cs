using SyroNor.DirectoryMonitor.UI.Properties;

namespace SyroNor.DirectoryMonitor.UI.Controls
{
    partial class ServicePanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpInstallationParameters;
        private System.Windows.Forms.RadioButton rbUser;
        private System.Windows.Forms.RadioButton rbCurrentUser;
        private System.Windows.Forms.RadioButton rbNetworkService;
        private System.Windows.Forms.RadioButton rbLocalSystem;
        private System.Windows.Forms.PictureBox pbUAC;
        private System.Windows.Forms.Button btnUnlockService;
        private System.Windows.Forms.CheckBox cbEnableService;
        private System.Windows.Forms.HelpProvider hpHelpProvider;
        private System.Windows.Forms.Label lblServiceStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnStartService;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.TextBox rtbInstallationStatus;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.ErrorProvider errorProvider;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServicePanel));
            this.grpInstallationParameters = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.rbUser = new System.Windows.Forms.RadioButton();
            this.rbCurrentUser = new System.Windows.Forms.RadioButton();
            this.rbNetworkService = new System.Windows.Forms.RadioButton();
            this.rbLocalSystem = new System.Windows.Forms.RadioButton();
            this.pbUAC = new System.Windows.Forms.PictureBox();
            this.btnUnlockService = new System.Windows.Forms.Button();
            this.cbEnableService = new System.Windows.Forms.CheckBox();
            this.hpHelpProvider = new System.Windows.Forms.HelpProvider();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnStartService = new System.Windows.Forms.Button();
            this.rtbInstallationStatus = new System.Windows.Forms.TextBox();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpInstallationParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // grpInstallationParameters
            // 
            resources.ApplyResources(this.grpInstallationParameters, "grpInstallationParameters");
            this.grpInstallationParameters.Controls.Add(this.lblPassword);
            this.grpInstallationParameters.Controls.Add(this.txtPassword);
            this.grpInstallationParameters.Controls.Add(this.lblUsername);
            this.grpInstallationParameters.Controls.Add(this.txtUsername);
            this.grpInstallationParameters.Controls.Add(this.rbUser);
            this.grpInstallationParameters.Controls.Add(this.rbCurrentUser);
            this.grpInstallationParameters.Controls.Add(this.rbNetworkService);
            this.grpInstallationParameters.Controls.Add(this.rbLocalSystem);
            this.errorProvider.SetError(this.grpInstallationParameters, resources.GetString("grpInstallationParameters.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.grpInstallationParameters, resources.GetString("grpInstallationParameters.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.grpInstallationParameters, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grpInstallationParameters.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.grpInstallationParameters, resources.GetString("grpInstallationParameters.HelpString"));
            this.errorProvider.SetIconAlignment(this.grpInstallationParameters, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpInstallationParameters.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.grpInstallationParameters, ((int)(resources.GetObject("grpInstallationParameters.IconPadding"))));
            this.grpInstallationParameters.Name = "grpInstallationParameters";
            this.hpHelpProvider.SetShowHelp(this.grpInstallationParameters, ((bool)(resources.GetObject("grpInstallationParameters.ShowHelp"))));
            this.grpInstallationParameters.TabStop = false;
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.errorProvider.SetError(this.lblPassword, resources.GetString("lblPassword.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.lblPassword, resources.GetString("lblPassword.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.lblPassword, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPassword.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.lblPassword, resources.GetString("lblPassword.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPassword.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPassword, ((int)(resources.GetObject("lblPassword.IconPadding"))));
            this.lblPassword.Name = "lblPassword";
            this.hpHelpProvider.SetShowHelp(this.lblPassword, ((bool)(resources.GetObject("lblPassword.ShowHelp"))));
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.errorProvider.SetError(this.txtPassword, resources.GetString("txtPassword.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.txtPassword, resources.GetString("txtPassword.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.txtPassword, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPassword.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.txtPassword, resources.GetString("txtPassword.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPassword.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtPassword, ((int)(resources.GetObject("txtPassword.IconPadding"))));
            this.txtPassword.Name = "txtPassword";
            this.hpHelpProvider.SetShowHelp(this.txtPassword, ((bool)(resources.GetObject("txtPassword.ShowHelp"))));
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.errorProvider.SetError(this.lblUsername, resources.GetString("lblUsername.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.lblUsername, resources.GetString("lblUsername.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.lblUsername, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUsername.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.lblUsername, resources.GetString("lblUsername.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblUsername, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblUsername.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblUsername, ((int)(resources.GetObject("lblUsername.IconPadding"))));
            this.lblUsername.Name = "lblUsername";
            this.hpHelpProvider.SetShowHelp(this.lblUsername, ((bool)(resources.GetObject("lblUsername.ShowHelp"))));
            // 
            // txtUsername
            // 
            resources.ApplyResources(this.txtUsername, "txtUsername");
            this.errorProvider.SetError(this.txtUsername, resources.GetString("txtUsername.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.txtUsername, resources.GetString("txtUsername.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.txtUsername, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtUsername.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.txtUsername, resources.GetString("txtUsername.HelpString"));
            this.errorProvider.SetIconAlignment(this.txtUsername, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtUsername.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtUsername, ((int)(resources.GetObject("txtUsername.IconPadding"))));
            this.txtUsername.Name = "txtUsername";
            this.hpHelpProvider.SetShowHelp(this.txtUsername, ((bool)(resources.GetObject("txtUsername.ShowHelp"))));
            // 
            // rbUser
            // 
            resources.ApplyResources(this.rbUser, "rbUser");
            this.errorProvider.SetError(this.rbUser, resources.GetString("rbUser.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.rbUser, resources.GetString("rbUser.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.rbUser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbUser.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.rbUser, resources.GetString("rbUser.HelpString"));
            this.errorProvider.SetIconAlignment(this.rbUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbUser.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbUser, ((int)(resources.GetObject("rbUser.IconPadding"))));
            this.rbUser.Name = "rbUser";
            this.hpHelpProvider.SetShowHelp(this.rbUser, ((bool)(resources.GetObject("rbUser.ShowHelp"))));
            this.rbUser.UseVisualStyleBackColor = true;
            this.rbUser.CheckedChanged += new System.EventHandler(this.Rb_UserChanged);
            // 
            // rbCurrentUser
            // 
            resources.ApplyResources(this.rbCurrentUser, "rbCurrentUser");
            this.errorProvider.SetError(this.rbCurrentUser, resources.GetString("rbCurrentUser.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.rbCurrentUser, resources.GetString("rbCurrentUser.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.rbCurrentUser, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbCurrentUser.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.rbCurrentUser, resources.GetString("rbCurrentUser.HelpString"));
            this.errorProvider.SetIconAlignment(this.rbCurrentUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbCurrentUser.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbCurrentUser, ((int)(resources.GetObject("rbCurrentUser.IconPadding"))));
            this.rbCurrentUser.Name = "rbCurrentUser";
            this.hpHelpProvider.SetShowHelp(this.rbCurrentUser, ((bool)(resources.GetObject("rbCurrentUser.ShowHelp"))));
            this.rbCurrentUser.UseVisualStyleBackColor = true;
            this.rbCurrentUser.CheckedChanged += new System.EventHandler(this.Rb_UserChanged);
            // 
            // rbNetworkService
            // 
            resources.ApplyResources(this.rbNetworkService, "rbNetworkService");
            this.errorProvider.SetError(this.rbNetworkService, resources.GetString("rbNetworkService.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.rbNetworkService, resources.GetString("rbNetworkService.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.rbNetworkService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbNetworkService.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.rbNetworkService, resources.GetString("rbNetworkService.HelpString"));
            this.errorProvider.SetIconAlignment(this.rbNetworkService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbNetworkService.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbNetworkService, ((int)(resources.GetObject("rbNetworkService.IconPadding"))));
            this.rbNetworkService.Name = "rbNetworkService";
            this.hpHelpProvider.SetShowHelp(this.rbNetworkService, ((bool)(resources.GetObject("rbNetworkService.ShowHelp"))));
            this.rbNetworkService.UseVisualStyleBackColor = true;
            this.rbNetworkService.CheckedChanged += new System.EventHandler(this.Rb_UserChanged);
            // 
            // rbLocalSystem
            // 
            resources.ApplyResources(this.rbLocalSystem, "rbLocalSystem");
            this.errorProvider.SetError(this.rbLocalSystem, resources.GetString("rbLocalSystem.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.rbLocalSystem, resources.GetString("rbLocalSystem.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.rbLocalSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbLocalSystem.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.rbLocalSystem, resources.GetString("rbLocalSystem.HelpString"));
            this.errorProvider.SetIconAlignment(this.rbLocalSystem, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbLocalSystem.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rbLocalSystem, ((int)(resources.GetObject("rbLocalSystem.IconPadding"))));
            this.rbLocalSystem.Name = "rbLocalSystem";
            this.hpHelpProvider.SetShowHelp(this.rbLocalSystem, ((bool)(resources.GetObject("rbLocalSystem.ShowHelp"))));
            this.rbLocalSystem.UseVisualStyleBackColor = true;
            this.rbLocalSystem.CheckedChanged += new System.EventHandler(this.Rb_UserChanged);
            // 
            // pbUAC
            // 
            resources.ApplyResources(this.pbUAC, "pbUAC");
            this.errorProvider.SetError(this.pbUAC, resources.GetString("pbUAC.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.pbUAC, resources.GetString("pbUAC.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.pbUAC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pbUAC.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.pbUAC, resources.GetString("pbUAC.HelpString"));
            this.errorProvider.SetIconAlignment(this.pbUAC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pbUAC.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pbUAC, ((int)(resources.GetObject("pbUAC.IconPadding"))));
            this.pbUAC.Image = Resources.uac;
            this.pbUAC.Name = "pbUAC";
            this.hpHelpProvider.SetShowHelp(this.pbUAC, ((bool)(resources.GetObject("pbUAC.ShowHelp"))));
            this.pbUAC.TabStop = false;
            this.pbUAC.Click += new System.EventHandler(this.pbUAC_Click);
            // 
            // btnUnlockService
            // 
            resources.ApplyResources(this.btnUnlockService, "btnUnlockService");
            this.errorProvider.SetError(this.btnUnlockService, resources.GetString("btnUnlockService.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.btnUnlockService, resources.GetString("btnUnlockService.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.btnUnlockService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnUnlockService.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.btnUnlockService, resources.GetString("btnUnlockService.HelpString"));
            this.errorProvider.SetIconAlignment(this.btnUnlockService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUnlockService.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnUnlockService, ((int)(resources.GetObject("btnUnlockService.IconPadding"))));
            this.btnUnlockService.Image = Resources.lock_open;
            this.btnUnlockService.Name = "btnUnlockService";
            this.hpHelpProvider.SetShowHelp(this.btnUnlockService, ((bool)(resources.GetObject("btnUnlockService.ShowHelp"))));
            this.btnUnlockService.UseVisualStyleBackColor = true;
            this.btnUnlockService.Click += new System.EventHandler(this.btnUnlockService_Click);
            // 
            // cbEnableService
            // 
            resources.ApplyResources(this.cbEnableService, "cbEnableService");
            this.errorProvider.SetError(this.cbEnableService, resources.GetString("cbEnableService.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.cbEnableService, resources.GetString("cbEnableService.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.cbEnableService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbEnableService.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.cbEnableService, resources.GetString("cbEnableService.HelpString"));
            this.errorProvider.SetIconAlignment(this.cbEnableService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEnableService.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbEnableService, ((int)(resources.GetObject("cbEnableService.IconPadding"))));
            this.cbEnableService.Name = "cbEnableService";
            this.hpHelpProvider.SetShowHelp(this.cbEnableService, ((bool)(resources.GetObject("cbEnableService.ShowHelp"))));
            this.cbEnableService.UseVisualStyleBackColor = true;
            this.cbEnableService.CheckedChanged += new System.EventHandler(this.cbEnableService_CheckedChanged);
            // 
            // hpHelpProvider
            // 
            resources.ApplyResources(this.hpHelpProvider, "hpHelpProvider");
            // 
            // lblServiceStatus
            // 
            resources.ApplyResources(this.lblServiceStatus, "lblServiceStatus");
            this.errorProvider.SetError(this.lblServiceStatus, resources.GetString("lblServiceStatus.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.lblServiceStatus, resources.GetString("lblServiceStatus.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.lblServiceStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblServiceStatus.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.lblServiceStatus, resources.GetString("lblServiceStatus.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblServiceStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblServiceStatus.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblServiceStatus, ((int)(resources.GetObject("lblServiceStatus.IconPadding"))));
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.hpHelpProvider.SetShowHelp(this.lblServiceStatus, ((bool)(resources.GetObject("lblServiceStatus.ShowHelp"))));
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.errorProvider.SetError(this.lblStatus, resources.GetString("lblStatus.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.lblStatus, resources.GetString("lblStatus.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.lblStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStatus.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.lblStatus, resources.GetString("lblStatus.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStatus.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblStatus, ((int)(resources.GetObject("lblStatus.IconPadding"))));
            this.lblStatus.Name = "lblStatus";
            this.hpHelpProvider.SetShowHelp(this.lblStatus, ((bool)(resources.GetObject("lblStatus.ShowHelp"))));
            // 
            // btnStartService
            // 
            resources.ApplyResources(this.btnStartService, "btnStartService");
            this.errorProvider.SetError(this.btnStartService, resources.GetString("btnStartService.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.btnStartService, resources.GetString("btnStartService.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.btnStartService, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnStartService.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.btnStartService, resources.GetString("btnStartService.HelpString"));
            this.errorProvider.SetIconAlignment(this.btnStartService, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnStartService.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnStartService, ((int)(resources.GetObject("btnStartService.IconPadding"))));
            this.btnStartService.Name = "btnStartService";
            this.hpHelpProvider.SetShowHelp(this.btnStartService, ((bool)(resources.GetObject("btnStartService.ShowHelp"))));
            this.btnStartService.UseVisualStyleBackColor = true;
            this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
            // 
            // rtbInstallationStatus
            // 
            resources.ApplyResources(this.rtbInstallationStatus, "rtbInstallationStatus");
            this.rtbInstallationStatus.BackColor = System.Drawing.SystemColors.Window;
            this.errorProvider.SetError(this.rtbInstallationStatus, resources.GetString("rtbInstallationStatus.Error"));
            this.hpHelpProvider.SetHelpKeyword(this.rtbInstallationStatus, resources.GetString("rtbInstallationStatus.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this.rtbInstallationStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rtbInstallationStatus.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this.rtbInstallationStatus, resources.GetString("rtbInstallationStatus.HelpString"));
            this.errorProvider.SetIconAlignment(this.rtbInstallationStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rtbInstallationStatus.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rtbInstallationStatus, ((int)(resources.GetObject("rtbInstallationStatus.IconPadding"))));
            this.rtbInstallationStatus.Name = "rtbInstallationStatus";
            this.rtbInstallationStatus.ReadOnly = true;
            this.hpHelpProvider.SetShowHelp(this.rtbInstallationStatus, ((bool)(resources.GetObject("rtbInstallationStatus.ShowHelp"))));
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ServicePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbInstallationStatus);
            this.Controls.Add(this.btnStartService);
            this.Controls.Add(this.lblServiceStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbUAC);
            this.Controls.Add(this.btnUnlockService);
            this.Controls.Add(this.cbEnableService);
            this.Controls.Add(this.grpInstallationParameters);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.hpHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.hpHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.hpHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "ServicePanel";
            this.hpHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ServicePanel_Load);
            this.grpInstallationParameters.ResumeLayout(false);
            this.grpInstallationParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
