using System.Diagnostics.CodeAnalysis;

namespace SyroNor.DirectoryMonitor.UI
{
    public sealed partial class ServiceSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be 
        /// disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container( );
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SyroNor.DirectoryMonitor.UI.ServiceSettingsControl ) );
            this.groupBox1 = new System.Windows.Forms.GroupBox( );
            this.serviceUserLabel = new System.Windows.Forms.Label( );
            this.servicePasswordTextBox = new System.Windows.Forms.TextBox( );
            this.servicePasswordLabel = new System.Windows.Forms.Label( );
            this.serviceUserTextBox = new System.Windows.Forms.TextBox( );
            this.customUserRadioButton = new System.Windows.Forms.RadioButton( );
            this.currentUserRadioButton = new System.Windows.Forms.RadioButton( );
            this.networkServiceRadioButton = new System.Windows.Forms.RadioButton( );
            this.localSystemRadioButton = new System.Windows.Forms.RadioButton( );
            this.uacPictureBox = new System.Windows.Forms.PictureBox( );
            this.unlockButton = new System.Windows.Forms.Button( );
            this.serviceCheckBox = new System.Windows.Forms.CheckBox( );
            this.helpProvider = new System.Windows.Forms.HelpProvider( );
            this.serviceStatusTextLabel = new System.Windows.Forms.Label( );
            this.serviceStatusLabel = new System.Windows.Forms.Label( );
            this.serviceStartStopButton = new System.Windows.Forms.Button( );
            this.serviceOutputTextBox = new System.Windows.Forms.TextBox( );
            this.serviceTimer = new System.Windows.Forms.Timer( this.components );
            this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.groupBox1.SuspendLayout( );
            ((System.ComponentModel.ISupportInitialize)(this.uacPictureBox)).BeginInit( );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit( );
            this.SuspendLayout( );
            // 
            // groupBox1
            // 
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Controls.Add( this.serviceUserLabel );
            this.groupBox1.Controls.Add( this.servicePasswordTextBox );
            this.groupBox1.Controls.Add( this.servicePasswordLabel );
            this.groupBox1.Controls.Add( this.serviceUserTextBox );
            this.groupBox1.Controls.Add( this.customUserRadioButton );
            this.groupBox1.Controls.Add( this.currentUserRadioButton );
            this.groupBox1.Controls.Add( this.networkServiceRadioButton );
            this.groupBox1.Controls.Add( this.localSystemRadioButton );
            this.errorProvider.SetError( this.groupBox1, resources.GetString( "groupBox1.Error" ) );
            this.helpProvider.SetHelpKeyword( this.groupBox1, resources.GetString( "groupBox1.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "groupBox1.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.groupBox1, resources.GetString( "groupBox1.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "groupBox1.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.groupBox1, ((int)(resources.GetObject( "groupBox1.IconPadding" ))) );
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp( this.groupBox1, ((bool)(resources.GetObject( "groupBox1.ShowHelp" ))) );
            this.groupBox1.TabStop = false;
            // 
            // serviceUserLabel
            // 
            resources.ApplyResources( this.serviceUserLabel, "serviceUserLabel" );
            this.errorProvider.SetError( this.serviceUserLabel, resources.GetString( "serviceUserLabel.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceUserLabel, resources.GetString( "serviceUserLabel.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceUserLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceUserLabel.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceUserLabel, resources.GetString( "serviceUserLabel.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceUserLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceUserLabel.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceUserLabel, ((int)(resources.GetObject( "serviceUserLabel.IconPadding" ))) );
            this.serviceUserLabel.Name = "serviceUserLabel";
            this.helpProvider.SetShowHelp( this.serviceUserLabel, ((bool)(resources.GetObject( "serviceUserLabel.ShowHelp" ))) );
            // 
            // servicePasswordTextBox
            // 
            resources.ApplyResources( this.servicePasswordTextBox, "servicePasswordTextBox" );
            this.errorProvider.SetError( this.servicePasswordTextBox, resources.GetString( "servicePasswordTextBox.Error" ) );
            this.helpProvider.SetHelpKeyword( this.servicePasswordTextBox, resources.GetString( "servicePasswordTextBox.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.servicePasswordTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "servicePasswordTextBox.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.servicePasswordTextBox, resources.GetString( "servicePasswordTextBox.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.servicePasswordTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "servicePasswordTextBox.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.servicePasswordTextBox, ((int)(resources.GetObject( "servicePasswordTextBox.IconPadding" ))) );
            this.servicePasswordTextBox.Name = "servicePasswordTextBox";
            this.helpProvider.SetShowHelp( this.servicePasswordTextBox, ((bool)(resources.GetObject( "servicePasswordTextBox.ShowHelp" ))) );
            this.servicePasswordTextBox.UseSystemPasswordChar = true;
            // 
            // servicePasswordLabel
            // 
            resources.ApplyResources( this.servicePasswordLabel, "servicePasswordLabel" );
            this.errorProvider.SetError( this.servicePasswordLabel, resources.GetString( "servicePasswordLabel.Error" ) );
            this.helpProvider.SetHelpKeyword( this.servicePasswordLabel, resources.GetString( "servicePasswordLabel.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.servicePasswordLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "servicePasswordLabel.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.servicePasswordLabel, resources.GetString( "servicePasswordLabel.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.servicePasswordLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "servicePasswordLabel.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.servicePasswordLabel, ((int)(resources.GetObject( "servicePasswordLabel.IconPadding" ))) );
            this.servicePasswordLabel.Name = "servicePasswordLabel";
            this.helpProvider.SetShowHelp( this.servicePasswordLabel, ((bool)(resources.GetObject( "servicePasswordLabel.ShowHelp" ))) );
            // 
            // serviceUserTextBox
            // 
            resources.ApplyResources( this.serviceUserTextBox, "serviceUserTextBox" );
            this.errorProvider.SetError( this.serviceUserTextBox, resources.GetString( "serviceUserTextBox.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceUserTextBox, resources.GetString( "serviceUserTextBox.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceUserTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceUserTextBox.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceUserTextBox, resources.GetString( "serviceUserTextBox.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceUserTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceUserTextBox.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceUserTextBox, ((int)(resources.GetObject( "serviceUserTextBox.IconPadding" ))) );
            this.serviceUserTextBox.Name = "serviceUserTextBox";
            this.helpProvider.SetShowHelp( this.serviceUserTextBox, ((bool)(resources.GetObject( "serviceUserTextBox.ShowHelp" ))) );
            // 
            // customUserRadioButton
            // 
            resources.ApplyResources( this.customUserRadioButton, "customUserRadioButton" );
            this.errorProvider.SetError( this.customUserRadioButton, resources.GetString( "customUserRadioButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.customUserRadioButton, resources.GetString( "customUserRadioButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.customUserRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "customUserRadioButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.customUserRadioButton, resources.GetString( "customUserRadioButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.customUserRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "customUserRadioButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.customUserRadioButton, ((int)(resources.GetObject( "customUserRadioButton.IconPadding" ))) );
            this.customUserRadioButton.Name = "customUserRadioButton";
            this.helpProvider.SetShowHelp( this.customUserRadioButton, ((bool)(resources.GetObject( "customUserRadioButton.ShowHelp" ))) );
            this.customUserRadioButton.UseVisualStyleBackColor = true;
            this.customUserRadioButton.CheckedChanged += new System.EventHandler( this.OnRadioButtonCheckedChanged );
            // 
            // networkServiceRadioButton
            // 
            resources.ApplyResources( this.networkServiceRadioButton, "networkServiceRadioButton" );
            this.errorProvider.SetError( this.networkServiceRadioButton, resources.GetString( "networkServiceRadioButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.networkServiceRadioButton, resources.GetString( "networkServiceRadioButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.networkServiceRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "networkServiceRadioButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.networkServiceRadioButton, resources.GetString( "networkServiceRadioButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.networkServiceRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "networkServiceRadioButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.networkServiceRadioButton, ((int)(resources.GetObject( "networkServiceRadioButton.IconPadding" ))) );
            this.networkServiceRadioButton.Name = "networkServiceRadioButton";
            this.helpProvider.SetShowHelp( this.networkServiceRadioButton, ((bool)(resources.GetObject( "networkServiceRadioButton.ShowHelp" ))) );
            this.networkServiceRadioButton.UseVisualStyleBackColor = true;
            this.networkServiceRadioButton.CheckedChanged += new System.EventHandler( this.OnRadioButtonCheckedChanged );
            // 
            // localSystemRadioButton
            // 
            resources.ApplyResources( this.localSystemRadioButton, "localSystemRadioButton" );
            this.errorProvider.SetError( this.localSystemRadioButton, resources.GetString( "localSystemRadioButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.localSystemRadioButton, resources.GetString( "localSystemRadioButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.localSystemRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "localSystemRadioButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.localSystemRadioButton, resources.GetString( "localSystemRadioButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.localSystemRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "localSystemRadioButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.localSystemRadioButton, ((int)(resources.GetObject( "localSystemRadioButton.IconPadding" ))) );
            this.localSystemRadioButton.Name = "localSystemRadioButton";
            this.helpProvider.SetShowHelp( this.localSystemRadioButton, ((bool)(resources.GetObject( "localSystemRadioButton.ShowHelp" ))) );
            this.localSystemRadioButton.UseVisualStyleBackColor = true;
            this.localSystemRadioButton.CheckedChanged += new System.EventHandler( this.OnRadioButtonCheckedChanged );
            // 
            // currentUserRadioButton
            // 
            resources.ApplyResources( this.currentUserRadioButton, "currentUserRadioButton" );
            this.errorProvider.SetError( this.currentUserRadioButton, resources.GetString( "currentUserRadioButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.currentUserRadioButton, resources.GetString( "currentUserRadioButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.currentUserRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "currentUserRadioButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.currentUserRadioButton, resources.GetString( "currentUserRadioButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.currentUserRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "currentUserRadioButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.currentUserRadioButton, ((int)(resources.GetObject( "currentUserRadioButton.IconPadding" ))) );
            this.currentUserRadioButton.Name = "currentUserRadioButton";
            this.helpProvider.SetShowHelp( this.currentUserRadioButton, ((bool)(resources.GetObject( "currentUserRadioButton.ShowHelp" ))) );
            this.currentUserRadioButton.UseVisualStyleBackColor = true;
            this.currentUserRadioButton.CheckedChanged += new System.EventHandler( this.OnRadioButtonCheckedChanged );
            // 
            // uacPictureBox
            // 
            resources.ApplyResources( this.uacPictureBox, "uacPictureBox" );
            this.errorProvider.SetError( this.uacPictureBox, resources.GetString( "uacPictureBox.Error" ) );
            this.helpProvider.SetHelpKeyword( this.uacPictureBox, resources.GetString( "uacPictureBox.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.uacPictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "uacPictureBox.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.uacPictureBox, resources.GetString( "uacPictureBox.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.uacPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "uacPictureBox.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.uacPictureBox, ((int)(resources.GetObject( "uacPictureBox.IconPadding" ))) );
            this.uacPictureBox.Image = global::SyroNor.DirectoryMonitor.UI.Resources.uac;
            this.uacPictureBox.Name = "uacPictureBox";
            this.helpProvider.SetShowHelp( this.uacPictureBox, ((bool)(resources.GetObject( "uacPictureBox.ShowHelp" ))) );
            this.uacPictureBox.TabStop = false;
            this.uacPictureBox.Click += new System.EventHandler( this.OnUacPictureBoxClick );
            // 
            // UnlockButton
            // 
            resources.ApplyResources( this.unlockButton, "UnlockButton" );
            this.errorProvider.SetError( this.unlockButton, resources.GetString( "UnlockButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.unlockButton, resources.GetString( "UnlockButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.unlockButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "UnlockButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.unlockButton, resources.GetString( "UnlockButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.unlockButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "UnlockButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.unlockButton, ((int)(resources.GetObject( "UnlockButton.IconPadding" ))) );
            this.unlockButton.Image = global::SyroNor.DirectoryMonitor.UI.Resources.lock_open;
            this.unlockButton.Name = "UnlockButton";
            this.helpProvider.SetShowHelp( this.unlockButton, ((bool)(resources.GetObject( "UnlockButton.ShowHelp" ))) );
            this.unlockButton.UseVisualStyleBackColor = true;
            this.unlockButton.Click += new System.EventHandler( this.OnUnlockButtonClick );
            // 
            // serviceCheckBox
            // 
            resources.ApplyResources( this.serviceCheckBox, "serviceCheckBox" );
            this.errorProvider.SetError( this.serviceCheckBox, resources.GetString( "serviceCheckBox.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceCheckBox, resources.GetString( "serviceCheckBox.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceCheckBox.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceCheckBox, resources.GetString( "serviceCheckBox.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceCheckBox.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceCheckBox, ((int)(resources.GetObject( "serviceCheckBox.IconPadding" ))) );
            this.serviceCheckBox.Name = "serviceCheckBox";
            this.helpProvider.SetShowHelp( this.serviceCheckBox, ((bool)(resources.GetObject( "serviceCheckBox.ShowHelp" ))) );
            this.serviceCheckBox.UseVisualStyleBackColor = true;
            this.serviceCheckBox.CheckedChanged += new System.EventHandler( this.OnServiceCheckBoxCheckedChanged );
            // 
            // helpProvider
            // 
            resources.ApplyResources( this.helpProvider, "helpProvider" );
            // 
            // serviceStatusTextLabel
            // 
            resources.ApplyResources( this.serviceStatusTextLabel, "serviceStatusTextLabel" );
            this.errorProvider.SetError( this.serviceStatusTextLabel, resources.GetString( "serviceStatusTextLabel.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceStatusTextLabel, resources.GetString( "serviceStatusTextLabel.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceStatusTextLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceStatusTextLabel.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceStatusTextLabel, resources.GetString( "serviceStatusTextLabel.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceStatusTextLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceStatusTextLabel.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceStatusTextLabel, ((int)(resources.GetObject( "serviceStatusTextLabel.IconPadding" ))) );
            this.serviceStatusTextLabel.Name = "serviceStatusTextLabel";
            this.helpProvider.SetShowHelp( this.serviceStatusTextLabel, ((bool)(resources.GetObject( "serviceStatusTextLabel.ShowHelp" ))) );
            // 
            // serviceStatusLabel
            // 
            resources.ApplyResources( this.serviceStatusLabel, "serviceStatusLabel" );
            this.errorProvider.SetError( this.serviceStatusLabel, resources.GetString( "serviceStatusLabel.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceStatusLabel, resources.GetString( "serviceStatusLabel.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceStatusLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceStatusLabel.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceStatusLabel, resources.GetString( "serviceStatusLabel.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceStatusLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceStatusLabel.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceStatusLabel, ((int)(resources.GetObject( "serviceStatusLabel.IconPadding" ))) );
            this.serviceStatusLabel.Name = "serviceStatusLabel";
            this.helpProvider.SetShowHelp( this.serviceStatusLabel, ((bool)(resources.GetObject( "serviceStatusLabel.ShowHelp" ))) );
            // 
            // serviceStartStopButton
            // 
            resources.ApplyResources( this.serviceStartStopButton, "serviceStartStopButton" );
            this.errorProvider.SetError( this.serviceStartStopButton, resources.GetString( "serviceStartStopButton.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceStartStopButton, resources.GetString( "serviceStartStopButton.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceStartStopButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceStartStopButton.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceStartStopButton, resources.GetString( "serviceStartStopButton.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceStartStopButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceStartStopButton.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceStartStopButton, ((int)(resources.GetObject( "serviceStartStopButton.IconPadding" ))) );
            this.serviceStartStopButton.Name = "serviceStartStopButton";
            this.helpProvider.SetShowHelp( this.serviceStartStopButton, ((bool)(resources.GetObject( "serviceStartStopButton.ShowHelp" ))) );
            this.serviceStartStopButton.UseVisualStyleBackColor = true;
            this.serviceStartStopButton.Click += new System.EventHandler( this.OnServiceStartStopLinkClick );
            // 
            // serviceOutputTextBox
            // 
            resources.ApplyResources( this.serviceOutputTextBox, "serviceOutputTextBox" );
            this.serviceOutputTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.errorProvider.SetError( this.serviceOutputTextBox, resources.GetString( "serviceOutputTextBox.Error" ) );
            this.helpProvider.SetHelpKeyword( this.serviceOutputTextBox, resources.GetString( "serviceOutputTextBox.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this.serviceOutputTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "serviceOutputTextBox.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this.serviceOutputTextBox, resources.GetString( "serviceOutputTextBox.HelpString" ) );
            this.errorProvider.SetIconAlignment( this.serviceOutputTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "serviceOutputTextBox.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this.serviceOutputTextBox, ((int)(resources.GetObject( "serviceOutputTextBox.IconPadding" ))) );
            this.serviceOutputTextBox.Name = "serviceOutputTextBox";
            this.serviceOutputTextBox.ReadOnly = true;
            this.helpProvider.SetShowHelp( this.serviceOutputTextBox, ((bool)(resources.GetObject( "serviceOutputTextBox.ShowHelp" ))) );
            // 
            // serviceTimer
            // 
            this.serviceTimer.Interval = 1000;
            this.serviceTimer.Tick += new System.EventHandler( this.OnServiceTimerTick );
            // 
            // ServiceSettingsControl
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources( this.errorProvider, "errorProvider1" );
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.serviceOutputTextBox );
            this.Controls.Add( this.serviceStartStopButton );
            this.Controls.Add( this.serviceStatusTextLabel );
            this.Controls.Add( this.serviceStatusLabel );
            this.Controls.Add( this.uacPictureBox );
            this.Controls.Add( this.unlockButton );
            this.Controls.Add( this.serviceCheckBox );
            this.Controls.Add( this.groupBox1 );
            this.errorProvider.SetError( this, resources.GetString( "$this.Error" ) );
            this.helpProvider.SetHelpKeyword( this, resources.GetString( "$this.HelpKeyword" ) );
            this.helpProvider.SetHelpNavigator( this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject( "$this.HelpNavigator" ))) );
            this.helpProvider.SetHelpString( this, resources.GetString( "$this.HelpString" ) );
            this.errorProvider.SetIconAlignment( this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject( "$this.IconAlignment" ))) );
            this.errorProvider.SetIconPadding( this, ((int)(resources.GetObject( "$this.IconPadding" ))) );
            this.MinimumSize = new System.Drawing.Size( 322, 217 );
            this.Name = "UserControl1";
            this.helpProvider.SetShowHelp( this, ((bool)(resources.GetObject( "$this.ShowHelp" ))) );
            this.Load += new System.EventHandler( this.OnControlLoad );
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout( );
            ((System.ComponentModel.ISupportInitialize)(this.uacPictureBox)).EndInit( );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton customUserRadioButton;
        private System.Windows.Forms.RadioButton currentUserRadioButton;
        private System.Windows.Forms.RadioButton networkServiceRadioButton;
        private System.Windows.Forms.RadioButton localSystemRadioButton;
        private System.Windows.Forms.PictureBox uacPictureBox;
        private System.Windows.Forms.Button unlockButton;
        private System.Windows.Forms.CheckBox serviceCheckBox;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label serviceStatusTextLabel;
        private System.Windows.Forms.Label serviceStatusLabel;
        private System.Windows.Forms.Button serviceStartStopButton;
        private System.Windows.Forms.Timer serviceTimer;
        private System.Windows.Forms.TextBox serviceOutputTextBox;
        private System.Windows.Forms.Label serviceUserLabel;
        private System.Windows.Forms.TextBox servicePasswordTextBox;
        private System.Windows.Forms.Label servicePasswordLabel;
        private System.Windows.Forms.TextBox serviceUserTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
