/*
 * Installs the directory monitor service under an account the user picks in this dialog. On load,
 * the current user's name is put into that option's label. Choosing that option enables the
 * password box; the other three options clear and disable it. OK looks up the service by the path
 * in Program.DefaultUser and installs it only when no service is found, using the installer call
 * that matches the checked option. Any installer output is logged, and the wait cursor is reset in
 * a finally block.
 */
using System;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;

using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.Properties;

using SyroNor.Utility;
using ComponentStack = SyroNor.DirectoryMonitor.UI.Forms.MainForm;

namespace DirectoryMonitor
{
    public sealed partial class SelectionInvoker : Form
    {
        /// <summary>
        /// Constructs an instance of the <see cref="SelectionInvoker"/> class.
        /// </summary>
        public SelectionInvoker()
        {
            InitializeComponent();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The resource text is used as a composite format string, so the user name fills its
            // placeholder; stray braces in that text would make Format throw.
            this.currentUserRadioButton.Text = string.Format(CultureInfo.CurrentUICulture, this.currentUserRadioButton.Text, IdentityHelper.GetCurrentUserName());

            this.passwordTextBox.Focus();
        }

        /// <summary>
        /// Shared by the local system, network service and user options; CheckedChanged fires on
        /// both checking and unchecking.
        /// </summary>
        private void OnAccountOptionCheckedChanged(object sender, EventArgs e)
        {
            this.passwordTextBox.Clear();
            this.passwordTextBox.Enabled = false;
        }

        /// <summary>
        /// Also fires when this option is unchecked, since CheckedChanged reports both directions.
        /// </summary>
        private void OnCurrentUserCheckedChanged(object sender, EventArgs e)
        {
            this.passwordTextBox.Clear();
            this.passwordTextBox.Enabled = true;

            this.passwordTextBox.Focus();
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            try
            {
                string serviceAppPath = SyroNor.DirectoryMonitor.UI.Program.DefaultUser;

                var service = ServiceHelper.GetService(serviceAppPath);

                // If a service already exists, nothing is installed and the button's OK result
                // simply closes the dialog.
                if (service == null)
                {
                    // The returned form is used only to show the warning before installing.
                    ComponentStack result = ActivatorFactory.FindConfig(this.Owner);
                    string output = string.Empty;

                    // The radio buttons share one group, so at most one is checked and only one
                    // branch runs. The three branches other than current-user warn first; only
                    // current-user passes the typed password.
                    if (localSystemRadioButton.Checked)
                    {
                        result.ShowMessage(false, Strings.MSG_SERVICE_USER, Strings.WARNING, HostMessageType.Warning);

                        this.Cursor = Cursors.WaitCursor;

                        Log.Info(Strings.INSTALLING_SERVICE);

                        DirectoryMonitorServiceInstaller.InstallAsLocalSystem(serviceAppPath, out output);
                    }
                    else if (this.networkServiceRadioButton.Checked)
                    {
                        result.ShowMessage(false, Strings.MSG_SERVICE_USER, Strings.WARNING, HostMessageType.Warning);

                        this.Cursor = Cursors.WaitCursor;

                        Log.Info(Strings.INSTALLING_SERVICE);

                        DirectoryMonitorServiceInstaller.InstallAsNetworkService(serviceAppPath, out output);
                    }
                    else if (userRadioButton.Checked)
                    {
                        result.ShowMessage(false, Strings.MSG_SERVICE_USER, Strings.WARNING, HostMessageType.Warning);

                        this.Cursor = Cursors.WaitCursor;

                        Log.Info(Strings.MSG_SERVICE_RUNAS_ACCOUNT, serviceAppPath);

                        DirectoryMonitorServiceInstaller.InstallAsUser(serviceAppPath, out output);
                    }
                    else if (currentUserRadioButton.Checked)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        Log.Info(Strings.MSG_SERVICE_RUNAS_ACCOUNT, serviceAppPath);

                        DirectoryMonitorServiceInstaller.InstallAsCurrentUser(serviceAppPath, passwordTextBox.Text, out output);
                    }

                    // Output stays empty when no branch ran or when the installer reported
                    // nothing.
                    if (!string.IsNullOrEmpty(output))
                    {
                        Log.Info(output);
                    }
                }
            }
            finally
            {
                // Runs even when install throws; the exception still propagates after the cursor
                // is reset.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This is also the form's CancelButton, so Escape reaches the same close.
        /// </summary>
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the resources used by the <see cref="Form"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the explicit Dispose path, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
