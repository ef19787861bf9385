/*
 * Lets the user decide whether the directory monitor runs as a Windows service and under which
 * account, then applies that choice. ValidateControl reports whether the account fields the chosen
 * option needs are filled. ConfigureSeiviceUsingUI compares the service checkbox with whether the
 * service is installed, and from that it re-credentials, installs or uninstalls the service. The
 * isUnlocked field and process elevation together gate both of these methods. UpdateServiceStatus
 * shows the current service state and is called from the timer wired in InitializeComponent (1000
 * ms interval) and after every start/stop click.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;
using SyroNor.Utility;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;

namespace SyroNor.DirectoryMonitor.UI
{
    public sealed partial class ServiceSettingsControl : UserControl
    {
        /// <summary>
        /// Gates validation and configuration together with elevation. While it is false,
        /// ValidateControl returns true and ConfigureSeiviceUsingUI does nothing.
        /// </summary>
        private bool isUnlocked;

        public ServiceSettingsControl( )
        {
            // InitializeComponent creates the child controls and wires the radio button, checkbox,
            // button, timer and Load handlers, so it must run before any field is used.
            this.InitializeComponent( );
        }

        /// <summary>
        /// Returns false only when the control is unlocked, the process is elevated, the service
        /// checkbox is on and a required credential is blank. Every other state returns true,
        /// because ConfigureSeiviceUsingUI would apply nothing in that state.
        /// </summary>
        public bool ValidateControl( )
        {
            // Removes error icons left by an earlier call, so fields that are now filled lose
            // their marks.
            this.errorProvider.Clear();
            if ( (this.isUnlocked) && ( UacHelper.IsProcessElevated( ) ) && (this.serviceCheckBox.Checked) )
            {
                if ( customUserRadioButton.Checked )
                {
                    if ( string.IsNullOrWhiteSpace( serviceUserTextBox.Text ) )
                    {
                        errorProvider.SetError( serviceUserTextBox, Resources.REQUIRED );
                    }

                    if ( string.IsNullOrWhiteSpace( servicePasswordTextBox.Text ) )
                    {
                        errorProvider.SetError( servicePasswordTextBox, Resources.REQUIRED );
                    }

                    // Both fields are checked before returning, so both icons can show at once.
                    // For example, a blank user and password "x" marks only the user box but still
                    // fails. Text made only of whitespace counts as blank.
                    if ( string.IsNullOrWhiteSpace( serviceUserTextBox.Text ) || string.IsNullOrWhiteSpace( servicePasswordTextBox.Text ) )
                    {
                        return false;
                    }
                }

                // The current-user option needs only a password, because the account name comes
                // from IdentityHelper.GetCurrentUserName when the settings are applied.
                if ( currentUserRadioButton.Checked )
                {
                    if ( string.IsNullOrWhiteSpace( servicePasswordTextBox.Text ) )
                    {
                        errorProvider.SetError( servicePasswordTextBox, Resources.REQUIRED );
                        return false;
                    }
                }
            }

            return true;
        }

        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if ( keyData == Keys.F1 )
            {
                // display help file and do not pass keystroke to child controls
                bool isSuccessful = ExternalProcessHelper.LaunchUrl( helpProvider.HelpNamespace );
                return true;
            }
            else
            {
                // Every key other than F1 goes to the base handler, so normal shortcuts and typing
                // in child controls keep working.
                return base.ProcessCmdKey( ref msg, keyData );
            }
        }

        /// <summary>
        /// Does nothing unless the control is unlocked and the process is elevated. It first saves
        /// the checkbox state through Config.Update, where only the eighth argument is non-null. It
        /// then takes at most one of three paths: an installed service whose account differs from
        /// the selection is stopped, given new credentials and restarted; a missing service is
        /// installed; an installed service with the checkbox cleared is uninstalled.
        /// </summary>
        public void ConfigureSeiviceUsingUI( )
        {
            this.errorProvider.Clear();
            if ( (this.isUnlocked) && ( UacHelper.IsProcessElevated( ) ) )
            {
                Config.Update( null, null, null, null, null, null, null, this.serviceCheckBox.Checked, null, null, null, null, null, null, null );
                // Assumes the dialog hosting this control is owned by a MainForm, which is used to
                // show the account warnings.
                var mainForm = (MainForm)this.ParentForm.Owner;

                // A null result means the service is not installed. This single lookup drives all
                // three branches below, so each branch sees the state from before any install or
                // uninstall done here.
                var directoryMonitorService = ServiceHelper.GetService( Program.ServiceName );
                if ( (this.serviceCheckBox.Checked) && (directoryMonitorService != null) )
                {
                    var currentServiceUser = ServiceHelper.GetServiceUser( Program.ServiceName );
                    // Detects an account change by matching the current account text against the
                    // selected option. Example: the account is "NT AUTHORITY\NETWORK SERVICE"
                    // while LocalSystem is selected, so the first clause is true and the service
                    // is reconfigured. An account that contains neither "NT AUTHORITY\" nor the
                    // service name counts as a custom user.
                    if (
                        ( ( currentServiceUser.IndexOf( @"NT AUTHORITY\NETWORK SERVICE", StringComparison.OrdinalIgnoreCase ) > -1 ) && ( this.networkServiceRadioButton.Checked == false ) ) ||
                        ( ( currentServiceUser.IndexOf( @"NT AUTHORITY\SYSTEM", StringComparison.OrdinalIgnoreCase ) > -1 ) && ( this.localSystemRadioButton.Checked == false ) ) ||
                        ( ( currentServiceUser.IndexOf( Program.ServiceName, StringComparison.OrdinalIgnoreCase ) > -1 ) && ( this.currentUserRadioButton.Checked == false ) ) ||
                        ( ( currentServiceUser.IndexOf( @"NT AUTHORITY\", StringComparison.OrdinalIgnoreCase ) < 0 ) && ( currentServiceUser.IndexOf( Program.ServiceName, StringComparison.OrdinalIgnoreCase ) < 0 ) && ( this.customUserRadioButton.Checked == false ) ) )
                    {
                        // The heartbeat is stopped before the service and restarted only after the
                        // service starts again, so the heartbeat brackets the credential change.
                        ServiceHelper.StopServiceHeartbeat( );
                        ServiceHelper.StopService( Program.ServiceName, true );

                        if ( localSystemRadioButton.Checked )
                        {
                            // Built-in accounts get an empty password. The MSG_SERVICE_USER
                            // warning is shown before the account is set.
                            mainForm.ShowMessage( true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Notify );
                            Log.Info( "Configure service account: LocalSystem." );
                            ServiceHelper.SetServiceCredentials( Program.ServiceName, @"NT AUTHORITY\SYSTEM", string.Empty );
                        }
                        else if ( networkServiceRadioButton.Checked )
                        {
                            DialogResult msgResult = mainForm.ShowMessage( true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Notify );
                            Log.Info( "Configure service account: Network Service." );
                            ServiceHelper.SetServiceCredentials( Program.ServiceName, @"NT AUTHORITY\NETWORK SERVICE", string.Empty );
                        }
                        else if ( customUserRadioButton.Checked )
                        {
                            Log.Info( "Configure service account: {0}.", serviceUserTextBox.Text );
                            ServiceHelper.SetServiceCredentials( Program.ServiceName, serviceUserTextBox.Text, servicePasswordTextBox.Text );
                        }
                        else if ( currentUserRadioButton.Checked )
                        {
                            Log.Info( "Configure service account: {0}.", Program.ServiceName );
                            // The account name is the logged-on identity, and the password is the
                            // one ValidateControl required to be non-blank.
                            ServiceHelper.SetServiceCredentials( Program.ServiceName, IdentityHelper.GetCurrentUserName( ), servicePasswordTextBox.Text );
                        }

                        ServiceHelper.StartService( Program.ServiceName, true );
                        ServiceHelper.StartServiceHeartbeat( Program.ServiceName );
                    }
                }

                if ( (this.serviceCheckBox.Checked) && (directoryMonitorService == null) )
                {
                    // Installation also requires Config.RunAsService. When it is false, this
                    // branch changes nothing.
                    if ( Config.RunAsService )
                    {
                        // Starts empty, so if no radio button is checked, nothing is logged or
                        // shown afterwards.
                        string installOutput = string.Empty;

                        if ( localSystemRadioButton.Checked )
                        {
                            mainForm.ShowMessage( true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Notify );
                            Log.Info( "Configure service account: LocalSystem." );
                            DirectoryMonitorServiceInstaller.InstallAsLocalSystem( Program.ServiceName, out installOutput );
                        }
                        else if ( networkServiceRadioButton.Checked )
                        {
                            DialogResult msgResult = mainForm.ShowMessage( true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Notify );
                            Log.Info( "Configure service account: Network Service." );
                            DirectoryMonitorServiceInstaller.InstallAsNetworkService( Program.ServiceName, out installOutput );
                        }
                        else if ( customUserRadioButton.Checked )
                        {
                            DialogResult msgResult = mainForm.ShowMessage( true, Resources.MSG_SERVICE_USER, Resources.WARNING, HostMessageType.Notify );
                            Log.Info( "Configure service account: {0}.", serviceUserTextBox.Text );
                            DirectoryMonitorServiceInstaller.InstallAsUser( Program.ServiceName, serviceUserTextBox.Text, servicePasswordTextBox.Text, out installOutput );
                        }
                        else if ( currentUserRadioButton.Checked )
                        {
                            Log.Info( "Configure service account: {0}.", Program.ServiceName );
                            DirectoryMonitorServiceInstaller.InstallAsUser( Program.ServiceName, IdentityHelper.GetCurrentUserName( ), servicePasswordTextBox.Text, out installOutput );
                        }

                        if ( !string.IsNullOrEmpty( installOutput ) )
                        {
                            // Installer output that contains the "##EXCEPTION##" marker is logged
                            // as an error, and any other output as info. Either way the text is
                            // appended to the read-only output box.
                            if ( installOutput.Contains( @"##EXCEPTION##" ) )
                            {
                                Log.Error( installOutput );
                            }
                            else
                            {
                                Log.Info( installOutput );
                            }
                            serviceOutputTextBox.AppendText( installOutput );
                            // Selecting to the end of the text and then calling ScrollToCaret
                            // brings the newest appended lines into view.
                            serviceOutputTextBox.SelectionLength = serviceOutputTextBox.TextLength;
                            serviceOutputTextBox.ScrollToCaret( );
                        }
                    }
                }

                // Clearing the checkbox while the service exists stops the heartbeat and then
                // uninstalls the service. Its output is handled the same way as the install
                // output.
                if ( (this.serviceCheckBox.Checked == false) && (directoryMonitorService != null) )
                {
                    ServiceHelper.StopServiceHeartbeat( );

                    string uninstallOutput = string.Empty;
                    DirectoryMonitorServiceInstaller.Uninstall( Program.ServiceName, out uninstallOutput );

                    if ( !string.IsNullOrEmpty( uninstallOutput ) )
                    {
                        if ( uninstallOutput.Contains( @"##EXCEPTION##" ) )
                        {
                            Log.Error( uninstallOutput );
                        }
                        else
                        {
                            Log.Info( uninstallOutput );
                        }
                        serviceOutputTextBox.AppendText( uninstallOutput );
                        serviceOutputTextBox.SelectionLength = serviceOutputTextBox.TextLength;
                        serviceOutputTextBox.ScrollToCaret( );
                    }
                }
            }
        }

        private void OnServiceStartStopLinkClick( object sender, EventArgs e )
        {
            // Disables the service controls and shows a wait cursor while the blocking start or
            // stop runs. The finally block re-enables them and refreshes the status, whether the
            // call succeeded or threw.
            Cursor = Cursors.WaitCursor;
            this.serviceStartStopButton.Enabled = false;
            this.groupBox1.Enabled = false;
            this.serviceCheckBox.Enabled = false;

            try
            {
                var directoryMonitorService = ServiceHelper.GetService( Program.ServiceName );
                // Stopped or StopPending starts the service, and Running stops it. In any other
                // state, such as Paused or StartPending, the click only triggers the status
                // refresh in finally.
                if ( (directoryMonitorService.Status == ServiceControllerStatus.Stopped) || (directoryMonitorService.Status == ServiceControllerStatus.StopPending) )
                {
                    ServiceHelper.StartService( Program.ServiceName, true, 10 );
                }
                else if ( directoryMonitorService.Status == ServiceControllerStatus.Running )
                {
                    bool isSuccessful = ServiceHelper.StopService( Program.ServiceName, true, 10 );
                }
            }
            catch ( InvalidOperationException ioex )
            {
                // The cursor is reset before the message box appears, so the dialog is not shown
                // under a wait cursor. Exception types other than these two propagate after
                // finally runs.
                this.Cursor = Cursors.Default;
                DialogResult dr = MessageBox.Show( ioex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0 );
            }
            catch ( System.ServiceProcess.TimeoutException tex )
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show( tex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, 0 );
            }
            finally
            {
                this.Cursor = Cursors.Default;
                serviceStartStopButton.Enabled = true;
                groupBox1.Enabled = true;
                serviceCheckBox.Enabled = true;

                UpdateServiceStatus( );
            }
        }

        private void OnUnlockButtonClick( object sender, EventArgs e )
        {
            // Only an unlocked check failure opens MainForm's unlock dialog. If the control is
            // unlocked afterwards, the checkbox and radio handlers are run again with this control
            // as sender.
            if ( ( this.CheckUnlocked( ) ) == false )
            {
                var mainForm = (MainForm)this.ParentForm.Owner;
                mainForm.ShowUnlockDialog( 1, string.Empty, 0 );
                if ( this.CheckUnlocked( ) )
                {
                    OnServiceCheckBoxCheckedChanged( this, EventArgs.Empty );
                    OnRadioButtonCheckedChanged( this, EventArgs.Empty );
                }
            }
        }

        private void OnUacPictureBoxClick( object sender, EventArgs e )
        {
            var msgResult = MessageBox.Show( string.Format( CultureInfo.CurrentCulture, Resources.MSG_FEATURE_UAC, ProductInfo.ProductName ),
                Resources.TITLE_FEATURE_UAC,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly );
            // OK restarts the program through Program.RestartElevated, and Cancel leaves
            // everything as it was. DefaultDesktopOnly shows the box on the active desktop.
            if ( msgResult == DialogResult.OK )
            {
                Program.RestartElevated( );
            }
        }

        private void OnServiceTimerTick( object sender, EventArgs e )
        {
            // Each tick re-reads the service state, so the status label follows changes made
            // outside this control.
            UpdateServiceStatus( );
        }

        /// <summary>
        /// Maps the service state to the label text, a label colour and the start/stop caption.
        /// Example: StartPending shows STARTING in olive (128,128,0) with the caption STOP_SERVICE.
        /// A missing service shows NOT_INSTALLED in grey and hides the button.
        /// </summary>
        private void UpdateServiceStatus( )
        {
            var directoryMonitorService = ServiceHelper.GetService( Program.ServiceName );

            if ( directoryMonitorService == null )
            {
                serviceStatusLabel.Text = Resources.NOT_INSTALLED;
                serviceStatusLabel.ForeColor = Color.FromArgb( 128, 128, 128 );
                serviceStartStopButton.Visible = false;
            }
            else
            {
                serviceStartStopButton.Visible = true;
                switch ( directoryMonitorService.Status )
                {
                    case ServiceControllerStatus.Running:
                        serviceStatusLabel.Text = Resources.RUNNING;
                        serviceStatusLabel.ForeColor = Color.FromArgb( 0, 0, 128 );
                        serviceStartStopButton.Text = Resources.STOP_SERVICE;
                        break;

                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.ContinuePending:
                        serviceStatusLabel.Text = Resources.STARTING;
                        serviceStatusLabel.ForeColor = Color.FromArgb( 128, 128, 0 );
                        serviceStartStopButton.Text = Resources.STOP_SERVICE;
                        break;

                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.Paused:
                        serviceStatusLabel.Text = Resources.PAUSED;
                        serviceStatusLabel.ForeColor = Color.FromArgb( 128, 128, 0 );
                        serviceStartStopButton.Text = Resources.CONTINUE_SERVICE;
                        break;

                    case ServiceControllerStatus.Stopped:
                    case ServiceControllerStatus.StopPending:
                        serviceStatusLabel.Text = Resources.STOPPED;
                        serviceStatusLabel.ForeColor = Color.FromArgb( 128, 0, 0 );
                        serviceStartStopButton.Text = Resources.START_SERVICE;
                        break;

                    // A state not listed above hides the start/stop button and shows UNKNOWN in
                    // black.
                    default:
                        serviceStatusLabel.Text = Resources.UNKNOWN;
                        serviceStatusLabel.ForeColor = Color.Black;
                        serviceStartStopButton.Visible = false;
                        break;
                }
            }
        }
    }
}
