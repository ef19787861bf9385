using System;
using System.ServiceProcess;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace A
{
    /// <summary>
    /// The Service tab's handlers that its designer wires (ServicePanel.Designer.cs) and no copy of the tab has.
    /// </summary>
    public sealed partial class ServicePanel
    {
        /// <summary>
        /// Shows the service as it is: installed or not, and the account it runs as. The tab can change the service only on
        /// Windows Vista or later and when the program runs as administrator (the gate of ValidateSettings and SaveSettings);
        /// otherwise the UAC picture offers to start the program again as administrator.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            m_bVistaOrHigher = Environment.OSVersion.Version.Major >= 6;
            bool elevated = UacHelper.IsProcessElevated();

            m_picUAC.Visible = m_bVistaOrHigher && !elevated;
            m_chkInstallService.Enabled = m_bVistaOrHigher && elevated;

            ServiceController service = ServiceHelper.GetService(Program.ServiceName);
            string serviceUser = service == null ? string.Empty : ServiceHelper.GetServiceUser(Program.ServiceName);

            if (serviceUser.IndexOf(@"NetworkService", StringComparison.OrdinalIgnoreCase) > -1 ||
                serviceUser.IndexOf(@"Network Service", StringComparison.OrdinalIgnoreCase) > -1) {
                m_optNetworkService.Checked = true;
            }
            else if (serviceUser.IndexOf(Program.ServiceName, StringComparison.OrdinalIgnoreCase) > -1) {
                m_optCurrentUser.Checked = true;
            }
            else if (serviceUser.Length > 0 && serviceUser.IndexOf(@"LocalSystem", StringComparison.OrdinalIgnoreCase) == -1) {
                m_optCustomCredentials.Checked = true;
                m_txtUserName.Text = serviceUser;
            }
            else {
                m_optLocalSystem.Checked = true;
            }

            m_chkInstallService.Checked = service != null;

            OnInstallService_CheckedChanged(this, EventArgs.Empty);
            OnServiceLogonRadioButton_CheckedChanged(this, EventArgs.Empty);

            UpdateServiceStatus();
            m_tmrServiceStatus.Start();
        }

        /// <summary>The account can be chosen when the service is to be installed and the licence allows it (lock button otherwise).</summary>
        private void OnInstallService_CheckedChanged(object sender, EventArgs e)
        {
            bool canEditServiceLogon = CanEditServiceLogon();

            m_btnLock.Visible = !canEditServiceLogon;
            m_grpServiceLogon.Enabled = canEditServiceLogon && m_chkInstallService.Enabled && m_chkInstallService.Checked;
        }

        /// <summary>A user name is asked for "this account"; a password for "this account" and "current user".</summary>
        private void OnServiceLogonRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_lblUserName.Enabled = m_txtUserName.Enabled = m_optCustomCredentials.Checked;
            m_lblPassword.Enabled = m_txtPassword.Enabled = m_optCustomCredentials.Checked || m_optCurrentUser.Checked;
        }

        /// <summary>Choosing the service's account is a pro feature: it needs a valid licence.</summary>
        private static bool CanEditServiceLogon()
        {
            return Config.GetProFeaturesEnabled();
        }
    }
}

// ServicePanel.cs imports A.Properties, the namespace of the tab's resources in the maker's project; its texts are the
// program's resource class SyroNor.DirectoryMonitor.UI.Resources, which ServicePanel.cs reaches through its using directives.
namespace A.Properties
{
}
