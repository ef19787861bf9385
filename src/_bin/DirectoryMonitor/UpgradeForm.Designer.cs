using System;
using System.Windows.Forms;

using SyroNor.DirectoryMonitor.UI.Properties;

namespace SyroNor.DirectoryMonitor.UI
{
	public sealed partial class UpgradeForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Button btnPaypal;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Button btnStartTrial;
		private System.Windows.Forms.Label lblTrial;
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.LinkLabel llPurchaseLicense;
		private System.Windows.Forms.Label lblPurchase;
		private System.Windows.Forms.MaskedTextBox mtxtLicenseKey;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.components != null )
				{
					this.components.Dispose( );
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container( );
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UpgradeForm ) );
			this.lblDescription = new System.Windows.Forms.Label( );
			this.lblEmail = new System.Windows.Forms.Label( );
			this.lblLicenseKey = new System.Windows.Forms.Label( );
			this.txtEmail = new System.Windows.Forms.TextBox( );
			this.errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
			this.btnPaypal = new System.Windows.Forms.Button( );
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel( );
			this.btnUpgrade = new System.Windows.Forms.Button( );
			this.llPurchaseLicense = new System.Windows.Forms.LinkLabel( );
			this.btnStartTrial = new System.Windows.Forms.Button( );
			this.lblTrial = new System.Windows.Forms.Label( );
			this.lblPurchase = new System.Windows.Forms.Label( );
			this.mtxtLicenseKey = new System.Windows.Forms.MaskedTextBox( );
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).BeginInit( );
			this.tableLayoutPanel.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// lblDescription
			// 
			resources.ApplyResources( this.lblDescription, "lblDescription" );
			this.errorProvider.SetError( this.lblDescription, resources.GetString( "lblDescription.Error" ) );
			this.errorProvider.SetIconAlignment( this.lblDescription, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblDescription.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.lblDescription, ( (int)( resources.GetObject( "lblDescription.IconPadding" ) ) ) );
			this.lblDescription.Name = "lblDescription";
			// 
			// lblEmail
			// 
			resources.ApplyResources( this.lblEmail, "lblEmail" );
			this.errorProvider.SetError( this.lblEmail, resources.GetString( "lblEmail.Error" ) );
			this.errorProvider.SetIconAlignment( this.lblEmail, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblEmail.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.lblEmail, ( (int)( resources.GetObject( "lblEmail.IconPadding" ) ) ) );
			this.lblEmail.Name = "lblEmail";
			// 
			// lblLicenseKey
			// 
			resources.ApplyResources( this.lblLicenseKey, "lblLicenseKey" );
			this.errorProvider.SetError( this.lblLicenseKey, resources.GetString( "lblLicenseKey.Error" ) );
			this.errorProvider.SetIconAlignment( this.lblLicenseKey, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblLicenseKey.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.lblLicenseKey, ( (int)( resources.GetObject( "lblLicenseKey.IconPadding" ) ) ) );
			this.lblLicenseKey.Name = "lblLicenseKey";
			// 
			// txtEmail
			// 
			resources.ApplyResources( this.txtEmail, "txtEmail" );
			this.errorProvider.SetError( this.txtEmail, resources.GetString( "txtEmail.Error" ) );
			this.errorProvider.SetIconAlignment( this.txtEmail, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "txtEmail.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.txtEmail, ( (int)( resources.GetObject( "txtEmail.IconPadding" ) ) ) );
			this.txtEmail.Name = "txtEmail";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources( this.errorProvider, "errorProvider" );
			// 
			// btnPaypal
			// 
			resources.ApplyResources( this.btnPaypal, "btnPaypal" );
			this.errorProvider.SetError( this.btnPaypal, resources.GetString( "btnPaypal.Error" ) );
			this.errorProvider.SetIconAlignment( this.btnPaypal, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "btnPaypal.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.btnPaypal, ( (int)( resources.GetObject( "btnPaypal.IconPadding" ) ) ) );
			this.btnPaypal.Image = Resources.paypal;
			this.btnPaypal.Name = "btnPaypal";
			this.btnPaypal.UseVisualStyleBackColor = true;
			this.btnPaypal.Click += new System.EventHandler( this.btnPaypal_Click );
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources( this.tableLayoutPanel, "tableLayoutPanel" );
			this.tableLayoutPanel.Controls.Add( this.btnUpgrade, 0, 0 );
			this.tableLayoutPanel.Controls.Add( this.btnPaypal, 1, 0 );
			this.errorProvider.SetError( this.tableLayoutPanel, resources.GetString( "tableLayoutPanel.Error" ) );
			this.errorProvider.SetIconAlignment( this.tableLayoutPanel, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "tableLayoutPanel.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.tableLayoutPanel, ( (int)( resources.GetObject( "tableLayoutPanel.IconPadding" ) ) ) );
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// btnUpgrade
			// 
			resources.ApplyResources( this.btnUpgrade, "btnUpgrade" );
			this.errorProvider.SetError( this.btnUpgrade, resources.GetString( "btnUpgrade.Error" ) );
			this.errorProvider.SetIconAlignment( this.btnUpgrade, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "btnUpgrade.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.btnUpgrade, ( (int)( resources.GetObject( "btnUpgrade.IconPadding" ) ) ) );
			this.btnUpgrade.Image = Resources.lock_open;
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.UseVisualStyleBackColor = true;
			this.btnUpgrade.Click += new System.EventHandler( this.btnUpgrade_Click );
			// 
			// llPurchaseLicense
			// 
			resources.ApplyResources( this.llPurchaseLicense, "llPurchaseLicense" );
			this.errorProvider.SetError( this.llPurchaseLicense, resources.GetString( "llPurchaseLicense.Error" ) );
			this.errorProvider.SetIconAlignment( this.llPurchaseLicense, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "llPurchaseLicense.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.llPurchaseLicense, ( (int)( resources.GetObject( "llPurchaseLicense.IconPadding" ) ) ) );
			this.llPurchaseLicense.Name = "llPurchaseLicense";
			this.llPurchaseLicense.TabStop = true;
			this.llPurchaseLicense.Tag = Resources.PurchaseUrl;
			this.llPurchaseLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.llPurchaseLicense_LinkClicked );
			// 
			// btnStartTrial
			// 
			resources.ApplyResources( this.btnStartTrial, "btnStartTrial" );
			this.errorProvider.SetError( this.btnStartTrial, resources.GetString( "btnStartTrial.Error" ) );
			this.errorProvider.SetIconAlignment( this.btnStartTrial, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "btnStartTrial.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.btnStartTrial, ( (int)( resources.GetObject( "btnStartTrial.IconPadding" ) ) ) );
			this.btnStartTrial.Name = "btnStartTrial";
			this.btnStartTrial.UseVisualStyleBackColor = true;
			this.btnStartTrial.Click += new System.EventHandler( this.btnStartTrial_Click );
			// 
			// lblTrial
			// 
			resources.ApplyResources( this.lblTrial, "lblTrial" );
			this.errorProvider.SetError( this.lblTrial, resources.GetString( "lblTrial.Error" ) );
			this.errorProvider.SetIconAlignment( this.lblTrial, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblTrial.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.lblTrial, ( (int)( resources.GetObject( "lblTrial.IconPadding" ) ) ) );
			this.lblTrial.Name = "lblTrial";
			// 
			// lblPurchase
			// 
			resources.ApplyResources( this.lblPurchase, "lblPurchase" );
			this.errorProvider.SetError( this.lblPurchase, resources.GetString( "lblPurchase.Error" ) );
			this.errorProvider.SetIconAlignment( this.lblPurchase, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "lblPurchase.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.lblPurchase, ( (int)( resources.GetObject( "lblPurchase.IconPadding" ) ) ) );
			this.lblPurchase.Name = "lblPurchase";
			// 
			// mtxtLicenseKey
			// 
			resources.ApplyResources( this.mtxtLicenseKey, "mtxtLicenseKey" );
			this.mtxtLicenseKey.AllowPromptAsInput = false;
			this.errorProvider.SetError( this.mtxtLicenseKey, resources.GetString( "mtxtLicenseKey.Error" ) );
			this.errorProvider.SetIconAlignment( this.mtxtLicenseKey, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "mtxtLicenseKey.IconAlignment" ) ) ) );
			this.errorProvider.SetIconPadding( this.mtxtLicenseKey, ( (int)( resources.GetObject( "mtxtLicenseKey.IconPadding" ) ) ) );
			this.mtxtLicenseKey.Name = "mtxtLicenseKey";
			// 
			// UpgradeForm
			// 
			this.AcceptButton = this.btnUpgrade;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.mtxtLicenseKey );
			this.Controls.Add( this.lblTrial );
			this.Controls.Add( this.llPurchaseLicense );
			this.Controls.Add( this.btnStartTrial );
			this.Controls.Add( this.tableLayoutPanel );
			this.Controls.Add( this.txtEmail );
			this.Controls.Add( this.lblLicenseKey );
			this.Controls.Add( this.lblEmail );
			this.Controls.Add( this.lblDescription );
			this.Controls.Add( this.lblPurchase );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpgradeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler( this.UpgradeForm_Activated );
			this.Load += new System.EventHandler( this.UpgradeForm_Load );
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider ) ).EndInit( );
			this.tableLayoutPanel.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout( );
		}

		#endregion
	}
}
