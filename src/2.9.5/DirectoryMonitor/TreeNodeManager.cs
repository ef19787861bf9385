/*
 * A fixed dialog for choosing the account under which the directory monitor Windows service is
 * installed, and for installing it when it is missing. Load puts the current user's name into that
 * option's label and focuses the password box. The CheckedChanged handlers enable the password box
 * only for the current-user option. OK looks up the service named by ViewEventArgs.b_; only when
 * none is found does it confirm where needed, call the matching installer and log any message
 * returned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyroNor.Core.Plugin;
using SyroNor.Utility;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.Common;

namespace DirectoryMonitor
{
	public sealed class TreeNodeManager : Form
	{
		private IContainer components;
		private GroupBox groupBoxAccount;
		private Label labelPassword;
		private TextBox textBoxPassword;
		private RadioButton radioButtonCurrentUser;
		private RadioButton radioButtonNetworkService;
		private RadioButton radioButtonLocalSystem;
		private Button buttonCancel;
		private Button buttonOk;
		RadioButton radioButtonUser;
		TableLayoutPanel tableLayoutPanelButtons;
		public TreeNodeManager()
		{
			InitializeComponent();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// The label's resource text is the format pattern, so the user name appears only where
			// that text holds a {0} placeholder.
			radioButtonCurrentUser.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture,
									radioButtonCurrentUser.Text,
									IdentityHelper.GetCurrentUserName());

			textBoxPassword.Focus();
		}

		/// <summary>
		/// Shared by the three non-current-user options, none of which takes a password, so any
		/// typed password is discarded.
		/// </summary>
		private void OnOtherAccountCheckedChanged(object sender, EventArgs e)
		{
			textBoxPassword.Clear();
			textBoxPassword.Enabled = false;
		}

		private void OnCurrentUserCheckedChanged(object sender, EventArgs e)
		{
			textBoxPassword.Clear();
			textBoxPassword.Enabled = true;
			textBoxPassword.Focus();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			try
			{
				// When the service already exists nothing is installed; the dialog still closes if
				// shown modally, because buttonOk carries DialogResult.OK.
				System.ServiceProcess.ServiceController service = ServiceHelper.GetService(ViewEventArgs.b_);
				if (null == service)
				{
					MenuContext box = ResourceInfo.DeployForm( Owner );
					string message = string.Empty;
					if (radioButtonLocalSystem.Checked)
					{
						DialogResult choice = box.ShowMessage( true, Condition.MSG_SERVICE_USER, Condition.WARNING, HostMessageType.OkCancel );
						if (choice == DialogResult.Cancel)
						{
							return;
						}
						// The wait cursor is set only after confirmation; the finally block
						// restores it on every exit, including the Cancel returns and exceptions.
						Cursor = Cursors.WaitCursor;
						Log.Info( "Attempting to install service as LocalSystem account." );
						DirectoryMonitorServiceInstaller.InstallAsLocalSystem( ViewEventArgs.b_, out message );
				
					}
					else if (radioButtonNetworkService.Checked)
					{
						DialogResult choice = box.ShowMessage( true, Condition.MSG_SERVICE_USER, Condition.WARNING, HostMessageType.OkCancel );
						if (choice == DialogResult.Cancel)
						{
							return;
						}
						Cursor = Cursors.WaitCursor;
						Log.Info( "Attempting to install service as NetworkService account." );
						DirectoryMonitorServiceInstaller.InstallAsNetworkService( ViewEventArgs.b_, out message );
					}
					else if (radioButtonUser.Checked)
					{
						DialogResult choice = box.ShowMessage( true, Condition.MSG_SERVICE_USER, Condition.WARNING, HostMessageType.OkCancel );
						if (choice == DialogResult.Cancel)
						{
							return;
						}
						Cursor = Cursors.WaitCursor;
						Log.Info( "Attempting to install service as {0} account.", ViewEventArgs.b_ );
						DirectoryMonitorServiceInstaller.InstallAsUser( ViewEventArgs.b_, out message );
					}
					else if (radioButtonCurrentUser.Checked)
					{
						Cursor = Cursors.WaitCursor;
						Log.Info( "Attempting to install service as {0} account.", ViewEventArgs.b_ );
						// Only this path passes the typed password, and it skips the confirmation
						// prompt.
						DirectoryMonitorServiceInstaller.InstallAsCurrentUser( ViewEventArgs.b_, textBoxPassword.Text, out message );
					}
					if (!string.IsNullOrEmpty( message ))
					{
						Log.Info( message );
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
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

		/// <summary>
		/// The radioButtonCurrentUser option starts checked, so the password box is enabled on
		/// first show. Enter and Esc map to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeNodeManager));
			this.groupBoxAccount = new System.Windows.Forms.GroupBox();
			this.radioButtonUser = new System.Windows.Forms.RadioButton();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.radioButtonCurrentUser = new System.Windows.Forms.RadioButton();
			this.radioButtonNetworkService = new System.Windows.Forms.RadioButton();
			this.radioButtonLocalSystem = new System.Windows.Forms.RadioButton();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxAccount.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAccount
			// 
			resources.ApplyResources(this.groupBoxAccount, "bx");
			this.groupBoxAccount.Controls.Add(this.radioButtonUser);
			this.groupBoxAccount.Controls.Add(this.labelPassword);
			this.groupBoxAccount.Controls.Add(this.textBoxPassword);
			this.groupBoxAccount.Controls.Add(this.radioButtonCurrentUser);
			this.groupBoxAccount.Controls.Add(this.radioButtonNetworkService);
			this.groupBoxAccount.Controls.Add(this.radioButtonLocalSystem);
			this.groupBoxAccount.Name = "bx";
			this.groupBoxAccount.TabStop = false;
			// 
			// radioButtonUser
			// 
			resources.ApplyResources(this.radioButtonUser, "nextUri");
			this.radioButtonUser.Name = "nextUri";
			this.radioButtonUser.UseVisualStyleBackColor = true;
			this.radioButtonUser.CheckedChanged += new System.EventHandler(this.OnOtherAccountCheckedChanged);
			// 
			// labelPassword
			// 
			resources.ApplyResources(this.labelPassword, "bz");
			this.labelPassword.Name = "bz";
			// 
			// textBoxPassword
			// 
			resources.ApplyResources(this.textBoxPassword, "ca");
			this.textBoxPassword.Name = "ca";
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// radioButtonCurrentUser
			// 
			resources.ApplyResources(this.radioButtonCurrentUser, "cb");
			this.radioButtonCurrentUser.Checked = true;
			this.radioButtonCurrentUser.Name = "cb";
			this.radioButtonCurrentUser.TabStop = true;
			this.radioButtonCurrentUser.UseVisualStyleBackColor = true;
			this.radioButtonCurrentUser.CheckedChanged += new System.EventHandler(this.OnCurrentUserCheckedChanged);
			// 
			// radioButtonNetworkService
			// 
			resources.ApplyResources(this.radioButtonNetworkService, "windowSet");
			this.radioButtonNetworkService.Name = "windowSet";
			this.radioButtonNetworkService.UseVisualStyleBackColor = true;
			this.radioButtonNetworkService.CheckedChanged += new System.EventHandler(this.OnOtherAccountCheckedChanged);
			// 
			// radioButtonLocalSystem
			// 
			resources.ApplyResources(this.radioButtonLocalSystem, "parentUserData");
			this.radioButtonLocalSystem.Name = "parentUserData";
			this.radioButtonLocalSystem.UseVisualStyleBackColor = true;
			this.radioButtonLocalSystem.CheckedChanged += new System.EventHandler(this.OnOtherAccountCheckedChanged);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "cc");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "cc";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "cd");
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Name = "cd";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
			// 
			// tableLayoutPanelButtons
			// 
			resources.ApplyResources(this.tableLayoutPanelButtons, "ce");
			this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 0, 1);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonOk, 1, 1);
			this.tableLayoutPanelButtons.Name = "ce";
			// 
			// TreeNodeManager
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tableLayoutPanelButtons);
			this.Controls.Add(this.groupBoxAccount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TreeNodeManager";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.groupBoxAccount.ResumeLayout(false);
			this.groupBoxAccount.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
