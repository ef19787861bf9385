/*
 * Lets the user turn the directory monitor's Windows service on or off, choose the account it runs
 * under, and start or stop it. The host is expected to call ValidateNetworkCredentials before
 * SaveChanges, because SaveChanges passes the typed username and password on without checking
 * them. Both methods do nothing unless the panel is dirty and the process is elevated. SaveChanges
 * saves the enable flag and then reconfigures, installs or uninstalls the service, depending on
 * whether it already exists and whether the box is checked. The start/stop button and the refresh
 * timer's Tick both call UpdateServiceStatus to redraw the status label and button.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.UI.Controls
{
    public sealed partial class ServicePanel : UserControl
    {
        /// <summary>
        /// Read by both ValidateNetworkCredentials and SaveChanges. While it is false, validation
        /// reports success and saving writes nothing, not even the config flag.
        /// </summary>
        private bool IsDirty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServicePanel"/> class.
        /// </summary>
        public ServicePanel()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Returns false only when the panel is dirty, the process is elevated, the service box is
        /// checked and a required field is blank; otherwise it returns true. Earlier error icons
        /// are cleared first, so a passing call also removes stale markers. For example, with
        /// "User" selected, username "svc" and an empty password, only the password gets REQUIRED
        /// and the result is false.
        /// </summary>
        public bool ValidateNetworkCredentials()
        {
            // clear previous error
            this.errorProvider.Clear();

            // validate credentials
            if (!this.IsDirty || !UacHelper.IsProcessElevated() || !this.cbEnableService.Checked)
                return true;

            // An explicit account needs both fields. Both markers are set before returning, so
            // every blank field is flagged at once.
            if (this.rbUser.Checked)
            {
                if (string.IsNullOrWhiteSpace(this.txtUsername.Text))
                    this.errorProvider.SetError(this.txtUsername, Resources.REQUIRED);

                if (string.IsNullOrWhiteSpace(this.txtPassword.Text))
                    this.errorProvider.SetError(this.txtPassword, Resources.REQUIRED);

                if (string.IsNullOrWhiteSpace(this.txtUsername.Text) || string.IsNullOrWhiteSpace(this.txtPassword.Text))
                    return false;
            }
            else if (this.rbCurrentUser.Checked)
            {
                // Only a password is required here, because SaveChanges takes the account name
                // from IdentityHelper.GetCurrentUserName.
                if (string.IsNullOrWhiteSpace(this.txtPassword.Text))
                {
                    this.errorProvider.SetError(this.txtPassword, Resources.REQUIRED);
                    return false;
                }
            }

            // Local System, Network Service, or no selection need no credentials, so they pass.
            return true;
        }

        /// <summary>
        /// Saves the changes made in the Service panel.
        /// </summary>
        public void SaveChanges()
        {
            // clear previous error
            this.errorProvider.Clear();

            // save service changes
            if (!this.IsDirty || !UacHelper.IsProcessElevated())
                return;

            // Only the enable check box state is passed; every other argument is null.
            Config.Save(null, null, null, null, null, null, null, this.cbEnableService.Checked, null, null, null, null, null, null, null);

            // make service changes
            var parentForm = (IPluginHost)this.ParentForm.Owner;
            // A null controller means the service is not installed. The checked/null pair picks
            // exactly one of the three blocks below: reconfigure (checked, exists), install
            // (checked, missing) or uninstall (unchecked, exists).
            var sc = ServiceHelper.GetService(Config.SERVICE_NAME);
            if (this.cbEnableService.Checked && sc != null)
            {
                var userName = ServiceHelper.GetServiceUser(Config.SERVICE_NAME);
                // Credentials are rewritten only if the service's current account contains the
                // Windows user name while Local System is not selected, contains
                // SERVICE_USER_SERVICE while Network Service is not selected, or contains the
                // service name while Current User is not selected. Each test is a case-insensitive
                // substring match, so "DOMAIN\alice" matches user "alice". If none of these hold,
                // the account is left alone.
                if (((userName.IndexOf(Environment.UserName, StringComparison.CurrentCultureIgnoreCase) > -1) && !this.rbLocalSystem.Checked) ||
                    ((userName.IndexOf(Config.SERVICE_USER_SERVICE, StringComparison.CurrentCultureIgnoreCase) > -1) && !this.rbNetworkService.Checked) ||
                    ((userName.IndexOf(Config.SERVICE_NAME, StringComparison.CurrentCultureIgnoreCase) > -1) && !this.rbCurrentUser.Checked))
                {
                    // stop the service
                    ServiceHelper.StopServiceHeartbeat();
                    // The heartbeat and then the service are stopped before the account is
                    // changed.
                    ServiceHelper.StopService(Config.SERVICE_NAME, true);

                    if (this.rbLocalSystem.Checked)
                    {
                        parentForm.ShowMessage(true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Warning);
                        Log.Info("Setting Windows Service to run under the Local System account");
                        // Local System is set with an empty password, after the host shows the
                        // service-user warning.
                        ServiceHelper.SetServiceCredentials(Config.SERVICE_NAME, "LocalSystem", string.Empty);
                    }
                    else if (this.rbNetworkService.Checked)
                    {
                        parentForm.ShowMessage(true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Warning);
                        Log.Info("Setting Windows Service to run under the Network Service account");
                        ServiceHelper.SetServiceCredentials(Config.SERVICE_NAME, Config.SERVICE_NETWORK_SERVICE_USER, string.Empty);
                    }
                    else if (this.rbUser.Checked)
                    {
                        Log.Info("Setting Windows Service to run under user: {0}", this.txtUsername.Text);
                        // The text box values are passed as typed; only ValidateNetworkCredentials
                        // guards them against being blank.
                        ServiceHelper.SetServiceCredentials(Config.SERVICE_NAME, this.txtUsername.Text, this.txtPassword.Text);
                    }
                    else if (this.rbCurrentUser.Checked)
                    {
                        Log.Info("Setting Windows Service {0} to run under the current user", Config.SERVICE_NAME);
                        ServiceHelper.SetServiceCredentials(Config.SERVICE_NAME, IdentityHelper.GetCurrentUserName(), this.txtPassword.Text);
                    }
                }
            }

            // install service, if requested
            if (this.cbEnableService.Checked && sc == null)
            {
                // Installing happens only when SERVICE_PRODUCTION_INSTALLER is true. Otherwise,
                // checking the box for a missing service just saves the flag.
                if (Config.SERVICE_PRODUCTION_INSTALLER)
                {
                    // If no radio button is checked, result stays empty, so nothing is logged or
                    // shown.
                    var result = string.Empty;
                    if (this.rbLocalSystem.Checked)
                    {
                        parentForm.ShowMessage(true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Warning);
                        Log.Info("Installing Windows Service to run under the Local System account");
                        Service.DirectoryMonitorServiceInstaller.InstallAsLocalSystem(Config.SERVICE_NAME, out result);
                    }
                    else if (this.rbNetworkService.Checked)
                    {
                        parentForm.ShowMessage(true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Warning);
                        Log.Info("Installing Windows Service to run under the Network Service account");
                        Service.DirectoryMonitorServiceInstaller.InstallAsNetworkService(Config.SERVICE_NAME, out result);
                    }
                    else if (this.rbUser.Checked)
                    {
                        parentForm.ShowMessage(true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Warning);
                        Log.Info("Installing Windows Service to run under user: {0}", this.txtUsername.Text);
                        Service.DirectoryMonitorServiceInstaller.InstallAsUser(Config.SERVICE_NAME, this.txtUsername.Text, this.txtPassword.Text, out result);
                    }
                    else if (this.rbCurrentUser.Checked)
                    {
                        Log.Info("Installing Windows Service {0} to run under the current user", Config.SERVICE_NAME);
                        Service.DirectoryMonitorServiceInstaller.InstallAsUser(Config.SERVICE_NAME, IdentityHelper.GetCurrentUserName(), this.txtPassword.Text, out result);
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        // Output containing the "already running" text is logged as an error and
                        // anything else as info; both are appended to the status box.
                        if (result.Contains("The instance of the service is already running"))
                            Log.Error(result);
                        else
                            Log.Info(result);

                        this.rtbInstallationStatus.AppendText(result);
                        // Selecting to the end and scrolling to the caret keeps the newest
                        // installer output in view.
                        this.rtbInstallationStatus.SelectionLength = this.rtbInstallationStatus.TextLength;
                        this.rtbInstallationStatus.ScrollToCaret();
                    }
                }
            }

            // uninstall service, if requested
            if (!this.cbEnableService.Checked && sc != null)
            {
                // The heartbeat is stopped before uninstalling, mirroring the reconfigure path.
                ServiceHelper.StopServiceHeartbeat();
                var result = string.Empty;
                Service.DirectoryMonitorServiceInstaller.Uninstall(Config.SERVICE_NAME, out result);
                if (!string.IsNullOrEmpty(result))
                {
                    if (result.Contains("The instance of the service is already running"))
                        Log.Error(result);
                    else
                        Log.Info(result);

                    this.rtbInstallationStatus.AppendText(result);
                    this.rtbInstallationStatus.SelectionLength = this.rtbInstallationStatus.TextLength;
                    this.rtbInstallationStatus.ScrollToCaret();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Starts the service when it is Stopped or Paused and stops it when Running; pending
        /// states do nothing. 30000 is passed as the timeout argument. The button stays disabled
        /// during the call, and the finally block re-enables it and refreshes the status even after
        /// an error.
        /// </summary>
        private void btnStartService_Click(object sender, EventArgs e)
        {
            // start or stop the service depending on its status
            this.Cursor = Cursors.WaitCursor;
            btnStartService.Enabled = false;
            grpInstallationParameters.Enabled = true;
            cbEnableService.Enabled = true;
            try
            {
                var sc = ServiceHelper.GetService(Config.SERVICE_NAME);
                if (sc.Status == ServiceControllerStatus.Stopped || sc.Status == ServiceControllerStatus.Paused)
                {
                    ServiceHelper.StartService(Config.SERVICE_NAME, false, 30000);
                }
                else if (sc.Status == ServiceControllerStatus.Running)
                {
                    ServiceHelper.StopService(Config.SERVICE_NAME, false, 30000);
                }
            }
            catch (InvalidOperationException ex)
            {
                // The wait cursor is reset before the modal error box so it doesn't linger while
                // the message is shown.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnStartService.Enabled = true;
                grpInstallationParameters.Enabled = cbEnableService.Enabled = true;
                UpdateServiceStatus();
            }
        }

        /// <summary>
        /// Does nothing if the service is already unlocked. Otherwise it opens the host's unlock
        /// dialog and, if that unlocked it, re-runs the handlers wired to the enable box and the
        /// account radio buttons so they apply to the new state.
        /// </summary>
        private void btnUnlockService_Click(object sender, EventArgs e)
        {
            if (this.IsServiceUnlocked())
                return;

            ((IPluginHost)this.ParentForm.Owner).ShowUnlockDialog(1, string.Empty, 0);
            if (this.IsServiceUnlocked())
            {
                cbEnableService_CheckedChanged(this, EventArgs.Empty);
                Rb_UserChanged(this, EventArgs.Empty);
            }
        }

        private void pbUAC_Click(object sender, EventArgs e)
        {
            var currentCulture = System.Globalization.CultureInfo.CurrentCulture;

            // Formats the product name into the message using the current culture; answering Yes
            // opens more UAC information.
            var result = MessageBox.Show(string.Format(currentCulture, Resources.MSG_FEATURE_UAC, ProductInfo.ProductName), Resources.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                HelpHelper.LearnMoreAboutUac();
            }
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            UpdateServiceStatus();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// If the service is not installed, shows a grey "not installed" label and hides the
        /// button. Otherwise the label text, colour and button caption follow the status. Start and
        /// continue pending count as starting (caption Stop), pause pending as paused (caption
        /// Continue), and stop pending as stopped (caption Start). Any other status shows unknown
        /// and hides the button.
        /// </summary>
        private void UpdateServiceStatus()
        {
            var sc = ServiceHelper.GetService(Config.SERVICE_NAME);
            if (sc == null)
            {
                this.lblStatus.Text = Resources.NOT_INSTALLED;
                this.lblStatus.ForeColor = Color.FromArgb(0x80, 0x80, 0x80);

                this.btnStartService.Visible = false;
                return;
            }

            this.btnStartService.Visible = true;
            switch (sc.Status)
            {
                case ServiceControllerStatus.Running:
                {
                    this.lblStatus.Text = Resources.RUNNING;
                    this.lblStatus.ForeColor = Color.FromArgb(0x50, 0x95, 0x2f);
                    btnStartService.Text = Resources.STOP_SERVICE;
                    break;
                }
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.ContinuePending:
                {
                    this.lblStatus.Text = Resources.STARTING;
                    this.lblStatus.ForeColor = Color.FromArgb(0x00f, 0x5a, 0x95);
                    btnStartService.Text = Resources.STOP_SERVICE;
                    break;
                }
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                {
                    this.lblStatus.Text = Resources.PAUSED;
                    this.lblStatus.ForeColor = Color.FromArgb(0x7f, 0x7f, 0x1f);
                    btnStartService.Text = Resources.CONTINUE_SERVICE;
                    break;
                }
                case ServiceControllerStatus.Stopped:
                case ServiceControllerStatus.StopPending:
                {
                    this.lblStatus.Text = Resources.STOPPED;
                    this.lblStatus.ForeColor = Color.FromArgb(0x7f, 0x1f, 0x1f);
                    btnStartService.Text = Resources.START_SERVICE;
                    break;
                }
                default:
                {
                    this.lblStatus.Text = Resources.UNKNOWN;
                    this.lblStatus.ForeColor = Color.Black;
                    btnStartService.Visible = false;
                    break;
                }
            }
        }

        /// <summary>
        /// F1 launches HelpNamespace through the shell and returns true to mark the key handled;
        /// the using block disposes the returned Process. If the launch throws Win32Exception, it
        /// is logged and F1 falls through to base handling like any other key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                try
                {
                    using (Process.Start(this.hpHelpProvider.HelpNamespace))
                    {
                        return true;
                    }
                }
                catch (Win32Exception)
                {
                    Log.Error("Failed to launch help file {0}.", this.hpHelpProvider.HelpNamespace);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
