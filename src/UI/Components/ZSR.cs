/*
 * Presents a settings panel for installing, uninstalling and changing the account of a Windows
 * service, and for starting and stopping it. W applies the panel's choices when isDirty is set and
 * the process is elevated. It first saves the install checkbox state through Config.W. It then
 * restarts the installed service under a newly chosen account, installs the service when the box
 * is checked but the service is absent, or uninstalls it when the box is unchecked but the service
 * is present. RefreshServiceStatus maps the service status to the status label and the action
 * button, and runs after each button action and on each statusTimer tick.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using SyroNor.Utility;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;

namespace A
{
	/// <summary>
	///	A user interface class that contains controls for managing the service.
	/// </summary>
	public sealed partial class ZSR : UserControl
	{
		#region CLASS MEMBERS
		/// <summary>
		/// Gates W together with process elevation: while false, W makes no config or service
		/// change at all.
		/// </summary>
		private bool isDirty;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox serviceAccountGroupBox;
		private System.Windows.Forms.RadioButton userAccountRadioButton;
		private System.Windows.Forms.RadioButton currentUserRadioButton;
		private System.Windows.Forms.RadioButton networkServiceRadioButton;
		private System.Windows.Forms.RadioButton localSystemRadioButton;
		private System.Windows.Forms.PictureBox uacPictureBox;
		private System.Windows.Forms.Button unlockButton;
		private System.Windows.Forms.CheckBox installServiceCheckBox;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.Label serviceStatusLabel;
		private System.Windows.Forms.Label serviceStatusValueLabel;
		private System.Windows.Forms.Button serviceActionButton;
		/// <summary>
		/// Raises OnStatusTimerTick every 1000 ms while enabled, so the status label follows
		/// changes made outside this panel.
		/// </summary>
		private System.Windows.Forms.Timer statusTimer;
		/// <summary>
		/// Read-only box that collects installer and uninstaller output, appended in call order
		/// across repeated W calls.
		/// </summary>
		private System.Windows.Forms.TextBox outputTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label userNameLabel;
		private System.Windows.Forms.TextBox userNameTextBox;
		#endregion

		#region CTOR
		public ZSR()
		{
			// Builds the controls and wires every handler, including Load, the radio and checkbox
			// CheckedChanged events and the timer tick, so it must run before any member touches a
			// control.
			InitializeComponent();
		}
		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// Refreshes the settings UI based on current config data.
		/// </summary>
		public void W()
		{
			// only take a service action if the settings user has admin privileges
			if (isDirty && UacHelper.IsProcessElevated())
			{
                // Only the eighth argument carries a value, the install checkbox state; every
                // other argument is an empty nullable or null.
                Config.W(
                    new bool?(),
                    new bool?(),
                    new bool?(),
                    new bool?(),
                    new int?(),
                    new bool?(),
                    new int?(),
                    new bool?(installServiceCheckBox.Checked),
                    new bool?(),
                    null,
                    null,
                    null,
                    new int?(),
                    new DateTime?(),
                    new bool?()
                );
                
				// grab reference to the hosting form
               var host = TIR.W(ParentForm.Owner);
				// A null result is treated as "not installed" by the three branches below, which
				// choose between reconfigure, install and uninstall.
				ServiceController service = ServiceHelper.GetService(STR.b_);

				// service is checked and already installed
				if (installServiceCheckBox.Checked && service != null)
				{
					// get the credentials the service is using
					string serviceUser = ServiceHelper.GetServiceUser(STR.b_);

					// True when the account the service runs under differs from the selected radio
					// button. For example, if serviceUser contains "LocalSystem" while the
					// user-account button is checked, the first clause holds and the service is
					// reconfigured. If the local-system button is checked and serviceUser already
					// contains "LocalSystem", no clause holds and nothing is done.
					if (serviceUser.IndexOf("localsystem", StringComparison.OrdinalIgnoreCase) > -1 && !localSystemRadioButton.Checked
						   || serviceUser.IndexOf("NT AUTHORITY\\NetworkService", StringComparison.OrdinalIgnoreCase) > -1 && !networkServiceRadioButton.Checked 
						   || serviceUser.IndexOf(STR.b_, StringComparison.OrdinalIgnoreCase) > -1 && !currentUserRadioButton.Checked
						   || currentUserRadioButton.Checked && serviceUser.IndexOf(STR.b_, StringComparison.OrdinalIgnoreCase) < 0
						   || serviceUser.IndexOf("localsystem", StringComparison.OrdinalIgnoreCase) < 0 && serviceUser.IndexOf("NT AUTHORITY\\NetworkService", StringComparison.OrdinalIgnoreCase) < 0 && (localSystemRadioButton.Checked || networkServiceRadioButton.Checked)
						   || userAccountRadioButton.Checked && serviceUser.IndexOf(userNameTextBox.Text, StringComparison.OrdinalIgnoreCase) < 0)
					{
						// we need to restart the service to pick up the new user account
						ServiceHelper.StopServiceHeartbeat();

						// capture Stop return code
						bool stopped = ServiceHelper.StopService(STR.b_, true);

						// Exactly one radio button in the group is checked, so at most one
						// credential change is made.
						if (localSystemRadioButton.Checked)
						{
							// show warning that the service will be restarted
							DialogResult result = host.ShowMessage(true, PTR.MSG_SERVICE_USER, PTR.WARNING, HostMessageType.Warning);
							Log.Info("Updating the service credentials to the local system account.");
							ServiceHelper.SetServiceCredentials(STR.b_, "LocalSystem", string.Empty);
						}
                        else if (networkServiceRadioButton.Checked)
						{
                            DialogResult result = host.ShowMessage(true, PTR.MSG_SERVICE_USER, PTR.WARNING, HostMessageType.Warning);
                            Log.Info("Updating the service credentials to the network service account (This operation is not permitted).");
                            ServiceHelper.SetServiceCredentials(STR.b_, @"LocalSystem", string.Empty);

                        }
                        else if (userAccountRadioButton.Checked)
						{
							// The typed user name and password are passed unchanged to
							// SetServiceCredentials.
							Log.Info("Updating the service credentials to the {0} account.", userNameTextBox.Text);
							ServiceHelper.SetServiceCredentials(STR.b_, userNameTextBox.Text, passwordTextBox.Text);
						}
						else if (currentUserRadioButton.Checked)
						{
							Log.Info("Updating the service credentials to the {0} account.", STR.b_);
							// Uses the current user's name, resolved at call time, together with
							// whatever is in the password box.
							ServiceHelper.SetServiceCredentials(STR.b_, IdentityHelper.GetCurrentUserName(), passwordTextBox.Text);
						}

						if (stopped)
						{
							// The restart happens after the credentials are set, so the service
							// comes back up under the new account.
							ServiceHelper.StartService(STR.b_, true, 10);
						}
					}
				}

				// service checkbox is checked and service is not installed
				if (installServiceCheckBox.Checked && service == null)
				{
					// The install runs only while Config.A is true; otherwise a checked box with
					// no installed service leaves everything as it is.
					if (Config.A)
					{
						// Starts empty so that the output check below is skipped if no branch
						// writes output.
						string output = string.Empty;

						if (localSystemRadioButton.Checked)
						{
							DialogResult result = host.ShowMessage(true, PTR.MSG_SERVICE_USER, PTR.WARNING, HostMessageType.Warning);
							Log.Info("Installing the service to run under the local system account. This is the recommended account. Real user account is used for file system access.");
							DirectoryMonitorServiceInstaller.InstallAsLocalSystem(STR.b_, out output);
						}
						else if (networkServiceRadioButton.Checked)
						{
							host.ShowMessage(true, PTR.MSG_SERVICE_USER, PTR.WARNING, HostMessageType.Warning);
							Log.Info("Installing the service to run under the network service account (this is unsupported - as default account will default to LocalSystem)."); 
							DirectoryMonitorServiceInstaller.InstallAsNetworkService(STR.b_, out output);

						}
						else if (userAccountRadioButton.Checked)
						{
							DialogResult result = host.ShowMessage(true, PTR.MSG_SERVICE_USER, PTR.WARNING, HostMessageType.Warning);
							Log.Info("Installing the service to run under the {0} account.", userNameTextBox.Text);
							DirectoryMonitorServiceInstaller.InstallAsUser(STR.b_, userNameTextBox.Text, passwordTextBox.Text, out output);
						}
						else if (currentUserRadioButton.Checked)
                        {
							Log.Info("Installing the service to run under the {0} account.", STR.b_);
							DirectoryMonitorServiceInstaller.InstallAsUser(STR.b_, IdentityHelper.GetCurrentUserName(), passwordTextBox.Text, out output);
						}

						// Output containing the case-sensitive text "ERROR" goes to the error log;
						// any other output goes to the info log. Either way it is shown in the
						// box.
						if (!string.IsNullOrEmpty(output))
						{
							if (output.Contains("ERROR"))
							{
								Log.Error(output);
							}
							else
							{
								Log.Info(output);
							}

							outputTextBox.AppendText(output);
							// After appending, selecting to the end and scrolling to the caret
							// keeps the newest output visible.
							outputTextBox.SelectionLength = outputTextBox.TextLength;
							outputTextBox.ScrollToCaret();
						}
					}
				}

				// service is unchecked and installed
				if (!installServiceCheckBox.Checked && service != null)
				{
					// The heartbeat is stopped before uninstalling, as it is before the stop in
					// the credential-change branch.
					ServiceHelper.StopServiceHeartbeat();

					string output = string.Empty;
					// Uninstall output is logged and shown the same way as install output.
					DirectoryMonitorServiceInstaller.Uninstall(STR.b_, out output);
					if (!string.IsNullOrEmpty(output))
					{
						if (output.Contains("ERROR"))
						{
							Log.Error(output);
						}
						else
						{
							Log.Info(output);
						}

						outputTextBox.AppendText(output);
						outputTextBox.SelectionLength = outputTextBox.TextLength;
						outputTextBox.ScrollToCaret();
					}
				}
			}
		}

		/// <summary>
		/// Handles displaying the help file.
		/// </summary>
		/// <param name="msg">Windows Message.</param>
		/// <param name="keyData">Required Key to display help file (F1).</param>
		/// <returns>True if the help file is displayed.</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F1 opens the file named by helpProvider.HelpNamespace. Returning true marks the key
			// as handled.
			if (keyData == Keys.F1)
			{
				try
				{
					// The using block disposes the returned Process handle at once; the help
					// viewer keeps running on its own.
					using (Process.Start(helpProvider.HelpNamespace)) { return true; }
				}
				catch (Win32Exception)
				{
					// If the help file cannot be started, the error is logged and F1 falls through
					// to the base handler.
					Log.Error("The help file was not found at location {0}.", helpProvider.HelpNamespace);
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
        
		/// <summary>
		/// Handles Start/Stop/Continue o service
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnServiceActionClick(object sender, EventArgs e)
		{
			// The action, account and install controls are disabled while the blocking start or
			// stop call runs, which blocks a second click or an account change part-way through.
			Cursor = Cursors.WaitCursor;
			serviceActionButton.Enabled = false;
			serviceAccountGroupBox.Enabled = false;
			installServiceCheckBox.Enabled = false;
			try
			{
				ServiceController sc = ServiceHelper.GetService(STR.b_);
				// Paused goes through StartService, matching the Continue caption that
				// RefreshServiceStatus gives the button for that state.
				if (sc.Status == ServiceControllerStatus.Stopped || sc.Status == ServiceControllerStatus.Paused)
				{
					ServiceHelper.StartService(STR.b_, true, 10);
				}
				else if (sc.Status == ServiceControllerStatus.Running)
				{
					// Any other state, such as a pending one, falls through with no call; the
					// finally block still re-enables the controls and refreshes the status.
					ServiceHelper.StopService(STR.b_, true, 10);
				}
			}
			catch (InvalidOperationException ex)
			{
				// The cursor is reset before the modal error box, so the box is not shown with a
				// wait cursor.
				Cursor = Cursors.Default;
				DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message, PTR.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			finally
			{
				Cursor = Cursors.Default;
				serviceActionButton.Enabled = true;
				serviceAccountGroupBox.Enabled = true;
				installServiceCheckBox.Enabled = true;
				// Refreshes straight away instead of waiting for the next timer tick, so the
				// button caption matches the new state.
				RefreshServiceStatus();
			}
		}

		/// <summary>
		/// Handles UI unlock for user settings admin privs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUnlockClick(object sender, EventArgs e)
		{
			// The dialog opens only while ov() is false, and ov() is checked again after the
			// dialog because the dialog may have changed its result.
			if (!ov())
			{
				var host = TIR.W(ParentForm.Owner);
				host.ShowUnlockDialog(STR.c, string.Empty);

				// unlocked?
				if (ov())
				{
					// Calls the handlers that the checkbox and radio CheckedChanged events use,
					// just as a state change would.
					E(this, EventArgs.Empty);
					R(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Handles UI click for info box on relative service status
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUacInfoClick(object sender, EventArgs e)
		{
			// The product name fills the format placeholder in PTR.MSG_FEATURE_UAC. STR.W runs
			// only when the user answers Yes.
			if (MessageBox.Show(string.Format(CultureInfo.CurrentCulture, PTR.MSG_FEATURE_UAC, ProductInfo.ProductName), PTR.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0) == DialogResult.Yes)
			{
				STR.W();
			}
		}

		/// <summary>
		/// Handles refresh service status display
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStatusTimerTick(object sender, EventArgs e)
		{
			RefreshServiceStatus();
		}

		/// <summary>
		/// Refreshes service status display and button labels
		/// </summary>
		private void RefreshServiceStatus()
		{
			ServiceController sc = ServiceHelper.GetService(STR.b_);
			if (sc == null)
			{
				// With no installed service the label shows "not installed" in red and the action
				// button is hidden, since there is nothing to start or stop.
				serviceStatusValueLabel.Text = PTR.NOT_INSTALLED;
				serviceStatusValueLabel.ForeColor = Color.FromArgb(180, 10, 10);
				serviceActionButton.Visible = false;
				return;
			}

			serviceActionButton.Visible = true;
			ServiceControllerStatus status = sc.Status;
			// Each pending state shares the text and colour of the state it is moving toward. For
			// example, StartPending shows "starting" with a Stop caption, and StopPending shows
			// "stopped" with a Start caption.
			switch (status)
			{
				case ServiceControllerStatus.Running:
					serviceStatusValueLabel.Text = PTR.RUNNING;
					serviceStatusValueLabel.ForeColor = Color.FromArgb(10, 200, 10);
					serviceActionButton.Text = PTR.STOP_SERVICE;
					break;
				case ServiceControllerStatus.StartPending:
				case ServiceControllerStatus.ContinuePending:
					serviceStatusValueLabel.Text = PTR.STARTING;
					serviceStatusValueLabel.ForeColor = Color.FromArgb(0, 200, 200);
					serviceActionButton.Text = PTR.STOP_SERVICE;
					break;
				case ServiceControllerStatus.Paused:
				case ServiceControllerStatus.PausePending:
					serviceStatusValueLabel.Text = PTR.PAUSED;
					serviceStatusValueLabel.ForeColor = Color.FromArgb(200, 100, 0);
					serviceActionButton.Text = PTR.CONTINUE_SERVICE;
					break;
				case ServiceControllerStatus.Stopped:
				case ServiceControllerStatus.StopPending:
					serviceStatusValueLabel.Text = PTR.STOPPED;
					serviceStatusValueLabel.ForeColor = Color.FromArgb(200, 10, 10);
					serviceActionButton.Text = PTR.START_SERVICE;
					break;
				default:
					serviceStatusValueLabel.Text = PTR.UNKNOWN;
					serviceStatusValueLabel.ForeColor = Color.Black;
					// For any status not listed above, the action button is hidden, so no start or
					// stop can be requested.
					serviceActionButton.Visible = false;
					break;
			}
		}
		#endregion

		#region PROTECTED METHODS
		/// <summary>
		/// Disposes of the unmanaged resources used by the component.
		/// </summary>
		/// <param name="disposing">Indicates whether to dispose of the container and all child members.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container owns statusTimer, so disposing it also disposes the timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region COMPONENT DESIGNER GENERATED CODE
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZSR));
			this.serviceAccountGroupBox = new System.Windows.Forms.GroupBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.userAccountRadioButton = new System.Windows.Forms.RadioButton();
			this.currentUserRadioButton = new System.Windows.Forms.RadioButton();
			this.networkServiceRadioButton = new System.Windows.Forms.RadioButton();
			this.localSystemRadioButton = new System.Windows.Forms.RadioButton();
			this.uacPictureBox = new System.Windows.Forms.PictureBox();
			this.unlockButton = new System.Windows.Forms.Button();
			this.installServiceCheckBox = new System.Windows.Forms.CheckBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.serviceStatusLabel = new System.Windows.Forms.Label();
			this.serviceStatusValueLabel = new System.Windows.Forms.Label();
			this.serviceActionButton = new System.Windows.Forms.Button();
			this.outputTextBox = new System.Windows.Forms.TextBox();
			this.statusTimer = new System.Windows.Forms.Timer(this.components);
			this.serviceAccountGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uacPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// serviceAccountGroupBox
			// 
			resources.ApplyResources(this.serviceAccountGroupBox, "serviceAccountGroupBox");
			this.serviceAccountGroupBox.Controls.Add(this.passwordLabel);
			this.serviceAccountGroupBox.Controls.Add(this.passwordTextBox);
			this.serviceAccountGroupBox.Controls.Add(this.userNameLabel);
			this.serviceAccountGroupBox.Controls.Add(this.userNameTextBox);
			this.serviceAccountGroupBox.Controls.Add(this.userAccountRadioButton);
			this.serviceAccountGroupBox.Controls.Add(this.currentUserRadioButton);
			this.serviceAccountGroupBox.Controls.Add(this.networkServiceRadioButton);
			this.serviceAccountGroupBox.Controls.Add(this.localSystemRadioButton);
			this.helpProvider.SetHelpKeyword(this.serviceAccountGroupBox, resources.GetString("serviceAccountGroupBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.serviceAccountGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("serviceAccountGroupBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.serviceAccountGroupBox, resources.GetString("serviceAccountGroupBox.HelpString"));
			this.serviceAccountGroupBox.Name = "serviceAccountGroupBox";
			this.helpProvider.SetShowHelp(this.serviceAccountGroupBox, ((bool)(resources.GetObject("serviceAccountGroupBox.ShowHelp"))));
			this.serviceAccountGroupBox.TabStop = false;
			// 
			// passwordLabel
			// 
			resources.ApplyResources(this.passwordLabel, "passwordLabel");
			this.helpProvider.SetHelpKeyword(this.passwordLabel, resources.GetString("passwordLabel.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.passwordLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("passwordLabel.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.passwordLabel, resources.GetString("passwordLabel.HelpString"));
			this.passwordLabel.Name = "passwordLabel";
			this.helpProvider.SetShowHelp(this.passwordLabel, ((bool)(resources.GetObject("passwordLabel.ShowHelp"))));
			// 
			// passwordTextBox
			// 
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.helpProvider.SetHelpKeyword(this.passwordTextBox, resources.GetString("passwordTextBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.passwordTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("passwordTextBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.passwordTextBox, resources.GetString("passwordTextBox.HelpString"));
			this.passwordTextBox.Name = "passwordTextBox";
			this.helpProvider.SetShowHelp(this.passwordTextBox, ((bool)(resources.GetObject("passwordTextBox.ShowHelp"))));
			this.passwordTextBox.UseSystemPasswordChar = true;
			// 
			// userNameLabel
			// 
			resources.ApplyResources(this.userNameLabel, "userNameLabel");
			this.helpProvider.SetHelpKeyword(this.userNameLabel, resources.GetString("userNameLabel.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.userNameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userNameLabel.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.userNameLabel, resources.GetString("userNameLabel.HelpString"));
			this.userNameLabel.Name = "userNameLabel";
			this.helpProvider.SetShowHelp(this.userNameLabel, ((bool)(resources.GetObject("userNameLabel.ShowHelp"))));
			// 
			// userNameTextBox
			// 
			resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
			this.helpProvider.SetHelpKeyword(this.userNameTextBox, resources.GetString("userNameTextBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.userNameTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userNameTextBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.userNameTextBox, resources.GetString("userNameTextBox.HelpString"));
			this.userNameTextBox.Name = "userNameTextBox";
			this.helpProvider.SetShowHelp(this.userNameTextBox, ((bool)(resources.GetObject("userNameTextBox.ShowHelp"))));
			// 
			// userAccountRadioButton
			// 
			resources.ApplyResources(this.userAccountRadioButton, "userAccountRadioButton");
			this.helpProvider.SetHelpKeyword(this.userAccountRadioButton, resources.GetString("userAccountRadioButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.userAccountRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userAccountRadioButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.userAccountRadioButton, resources.GetString("userAccountRadioButton.HelpString"));
			this.userAccountRadioButton.Name = "userAccountRadioButton";
			this.helpProvider.SetShowHelp(this.userAccountRadioButton, ((bool)(resources.GetObject("userAccountRadioButton.ShowHelp"))));
			this.userAccountRadioButton.UseVisualStyleBackColor = true;
			this.userAccountRadioButton.CheckedChanged += new System.EventHandler(this.R);
			// 
			// currentUserRadioButton
			// 
			resources.ApplyResources(this.currentUserRadioButton, "currentUserRadioButton");
			this.helpProvider.SetHelpKeyword(this.currentUserRadioButton, resources.GetString("currentUserRadioButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.currentUserRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("currentUserRadioButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.currentUserRadioButton, resources.GetString("currentUserRadioButton.HelpString"));
			this.currentUserRadioButton.Name = "currentUserRadioButton";
			this.helpProvider.SetShowHelp(this.currentUserRadioButton, ((bool)(resources.GetObject("currentUserRadioButton.ShowHelp"))));
			this.currentUserRadioButton.UseVisualStyleBackColor = true;
			this.currentUserRadioButton.CheckedChanged += new System.EventHandler(this.R);
			// 
			// networkServiceRadioButton
			// 
			resources.ApplyResources(this.networkServiceRadioButton, "networkServiceRadioButton");
			this.helpProvider.SetHelpKeyword(this.networkServiceRadioButton, resources.GetString("networkServiceRadioButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.networkServiceRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("networkServiceRadioButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.networkServiceRadioButton, resources.GetString("networkServiceRadioButton.HelpString"));
			this.networkServiceRadioButton.Name = "networkServiceRadioButton";
			this.helpProvider.SetShowHelp(this.networkServiceRadioButton, ((bool)(resources.GetObject("networkServiceRadioButton.ShowHelp"))));
			this.networkServiceRadioButton.UseVisualStyleBackColor = true;
			this.networkServiceRadioButton.CheckedChanged += new System.EventHandler(this.R);
			// 
			// localSystemRadioButton
			// 
			resources.ApplyResources(this.localSystemRadioButton, "localSystemRadioButton");
			this.helpProvider.SetHelpKeyword(this.localSystemRadioButton, resources.GetString("localSystemRadioButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.localSystemRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("localSystemRadioButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.localSystemRadioButton, resources.GetString("localSystemRadioButton.HelpString"));
			this.localSystemRadioButton.Name = "localSystemRadioButton";
			this.helpProvider.SetShowHelp(this.localSystemRadioButton, ((bool)(resources.GetObject("localSystemRadioButton.ShowHelp"))));
			this.localSystemRadioButton.UseVisualStyleBackColor = true;
			this.localSystemRadioButton.CheckedChanged += new System.EventHandler(this.R);
			// 
			// uacPictureBox
			// 
			resources.ApplyResources(this.uacPictureBox, "uacPictureBox");
			this.helpProvider.SetHelpKeyword(this.uacPictureBox, resources.GetString("uacPictureBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.uacPictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uacPictureBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.uacPictureBox, resources.GetString("uacPictureBox.HelpString"));
			this.uacPictureBox.Image = PTR.uac;
			this.uacPictureBox.Name = "uacPictureBox";
			this.helpProvider.SetShowHelp(this.uacPictureBox, ((bool)(resources.GetObject("uacPictureBox.ShowHelp"))));
			this.uacPictureBox.TabStop = false;
			this.uacPictureBox.Click += new System.EventHandler(this.OnUacInfoClick);
			// 
			// unlockButton
			// 
			resources.ApplyResources(this.unlockButton, "unlockButton");
			this.helpProvider.SetHelpKeyword(this.unlockButton, resources.GetString("unlockButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.unlockButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unlockButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.unlockButton, resources.GetString("unlockButton.HelpString"));
			this.unlockButton.Image = PTR.lock_open;
			this.unlockButton.Name = "unlockButton";
			this.helpProvider.SetShowHelp(this.unlockButton, ((bool)(resources.GetObject("unlockButton.ShowHelp"))));
			this.unlockButton.UseVisualStyleBackColor = true;
			this.unlockButton.Click += new System.EventHandler(this.OnUnlockClick);
			// 
			// installServiceCheckBox
			// 
			resources.ApplyResources(this.installServiceCheckBox, "installServiceCheckBox");
			this.helpProvider.SetHelpKeyword(this.installServiceCheckBox, resources.GetString("installServiceCheckBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.installServiceCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("installServiceCheckBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.installServiceCheckBox, resources.GetString("installServiceCheckBox.HelpString"));
			this.installServiceCheckBox.Name = "installServiceCheckBox";
			this.helpProvider.SetShowHelp(this.installServiceCheckBox, ((bool)(resources.GetObject("installServiceCheckBox.ShowHelp"))));
			this.installServiceCheckBox.UseVisualStyleBackColor = true;
			this.installServiceCheckBox.CheckedChanged += new System.EventHandler(this.E);
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// serviceStatusLabel
			// 
			resources.ApplyResources(this.serviceStatusLabel, "serviceStatusLabel");
			this.helpProvider.SetHelpKeyword(this.serviceStatusLabel, resources.GetString("serviceStatusLabel.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.serviceStatusLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("serviceStatusLabel.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.serviceStatusLabel, resources.GetString("serviceStatusLabel.HelpString"));
			this.serviceStatusLabel.Name = "serviceStatusLabel";
			this.helpProvider.SetShowHelp(this.serviceStatusLabel, ((bool)(resources.GetObject("serviceStatusLabel.ShowHelp"))));
			// 
			// serviceStatusValueLabel
			// 
			resources.ApplyResources(this.serviceStatusValueLabel, "serviceStatusValueLabel");
			this.helpProvider.SetHelpKeyword(this.serviceStatusValueLabel, resources.GetString("serviceStatusValueLabel.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.serviceStatusValueLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("serviceStatusValueLabel.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.serviceStatusValueLabel, resources.GetString("serviceStatusValueLabel.HelpString"));
			this.serviceStatusValueLabel.Name = "serviceStatusValueLabel";
			this.helpProvider.SetShowHelp(this.serviceStatusValueLabel, ((bool)(resources.GetObject("serviceStatusValueLabel.ShowHelp"))));
			// 
			// serviceActionButton
			// 
			resources.ApplyResources(this.serviceActionButton, "serviceActionButton");
			this.helpProvider.SetHelpKeyword(this.serviceActionButton, resources.GetString("serviceActionButton.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.serviceActionButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("serviceActionButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.serviceActionButton, resources.GetString("serviceActionButton.HelpString"));
			this.serviceActionButton.Name = "serviceActionButton";
			this.helpProvider.SetShowHelp(this.serviceActionButton, ((bool)(resources.GetObject("serviceActionButton.ShowHelp"))));
			this.serviceActionButton.UseVisualStyleBackColor = true;
			this.serviceActionButton.Click += new System.EventHandler(this.OnServiceActionClick);
			// 
			// outputTextBox
			// 
			resources.ApplyResources(this.outputTextBox, "outputTextBox");
			this.outputTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.helpProvider.SetHelpKeyword(this.outputTextBox, resources.GetString("outputTextBox.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this.outputTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outputTextBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.outputTextBox, resources.GetString("outputTextBox.HelpString"));
			this.outputTextBox.Name = "outputTextBox";
			this.outputTextBox.ReadOnly = true;
			this.helpProvider.SetShowHelp(this.outputTextBox, ((bool)(resources.GetObject("outputTextBox.ShowHelp"))));
			// 
			// statusTimer
			// 
			this.statusTimer.Interval = 1000;
			this.statusTimer.Tick += new System.EventHandler(this.OnStatusTimerTick);
			// 
			// ZSR
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.outputTextBox);
			this.Controls.Add(this.serviceActionButton);
			this.Controls.Add(this.serviceStatusLabel);
			this.Controls.Add(this.serviceStatusValueLabel);
			this.Controls.Add(this.uacPictureBox);
			this.Controls.Add(this.unlockButton);
			this.Controls.Add(this.installServiceCheckBox);
			this.Controls.Add(this.serviceAccountGroupBox);
			this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MinimumSize = new System.Drawing.Size(440, 360);
			this.Name = "ZSR";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.W);
			this.serviceAccountGroupBox.ResumeLayout(false);
			this.serviceAccountGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uacPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
