/*
 * Lets an elevated user choose whether the monitor runs as a Windows service, under which logon
 * account, and start or stop it. ValidateSettings checks the credential fields, then SaveSettings
 * compares the chosen account with the installed service's current user. It then changes
 * credentials, installs or uninstalls the service, and writes installer output to the read-only
 * log box. UpdateServiceStatus maps the service controller state to the status label and
 * start/stop button. It runs after each start/stop click and on every tick of the 5000 ms timer
 * wired in the designer. Validation and saving both do nothing unless m_bVistaOrHigher is true and
 * the process is elevated.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;
using A.Properties;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Forms;
using SyroNor.Utility;

namespace A
{
    public sealed partial class ServicePanel : UserControl
    {
        /// <summary>
        /// When false, ValidateSettings and SaveSettings return at once without checking or
        /// changing anything.
        /// </summary>
        private bool m_bVistaOrHigher;

        public ServicePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false and flags the offending text boxes when the selected logon option lacks
        /// input. Whitespace-only text counts as empty.
        /// </summary>
        public bool ValidateSettings()
        {
            // Clears marks from an earlier call so only the current problems show.
            m_ErrorProvider.Clear();

            // Without elevation the service settings cannot be applied, so there is nothing to
            // validate and the call reports success.
            if (m_bVistaOrHigher == false || UacHelper.IsProcessElevated() == false) {
                return true;
            }

            // Both fields are checked before returning, so a blank user name and a blank password
            // are flagged together rather than one per attempt.
            if (m_optCustomCredentials.Checked) {
                if (string.IsNullOrWhiteSpace(m_txtUserName.Text)) {
                    m_ErrorProvider.SetError(m_txtUserName, Resources.REQUIRED);
                }
                if (string.IsNullOrWhiteSpace(m_txtPassword.Text)) {
                    m_ErrorProvider.SetError(m_txtPassword, Resources.REQUIRED);
                }
                if (string.IsNullOrWhiteSpace(m_txtUserName.Text) ||
                    string.IsNullOrWhiteSpace(m_txtPassword.Text)) {
                    return false;
                }
            }

            // The current user's name is taken from the process identity when saving, so only the
            // password is required here.
            if (m_optCurrentUser.Checked) {
                if (string.IsNullOrWhiteSpace(m_txtPassword.Text)) {
                    m_ErrorProvider.SetError(m_txtPassword, Resources.REQUIRED);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the panel to the service: it reconfigures credentials on an installed service,
        /// installs a missing one, or uninstalls when the box is cleared. ValidateSettings is
        /// expected to have passed first, since blank fields are passed through as they are.
        /// </summary>
        public void SaveSettings()
        {
            m_ErrorProvider.Clear();

            if (m_bVistaOrHigher == false || UacHelper.IsProcessElevated() == false) {
                return;
            }
            
            // Only the eighth argument is non-null here; it carries the install-service checkbox.
            // This runs before any confirmation prompt below, so cancelling a prompt does not undo
            // it.
            Config.Set(null, null, null, null, null, null, null, m_chkInstallService.Checked, null, null, null, null, null, null, null);
            // Requires the parent form's owner to implement IHostController; otherwise the cast
            // throws.
            IHostController hostController = (IHostController)ParentForm.Owner;

            ServiceController service = ServiceHelper.GetService(Program.ServiceName);
            
            // An installed service is reconfigured only when its current logon account differs
            // from the selected option.
            if (m_chkInstallService.Checked && service != null) {
                string sServiceUser = ServiceHelper.GetServiceUser(Program.ServiceName);

                // A mismatch is detected by substring tests on the service user. For example, a
                // user of "NT AUTHORITY\NetworkService" with LocalSystem selected fails the second
                // clause's check and triggers a change. A user of "DOMAIN\bob" with custom
                // credentials "bob" matches the last clause, so nothing changes. An empty
                // user-name box always matches, because IndexOf of an empty string returns 0.
                if ((sServiceUser.IndexOf(@"LocalSystem", StringComparison.OrdinalIgnoreCase) > -1 &&
                     m_optLocalSystem.Checked == false) ||
                    (sServiceUser.IndexOf(@"NetworkService", StringComparison.OrdinalIgnoreCase) > -1 &&
                     m_optNetworkService.Checked == false) ||
                    (sServiceUser.IndexOf(Program.ServiceName, StringComparison.OrdinalIgnoreCase) > -1 &&
                     m_optCurrentUser.Checked == false) ||
                    (sServiceUser.Length > 0 &&
                     sServiceUser.IndexOf(@"LocalSystem", StringComparison.OrdinalIgnoreCase) < 0 &&
                     sServiceUser.IndexOf(@"NetworkService", StringComparison.OrdinalIgnoreCase) < 0 &&
                     sServiceUser.IndexOf(Program.ServiceName, StringComparison.OrdinalIgnoreCase) < 0 &&
                     m_optCustomCredentials.Checked == false) ||
                    (m_optCustomCredentials.Checked &&
                     sServiceUser.IndexOf(m_txtUserName.Text, StringComparison.OrdinalIgnoreCase) < 0)) {
                    // Records whether StopService reported success; the service is restarted only
                    // in that case.
                    bool stopped = false;
                    if (m_optLocalSystem.Checked) {
                        DialogResult result = hostController.ShowMessage(true, Resources.MSG_SERVICE_USER,
                                                                         Resources.WARNING, HostMessageType.OkCancel);
                        // Declining the warning leaves the service untouched and skips the rest of
                        // the save.
                        if (result != DialogResult.OK) return;
                        // The heartbeat is stopped before the service so it does not see the
                        // deliberate stop while credentials change.
                        ServiceHelper.StopServiceHeartbeat();
                        stopped = ServiceHelper.StopService(Program.ServiceName, true);
                        Log.Info(@"The service logon credentials were changed to run as LocalSystem");
                        ServiceHelper.SetServiceCredentials(Program.ServiceName, @"LocalSystem", string.Empty);
                    }
                    else if (m_optNetworkService.Checked) {
                        DialogResult result = hostController.ShowMessage(true, Resources.MSG_SERVICE_USER,
                                                                         Resources.WARNING, HostMessageType.OkCancel);
                        if (result != DialogResult.OK) return;
                        ServiceHelper.StopServiceHeartbeat();
                        stopped = ServiceHelper.StopService(Program.ServiceName, true);
                        Log.Info(@"The service logon credentials were changed to run as Network Service");
                        // Uses the spaced account name "Network Service", unlike the
                        // "NetworkService" substring matched above.
                        ServiceHelper.SetServiceCredentials(Program.ServiceName, @"Network Service", string.Empty);
                    }
                    else if (m_optCustomCredentials.Checked) {
                        ServiceHelper.StopServiceHeartbeat();
                        stopped = ServiceHelper.StopService(Program.ServiceName, true);
                        Log.Info(@"The service logon credentials were changed to run as {0}", m_txtUserName.Text);
                        ServiceHelper.SetServiceCredentials(Program.ServiceName, m_txtUserName.Text, m_txtPassword.Text);
                    }
                    else if (m_optCurrentUser.Checked) {
                        ServiceHelper.StopServiceHeartbeat();
                        stopped = ServiceHelper.StopService(Program.ServiceName, true);
                        Log.Info(@"The service logon credentials were changed to run as {0}", Program.ServiceName);

                        // The account is the current process user, while the log line above names
                        // the service instead.
                        ServiceHelper.SetServiceCredentials(Program.ServiceName, IdentityHelper.GetCurrentUserName(), m_txtPassword.Text);
                    }

                    // Restart order mirrors the stop: service first, then its heartbeat.
                    if (stopped) {
                        ServiceHelper.StartService(Program.ServiceName, true);
                        ServiceHelper.StartServiceHeartbeat(Program.ServiceName);
                    }
                }
            }

            // A missing service is installed only when Config.StartAsService is also set;
            // otherwise the checkbox change has no effect here.
            if (m_chkInstallService.Checked && service == null) {
                if (Config.StartAsService) {
                    // Filled by the installer's out parameter; it stays empty if no option is
                    // selected.
                    string message = string.Empty;

                    if (m_optLocalSystem.Checked) {
                        DialogResult result = hostController.ShowMessage(true, Resources.MSG_SERVICE_USER,
                                                                         Resources.WARNING, HostMessageType.OkCancel);
                        if (result != DialogResult.OK) return;
                        Log.Info(@"The service was installed to run as LocalSystem");
                        DirectoryMonitorServiceInstaller.InstallAsLocalSystem(Program.ServiceName, out message);
                    }
                    else if (m_optNetworkService.Checked) {
                        DialogResult result = hostController.ShowMessage(true, Resources.MSG_SERVICE_USER,
                                                                         Resources.WARNING, HostMessageType.OkCancel);
                        if (result != DialogResult.OK) return;
                        Log.Info(@"The service was installed to run as Network Service");
                        DirectoryMonitorServiceInstaller.InstallAsNetworkService(Program.ServiceName, out message);
                    }
                    else if (m_optCustomCredentials.Checked) {
                        DialogResult result = hostController.ShowMessage(true, Resources.MSG_SERVICE_USER,
                                                                         Resources.WARNING, HostMessageType.OkCancel);
                        if (result != DialogResult.OK) return;
                        Log.Info(@"The service was installed to run as {0}", m_txtUserName.Text);
                        DirectoryMonitorServiceInstaller.InstallAsUser(Program.ServiceName, m_txtUserName.Text, m_txtPassword.Text, out message);
                    }
                    else if (m_optCurrentUser.Checked) {
                        Log.Info(@"The service was installed to run as {0}", Program.ServiceName);
                        DirectoryMonitorServiceInstaller.InstallAsUser(Program.ServiceName, IdentityHelper.GetCurrentUserName(), m_txtPassword.Text, out message);
                    }

                    if (string.IsNullOrEmpty(message) == false) {
                        // Installer output is classified by this fixed phrase: if present it is
                        // logged as an error, otherwise as information. Both cases are shown in
                        // the log box.
                        if (message.Contains(@"The service could not be installed.")) {
                            Log.Error(message);
                        }
                        else {
                            Log.Info(message);
                        }

                        m_txtServiceInstallerLog.AppendText(message);
                        // Selecting to the end and scrolling to the caret keeps the newest
                        // installer output visible.
                        m_txtServiceInstallerLog.SelectionLength = m_txtServiceInstallerLog.TextLength;
                        m_txtServiceInstallerLog.ScrollToCaret();
                    }
                }
            }
            else if (m_chkInstallService.Checked == false && service != null) {
                // Stops the heartbeat before removal so it does not keep polling a service that is
                // being removed.
                ServiceHelper.StopServiceHeartbeat();

                string message = string.Empty;
                DirectoryMonitorServiceInstaller.Uninstall(Program.ServiceName, out message);

                if (string.IsNullOrEmpty(message) == false) {
                    // Uninstall output is tested for the same install-failure phrase to choose
                    // between error and info logging.
                    if (message.Contains(@"The service could not be installed.")) {
                        Log.Error(message);
                    }
                    else {
                        Log.Info(message);
                    }

                    m_txtServiceInstallerLog.AppendText(message);
                    m_txtServiceInstallerLog.SelectionLength = m_txtServiceInstallerLog.TextLength;
                    m_txtServiceInstallerLog.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Intercepts F1 before child controls see it and opens the help file with its registered
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1) {
                try {
                    // The using disposes the returned Process handle at once; the launched viewer
                    // keeps running.
                    using (Process.Start(m_HelpProvider.HelpNamespace)) {
                        return true;
                    }
                }
                catch (Win32Exception) {
                    Log.Error("Could not launch {0}.  No application was found with a handler for {0} files.", m_HelpProvider.HelpNamespace);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Events

        /// <summary>
        /// Shows the unlock dialog when the logon settings are not editable, then checks again
        /// afterwards.
        /// </summary>
        private void OnPromptServiceLogon_Click(object sender, EventArgs e)
        {
            if (CanEditServiceLogon() == false) {
                ((IHostController)ParentForm.Owner).ShowUnlockDialog((short)UnlockOptions.AdminUser, string.Empty, UnlockOptions_Result.LockConditionMet);
                // On success it replays both change handlers with this panel as sender, so they
                // run again against the unlocked state.
                if (CanEditServiceLogon()) {
                    OnInstallService_CheckedChanged(this, EventArgs.Empty);
                    OnServiceLogonRadioButton_CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// If the user agrees, the program is restarted with administrator rights, since the
        /// service settings only apply when elevated.
        /// </summary>
        private void OnHelpUAC_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes ==
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Resources.MSG_FEATURE_UAC, ProductInfo.ProductName), Resources.TITLE_FEATURE_UAC,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification)) {
                Program.RelaunchAsAdministrator();
            }
        }

        /// <summary>
        /// Toggles the service according to its current state and then refreshes the status
        /// display.
        /// </summary>
        private void OnServiceStartStop_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // The button and the settings controls are disabled during the blocking call so the
            // service cannot be changed again before it returns.
            m_btnServiceStartStop.Enabled = false;
            m_grpServiceLogon.Enabled = false;
            m_chkInstallService.Enabled = false;

            try {
                // Get the current service controller
                ServiceController serviceController = ServiceHelper.GetService(Program.ServiceName);

                // Depending upon the service status start or stop
                if (serviceController.Status == ServiceControllerStatus.Stopped ||
                    serviceController.Status == ServiceControllerStatus.Paused) {
                    ServiceHelper.StartService(Program.ServiceName, true);
                }
                else if (serviceController.Status == ServiceControllerStatus.Running) {
                    bool bStopped = ServiceHelper.StopService(Program.ServiceName, true);
                }
            }
            catch (InvalidOperationException ex) {
                // Restores the normal cursor before showing the modal error; the finally block
                // would otherwise only do so after the dialog closes.
                Cursor = Cursors.Default;

                DialogResult result = MessageBox.Show(ex.Message, Resources.ERROR,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error,
                                                      MessageBoxDefaultButton.Button1, 0);
            }
            catch (System.ServiceProcess.TimeoutException ex) {
                Cursor = Cursors.Default;

                DialogResult result = MessageBox.Show(ex.Message, Resources.ERROR,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error,
                                                      MessageBoxDefaultButton.Button1, 0);
            }
            finally {
                Cursor = Cursors.Default;

                m_btnServiceStartStop.Enabled = true;
                m_grpServiceLogon.Enabled = true;
                m_chkInstallService.Enabled = true;

                UpdateServiceStatus();
            }
        }

        /// <summary>
        /// Polls on the designer's 5000 ms interval, so status changes made outside this panel show
        /// up within about five seconds.
        /// </summary>
        private void OnServiceStatus_TimerTick(object sender, EventArgs e)
        {
            UpdateServiceStatus();
        }

        #endregion

        /// <summary>
        /// Maps the service state to a label text, a colour (green for running, dark yellow for
        /// pending or paused, dark red for stopped or absent) and a start/stop button caption.
        /// </summary>
        private void UpdateServiceStatus()
        {
            ServiceController serviceController = ServiceHelper.GetService(Program.ServiceName);

            // A missing service hides the button, because there is nothing to start or stop.
            if (serviceController == null) {
                m_lblServiceStatus.Text = Resources.NOT_INSTALLED;
                m_lblServiceStatus.ForeColor = Color.FromArgb(192, 0, 0);
                m_btnServiceStartStop.Visible = false;
                return;
            }

            m_btnServiceStartStop.Visible = true;

            switch (serviceController.Status) {
                case ServiceControllerStatus.Running:
                    m_lblServiceStatus.Text = Resources.RUNNING;
                    m_lblServiceStatus.ForeColor = Color.FromArgb(0, 192, 0);
                    m_btnServiceStartStop.Text = Resources.STOP_SERVICE;
                    break;

                // ContinuePending also counts as starting, so the button offers a stop.
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.ContinuePending:
                    m_lblServiceStatus.Text = Resources.STARTING;
                    m_lblServiceStatus.ForeColor = Color.FromArgb(192, 192, 0);
                    m_btnServiceStartStop.Text = Resources.STOP_SERVICE;
                    break;

                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    m_lblServiceStatus.Text = Resources.PAUSED;
                    m_lblServiceStatus.ForeColor = Color.FromArgb(192, 192, 0);
                    m_btnServiceStartStop.Text = Resources.CONTINUE_SERVICE;
                    break;

                case ServiceControllerStatus.Stopped:
                // StopPending is already shown as stopped and offers a start, even though the
                // service may still be shutting down.
                case ServiceControllerStatus.StopPending:
                    m_lblServiceStatus.Text = Resources.STOPPED;
                    m_lblServiceStatus.ForeColor = Color.FromArgb(192, 0, 0);
                    m_btnServiceStartStop.Text = Resources.START_SERVICE;
                    break;

                // Any other value hides the button rather than guess which action applies.
                default:
                    m_lblServiceStatus.Text = Resources.UNKNOWN;
                    m_lblServiceStatus.ForeColor = Color.Black;
                    m_btnServiceStartStop.Visible = false;
                    break;
            }
        }
    }
}
