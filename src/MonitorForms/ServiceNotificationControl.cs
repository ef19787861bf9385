/*
 * Lets the user choose whether the monitor runs as a Windows service and under which of four
 * accounts, and shows that service's current state. ValidateInput checks only the account fields,
 * and ApplySelectedAction does not call it. Both do nothing while isLoaded is false or TreeHolder
 * returns false. ApplySelectedAction saves the run-as-service flag, then installs, changes the
 * account of, or uninstalls the service, depending on the checkbox and on whether InstanceSlot29
 * returns a service for PluginHostState.ServiceName. The start/stop click and the timer tick both
 * end in UpdateServiceStatus, which keeps the status label and button in step with the service.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Config;

namespace MonitorForms
{
  public sealed partial class ServiceNotificationControl : UserControl
  {
    #region Fields

    /// <summary>
    /// Gates both public methods; while it is false they clear the error icons and then skip all
    /// checks and actions.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Owns the timer and the error provider, so Dispose releases them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox accountGroupBox;
    private System.Windows.Forms.RadioButton userAccountRadioButton;
    private System.Windows.Forms.RadioButton currentUserRadioButton;
    private System.Windows.Forms.RadioButton localServiceRadioButton;
    private System.Windows.Forms.RadioButton localSystemRadioButton;
    private System.Windows.Forms.PictureBox servicesPictureBox;
    private System.Windows.Forms.Button configButton;
    private System.Windows.Forms.CheckBox runAsServiceCheckBox;
    private System.Windows.Forms.HelpProvider helpProvider;
    private System.Windows.Forms.Label statusCaptionLabel;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.Button startStopButton;
    private System.Windows.Forms.Timer statusTimer;
    private System.Windows.Forms.TextBox outputTextBox;
    private System.Windows.Forms.Label passwordLabel;
    private System.Windows.Forms.TextBox passwordTextBox;
    private System.Windows.Forms.Label userNameLabel;
    private System.Windows.Forms.TextBox userNameTextBox;
    private System.Windows.Forms.ErrorProvider errorProvider;

    #endregion

    /// <summary>
    /// Only builds the controls; no service query runs until the timer ticks or a button is
    /// clicked.
    /// </summary>
    public ServiceNotificationControl()
    {
      InitializeComponent();
    }

    #region Public methods

    /// <summary>
    /// Returns true unless run-as-service is checked with an account choice whose fields are blank;
    /// when it is not loaded, or TreeHolder returns false, it returns true without checking
    /// anything.
    /// </summary>
    public bool ValidateInput()
    {
      this.errorProvider.Clear();

      if (this.isLoaded
          && TreeHolder.Invoke()
          && this.runAsServiceCheckBox.Checked)
      {
        // Both fields are tested before returning, so a blank user name and a blank password each
        // get an error icon in one pass.
        if (this.userAccountRadioButton.Checked)
        {
          if (String.IsNullOrWhiteSpace(this.userNameTextBox.Text))
          {
            this.errorProvider.SetError(this.userNameTextBox, RetryHolder.Invoke());
          }

          if (String.IsNullOrWhiteSpace(this.passwordTextBox.Text))
          {
            this.errorProvider.SetError(this.passwordTextBox, RetryHolder.Invoke());
          }

          // Whitespace-only text counts as blank; for example, a user name of "  " fails here.
          if (String.IsNullOrWhiteSpace(this.userNameTextBox.Text)
              || String.IsNullOrWhiteSpace(this.passwordTextBox.Text))
          {
            return false;
          }
        }
        
        // The current-user choice needs only a password; the user name box is ignored.
        if (this.currentUserRadioButton.Checked)
        {
          if (String.IsNullOrWhiteSpace(this.passwordTextBox.Text))
          {
            this.errorProvider.SetError(this.passwordTextBox, RetryHolder.Invoke());
            return false;
          }
        }
      }
      
      return true;
    }

    /// <summary>
    /// Needs ParentForm to be non-null, because its Owner is read below; hostForm itself may be
    /// null if that owner is not a MonitoringHostForm.
    /// </summary>
    public void ApplySelectedAction()
    {
      this.errorProvider.Clear();

      if (!this.isLoaded || !TreeHolder.Invoke())
      {
        return;
      }

      var runAsService = this.runAsServiceCheckBox.Checked;

      // Only the run-as-service flag is passed; every other setting argument is null.
      SyroNor.DirectoryMonitor.UI.Config.Save(
          null, null, null,
          null, null, null,
          null,
          runAsService,
          null, null, null, null, null, null, null, null
          );

      var hostForm = this.ParentForm.Owner as MonitoringHostForm;
      
      var service = InstanceSlot29.Invoke(PluginHostState.ServiceName);

      // Three cases follow: checked with an existing service changes the account, checked with no
      // service installs, and unchecked with a service uninstalls. Unchecked with no service does
      // nothing.
      if (this.runAsServiceCheckBox.Checked && service != null)
      {
        var serviceAccount =
            Reporter.Invoke(PluginHostState.ServiceName);

        // Acts only when the account reported by Reporter matches one of three choices whose radio
        // button is no longer checked. The user-account button has no clause of its own, so
        // picking it takes effect only when one of these three matches.
        if ((serviceAccount.IndexOf(
                StringTable.GetString(22702), StringComparison.OrdinalIgnoreCase) > -1
             && !this.localSystemRadioButton.Checked)
            || (serviceAccount.IndexOf(
                StringTable.GetString(22725), StringComparison.OrdinalIgnoreCase) > -1
                && !this.localServiceRadioButton.Checked)
            || (serviceAccount.IndexOf(
                PluginHostState.ServiceName, StringComparison.OrdinalIgnoreCase) > -1
                && !this.currentUserRadioButton.Checked))
        {
          // PriorityGate and EditorMode run before the new account is set by Scroller in the
          // branches below.
          PriorityGate.Invoke();

          var stopped =
              EditorMode.Invoke(PluginHostState.ServiceName, true);

          if (this.localSystemRadioButton.Checked)
          {
            AppSplash.Show(
                hostForm, false, CookieHolder.Invoke(),
                LayoutHolder.Invoke(), HostMessageType.SwitchToLocalSystem);

            Crawler.Invoke(
                StringTable.GetString(22754));

            // The local system choice passes an empty password.
            Scroller.Invoke(
                    PluginHostState.ServiceName,
                    StringTable.GetString(22702),
                    String.Empty);
          }

          else if (this.localServiceRadioButton.Checked)
          {
            AppSplash.Show(
                hostForm, false, CookieHolder.Invoke(),
                LayoutHolder.Invoke(), HostMessageType.SwitchToLocalService);

            Crawler.Invoke(
                StringTable.GetString(22851));

            Scroller.Invoke(
                    PluginHostState.ServiceName,
                    StringTable.GetString(22954),
                    String.Empty);
          }

          else if (this.userAccountRadioButton.Checked)
          {
            // The user name is passed as the argument to the format string, which is logged before
            // the account is changed.
            CurrencyHolder.Invoke(
                StringTable.GetString(23009),
                new[] { this.userNameTextBox.Text });

            Scroller.Invoke(
                    PluginHostState.ServiceName,
                    this.userNameTextBox.Text,
                    this.passwordTextBox.Text);
          }

          else if (this.currentUserRadioButton.Checked)
          {
            CurrencyHolder.Invoke(
                StringTable.GetString(23096),
                new[] { PluginHostState.ServiceName });

            // For the current user, the name comes from Parser and the password from the text box.
            Scroller.Invoke(
                    PluginHostState.ServiceName,
                    Parser.Invoke(),
                    this.passwordTextBox.Text);
          }
        }
      }

      if (this.runAsServiceCheckBox.Checked && service == null)
      {
        // Installation happens only when a saved configuration exists; otherwise output stays
        // empty and nothing is shown.
        if (SyroNor.DirectoryMonitor.UI.Config.Exists)
        {
          string output = String.Empty;

          if (this.localSystemRadioButton.Checked)
          {
            AppSplash.Show(
                hostForm, false, CookieHolder.Invoke(),
                LayoutHolder.Invoke(), HostMessageType.InstallAsLocalSystem);

            Crawler.Invoke(
                StringTable.GetString(23185));

            output = IndexBuilder.Invoke(
                PluginHostState.ServiceName);
          }

          else if (this.localServiceRadioButton.Checked)
          {
            AppSplash.Show(
                hostForm, false, CookieHolder.Invoke(),
                LayoutHolder.Invoke(), HostMessageType.InstallAsLocalService);

            Crawler.Invoke(
                StringTable.GetString(23276));

            output = DisplayFormat.Invoke(
                PluginHostState.ServiceName);
          }

          else if (this.userAccountRadioButton.Checked)
          {
            AppSplash.Show(
                hostForm, false, CookieHolder.Invoke(),
                LayoutHolder.Invoke(), HostMessageType.InstallAsUser);

            CurrencyHolder.Invoke(
                StringTable.GetString(23373),
                new[] { this.userNameTextBox.Text });

            output = NetworkProbe.Invoke(
                PluginHostState.ServiceName,
                this.userNameTextBox.Text,
                this.passwordTextBox.Text);
          }

          else if (this.currentUserRadioButton.Checked)
          {
            CurrencyHolder.Invoke(
                StringTable.GetString(23454),
                new[] { PluginHostState.ServiceName });

            output = NetworkProbe.Invoke(
                PluginHostState.ServiceName,
                Parser.Invoke(),
                this.passwordTextBox.Text);
          }

          // Output that contains the StringTable(23533) text goes to InstanceSlot81; any other
          // text goes to Crawler. Either way it is appended to the box.
          if (!String.IsNullOrEmpty(output))
          {
            if (output.Contains(StringTable.GetString(23533)))
            {
              InstanceSlot81.Invoke(output);
            }
            else
            {
              Crawler.Invoke(output);
            }

            this.outputTextBox.AppendText(output);
            // Selecting to the end and scrolling to the caret keeps the newest output in view.
            this.outputTextBox.SelectionLength = this.outputTextBox.TextLength;
            this.outputTextBox.ScrollToCaret();
          }
        }
      }

      // An existing service is uninstalled when the box is cleared, after PriorityGate runs as in
      // the reconfigure path.
      if (!this.runAsServiceCheckBox.Checked && service != null)
      {
        PriorityGate.Invoke();

        var uninstallOutput = InstanceSlot31.Invoke(
            PluginHostState.ServiceName);

        if (!String.IsNullOrEmpty(uninstallOutput))
        {
          if (uninstallOutput.Contains(StringTable.GetString(23533)))
          {
            InstanceSlot81.Invoke(uninstallOutput);
          }
          else
          {
            Crawler.Invoke(uninstallOutput);
          }
          
          this.outputTextBox.AppendText(uninstallOutput);
          this.outputTextBox.SelectionLength = this.outputTextBox.TextLength;
          this.outputTextBox.ScrollToCaret();
        }
      }
    }

    #endregion

    #region Protected overridden methods

    /// <summary>
    /// Returns true for F1 whatever helpShown is, so the key is never passed to the base handler.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == Keys.F1)
      {
        bool helpShown = InstanceSlot58.Invoke(this.helpProvider.HelpNamespace);
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Disables the inputs during the call so the account cannot change while the service is being
    /// started or stopped.
    /// </summary>
    private void StartStopButton_Click(Object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;

      this.startStopButton.Enabled = false;
      this.accountGroupBox.Enabled = false;
      this.runAsServiceCheckBox.Enabled = false;

      try
      {
        // The button is made visible only when UpdateServiceStatus finds a service, so a service
        // is expected here.
        var service = InstanceSlot29.Invoke(PluginHostState.ServiceName);

        // Paused and Stopped both lead to a start. Running leads to a stop. Pending states fall
        // through and nothing is requested.
        if (service.Status == ServiceControllerStatus.Paused
            || service.Status == ServiceControllerStatus.Stopped)
        {
          var started = InstanceSlot46.Invoke(
              PluginHostState.ServiceName, true, Int32.MaxValue);
        }

        else if (service.Status == ServiceControllerStatus.Running)
        {
          var stopped = InstanceSlot80.Invoke(
              PluginHostState.ServiceName, true, Int32.MaxValue);
        }
      }
      catch (InvalidOperationException invalidOperationException)
      {
        // The cursor is reset before the message box so the dialog does not show a wait cursor;
        // finally resets it again.
        this.Cursor = Cursors.Default;

        DialogResult invalidOperationResult = MessageBox.Show(invalidOperationException.Message,
            Measurer.Invoke(), MessageBoxButtons.OK, MessageBoxIcon.Warning,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
      }
      catch (System.ServiceProcess.TimeoutException timeoutException)
      {
        this.Cursor = Cursors.Default;

        DialogResult timeoutResult = MessageBox.Show(timeoutException.Message,
            Measurer.Invoke(), MessageBoxButtons.OK, MessageBoxIcon.Warning,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
      }
      finally
      {
        // Runs on success and on the two caught exceptions, so the controls are always re-enabled
        // and the status is refreshed.
        this.Cursor = Cursors.Default;

        this.startStopButton.Enabled = true;
        this.accountGroupBox.Enabled = true;
        this.runAsServiceCheckBox.Enabled = true;

        UpdateServiceStatus();
      }
    }

    /// <summary>
    /// Does nothing if a configuration already exists. Otherwise it shows the KernelProbe dialog.
    /// </summary>
    private void ConfigButton_Click(Object sender, EventArgs e)
    {
      if (!HasConfiguration())
      {
        KernelProbe.Show(
            this.ParentForm.Owner as MonitoringHostForm, String.Empty, 0);

        // If the dialog created a configuration, both change handlers are run again so that
        // controls depending on the checkbox and the radio buttons are refreshed.
        if (HasConfiguration())
        {
          RunAsServiceCheckBox_CheckedChanged(this, EventArgs.Empty);
          AccountRadioButton_CheckedChanged(this, EventArgs.Empty);
        }
      }
    }

    private void ServicesPictureBox_Click(Object sender, EventArgs e)
    {
      var culture = CultureInfo.CurrentCulture;

      var messageFormat = MenuBarHolder.Invoke();

      // The prompt is built with the current culture from MenuBarHolder's format and
      // InstanceSlot18's value; PluginHostState.Open runs only on OK.
      if (MessageBox.Show(String.Format(culture, messageFormat,
              InstanceSlot18.Invoke()), MonitorHolder.Invoke(),
          MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.OK)
      {
        var opened = PluginHostState.Open();
      }
    }

    /// <summary>
    /// With Interval at 1000, this refreshes the status about once a second while the timer is
    /// enabled.
    /// </summary>
    private void StatusTimer_Tick(Object sender, EventArgs e)
    {
      UpdateServiceStatus();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// With no service, the label shows InstanceSlot47 in gray and the start/stop button is hidden.
    /// </summary>
    private void UpdateServiceStatus()
    {
      var service = InstanceSlot29.Invoke(PluginHostState.ServiceName);

      if (service == null)
      {
        this.statusLabel.Text = InstanceSlot47.Invoke();
        this.statusLabel.ForeColor = Color.FromArgb(129, 129, 129);

        this.startStopButton.Visible = false;
      }

      else
      {
        this.startStopButton.Visible = true;

        switch (service.Status)
        {
          // Running and the two pending-start states set the same button text, the one
          // StartStopButton_Click treats as a stop.
          case ServiceControllerStatus.Running:

            this.statusLabel.Text = InstanceSlot03.Invoke();
            this.statusLabel.ForeColor = Color.FromArgb(0, 0, 160);

            this.startStopButton.Text = CacheRegion.Invoke();

            break;

          case ServiceControllerStatus.StartPending:
          case ServiceControllerStatus.ContinuePending:

            this.statusLabel.Text = Handler.Invoke();
            this.statusLabel.ForeColor = Color.FromArgb(0, 128, 0);

            this.startStopButton.Text = CacheRegion.Invoke();

            break;

          // Paused and PausePending share one text. A click on PausePending sends no request,
          // because the handler only acts on Paused, Stopped or Running.
          case ServiceControllerStatus.PausePending:
          case ServiceControllerStatus.Paused:

            this.statusLabel.Text = ValidationHolder.Invoke();
            this.statusLabel.ForeColor = Color.Black;

            this.startStopButton.Text = InstanceSlot43.Invoke();

            break;

          // StopPending looks like Stopped here, but a click while it is pending sends no request.
          case ServiceControllerStatus.Stopped:
          case ServiceControllerStatus.StopPending:

            this.statusLabel.Text = TaskHolder.Invoke();
            this.statusLabel.ForeColor = Color.FromArgb(160, 0, 0);

            this.startStopButton.Text = EventHolder.Invoke();

            break;

          // Any other status hides the button, so no start or stop can be requested.
          default:

            this.statusLabel.Text = StatusHolder.Invoke();
            this.statusLabel.ForeColor = Color.Black;

            this.startStopButton.Visible = false;

            break;
        }
      }
    }

    #endregion

    #region Disposal

    /// <summary>
    /// Disposing components also releases the timer and the error provider registered with it.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Each control gets its layout and extender values from the resource file, keyed by the
    /// control's name. Layout and initialization are suspended until every control is added, then
    /// resumed once.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceNotificationControl));

      this.accountGroupBox = new System.Windows.Forms.GroupBox();

      this.passwordLabel = new System.Windows.Forms.Label();
      this.passwordTextBox = new System.Windows.Forms.TextBox();

      this.userNameLabel = new System.Windows.Forms.Label();
      this.userNameTextBox = new System.Windows.Forms.TextBox();

      this.userAccountRadioButton = new System.Windows.Forms.RadioButton();
      this.currentUserRadioButton = new System.Windows.Forms.RadioButton();
      this.localServiceRadioButton = new System.Windows.Forms.RadioButton();
      this.localSystemRadioButton = new System.Windows.Forms.RadioButton();

      this.servicesPictureBox = new System.Windows.Forms.PictureBox();
      this.configButton = new System.Windows.Forms.Button();

      this.runAsServiceCheckBox = new System.Windows.Forms.CheckBox();
      this.helpProvider = new System.Windows.Forms.HelpProvider();

      this.statusCaptionLabel = new System.Windows.Forms.Label();
      this.statusLabel = new System.Windows.Forms.Label();

      this.startStopButton = new System.Windows.Forms.Button();

      this.outputTextBox = new System.Windows.Forms.TextBox();

      this.statusTimer = new System.Windows.Forms.Timer(this.components);

      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);

      this.accountGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.servicesPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
      this.SuspendLayout();

      resources.ApplyResources(
          this.accountGroupBox, StringTable.GetString(23586));

      this.accountGroupBox.Controls.Add(this.passwordLabel);
      this.accountGroupBox.Controls.Add(this.passwordTextBox);

      this.accountGroupBox.Controls.Add(this.userNameLabel);
      this.accountGroupBox.Controls.Add(this.userNameTextBox);

      this.accountGroupBox.Controls.Add(this.userAccountRadioButton);
      this.accountGroupBox.Controls.Add(this.currentUserRadioButton);
      this.accountGroupBox.Controls.Add(this.localServiceRadioButton);
      this.accountGroupBox.Controls.Add(this.localSystemRadioButton);

      this.errorProvider.SetError(
          this.accountGroupBox, resources.GetString(
              StringTable.GetString(23617)));
      this.helpProvider.SetHelpKeyword(
          this.accountGroupBox, resources.GetString(
              StringTable.GetString(23660)));

      this.helpProvider.SetHelpNavigator(
          this.accountGroupBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(23715))));

      this.helpProvider.SetHelpString(
          this.accountGroupBox, resources.GetString(
              StringTable.GetString(23774)));

      this.errorProvider.SetIconAlignment(
          this.accountGroupBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(23827))))));

      this.errorProvider.SetIconPadding(
          this.accountGroupBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(23886)))))));

      this.accountGroupBox.Name = StringTable.GetString(23586);

      this.helpProvider.SetShowHelp(
          this.accountGroupBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(23941))))));

      this.accountGroupBox.TabStop = false;

      resources.ApplyResources(
          this.passwordLabel, StringTable.GetString(21382));

      this.errorProvider.SetError(
          this.passwordLabel, resources.GetString(
              StringTable.GetString(23990)));
      this.helpProvider.SetHelpKeyword(
          this.passwordLabel, resources.GetString(
              StringTable.GetString(24029)));

      this.helpProvider.SetHelpNavigator(
          this.passwordLabel, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(24080))));

      this.helpProvider.SetHelpString(
          this.passwordLabel, resources.GetString(
              StringTable.GetString(24135)));

      this.errorProvider.SetIconAlignment(
          this.passwordLabel, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(24184))))));

      this.errorProvider.SetIconPadding(
          this.passwordLabel, ((((Int32) (resources.GetObject(
              StringTable.GetString(24239)))))));

      this.passwordLabel.Name = StringTable.GetString(21382);

      this.helpProvider.SetShowHelp(
          this.passwordLabel, (((Boolean) (resources.GetObject(
              StringTable.GetString(24290))))));

      resources.ApplyResources(
          this.passwordTextBox, StringTable.GetString(21039));

      this.errorProvider.SetError(
          this.passwordTextBox, resources.GetString(
              StringTable.GetString(24335)));
      this.helpProvider.SetHelpKeyword(
          this.passwordTextBox, resources.GetString(
              StringTable.GetString(24378)));

      this.helpProvider.SetHelpNavigator(
          this.passwordTextBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(24433))));

      this.helpProvider.SetHelpString(
          this.passwordTextBox, resources.GetString(
              StringTable.GetString(24492)));

      this.errorProvider.SetIconAlignment(
          this.passwordTextBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(24545))))));

      this.errorProvider.SetIconPadding(
          this.passwordTextBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(24604)))))));

      this.passwordTextBox.Name = StringTable.GetString(21039);

      this.helpProvider.SetShowHelp(
          this.passwordTextBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(24659))))));

      this.passwordTextBox.UseSystemPasswordChar = true;

      resources.ApplyResources(
          this.userNameLabel, StringTable.GetString(21409));

      this.errorProvider.SetError(
          this.userNameLabel, resources.GetString(
              StringTable.GetString(24708)));
      this.helpProvider.SetHelpKeyword(
          this.userNameLabel, resources.GetString(
              StringTable.GetString(24747)));

      this.helpProvider.SetHelpNavigator(
          this.userNameLabel, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(24798))));

      this.helpProvider.SetHelpString(
          this.userNameLabel, resources.GetString(
              StringTable.GetString(24853)));

      this.errorProvider.SetIconAlignment(
          this.userNameLabel, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(24902))))));

      this.errorProvider.SetIconPadding(
          this.userNameLabel, ((((Int32) (resources.GetObject(
              StringTable.GetString(24957)))))));

      this.userNameLabel.Name = StringTable.GetString(21409);

      this.helpProvider.SetShowHelp(
          this.userNameLabel, (((Boolean) (resources.GetObject(
              StringTable.GetString(25008))))));

      resources.ApplyResources(
          this.userNameTextBox, StringTable.GetString(21008));

      this.errorProvider.SetError(
          this.userNameTextBox, resources.GetString(
              StringTable.GetString(25053)));
      this.helpProvider.SetHelpKeyword(
          this.userNameTextBox, resources.GetString(
              StringTable.GetString(25096)));

      this.helpProvider.SetHelpNavigator(
          this.userNameTextBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(25151))));

      this.helpProvider.SetHelpString(
          this.userNameTextBox, resources.GetString(
              StringTable.GetString(25210)));

      this.errorProvider.SetIconAlignment(
          this.userNameTextBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(25263))))));

      this.errorProvider.SetIconPadding(
          this.userNameTextBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(25322)))))));

      this.userNameTextBox.Name = StringTable.GetString(21008);

      this.helpProvider.SetShowHelp(
          this.userNameTextBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(25377))))));

      resources.ApplyResources(
          this.userAccountRadioButton, StringTable.GetString(25426));

      this.errorProvider.SetError(
          this.userAccountRadioButton, resources.GetString(
              StringTable.GetString(25461)));
      this.helpProvider.SetHelpKeyword(
          this.userAccountRadioButton, resources.GetString(
              StringTable.GetString(25508)));

      this.helpProvider.SetHelpNavigator(
          this.userAccountRadioButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(25567))));

      this.helpProvider.SetHelpString(
          this.userAccountRadioButton, resources.GetString(
              StringTable.GetString(25630)));

      this.errorProvider.SetIconAlignment(
          this.userAccountRadioButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(25687))))));

      this.errorProvider.SetIconPadding(
          this.userAccountRadioButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(25750)))))));

      this.userAccountRadioButton.Name = StringTable.GetString(25426);

      this.helpProvider.SetShowHelp(
          this.userAccountRadioButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(25809))))));

      this.userAccountRadioButton.UseVisualStyleBackColor = true;

      this.userAccountRadioButton.CheckedChanged += new System.EventHandler(AccountRadioButton_CheckedChanged);

      resources.ApplyResources(
          this.currentUserRadioButton, StringTable.GetString(25862));

      this.errorProvider.SetError(
          this.currentUserRadioButton, resources.GetString(
              StringTable.GetString(25913)));
      this.helpProvider.SetHelpKeyword(
          this.currentUserRadioButton, resources.GetString(
              StringTable.GetString(25976)));

      this.helpProvider.SetHelpNavigator(
          this.currentUserRadioButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(26051))));

      this.helpProvider.SetHelpString(
          this.currentUserRadioButton, resources.GetString(
              StringTable.GetString(26130)));

      this.errorProvider.SetIconAlignment(
          this.currentUserRadioButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(26203))))));

      this.errorProvider.SetIconPadding(
          this.currentUserRadioButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(26282)))))));

      this.currentUserRadioButton.Name = StringTable.GetString(25862);

      this.helpProvider.SetShowHelp(
          this.currentUserRadioButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(26357))))));

      this.currentUserRadioButton.UseVisualStyleBackColor = true;

      this.currentUserRadioButton.CheckedChanged += new System.EventHandler(AccountRadioButton_CheckedChanged);

      resources.ApplyResources(
          this.localServiceRadioButton, StringTable.GetString(26426));

      this.errorProvider.SetError(
          this.localServiceRadioButton, resources.GetString(
              StringTable.GetString(26477)));
      this.helpProvider.SetHelpKeyword(
          this.localServiceRadioButton, resources.GetString(
              StringTable.GetString(26540)));

      this.helpProvider.SetHelpNavigator(
          this.localServiceRadioButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(26615))));

      this.helpProvider.SetHelpString(
          this.localServiceRadioButton, resources.GetString(
              StringTable.GetString(26694)));

      this.errorProvider.SetIconAlignment(
          this.localServiceRadioButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(26767))))));

      this.errorProvider.SetIconPadding(
          this.localServiceRadioButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(26846)))))));

      this.localServiceRadioButton.Name = StringTable.GetString(26426);

      this.helpProvider.SetShowHelp(
          this.localServiceRadioButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(26921))))));

      this.localServiceRadioButton.UseVisualStyleBackColor = true;

      this.localServiceRadioButton.CheckedChanged += new System.EventHandler(AccountRadioButton_CheckedChanged);

      resources.ApplyResources(
          this.localSystemRadioButton, StringTable.GetString(26990));

      this.errorProvider.SetError(
          this.localSystemRadioButton, resources.GetString(
              StringTable.GetString(27035)));
      this.helpProvider.SetHelpKeyword(
          this.localSystemRadioButton, resources.GetString(
              StringTable.GetString(27092)));

      this.helpProvider.SetHelpNavigator(
          this.localSystemRadioButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(27161))));

      this.helpProvider.SetHelpString(
          this.localSystemRadioButton, resources.GetString(
              StringTable.GetString(27234)));

      this.errorProvider.SetIconAlignment(
          this.localSystemRadioButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(27301))))));

      this.errorProvider.SetIconPadding(
          this.localSystemRadioButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(27374)))))));

      this.localSystemRadioButton.Name = StringTable.GetString(26990);

      this.helpProvider.SetShowHelp(
          this.localSystemRadioButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(27443))))));

      this.localSystemRadioButton.UseVisualStyleBackColor = true;

      this.localSystemRadioButton.CheckedChanged += new System.EventHandler(AccountRadioButton_CheckedChanged);

      resources.ApplyResources(
          this.servicesPictureBox, StringTable.GetString(27506));

      this.errorProvider.SetError(
          this.servicesPictureBox, resources.GetString(
              StringTable.GetString(27547)));
      this.helpProvider.SetHelpKeyword(
          this.servicesPictureBox, resources.GetString(
              StringTable.GetString(27600)));

      this.helpProvider.SetHelpNavigator(
          this.servicesPictureBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(27665))));

      this.helpProvider.SetHelpString(
          this.servicesPictureBox, resources.GetString(
              StringTable.GetString(27734)));

      this.errorProvider.SetIconAlignment(
          this.servicesPictureBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(27797))))));

      this.errorProvider.SetIconPadding(
          this.servicesPictureBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(27866)))))));

      this.servicesPictureBox.Image = ((System.Drawing.Image) (ParserHolder.Invoke()));
      this.servicesPictureBox.Name = StringTable.GetString(27506);

      this.helpProvider.SetShowHelp(
          this.servicesPictureBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(27931))))));

      this.servicesPictureBox.TabStop = false;

      this.servicesPictureBox.Click += new System.EventHandler(ServicesPictureBox_Click);

      resources.ApplyResources(
          this.configButton, StringTable.GetString(27990));

      this.errorProvider.SetError(
          this.configButton, resources.GetString(
              StringTable.GetString(28015)));
      this.helpProvider.SetHelpKeyword(
          this.configButton, resources.GetString(
              StringTable.GetString(28052)));

      this.helpProvider.SetHelpNavigator(
          this.configButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(28101))));

      this.helpProvider.SetHelpString(
          this.configButton, resources.GetString(
              StringTable.GetString(28154)));

      this.errorProvider.SetIconAlignment(
          this.configButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(28201))))));

      this.errorProvider.SetIconPadding(
          this.configButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(28254)))))));

      this.configButton.Image = ((System.Drawing.Image) (IndexHolder.Invoke()));
      this.configButton.Name = StringTable.GetString(27990);

      this.helpProvider.SetShowHelp(
          this.configButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(28303))))));

      this.configButton.UseVisualStyleBackColor = true;

      this.configButton.Click += new System.EventHandler(ConfigButton_Click);

      resources.ApplyResources(
          this.runAsServiceCheckBox, StringTable.GetString(28346));

      this.errorProvider.SetError(
          this.runAsServiceCheckBox, resources.GetString(
              StringTable.GetString(28387)));
      this.helpProvider.SetHelpKeyword(
          this.runAsServiceCheckBox, resources.GetString(
              StringTable.GetString(28440)));

      this.helpProvider.SetHelpNavigator(
          this.runAsServiceCheckBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(28505))));

      this.helpProvider.SetHelpString(
          this.runAsServiceCheckBox, resources.GetString(
              StringTable.GetString(28574)));

      this.errorProvider.SetIconAlignment(
          this.runAsServiceCheckBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(28637))))));

      this.errorProvider.SetIconPadding(
          this.runAsServiceCheckBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(28706)))))));

      this.runAsServiceCheckBox.Name = StringTable.GetString(28346);

      this.helpProvider.SetShowHelp(
          this.runAsServiceCheckBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(28771))))));

      this.runAsServiceCheckBox.UseVisualStyleBackColor = true;

      this.runAsServiceCheckBox.CheckedChanged += new System.EventHandler(RunAsServiceCheckBox_CheckedChanged);

      resources.ApplyResources(
          this.helpProvider, StringTable.GetString(28830));

      resources.ApplyResources(
          this.statusCaptionLabel, StringTable.GetString(28855));

      this.errorProvider.SetError(
          this.statusCaptionLabel, resources.GetString(
              StringTable.GetString(28892)));
      this.helpProvider.SetHelpKeyword(
          this.statusCaptionLabel, resources.GetString(
              StringTable.GetString(28941)));

      this.helpProvider.SetHelpNavigator(
          this.statusCaptionLabel, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(29002))));

      this.helpProvider.SetHelpString(
          this.statusCaptionLabel, resources.GetString(
              StringTable.GetString(29067)));

      this.errorProvider.SetIconAlignment(
          this.statusCaptionLabel, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(29126))))));

      this.errorProvider.SetIconPadding(
          this.statusCaptionLabel, ((((Int32) (resources.GetObject(
              StringTable.GetString(29191)))))));

      this.statusCaptionLabel.Name = StringTable.GetString(28855);

      this.helpProvider.SetShowHelp(
          this.statusCaptionLabel, (((Boolean) (resources.GetObject(
              StringTable.GetString(29252))))));

      resources.ApplyResources(
          this.statusLabel, StringTable.GetString(29307));

      this.errorProvider.SetError(
          this.statusLabel, resources.GetString(
              StringTable.GetString(29344)));
      this.helpProvider.SetHelpKeyword(
          this.statusLabel, resources.GetString(
              StringTable.GetString(29393)));

      this.helpProvider.SetHelpNavigator(
          this.statusLabel, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(29454))));

      this.helpProvider.SetHelpString(
          this.statusLabel, resources.GetString(
              StringTable.GetString(29519)));

      this.errorProvider.SetIconAlignment(
          this.statusLabel, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(29578))))));

      this.errorProvider.SetIconPadding(
          this.statusLabel, ((((Int32) (resources.GetObject(
              StringTable.GetString(29643)))))));

      this.statusLabel.Name = StringTable.GetString(29307);

      this.helpProvider.SetShowHelp(
          this.statusLabel, (((Boolean) (resources.GetObject(
              StringTable.GetString(29704))))));

      resources.ApplyResources(
          this.startStopButton, StringTable.GetString(29759));

      this.errorProvider.SetError(
          this.startStopButton, resources.GetString(
              StringTable.GetString(29790)));
      this.helpProvider.SetHelpKeyword(
          this.startStopButton, resources.GetString(
              StringTable.GetString(29833)));

      this.helpProvider.SetHelpNavigator(
          this.startStopButton, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(29888))));

      this.helpProvider.SetHelpString(
          this.startStopButton, resources.GetString(
              StringTable.GetString(29947)));

      this.errorProvider.SetIconAlignment(
          this.startStopButton, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(30000))))));

      this.errorProvider.SetIconPadding(
          this.startStopButton, ((((Int32) (resources.GetObject(
              StringTable.GetString(30059)))))));

      this.startStopButton.Name = StringTable.GetString(29759);

      this.helpProvider.SetShowHelp(
          this.startStopButton, (((Boolean) (resources.GetObject(
              StringTable.GetString(30114))))));

      this.startStopButton.UseVisualStyleBackColor = true;
      this.startStopButton.Click += new System.EventHandler(StartStopButton_Click);

      resources.ApplyResources(
          this.outputTextBox, StringTable.GetString(30163));

      this.outputTextBox.BackColor = SystemColors.Window;

      this.errorProvider.SetError(
          this.outputTextBox, resources.GetString(
              StringTable.GetString(30198)));
      this.helpProvider.SetHelpKeyword(
          this.outputTextBox, resources.GetString(
              StringTable.GetString(30245)));

      this.helpProvider.SetHelpNavigator(
          this.outputTextBox, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(30304))));

      this.helpProvider.SetHelpString(
          this.outputTextBox, resources.GetString(
              StringTable.GetString(30367)));

      this.errorProvider.SetIconAlignment(
          this.outputTextBox, (((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(30424))))));

      this.errorProvider.SetIconPadding(
          this.outputTextBox, ((((Int32) (resources.GetObject(
              StringTable.GetString(30487)))))));

      this.outputTextBox.Name = StringTable.GetString(30163);

      this.outputTextBox.ReadOnly = true;

      this.helpProvider.SetShowHelp(
          this.outputTextBox, (((Boolean) (resources.GetObject(
              StringTable.GetString(30546))))));

      this.statusTimer.Interval = 1000;

      this.statusTimer.Tick += new System.EventHandler(StatusTimer_Tick);

      this.errorProvider.ContainerControl = this;

      resources.ApplyResources(
          this.errorProvider, StringTable.GetString(30599));

      resources.ApplyResources(this, StringTable.GetString(10460));
      this.AutoScaleMode = AutoScaleMode.Font;

      this.Controls.Add(this.outputTextBox);
      this.Controls.Add(this.startStopButton);
      this.Controls.Add(this.statusCaptionLabel);
      this.Controls.Add(this.statusLabel);
      this.Controls.Add(this.servicesPictureBox);
      this.Controls.Add(this.configButton);
      this.Controls.Add(this.runAsServiceCheckBox);
      this.Controls.Add(this.accountGroupBox);

      this.errorProvider.SetError(this, resources.GetString(
          StringTable.GetString(30626)));
      this.helpProvider.SetHelpKeyword(this, resources.GetString(
          StringTable.GetString(30649)));

      this.helpProvider.SetHelpNavigator(
          this, (HelpNavigator) (resources.GetObject(
              StringTable.GetString(30684))));

      this.helpProvider.SetHelpString(this, resources.GetString(
          StringTable.GetString(30723)));
      this.errorProvider.SetIconAlignment(
          this, ((((ErrorIconAlignment) (resources.GetObject(
              StringTable.GetString(30756)))))));

      this.errorProvider.SetIconPadding(
          this, ((((Int32) (resources.GetObject(
              StringTable.GetString(30795)))))));

      this.MinimumSize = new Size(683, 124);
      this.Name = StringTable.GetString(30830);

      this.helpProvider.SetShowHelp(
          this, (((Boolean) (resources.GetObject(StringTable.GetString(30853))))));

      this.Load += new System.EventHandler(ServiceNotificationControl_Load);

      this.accountGroupBox.ResumeLayout(false);
      this.accountGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (this.servicesPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
