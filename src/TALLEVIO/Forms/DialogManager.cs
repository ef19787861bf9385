/*
 * A WinForms user control that lets an elevated parent instance choose whether a Windows service,
 * named by ContextOptions.b_, is installed and under which account, and that shows and toggles the
 * service's running state. ExtractActivator first collects option values through by-ref helpers
 * and saves them with Config.ExtractActivator. It then compares the checkbox with whether the
 * service currently exists, and either reassigns credentials, installs the service or uninstalls
 * it. RefreshServiceStatus is shared by the timer tick and the start/stop handler, so the status
 * label and button text are rebuilt from a fresh ServiceController each time. Installer output is
 * both logged and appended to txtLog.
 */
using System.Diagnostics;
using System.Drawing;
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    /// <summary>
    /// User control to install, configure and control the directory monitoring service
    /// </summary>
    /// <remarks>
    /// The DialogManager works with the Config class to cache the state of the application between executions
    /// Each of the different selection methods will store the runtime state in the cache to be rendered on a later execution
    /// This way the user does not have to carry out the same configuraiton procedure each time the application executes
    /// </remarks>
    public sealed partial class DialogManager : UserControl
    {
        /// <summary>
        /// True when this instance is the parent process
        /// </summary>
        private bool isParent;

        /// <summary>
        /// Container that owns non-control components such as tmrStatus; Dispose releases it and
        /// everything added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpServiceAccount;
        private System.Windows.Forms.RadioButton rbSpecificUser;
        private System.Windows.Forms.RadioButton rbCurrentUser;
        private System.Windows.Forms.RadioButton rbNetworkService;
        private System.Windows.Forms.RadioButton rbLocalSystem;
        private System.Windows.Forms.PictureBox picUac;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.CheckBox chkInstallService;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label lblStatusCaption;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnStartStop;
        /// <summary>
        /// Each Tick calls RefreshServiceStatus; its interval is assigned in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer tmrStatus;
        /// <summary>
        /// Read-only text box that receives installer and uninstaller messages appended by
        /// ExtractActivator.
        /// </summary>
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label lblPassword;
        /// <summary>
        /// The password is read both for the specific-user account and for the current-user
        /// account, so the current user must enter their own password here.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;

        /// <summary>
        /// Constructor for the Monitor Dialog
        /// </summary>
        public DialogManager()
        {
            // Builds the controls and wires every event handler; no handler can run before this
            // completes.
            InitializeComponent();
        }

        /// <summary>
        /// Save the configuration and apply the service installation settings
        /// </summary>
        public void ExtractActivator()
        {
            // Only execute this for the parent
            if (!isParent || !UacHelper.IsProcessElevated())
            {
                // A child instance or a non-elevated process leaves both the saved configuration
                // and the service untouched.
                return;
            }

            // Each value starts as null and is passed by ref, so the helper can assign it before
            // it is forwarded to Config in this order.
            bool? option1 = null;
            GroupDictionary.ExtractActivator(ref option1);
            bool? option2 = null;
            GroupDictionary.ExtractActivator(ref option2);
            bool? option3 = null;
            GroupDictionary.ExtractActivator(ref option3);
            bool? option4 = null;
            GroupDictionary.ExtractActivator(ref option4);
            int? option5 = null;
            PcitureScope.ExtractActivator(ref option5);
            bool? option6 = null;
            GroupDictionary.ExtractActivator(ref option6);
            int? option7 = null;
            PcitureScope.ExtractActivator(ref option7);
            // The only value here read straight from a control; it reflects the checkbox at the
            // moment of saving.
            bool? installService = chkInstallService.Checked;
            bool? option8 = null;
            GroupDictionary.ExtractActivator(ref option8);
            int? option9 = null;
            PcitureScope.ExtractActivator(ref option9);
            DateTime? lastRun = null;
            BuilderTable.ExtractActivator(ref lastRun);
            bool? option10 = null;
            GroupDictionary.ExtractActivator(ref option10);

            // Arguments are positional, and three slots are passed as null, so reordering the
            // locals above changes which setting each value is saved as.
            Config.ExtractActivator(
                option1,
                option2,
                option3,
                option4,
                option5,
                option6,
                option7,
                installService,
                option8,
                null,
                null,
                null,
                option9,
                lastRun,
                option10);

            // Needs the control to sit on a form: ParentForm.Owner throws a NullReferenceException
            // if ParentForm is null.
            ClientEventArgs host = MenuItemTable.ExtractActivator(ParentForm.Owner);
            // A null service means it is not installed. Together with the checkbox this selects
            // one branch: checked and present reassigns credentials, checked and missing installs,
            // unchecked and present uninstalls, unchecked and missing does nothing.
            ServiceController service = ServiceHelper.GetService(ContextOptions.b_);
            if (chkInstallService.Checked)
            {
                if (service != null)
                {
                    // Check to see if we need to change the user credentials for service
                    string currentUserName = ServiceHelper.GetServiceUser(ContextOptions.b_);
                    // Each clause pairs a match in the service's current account name with a radio
                    // button that is not checked. If any clause holds, the service is stopped and
                    // given the account of whichever radio button is checked.
                    if ((currentUserName.IndexOf(MenuProvider.ExtractActivator(11827), (StringComparison)ToolbarInvoker.ExtractActivator(1784)) > ToolbarInvoker.ExtractActivator(1788) && !rbLocalSystem.Checked) ||
                        (currentUserName.IndexOf(MenuProvider.ExtractActivator(11850), (StringComparison)ToolbarInvoker.ExtractActivator(1792)) > ToolbarInvoker.ExtractActivator(1796) && !rbNetworkService.Checked) ||
                    (currentUserName.IndexOf(ContextOptions.b_, (StringComparison)ToolbarInvoker.ExtractActivator(1800)) > ToolbarInvoker.ExtractActivator(1804) && !rbCurrentUser.Checked))
                    {
                        // Stop service and update credentials
                        ServiceHelper.StopServiceHeartbeat();
                        // The heartbeat is stopped before the service itself, so the new account
                        // applies when the service is next started.
                        ServiceHelper.StopService(ContextOptions.b_, ToolbarInvoker.ExtractActivator(1808) != 0);

                        if (rbLocalSystem.Checked)
                        {
                            // The host shows a service-user warning before the service is switched
                            // to this built-in account.
                            DialogResult result = host.ShowMessage(ToolbarInvoker.ExtractActivator(1812) != 0, ContextLoader.MSG_SERVICE_USER, ContextLoader.WARNING, (HostMessageType)ToolbarInvoker.ExtractActivator(1816));
                            Log.Info(MenuProvider.ExtractActivator(11879));
                            // Built-in accounts are set with an empty password.
                            ServiceHelper.SetServiceCredentials(ContextOptions.b_, MenuProvider.ExtractActivator(11827), string.Empty);
                        }
                        else if (rbNetworkService.Checked)
                        {
                            DialogResult result = host.ShowMessage(ToolbarInvoker.ExtractActivator(1820) != 0, ContextLoader.MSG_SERVICE_USER, ContextLoader.WARNING, (HostMessageType)ToolbarInvoker.ExtractActivator(1824));
                            Log.Info(MenuProvider.ExtractActivator(11976));
                            ServiceHelper.SetServiceCredentials(ContextOptions.b_, MenuProvider.ExtractActivator(12079), string.Empty);
                        }
                        else if (rbSpecificUser.Checked)
                        {
                            // The specific-user branch takes both name and password from the text
                            // boxes and shows no warning, unlike the built-in branches.
                            Log.Info(MenuProvider.ExtractActivator(12134), txtUserName.Text);
                            ServiceHelper.SetServiceCredentials(ContextOptions.b_, txtUserName.Text, txtPassword.Text);
                        }
                        else if (rbCurrentUser.Checked)
                        {
                            Log.Info(MenuProvider.ExtractActivator(12221), ContextOptions.b_);
                            // The account name comes from IdentityHelper, but the password still
                            // comes from txtPassword.
                            ServiceHelper.SetServiceCredentials(ContextOptions.b_, IdentityHelper.GetCurrentUserName(), txtPassword.Text);
                        }
                    }
                }
            }

            // Installation also needs Config.CleanResource to be true. Otherwise a missing service
            // stays uninstalled even when the checkbox is checked.
            if (chkInstallService.Checked && service == null)
            {
                // Install service into specified mode
                if (Config.CleanResource)
                {
                    // Filled through the out parameter of the chosen installer. If no radio button
                    // is checked, no installer runs and nothing is logged.
                    string message = string.Empty;
                    if (rbLocalSystem.Checked)
                    {
                        DialogResult result = host.ShowMessage(ToolbarInvoker.ExtractActivator(1844) != 0, ContextLoader.MSG_SERVICE_USER, ContextLoader.WARNING, (HostMessageType)ToolbarInvoker.ExtractActivator(1848));
                        Log.Info(MenuProvider.ExtractActivator(12310));
                        DirectoryMonitorServiceInstaller.InstallAsLocalSystem(ContextOptions.b_, out message);
                    }
                    else if (rbNetworkService.Checked)
                    {
                        DialogResult result = host.ShowMessage(ToolbarInvoker.ExtractActivator(1852) != 0, ContextLoader.MSG_SERVICE_USER, ContextLoader.WARNING, (HostMessageType)ToolbarInvoker.ExtractActivator(1856));
                        Log.Info(MenuProvider.ExtractActivator(12401));
                        DirectoryMonitorServiceInstaller.InstallAsNetworkService(ContextOptions.b_, out message);
                    }
                    else if (rbSpecificUser.Checked)
                    {
                        DialogResult result = host.ShowMessage(ToolbarInvoker.ExtractActivator(1860) != 0, ContextLoader.MSG_SERVICE_USER, ContextLoader.WARNING, (HostMessageType)ToolbarInvoker.ExtractActivator(1864));
                        Log.Info(MenuProvider.ExtractActivator(12498), txtUserName.Text);
                        DirectoryMonitorServiceInstaller.InstallAsUser(ContextOptions.b_, txtUserName.Text, txtPassword.Text, out message);
                    }
                    else if (rbCurrentUser.Checked)
                    {
                        Log.Info(MenuProvider.ExtractActivator(12579), ContextOptions.b_);
                        DirectoryMonitorServiceInstaller.InstallAsUser(ContextOptions.b_, IdentityHelper.GetCurrentUserName(), txtPassword.Text, out message);
                    }

                    // Non-empty installer output goes both to the log and to txtLog. The selection
                    // and ScrollToCaret then bring the appended text into view.
                    if (!string.IsNullOrEmpty(message))
                    {
                        Log.Info(message);
                        txtLog.AppendText(message);
                        txtLog.SelectionLength = txtLog.TextLength;
                        txtLog.ScrollToCaret();
                    }
                }
            }

            // The uninstall path stops the heartbeat first, and Uninstall is given only the
            // service name.
            if (!chkInstallService.Checked && service != null)
            {
                // Stop and Uninstall
                ServiceHelper.StopServiceHeartbeat();

                string message = string.Empty;
                DirectoryMonitorServiceInstaller.Uninstall(ContextOptions.b_, out message);
                if (!string.IsNullOrEmpty(message))
                {
                    Log.Info(message);
                    txtLog.AppendText(message);
                    txtLog.SelectionLength = txtLog.TextLength;
                    txtLog.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Handle the help key needed to render the HTML help file
        /// </summary>
        /// <param name="msg">The message.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns>True if the key press is handled</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the key returned by ToolbarInvoker.ExtractActivator(1884) is handled here;
            // every other key goes to the base implementation.
            if (keyData == (Keys)ToolbarInvoker.ExtractActivator(1884))
            {
                try
                {
                    // The help namespace is opened through the shell. The returned Process is
                    // disposed at once, and a null return is allowed by the using statement.
                    using (Process.Start(helpProvider.HelpNamespace))
                    {
                        return ToolbarInvoker.ExtractActivator(1888) != 0;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // A Win32Exception, for example when the file is missing or has no associated
                    // program, is logged. Execution then falls through to base handling, so the
                    // key is not swallowed.
                    Log.Error(MenuProvider.ExtractActivator(7193), helpProvider.HelpNamespace);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Start or stop the service depending on its current state
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void StartStopButtonClick(object sender, EventArgs e)
        {
            // Sets the wait cursor and the enabled state of three controls before the service
            // call. The finally block sets them again whatever the outcome.
            Cursor = Cursors.WaitCursor;
            btnStartStop.Enabled = ToolbarInvoker.ExtractActivator(1972) != 0;
            grpServiceAccount.Enabled = ToolbarInvoker.ExtractActivator(1976) != 0;
            chkInstallService.Enabled = ToolbarInvoker.ExtractActivator(1980) != 0;
            try
            {
                try
                {
                    // The service is started in either of two matching states and stopped in a
                    // third; in any other state the click changes nothing.
                    ServiceController service = ServiceHelper.GetService(ContextOptions.b_);
                    if (service.Status == (ServiceControllerStatus)ToolbarInvoker.ExtractActivator(1984) || service.Status == (ServiceControllerStatus)ToolbarInvoker.ExtractActivator(1988))
                    {
                        bool started = ServiceHelper.StartService(ContextOptions.b_, ToolbarInvoker.ExtractActivator(1992) != 0, ToolbarInvoker.ExtractActivator(1996));
                    }
                    else if (service.Status == (ServiceControllerStatus)ToolbarInvoker.ExtractActivator(2000))
                    {
                        ServiceHelper.StopService(ContextOptions.b_, ToolbarInvoker.ExtractActivator(2004) != 0, ToolbarInvoker.ExtractActivator(2008));
                    }
                }
                catch (InvalidOperationException error)
                {
                    // The cursor is reset before the message box so the dialog does not appear
                    // with the wait cursor.
                    Cursor = Cursors.Default;
                    DialogResult result = MessageBox.Show(error.Message, ContextLoader.ERROR, (MessageBoxButtons)ToolbarInvoker.ExtractActivator(2012), (MessageBoxIcon)ToolbarInvoker.ExtractActivator(2016), (MessageBoxDefaultButton)ToolbarInvoker.ExtractActivator(2020), (MessageBoxOptions)ToolbarInvoker.ExtractActivator(2024));
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                btnStartStop.Enabled = ToolbarInvoker.ExtractActivator(2028) != 0;
                grpServiceAccount.Enabled = ToolbarInvoker.ExtractActivator(2032) != 0;
                chkInstallService.Enabled = ToolbarInvoker.ExtractActivator(2036) != 0;
                // Refreshing inside finally keeps the label and button text in step with the
                // service, even after a failed start or stop.
                RefreshServiceStatus();
            }
        }

        /// <summary>
        /// Show the unlock dialog and refresh the state once unlocked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void UnlockButtonClick(object sender, EventArgs e)
        {
            // The unlock dialog is shown only while jw() returns false.
            if (!jw())
            {
                MenuItemTable.ExtractActivator(ParentForm.Owner).ShowUnlockDialog((short)ToolbarInvoker.ExtractActivator(2040), string.Empty, ToolbarInvoker.ExtractActivator(2044));
                // jw() is checked again after the dialog. If it now returns true, both handlers
                // are called directly with this control as sender and empty arguments.
                if (jw())
                {
                    DeployProject(this, EventArgs.Empty);
                    DetachIcon(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Explain the UAC feature and elevate on confirmation
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void UacPictureClick(object sender, EventArgs e)
        {
            // The message is formatted in the current culture with the product name inserted.
            // Elevation proceeds only when the dialog result equals the DialogResult returned by
            // ToolbarInvoker.ExtractActivator(2072).
            if ((DialogResult)ToolbarInvoker.ExtractActivator(2072) == MessageBox.Show(string.Format(
                System.Globalization.CultureInfo.CurrentCulture,
                ContextLoader.MSG_FEATURE_UAC,
                ProductInfo.ProductName),
                ContextLoader.TITLE_FEATURE_UAC,
                (MessageBoxButtons)ToolbarInvoker.ExtractActivator(2056),
                (MessageBoxIcon)ToolbarInvoker.ExtractActivator(2060),
                (MessageBoxDefaultButton)ToolbarInvoker.ExtractActivator(2064),
                (MessageBoxOptions)ToolbarInvoker.ExtractActivator(2068)))
            {
                bool elevated = ContextOptions.ExtractActivator();
            }
        }

        /// <summary>
        /// query each tick event of timer for current status of service
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void StatusTimerTick(object sender, EventArgs e)
        {
            // Polls the service on every tick, so changes made outside this control, such as
            // through the services console, appear without user action.
            RefreshServiceStatus();
        }

        /// <summary>
        /// Show the current status of the service
        /// </summary>
        private void RefreshServiceStatus()
        {
            // A new ServiceController is fetched on every call. Null means not installed: the
            // label turns red, the button visibility is set and the method returns before the
            // switch.
            ServiceController service = ServiceHelper.GetService(ContextOptions.b_);
            if (service == null)
            {
                lblStatus.Text = ContextLoader.NOT_INSTALLED;
                lblStatus.ForeColor = Color.Red;
                btnStartStop.Visible = ToolbarInvoker.ExtractActivator(2088) != 0;
                return;
            }

            btnStartStop.Visible = ToolbarInvoker.ExtractActivator(2092) != 0;

            // Pending states are grouped with the state they lead to. For example, StopPending
            // shows STOPPED in red with a START_SERVICE button, and ContinuePending shows STARTING
            // with STOP_SERVICE.
            switch (service.Status)
            {
                case ServiceControllerStatus.Running:
                    lblStatus.Text = ContextLoader.RUNNING;
                    lblStatus.ForeColor = Color.Green;
                    btnStartStop.Text = ContextLoader.STOP_SERVICE;
                    break;
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.ContinuePending:
                    lblStatus.Text = ContextLoader.STARTING;
                    lblStatus.ForeColor = Color.Blue;
                    btnStartStop.Text = ContextLoader.STOP_SERVICE;
                    break;
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    lblStatus.Text = ContextLoader.PAUSED;
                    lblStatus.ForeColor = Color.DarkOrange;
                    btnStartStop.Text = ContextLoader.CONTINUE_SERVICE;
                    break;
                case ServiceControllerStatus.Stopped:
                case ServiceControllerStatus.StopPending:
                    lblStatus.Text = ContextLoader.STOPPED;
                    lblStatus.ForeColor = Color.Red;
                    btnStartStop.Text = ContextLoader.START_SERVICE;
                    break;
                // All seven ServiceControllerStatus members are handled above, so this branch runs
                // only for a value outside the enum.
                default:
                    lblStatus.Text = ContextLoader.UNKNOWN;
                    lblStatus.ForeColor = Color.Black;
                    btnStartStop.Visible = ToolbarInvoker.ExtractActivator(2100) != 0;
                    break;
            }
        }

        #region Visual Designer

        /// <summary>
        /// Disposed objects
        /// </summary>
        /// <param name="disposing">Dispose state</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the container releases components such as the timer, and the
            // base call then disposes the child controls.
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
        /// Render the monitor monitor dialog
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(Type.GetTypeFromHandle(FileResolver.ExtractActivator()));
            grpServiceAccount = new System.Windows.Forms.GroupBox();
            lblPassword = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            lblUserName = new System.Windows.Forms.Label();
            txtUserName = new System.Windows.Forms.TextBox();
            rbSpecificUser = new System.Windows.Forms.RadioButton();
            rbCurrentUser = new System.Windows.Forms.RadioButton();
            rbNetworkService = new System.Windows.Forms.RadioButton();
            rbLocalSystem = new System.Windows.Forms.RadioButton();
            picUac = new System.Windows.Forms.PictureBox();
            btnUnlock = new System.Windows.Forms.Button();
            chkInstallService = new System.Windows.Forms.CheckBox();
            helpProvider = new System.Windows.Forms.HelpProvider();
            lblStatusCaption = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            btnStartStop = new System.Windows.Forms.Button();
            txtLog = new System.Windows.Forms.TextBox();
            tmrStatus = new System.Windows.Forms.Timer(components);
            grpServiceAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picUac)).BeginInit();
            SuspendLayout();
            //
            // grpServiceAccount
            //
            resources.ApplyResources(grpServiceAccount, MenuProvider.ExtractActivator(12658));
            grpServiceAccount.Controls.Add(lblPassword);
            grpServiceAccount.Controls.Add(txtPassword);
            grpServiceAccount.Controls.Add(lblUserName);
            grpServiceAccount.Controls.Add(txtUserName);
            grpServiceAccount.Controls.Add(rbSpecificUser);
            grpServiceAccount.Controls.Add(rbCurrentUser);
            grpServiceAccount.Controls.Add(rbNetworkService);
            grpServiceAccount.Controls.Add(rbLocalSystem);
            grpServiceAccount.Name = MenuProvider.ExtractActivator(12658);
            helpProvider.SetShowHelp(grpServiceAccount, (bool)resources.GetObject(MenuProvider.ExtractActivator(12689)));
            grpServiceAccount.TabStop = ToolbarInvoker.ExtractActivator(2104) != 0;
            // 
            // lblPassword
            // 
            resources.ApplyResources(lblPassword, MenuProvider.ExtractActivator(10994));
            lblPassword.Name = MenuProvider.ExtractActivator(10994);
            helpProvider.SetShowHelp(lblPassword, (bool)resources.GetObject(MenuProvider.ExtractActivator(12738)));
            // 
            // txtPassword
            // 
            resources.ApplyResources(txtPassword, MenuProvider.ExtractActivator(10684));
            txtPassword.Name = MenuProvider.ExtractActivator(10684);
            helpProvider.SetShowHelp(txtPassword, (bool)resources.GetObject(MenuProvider.ExtractActivator(12783)));
            txtPassword.UseSystemPasswordChar = ToolbarInvoker.ExtractActivator(2108) != 0;
            // 
            // lblUserName
            // 
            resources.ApplyResources(lblUserName, MenuProvider.ExtractActivator(11021));
            lblUserName.Name = MenuProvider.ExtractActivator(11021);
            helpProvider.SetShowHelp(lblUserName, (bool)resources.GetObject(MenuProvider.ExtractActivator(12832)));
            // 
            // txtUserName
            // 
            resources.ApplyResources(txtUserName, MenuProvider.ExtractActivator(10653));
            txtUserName.Name = MenuProvider.ExtractActivator(10653);
            helpProvider.SetShowHelp(txtUserName, (bool)resources.GetObject(MenuProvider.ExtractActivator(12877)));
            // 
            // rbSpecificUser
            // 
            resources.ApplyResources(rbSpecificUser, MenuProvider.ExtractActivator(12926));
            rbSpecificUser.Name = MenuProvider.ExtractActivator(12926);
            helpProvider.SetShowHelp(rbSpecificUser, (bool)resources.GetObject(MenuProvider.ExtractActivator(12961)));
            rbSpecificUser.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2112) != 0;
            rbSpecificUser.CheckedChanged += new System.EventHandler(DetachIcon);
            // 
            // rbCurrentUser
            // 
            resources.ApplyResources(rbCurrentUser, MenuProvider.ExtractActivator(13014));
            rbCurrentUser.Name = MenuProvider.ExtractActivator(13014);
            helpProvider.SetShowHelp(rbCurrentUser, (bool)resources.GetObject(MenuProvider.ExtractActivator(13065)));
            rbCurrentUser.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2116) != 0;
            rbCurrentUser.CheckedChanged += new System.EventHandler(DetachIcon);
            // 
            // rbNetworkService
            // 
            resources.ApplyResources(rbNetworkService, MenuProvider.ExtractActivator(13134));
            rbNetworkService.Name = MenuProvider.ExtractActivator(13134);
            helpProvider.SetShowHelp(rbNetworkService, (bool)resources.GetObject(MenuProvider.ExtractActivator(13185)));
            rbNetworkService.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2120) != 0;
            rbNetworkService.CheckedChanged += new System.EventHandler(DetachIcon);
            // 
            // rbLocalSystem
            // 
            resources.ApplyResources(rbLocalSystem, MenuProvider.ExtractActivator(13254));
            rbLocalSystem.Name = MenuProvider.ExtractActivator(13254);
            helpProvider.SetShowHelp(rbLocalSystem, (bool)resources.GetObject(MenuProvider.ExtractActivator(13299)));
            rbLocalSystem.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2124) != 0;
            rbLocalSystem.CheckedChanged += new System.EventHandler(DetachIcon);
            // 
            // picUac
            // 
            picUac.Image = ContextLoader.uac;
            resources.ApplyResources(picUac, MenuProvider.ExtractActivator(13362));
            picUac.Name = MenuProvider.ExtractActivator(13362);
            helpProvider.SetShowHelp(picUac, (bool)resources.GetObject(MenuProvider.ExtractActivator(13403)));
            picUac.TabStop = ToolbarInvoker.ExtractActivator(2128) != 0;
            picUac.Click += new System.EventHandler(UacPictureClick);
            //
            // btnUnlock
            //
            btnUnlock.Image = ContextLoader.lock_open;
            resources.ApplyResources(btnUnlock, MenuProvider.ExtractActivator(13462));
            btnUnlock.Name = MenuProvider.ExtractActivator(13462);
            helpProvider.SetShowHelp(btnUnlock, (bool)resources.GetObject(MenuProvider.ExtractActivator(13487)));
            btnUnlock.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2132) != 0;
            btnUnlock.Click += new System.EventHandler(UnlockButtonClick);
            // 
            // chkInstallService
            // 
            resources.ApplyResources(chkInstallService, MenuProvider.ExtractActivator(13530));
            chkInstallService.Name = MenuProvider.ExtractActivator(13530);
            helpProvider.SetShowHelp(chkInstallService, (bool)resources.GetObject(MenuProvider.ExtractActivator(13571)));
            chkInstallService.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2136) != 0;
            chkInstallService.CheckedChanged += new System.EventHandler(DeployProject);
            // 
            // helpProvider
            // 
            resources.ApplyResources(helpProvider, MenuProvider.ExtractActivator(13630));
            // 
            // lblStatusCaption
            // 
            resources.ApplyResources(lblStatusCaption, MenuProvider.ExtractActivator(13655));
            lblStatusCaption.Name = MenuProvider.ExtractActivator(13655);
            helpProvider.SetShowHelp(lblStatusCaption, (bool)resources.GetObject(MenuProvider.ExtractActivator(13692)));
            // 
            // lblStatus
            // 
            resources.ApplyResources(lblStatus, MenuProvider.ExtractActivator(13747));
            lblStatus.Name = MenuProvider.ExtractActivator(13747);
            helpProvider.SetShowHelp(lblStatus, (bool)resources.GetObject(MenuProvider.ExtractActivator(13784)));
            // 
            // btnStartStop
            // 
            resources.ApplyResources(btnStartStop, MenuProvider.ExtractActivator(13839));
            btnStartStop.Name = MenuProvider.ExtractActivator(13839);
            helpProvider.SetShowHelp(btnStartStop, (bool)resources.GetObject(MenuProvider.ExtractActivator(13870)));
            btnStartStop.UseVisualStyleBackColor = ToolbarInvoker.ExtractActivator(2140) != 0;
            btnStartStop.Click += new System.EventHandler(StartStopButtonClick);
            // 
            // txtLog
            // 
            resources.ApplyResources(txtLog, MenuProvider.ExtractActivator(13919));
            txtLog.BackColor = System.Drawing.SystemColors.Window;
            txtLog.Name = MenuProvider.ExtractActivator(13919);
            txtLog.ReadOnly = ToolbarInvoker.ExtractActivator(2144) != 0;
            helpProvider.SetShowHelp(txtLog, (bool)resources.GetObject(MenuProvider.ExtractActivator(13954)));
            // 
            // tmrStatus
            // 
            tmrStatus.Interval = ToolbarInvoker.ExtractActivator(2148);
            tmrStatus.Tick += new System.EventHandler(StatusTimerTick);
            // 
            // DialogManager
            // 
            resources.ApplyResources(this, MenuProvider.ExtractActivator(1031));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ToolbarInvoker.ExtractActivator(2152);
            Controls.Add(txtLog);
            Controls.Add(btnStartStop);
            Controls.Add(lblStatusCaption);
            Controls.Add(lblStatus);
            Controls.Add(picUac);
            Controls.Add(btnUnlock);
            Controls.Add(chkInstallService);
            Controls.Add(grpServiceAccount);
            MinimumSize = new Size(ToolbarInvoker.ExtractActivator(2156), ToolbarInvoker.ExtractActivator(2160));
            Name = MenuProvider.ExtractActivator(14007);
            helpProvider.SetShowHelp(this, (bool)resources.GetObject(MenuProvider.ExtractActivator(14030)));
            Load += new System.EventHandler(ExtractActivator);
            grpServiceAccount.ResumeLayout(ToolbarInvoker.ExtractActivator(2164) != 0);
            grpServiceAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picUac)).EndInit();
            ResumeLayout(ToolbarInvoker.ExtractActivator(2168) != 0);
            PerformLayout();
        }

        #endregion
    }
}
