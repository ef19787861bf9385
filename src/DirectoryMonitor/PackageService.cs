/*
 * A modal Windows Forms dialog that collects an e-mail address and a 16-character unlock key,
 * hands them to WindowCollection and ends with DialogResult OK only when the license check run
 * after writing the key succeeds. On load, the e-mail box is seeded from Config.EnableStream. Each
 * time the form is activated, the clipboard is scanned for an address and a 16-character
 * alphanumeric token to prefill the fields. The retrieve button asks a remote endpoint to start a
 * trial for the address. Failed checks and trial requests fall back to opening a browser page that
 * carries the address, and on activation also the key and a machine value.
 */
namespace DirectoryMonitor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Net;
    using System.Net.Cache;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.Utility;
    using DirectoryMonitor.Properties;

    /// <summary>
    /// Provides an interface for obtaining serial numbers and passing
    /// them back to the main application.
    /// </summary>
    /// <remarks>
    /// http://www.codeproject.com/KB/cs/ErrorProviders.aspx.
    /// </remarks>
    public sealed class PackageService : Form
    {
        /// <summary>
        /// Used to lookup the serial number send via email.
        /// </summary>
        private Uri baseUsblink;

        /// <summary>
        /// The product identifier stored with the unlock key.
        /// </summary>
        private string productId = string.Empty;

        /// <summary>
        /// The designer components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The <see cref="lblAppTitle" />.
        /// </summary>
        private System.Windows.Forms.Label lblAppTitle;

        /// <summary>
        /// The <see cref="lblRegistrationName" />.
        /// </summary>
        private System.Windows.Forms.Label lblRegistrationName;

        /// <summary>
        /// The <see cref="lblSerialNumber" />.
        /// </summary>
        private System.Windows.Forms.Label lblSerialNumber;

        /// <summary>
        /// The <see cref="txtSerialNumber" />.
        /// </summary>
        private System.Windows.Forms.TextBox txtSerialNumber;

        /// <summary>
        /// The <see cref="errorProvider" />.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// The <see cref="lblCompanyName" />.
        /// </summary>
        private System.Windows.Forms.Label lblCompanyName;

        /// <summary>
        /// The <see cref="btnDonate" />.
        /// </summary>
        private System.Windows.Forms.Button btnDonate;

        /// <summary>
        /// The <see cref="pnlConfirmButtons" />.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pnlConfirmButtons;

        /// <summary>
        /// The <see cref="btnRetrievePreviousSerialNumber" />.
        /// </summary>
        private System.Windows.Forms.Button btnRetrievePreviousSerialNumber;

        /// <summary>
        /// The <see cref="lblCreditsDescription" />.
        /// </summary>
        private System.Windows.Forms.Label lblCreditsDescription;

        /// <summary>
        /// The <see cref="btnOK" />.
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// The <see cref="lnkOffline" />.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkOffline;

        /// <summary>
        /// The <see cref="lblError" />.
        /// </summary>
        private System.Windows.Forms.Label lblError;

        /// <summary>
        /// The <see cref="mskUnlockKey" />.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mskUnlockKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageService"/> class.
        /// </summary>
        public PackageService()
            : this(0, string.Empty, new Uri(@"https://usblink.example"))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageService" /> class.
        /// </summary>
        /// <param name="titleValue">
        /// The value shown in the title and company labels.
        /// </param>
        /// <param name="productId">
        /// The product identifier.
        /// </param>
        /// <param name="usbLinkUri">
        /// The base uri of usb link.
        /// </param>
        public PackageService(short titleValue, string productId, Uri usbLinkUri)
        {
            // Must run first: it creates every control, and the label texts it loads from the
            // resources serve as composite format templates on the next lines.
            this.InitializeComponent();

            // titleValue fills the resource template's placeholder; a template holding {0} with
            // titleValue 3 shows 3 in its place, and a template with no placeholder is left
            // unchanged.
            this.lblCompanyName.Text = string.Format(
                CultureInfo.CurrentUICulture, this.lblCompanyName.Text, titleValue);
            this.lblAppTitle.Text = string.Format(CultureInfo.CurrentUICulture, this.lblAppTitle.Text, titleValue);
            // Kept only for the unlock-key write in BtnOK_Click.
            this.productId = productId;

            // When ActivatorSettings.GenerateCondition returns true for the given uri and the
            // ConfigLoader.timerInitialized flag, the caller's uri is replaced by the fixed
            // default; otherwise it is used as given. baseUsblink is read only by BtnDonate_Click.
            if (ActivatorSettings.GenerateCondition(usbLinkUri, ConfigLoader.timerInitialized))
            {
                this.baseUsblink = new Uri(@"https://usblink.example");
            }
            else
            {
                this.baseUsblink = usbLinkUri;
            }
        }

        /// <summary>
        /// Gets EmailAddress.
        /// </summary>
        public string EmailAddress
        {
            // Read from the box named txtSerialNumber, which holds the address; trimming keeps
            // leading or trailing spaces out of validation and out of every query string built
            // from it.
            get { return this.txtSerialNumber.Text.Trim(); }
        }

        /// <summary>
        /// Gets UnlockKey.
        /// </summary>
        public string UnlockKey
        {
            // BtnOK_Click compares the length of this trimmed text to 16, so surrounding spaces
            // never count toward the key length.
            get { return this.mskUnlockKey.Text.Trim(); }
        }

        /// <summary>
        /// Overrides the process command key method.
        /// </summary>
        /// <param name="msg">
        /// The Windows message object.
        /// </param>
        /// <param name="keyData">
        /// The key data.
        /// </param>
        /// <returns>
        /// Returns <c>true</c> when the key data is allowed to be processed, otherwise returns <c>false</c>.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form at once; the base call still runs so the other command keys,
            // such as Enter through AcceptButton, keep their normal handling.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens URL in an associated browser process.
        /// </summary>
        /// <param name="url">
        /// The URL to open.
        /// </param>
        private static void OpenUrl(string url)
        {
            // A null or empty URL is ignored without logging.
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    // Process.Start hands the URL to the shell, which opens the associated
                    // browser; the returned Process is disposed straight away because nothing
                    // waits on it, and using accepts a null result.
                    using (Process.Start(url))
                    {
                    }
                }
                catch (Win32Exception ex)
                {
                    // A launch failure is only logged, so callers carry on as though the page had
                    // opened.
                    Log.Error(ex, @"Could not open the URL {0}.", new object[] { url });
                }
            }
        }

        /// <summary>
        /// Gets the registration message.
        /// </summary>
        /// <param name="errors">
        /// The license error.
        /// </param>
        /// <returns>
        /// The registration message.
        /// </returns>
        private static string GetRegistrationMessage(LicenseErrors errors)
        {
            // Flags are tested in a fixed priority and the first match wins; ActivationFailed
            // combined with TrialExpired gives the activation-failed message.
            if (errors.HasFlag(LicenseErrors.ActivationFailed))
            {
                return Resources.MSG_LICENSE_ACTIVATION_FAILED;
            }

            if (errors.HasFlag(LicenseErrors.Deactivated))
            {
                return Resources.MSG_LICENSE_DEACTIVATED;
            }

            if (errors.HasFlag(LicenseErrors.TrialExpired))
            {
                return Resources.MSG_LICENSE_EVALUATION_EXPIRED;
            }

            if (errors.HasFlag(LicenseErrors.LicenseInvalid))
            {
                return Resources.MSG_LICENSE_INVALID;
            }

            if (errors.HasFlag(LicenseErrors.General))
            {
                return Resources.MSG_LICENSE_GENERAL_ERROR;
            }

            // Any value without the four named flags, including one with no flags set, gives the
            // same general message as the General flag.
            return Resources.MSG_LICENSE_GENERAL_ERROR;
        }

        /// <summary>
        /// Handles the load event of the form.
        /// </summary>
        /// <param name="sender">
        /// The object which triggered the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void PackageService_Load(object sender, EventArgs e)
        {
            // The key box always starts empty. The Activated handler runs after Load and may
            // overwrite both fields from the clipboard.
            this.txtSerialNumber.Text = Config.EnableStream;
            this.mskUnlockKey.Text = string.Empty;
            // Removes error icons left from an earlier showing of the form.
            this.errorProvider.Clear();
            this.txtSerialNumber.Focus();
        }

        /// <summary>
        /// Handles the click event of the retrieve previous serial number button.
        /// </summary>
        /// <param name="sender">
        /// The object that triggered the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void BtnRetrievePreviousSerialNumber_Click(object sender, EventArgs e)
        {
            // Drops the invalid-address icon from a previous click before the address is validated
            // again.
            this.errorProvider.Clear();

            try
            {
                // The finally block restores the cursor and re-enables the button on every path,
                // including a WebException.
                this.Cursor = Cursors.WaitCursor;
                this.btnRetrievePreviousSerialNumber.Enabled = false;

                // An invalid address only sets an error icon on the e-mail box; no request is
                // made.
                if (ValidationHelper.ValidateEmailAddress(this.EmailAddress))
                {
                    // DetachAddin reports failure by returning an Exception rather than throwing.
                    // A non-null result skips the web request and opens the trial page in the
                    // browser instead.
                    Exception ex = WindowCollection.DetachAddin();

                    if (ex != null)
                    {
                        Log.Error(ex, @"The license could not be verified.", new object[0]);
                        // URL-encoding keeps characters such as + and @ in the address from
                        // breaking the query string.
                        OpenUrl(string.Concat(@"https://usblink.example/trial?email=", HttpUtility.UrlEncode(this.EmailAddress)));
                    }
                    else
                    {
                        // The client is disposed when the block ends, on both the success path and
                        // the FormatException path.
                        using (var webClient = new PartitionConverter())
                        {
                            // NoCacheNoStore forces a fresh reply on every click, so an earlier
                            // true or false answer is never reused from a cache.
                            webClient.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                            webClient.QueryString.Add(@"email", this.EmailAddress);

                            try
                            {
                                // The reply body is expected to be a boolean literal.
                                string res = webClient.DownloadString(@"https://usblink.example/trial/request");

                                // Convert.ToBoolean accepts "True" or "False" in any letter case,
                                // ignoring surrounding whitespace; any other text throws
                                // FormatException, handled below. A true reply shows an
                                // information box and leaves the retrieve button visible.
                                if (Convert.ToBoolean(res, CultureInfo.InvariantCulture))
                                {
                                    DialogResult r = IconService.GenerateCondition(
                                        this,
                                        Resources.MSG_START_TRIAL,
                                        Resources.INFORMATION,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.DefaultDesktopOnly);

                                    this.btnRetrievePreviousSerialNumber.Visible = true;
                                }
                                else
                                {
                                    // A false reply hides both the retrieve button and the error
                                    // label, and shows no message.
                                    this.btnRetrievePreviousSerialNumber.Visible = false;
                                    this.lblError.Visible = false;
                                }
                            }
                            catch (FormatException ex2)
                            {
                                // A reply that is not a boolean is handled as a failed request:
                                // logged, a warning box shown and the trial page opened with the
                                // encoded address.
                                Log.Error(ex2, @"No serial number was received from USB Link!", new object[0]);
                                IconService.GenerateCondition(
                                                                      this,
                                                                      Resources.MSG_REQUEST_TRIAL_ERROR,
                                                                      Resources.WARNING,
                                                                      MessageBoxButtons.OK,
                                                                      MessageBoxIcon.Error,
                                                                      MessageBoxDefaultButton.Button1,
                                                                      MessageBoxOptions.DefaultDesktopOnly);

                                OpenUrl(string.Concat(
                                                                              @"https://usblink.example/trial?email=",
                                                                              HttpUtility.UrlEncode(this.EmailAddress)));
                            }
                        }
                    }
                }
                else
                {
                    // The icon's tooltip shows the invalid-address text until the next click
                    // clears it.
                    this.errorProvider.SetError(this.txtSerialNumber, Resources.ERROR_INVALID_EMAIL);
                }
            }
            catch (WebException ex)
            {
                // The inner try catches only FormatException, so network and HTTP errors from
                // DownloadString end up here and get the same fallback as a non-boolean reply.
                Log.Error(ex, @"Default trial request failed", new object[0]);
                DialogResult r = IconService.GenerateCondition(
                                                                       this,
                                                                       Resources.MSG_REQUEST_TRIAL_ERROR,
                                                                       Resources.WARNING,
                                                                       MessageBoxButtons.OK,
                                                                       MessageBoxIcon.Error,
                                                                       MessageBoxDefaultButton.Button1,
                                                                       MessageBoxOptions.DefaultDesktopOnly);

                OpenUrl(string.Concat(@"https://usblink.example/trial?email=", HttpUtility.UrlEncode(this.EmailAddress)));
            }
            finally
            {
                this.btnRetrievePreviousSerialNumber.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the OK button click event.
        /// </summary>
        /// <param name="sender">
        /// The object that triggered the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Clears the icon from an earlier failed validation before checking again.
            this.errorProvider.Clear();

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // An invalid address only sets the error icon; the form stays open and
                // DialogResult is left unchanged.
                if (ValidationHelper.ValidateEmailAddress(this.EmailAddress))
                {

                    // The address goes in as the tenth argument, with every other argument null,
                    // before the key is looked at, so this call happens even when the key is later
                    // rejected.
                    Config.GenerateCondition(
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null,
                                                this.EmailAddress,
                                                null,
                                                null,
                                                null,
                                                null,
                                                null);

                    string val = this.UnlockKey;

                    // An empty key sets Cancel and closes the form without touching
                    // WindowCollection.
                    if (!string.IsNullOrEmpty(val))
                    {
                        // Only a key of exactly 16 characters goes on; a 15-character key skips
                        // activation and the form closes with Cancel.
                        if (val.Length == 16)
                        {
                            // A pre-check. If it fails, the user is warned, the activation page is
                            // opened with the encoded address, the key and an encoded machine
                            // value, and then GroupOptions gets a chance to supply a replacement
                            // key.
                            Exception ex = WindowCollection.DetachAddin();

                            if (ex != null)
                            {
                                Log.Error(ex, @"The license could not be verified.", new object[0]);

                                DialogResult r = IconService.GenerateCondition(
                                                                                       this,
                                                                                       Resources.MSG_ACTIVATE_ERROR,
                                                                                       Resources.WARNING,
                                                                                       MessageBoxButtons.OK,
                                                                                       MessageBoxIcon.Warning,
                                                                                       MessageBoxDefaultButton.Button1,
                                                                                       MessageBoxOptions.DefaultDesktopOnly);

                                OpenUrl(string.Concat(new[]
                                {
                                    @"https://usblink.example/activate?email=",
                                    HttpUtility.UrlEncode(this.EmailAddress),
                                    @"&key=",
                                    val,
                                    @"&machine=",
                                    HttpUtility.UrlEncode(WindowCollection.GenerateCondition())
                                }));

                                // GroupOptions receives the current address and key. Only an OK
                                // result replaces val with its GenerateCondition value; any other
                                // result keeps the typed key, and the replacement is not
                                // length-checked again.
                                using (var dlg = new GroupOptions(this.EmailAddress, this.UnlockKey))
                                {
                                    if (dlg.ShowDialog(this) == DialogResult.OK)
                                    {
                                        val = dlg.GenerateCondition;
                                    }
                                }
                            }

                            // The key is written to PathHelper.UnlockKeysFile with the product id
                            // and address whether or not the pre-check failed, so the check that
                            // follows sees the new key.
                            WindowCollection.GenerateCondition(PathHelper.UnlockKeysFile, this.productId, this.EmailAddress, val);

                            // This second check alone decides between OK and Cancel.
                            Exception excep = WindowCollection.DetachAddin();

                            if (excep != null)
                            {
                                Log.Error(excep, @"License error perhaps evaluation expired", new object[0]);
                                // ControlTree.GenerateCondition maps the exception to an object
                                // whose ErrorTypes picks the message. When it returns null, no box
                                // is shown, but the result is still Cancel.
                                var licEx = ControlTree.GenerateCondition(excep);

                                if (licEx != null)
                                {
                                    DialogResult r = IconService.GenerateCondition(
                                                                                           this,
                                                                                           GetRegistrationMessage(licEx.ErrorTypes),
                                                                                           Resources.ERROR,
                                                                                           MessageBoxButtons.OK,
                                                                                           MessageBoxIcon.Error,
                                                                                           MessageBoxDefaultButton.Button1,
                                                                                           MessageBoxOptions.DefaultDesktopOnly);
                                }

                                this.DialogResult = DialogResult.Cancel;
                            }
                            else
                            {
                                // The only path that yields OK: a valid address, a 16-character
                                // key and a passing check after the write.
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }

                    // Reached for every valid address whatever happened with the key, so callers
                    // of ShowDialog always see the DialogResult set just above.
                    this.Close();
                }
                else
                {
                    this.errorProvider.SetError(this.txtSerialNumber, Resources.ERROR_INVALID_EMAIL);
                }
            }
            finally
            {
                // Restored even if one of the calls above throws, because this try has no catch.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the USB link page for the entered e-mail address.
        /// </summary>
        /// <param name="sender">
        /// The object that triggered the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void BtnDonate_Click(object sender, EventArgs e)
        {
            OpenUrl(string.Concat(this.baseUsblink.ToString(), this.txtSerialNumber.Text.Length > 0 ?
                                                                                                    string.Concat(@"?email=", this.EmailAddress)
                                                                                                  : string.Empty));
        }

        /// <summary>
        /// Handles the link clicked event of the offline link label control.
        /// </summary>
        /// <param name="sender">
        /// The object that triggered the event.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void LnkOffline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {   
            // Tag is set to the offline page URL in InitializeComponent; a null Tag would make
            // ToString throw here.
            OpenUrl(this.lnkOffline.Tag.ToString());
        }

        /// <summary>
        /// Handles the activated event of the form.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void PackageService_Activated(object sender, EventArgs e)
        {
            // Activated fires each time the form regains focus, so switching back from a mail
            // client after copying its text refills the fields. The return value is ignored.
            this.PopulateFromClipboard();
        }

        /// <summary>
        /// Check to see if the clipboard contains the previous serial number sent
        /// and populate the text boxes with it.
        /// </summary>
        /// <returns>
        /// Always returns <c>false</c>.
        /// </returns>
        /// <remarks>
        /// https://msdn.microsoft.com/en-us/library/ft33f0xf(v=vs.110).aspx.
        /// </remarks>
        /// <remarks>
        /// http://regexlib.com/DisplayPatterns.aspx?cattabindex=4&categoryId=4.
        /// </remarks>
        private bool PopulateFromClipboard()
        {
            try
            {
                // Only plain text is read; an empty clipboard yields an empty string and leaves
                // the fields alone.
                string clip = Clipboard.GetText(TextDataFormat.Text);

                if (!string.IsNullOrEmpty(clip))
                {
                    Match emailMatch = new Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,}\b", RegexOptions.IgnoreCase).Match(clip);
                    // Word boundaries make this match a run of exactly 16 letters or digits. A
                    // 17-character run has no boundary after any 16 of its characters and does not
                    // match, and a key broken up by hyphens does not match either.
                    Match serialMatch = new Regex(@"\b[A-Z0-9]{16}\b", RegexOptions.IgnoreCase).Match(clip);

                    // A field is overwritten only when its own pattern matched; otherwise whatever
                    // the user typed stays.
                    if (emailMatch != null)
                    {
                        if (emailMatch.Success)
                        {
                            this.txtSerialNumber.Text = emailMatch.Value;
                        }
                    }

                    if (serialMatch != null)
                    {
                        if (serialMatch.Success)
                        {
                            this.mskUnlockKey.Text = serialMatch.Value;
                        }
                    }
                }
            }
            catch (ExternalException ex)
            {
                // If the clipboard cannot be read, the error is logged and both fields keep their
                // current values.
                Log.Error(ex, @"Could not get the data from the clipboard.", new object[0]);
            }

            // The result is always false, whatever was found.
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">A value to indicate whether to dispose the objects held.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the error provider created in InitializeComponent; the controls
            // added to the form are handled by the base Dispose.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Runs for both values of disposing so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Initialises the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PackageService));
            this.lblAppTitle = new System.Windows.Forms.Label();
            this.lblRegistrationName = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.btnDonate = new System.Windows.Forms.Button();
            this.pnlConfirmButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lnkOffline = new System.Windows.Forms.LinkLabel();
            this.btnRetrievePreviousSerialNumber = new System.Windows.Forms.Button();
            this.lblCreditsDescription = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.mskUnlockKey = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlConfirmButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAppTitle
            // 
            resources.ApplyResources(this.lblAppTitle, "lblAppTitle");
            this.errorProvider.SetError(this.lblAppTitle, resources.GetString("lblAppTitle.Error"));
            this.errorProvider.SetIconAlignment(this.lblAppTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAppTitle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblAppTitle, ((int)(resources.GetObject("lblAppTitle.IconPadding"))));
            this.lblAppTitle.Name = "lblAppTitle";
            // 
            // lblRegistrationName
            // 
            resources.ApplyResources(this.lblRegistrationName, "lblRegistrationName");
            this.errorProvider.SetError(this.lblRegistrationName, resources.GetString("lblRegistrationName.Error"));
            this.errorProvider.SetIconAlignment(this.lblRegistrationName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRegistrationName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblRegistrationName, ((int)(resources.GetObject("lblRegistrationName.IconPadding"))));
            this.lblRegistrationName.Name = "lblRegistrationName";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.errorProvider.SetError(this.lblSerialNumber, resources.GetString("lblSerialNumber.Error"));
            this.errorProvider.SetIconAlignment(this.lblSerialNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSerialNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblSerialNumber, ((int)(resources.GetObject("lblSerialNumber.IconPadding"))));
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(this.txtSerialNumber, "txtSerialNumber");
            this.errorProvider.SetError(this.txtSerialNumber, resources.GetString("txtSerialNumber.Error"));
            this.errorProvider.SetIconAlignment(this.txtSerialNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtSerialNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtSerialNumber, ((int)(resources.GetObject("txtSerialNumber.IconPadding"))));
            this.txtSerialNumber.Name = "txtSerialNumber";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // lblCompanyName
            // 
            resources.ApplyResources(this.lblCompanyName, "lblCompanyName");
            this.errorProvider.SetError(this.lblCompanyName, resources.GetString("lblCompanyName.Error"));
            this.errorProvider.SetIconAlignment(this.lblCompanyName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCompanyName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCompanyName, ((int)(resources.GetObject("lblCompanyName.IconPadding"))));
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // btnDonate
            // 
            resources.ApplyResources(this.btnDonate, "btnDonate");
            this.errorProvider.SetError(this.btnDonate, resources.GetString("btnDonate.Error"));
            this.errorProvider.SetIconAlignment(this.btnDonate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDonate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnDonate, ((int)(resources.GetObject("btnDonate.IconPadding"))));
            this.btnDonate.Image = global::DirectoryMonitor.Properties.Resources.paypal;
            this.btnDonate.Name = "btnDonate";
            this.btnDonate.UseVisualStyleBackColor = true;
            this.btnDonate.Click += new System.EventHandler(this.BtnDonate_Click);
            // 
            // pnlConfirmButtons
            // 
            resources.ApplyResources(this.pnlConfirmButtons, "pnlConfirmButtons");
            this.pnlConfirmButtons.Controls.Add(this.btnOK, 0, 0);
            this.pnlConfirmButtons.Controls.Add(this.btnDonate, 1, 0);
            this.errorProvider.SetError(this.pnlConfirmButtons, resources.GetString("pnlConfirmButtons.Error"));
            this.errorProvider.SetIconAlignment(this.pnlConfirmButtons, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pnlConfirmButtons.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pnlConfirmButtons, ((int)(resources.GetObject("pnlConfirmButtons.IconPadding"))));
            this.pnlConfirmButtons.Name = "pnlConfirmButtons";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Image = global::DirectoryMonitor.Properties.Resources.lock_open;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lnkOffline
            // 
            resources.ApplyResources(this.lnkOffline, "lnkOffline");
            this.errorProvider.SetError(this.lnkOffline, resources.GetString("lnkOffline.Error"));
            this.errorProvider.SetIconAlignment(this.lnkOffline, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkOffline.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lnkOffline, ((int)(resources.GetObject("lnkOffline.IconPadding"))));
            this.lnkOffline.Name = "lnkOffline";
            this.lnkOffline.TabStop = true;
            this.lnkOffline.Tag = "https://www.apps.example/free-desktop-cleaner-serial-number.html";
            this.lnkOffline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkOffline_LinkClicked);
            // 
            // btnRetrievePreviousSerialNumber
            // 
            resources.ApplyResources(this.btnRetrievePreviousSerialNumber, "btnRetrievePreviousSerialNumber");
            this.errorProvider.SetError(this.btnRetrievePreviousSerialNumber, resources.GetString("btnRetrievePreviousSerialNumber.Error"));
            this.errorProvider.SetIconAlignment(this.btnRetrievePreviousSerialNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRetrievePreviousSerialNumber.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnRetrievePreviousSerialNumber, ((int)(resources.GetObject("btnRetrievePreviousSerialNumber.IconPadding"))));
            this.btnRetrievePreviousSerialNumber.Name = "btnRetrievePreviousSerialNumber";
            this.btnRetrievePreviousSerialNumber.UseVisualStyleBackColor = true;
            this.btnRetrievePreviousSerialNumber.Click += new System.EventHandler(this.BtnRetrievePreviousSerialNumber_Click);
            // 
            // lblCreditsDescription
            // 
            resources.ApplyResources(this.lblCreditsDescription, "lblCreditsDescription");
            this.errorProvider.SetError(this.lblCreditsDescription, resources.GetString("lblCreditsDescription.Error"));
            this.errorProvider.SetIconAlignment(this.lblCreditsDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCreditsDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCreditsDescription, ((int)(resources.GetObject("lblCreditsDescription.IconPadding"))));
            this.lblCreditsDescription.Name = "lblCreditsDescription";
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.errorProvider.SetError(this.lblError, resources.GetString("lblError.Error"));
            this.errorProvider.SetIconAlignment(this.lblError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblError.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblError, ((int)(resources.GetObject("lblError.IconPadding"))));
            this.lblError.Name = "lblError";
            // 
            // mskUnlockKey
            // 
            resources.ApplyResources(this.mskUnlockKey, "mskUnlockKey");
            this.mskUnlockKey.AllowPromptAsInput = false;
            this.errorProvider.SetError(this.mskUnlockKey, resources.GetString("mskUnlockKey.Error"));
            this.errorProvider.SetIconAlignment(this.mskUnlockKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mskUnlockKey.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.mskUnlockKey, ((int)(resources.GetObject("mskUnlockKey.IconPadding"))));
            this.mskUnlockKey.Name = "mskUnlockKey";
            // 
            // PackageService
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mskUnlockKey);
            this.Controls.Add(this.lblCreditsDescription);
            this.Controls.Add(this.lnkOffline);
            this.Controls.Add(this.btnRetrievePreviousSerialNumber);
            this.Controls.Add(this.pnlConfirmButtons);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblRegistrationName);
            this.Controls.Add(this.lblAppTitle);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PackageService";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.PackageService_Activated);
            this.Load += new System.EventHandler(this.PackageService_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlConfirmButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
