/*
 * Runs a fixed dialog in which the user types or pastes an email address and a 32-character serial
 * number, then either requests a trial or activates a license. The constructor records a source
 * file name and a notify address. Load fills the email from a Config value, and each Activated
 * event re-reads the clipboard to prefill both fields. The designer wires btnOK to
 * OnRequestTrialClick and btnGenerateTrial, which is also the AcceptButton, to OnActivateClick.
 * The paste button and the link open an address through InstanceSlot58, preferring the MyConfig
 * value whenever it is non-empty.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace MonitorForms
{
    public sealed partial class LicenseKeyForm : Form
    {
        /// <summary>
        /// Chains with an empty source path, so source ends up empty and OnNotifyClick adds no
        /// source suffix.
        /// </summary>
        public LicenseKeyForm() : this(string.Empty, new Uri("https://www.vendor.example/DMUpdates/notify_when_available.aspx"))
        {
        }

        /// <summary>
        /// Address opened by OnNotifyClick when MyConfig supplies none; it is set only in the
        /// constructor.
        /// </summary>
        private Uri notifyUri;
        /// <summary>
        /// Last path segment of the constructor's sourcePath, sent lower-cased as a source query
        /// value by OnNotifyClick.
        /// </summary>
        private string source = string.Empty;

        public LicenseKeyForm(string sourcePath, Uri notifyUri)
        {
            // Creates the controls and wires every handler; Load and Activated fire only later,
            // when the form is shown.
            InitializeComponent();

            // Splitting on both separators keeps the file name, so "C:\dir/App.exe" gives
            // "App.exe". A null path becomes empty, and a path ending in a separator yields an
            // empty last element, so no suffix is sent. Split always returns at least one element,
            // so LastOrDefault never returns null here.
            this.source = (sourcePath ?? string.Empty)
                .Split('\\', '/').LastOrDefault();

            // Uri's equality operator compares values, so passing the ServiceUriHolder.ServiceUri
            // value swaps in the fixed notify address; any other value is stored unchanged.
            if (notifyUri == ServiceUriHolder.ServiceUri)
            {
                this.notifyUri =
                    new Uri("https://www.vendor.example/DMUpdates/notify_when_available.aspx");
            }
            else
            {
                this.notifyUri = notifyUri;
            }
        }

        /// <summary>
        /// Trimmed on every read, so it always reflects the textbox's current content without
        /// surrounding spaces.
        /// </summary>
        public string EmailAddress
        {
            get { return this.txtName.Text.Trim(); }
        }

        /// <summary>
        /// Trimmed textbox content; OnActivateClick validates it only when exactly 32 characters
        /// remain.
        /// </summary>
        public string SerialNumber
        {
            get { return this.txtSerialNumber.Text.Trim(); }
        }

        /// <summary>
        /// Escape closes the dialog whichever control has focus, and the key is still passed on to
        /// the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Picks one message by fixed priority: expired, then invalid email or serial, then invalid
        /// name, then a serial already used for another name. Any other combination of flags falls
        /// through to the activation-limit text. For example, Expired plus
        /// Invalid_Email_Or_Serial_Number returns only the expired message.
        /// </summary>
        private static string GetLicenseErrorMessage(LicenseErrors errors)
        {
            if (errors.HasFlag(LicenseErrors.Expired_License))
            {
                return Resources.License_Errors_Expired_License;
            }

            if (errors.HasFlag(LicenseErrors.Invalid_Email_Or_Serial_Number))
            {
                return Resources.License_Errors_Invalid_Email_Or_Serial_Number;
            }

            if (errors.HasFlag(LicenseErrors.Invalid_Name_For_The_Provided_Serial_Number))
            {
                return Resources.License_Errors_Invalid_Name_For_The_Provided_Serial_Number;
            }

            if (errors.HasFlag(LicenseErrors.Serial_Number_Already_Used_For_Another_Name))
            {
                return Resources.License_Errors_Serial_Number_Already_Used_For_Another_Name;
            }

            return Resources.License_Errors_License_Activation_Limit_Reached;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The Activated handler runs later and may overwrite both fields from the clipboard.
            this.txtName.Text = Config.ca54153b7bbdf05c0b97f39fbe4605d8a;
            this.txtSerialNumber.Text = string.Empty;
            // Removes error icons left over from an earlier showing of this form instance.
            this.errorProvider1.Clear();
            this.txtName.Focus();
        }

        private void OnRequestTrialClick(object sender, EventArgs e)
        {
            // Clears any earlier error icon so that only this attempt's outcome is shown.
            this.errorProvider1.Clear();

            try
            {
                // The wait cursor and the disabled button block a second click during the blocking
                // web call; the finally block restores both on every path, including the early
                // returns.
                Cursor = Cursors.WaitCursor;
                btnOK.Enabled = false;

                // When this check on the email is false, nothing else runs except setting the
                // error icon on txtName.
                if (this.EmailAddress.cc48d162528a3910baaffdc59504da620())
                {
                    // When this Config flag is set, the mail-message branch runs and returns
                    // without making any web request.
                    if (Config.cc455f7b6814664e4289c746388ae28d4)
                    {
                        // The first argument is formatted with the product name as {0} and
                        // Application.ProductVersion as {1}; the using block disposes the builder
                        // after its two calls.
                        using (MailMessageBuilder trialForm = new MailMessageBuilder(
                            string.Format(CultureInfo.InvariantCulture,
                                "Your 14-day free trial for Directory Monitor {0} edition will expire on {1}. Enjoy!",
                                EnvironmentInformation.ProductName, Application.ProductVersion),
                            EnvironmentInformation.ProductName))
                        {
                            trialForm.cb8ccb5c583456736fbb171386f89a6dc.c479215fc392a549749c2442c050affbf(
                                InstanceSlot44.cce32a022a75e7770467411a81589758d());
                            trialForm.c7566c0746064d5e095b93ccaaac3b4ea();
                        }

                        return;
                    }

                    // A non-null stored license error stops the trial request: the error is logged
                    // and the address built from a Config value plus the encoded email is opened
                    // instead.
                    Exception licenseError = EnvironmentInformation.c487c4d4d98dcb79e8672dde71b48ccf7;

                    if (licenseError != null)
                    {
                        GridHolder.cce32a022a75e7770467411a81589758d(licenseError, "Invalid license provided for updates",
                            new object[0]);

                        InstanceSlot58.cce32a022a75e7770467411a81589758d(Config.c05ae86ca2c52cc5608af4f5b58dd43ce + HttpUtility.UrlEncode(this.EmailAddress));

                        return;
                    }

                    using (WebClientNoKeepAlive client = SyroNor.Utility.cf6061fc5c46d03d0de3c65c4e34d2fcf.c364b6106afedc257231cfb213253f000())
                    {
                        // NoCacheNoStore sends every request to the server, so a reply from an
                        // earlier attempt is never reused.
                        client.CachePolicy = new System.Net.Cache.RequestCachePolicy(
                            System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                        // WebClient appends its QueryString collection to the request address, so
                        // the email is sent as the "email" parameter.
                        client.QueryString.Add("email", this.EmailAddress);

                        try
                        {
                            // The response body is discarded; only success or an exception
                            // matters. A WebException is not caught by the inner handler and
                            // reaches the outer catch.
                            client.DownloadString(
                                "https://www.vendor.example/Licensing/api/license-check-new.aspx");

                            try
                            {
                                // A clipboard failure, such as the clipboard being held by another
                                // process, is swallowed so the instructions box still appears.
                                Clipboard.SetText(this.EmailAddress, TextDataFormat.UnicodeText);
                            }
                            catch (ExternalException)
                            {
                            }

                            // Resets the cursor before the modal box so the wait cursor is not
                            // shown over it.
                            Cursor = Cursors.Default;

                            // The OK or Cancel result is not inspected; either button leads to the
                            // same next step.
                            MessageBox.Show(
                                "Almost there!\r\n\r\nJust a 20 second job ahead of you before enjoying a 14-day free trial of Directory Monitor.\r\n\r\nTap OK now to open your email account instantly load 14-day unlock code into your clipboard. Once you have locked in registration, return here and click PASTE 14-DAY UNLOCK and wait for the magic to happen.\r\n\r\nYour unlock code has already been copied to your clipboard and waiting for you.",
                                "Directory Monitor 14-day free trial", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);

                            // Hiding the button keeps the request from being repeated from this
                            // dialog instance. The finally block re-enables it, but it stays
                            // invisible.
                            this.btnOK.Visible = false;
                        }
                        catch (FormatException formatException)
                        {
                            // A FormatException from the request is treated as an invalid email:
                            // it is logged, a message is shown, and the same Config-based address
                            // is opened.
                            GridHolder.cce32a022a75e7770467411a81589758d(formatException, "Invalid email address", new object[0]);

                            Cursor = Cursors.Default;

                            MessageBox.Show(
                                "Please enter a valid email address", "Invalid email address", MessageBoxButtons.OK,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);

                            InstanceSlot58.cce32a022a75e7770467411a81589758d(Config.c05ae86ca2c52cc5608af4f5b58dd43ce + HttpUtility.UrlEncode(this.EmailAddress));
                        }
                    }
                }
                else
                {
                    // Only the error icon is set here; the dialog stays open.
                    this.errorProvider1.SetError(this.txtName,
                        "Please enter the email address that you provided when you registered this product");
                }
            }
            catch (System.Net.WebException webException)
            {
                // Any WebException from the outer try lands here. The wait cursor stays on until
                // finally runs, after the message box closes.
                GridHolder.cce32a022a75e7770467411a81589758d(webException, "Could not apply for free trial", new object[0]);

                MessageBox.Show(
                    "Please enter a valid email address",
                    "Invalid email address", MessageBoxButtons.OKCancel, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, 0);

                InstanceSlot58.cce32a022a75e7770467411a81589758d(Config.c05ae86ca2c52cc5608af4f5b58dd43ce + HttpUtility.UrlEncode(this.EmailAddress));
            }
            finally
            {
                btnOK.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reports its outcome through DialogResult: OK closes a modal dialog, and None keeps it
        /// open for another try. Because btnGenerateTrial is the AcceptButton, Enter also triggers
        /// this handler.
        /// </summary>
        private void OnActivateClick(object sender, EventArgs e)
        {
            this.errorProvider1.Clear();

            try
            {
                // Only the cursor is restored in finally; unlike the trial handler, no button is
                // disabled here.
                Cursor = Cursors.WaitCursor;

                if (this.EmailAddress.cc48d162528a3910baaffdc59504da620())
                {
                    string email = this.EmailAddress;
                    string serialNumber = this.SerialNumber;


                        // Passes the email as the tenth argument with every other argument null,
                        // before any serial check, so the email is passed even when the serial is
                        // empty or rejected.
                        Config.cd03cebf91a87e9f03aa7af6de588a039(null, null, null, null, null, null, null,
                            null, null, email,
                            null, null, null, null, null, null);
                    // An empty serial closes the dialog with OK without any validation.
                    if (!string.IsNullOrEmpty(serialNumber))
                    {
                        // Only a serial of exactly 32 characters is validated; any other length
                        // skips validation and closes the dialog with OK.
                        if (serialNumber.Length == 32)
                        {
                            // A stored license error gets handled first: it is logged, a warning
                            // is shown, an address is opened, and the FeedbackForm lets the user
                            // supply another serial.
                            Exception currentLicenseError = EnvironmentInformation.c487c4d4d98dcb79e8672dde71b48ccf7;

                            bool licenseOption;

                            if (currentLicenseError != null)
                            {
                                GridHolder.cce32a022a75e7770467411a81589758d(currentLicenseError, "Invalid license provided for updates",
                                    new object[0]);

                                // The OK or Cancel result is ignored; execution continues to the
                                // address and the FeedbackForm either way.
                                MessageBox.Show(
                                    "The name and 32-character serial number does not appear to be related to the specified email address. Please enter a valid email, name and serial number and try again.\r\n\r\nWould you like to try again now?",
                                    "Invalid email address", MessageBoxButtons.OKCancel, MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button2, 0);

                                // UrlEncode turns the spaces in the OS description into '+', so
                                // the text fits in a query string.
                                string platform = HttpUtility.UrlEncode(
                                    "Directory Monitor " + Environment.OSVersion.VersionString);

                                InstanceSlot58.cce32a022a75e7770467411a81589758d(
                                    StringTable.GetString(16923) + HttpUtility.UrlEncode(email) +
                                    StringTable.GetString(17022) + serialNumber +
                                    StringTable.GetString(17033) + platform);

                                using (FeedbackForm feedbackForm =
                                    new FeedbackForm(this.EmailAddress, this.SerialNumber))
                                {
                                    // Yes replaces serialNumber with the form's InputText, and the
                                    // tier checks below use it without checking its length again.
                                    // Any other result keeps this dialog open and returns.
                                    if (feedbackForm.ShowDialog(this) == DialogResult.Yes)
                                    {
                                        serialNumber = feedbackForm.InputText;
                                    }
                                    else
                                    {
                                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                                        return;
                                    }
                                }
                            }

                            // licenseOption is passed to every tier check and, on failure,
                            // suppresses the expired-license prompt when true.
                            licenseOption = c6c37e5e714e05eab561306ce7a3acd69.c077331da2d654c7015c63f0aaaa382af();
                            // Tier indices 0 to 9 are tried in order, and the first call that
                            // returns true activates the license with that tier's message. For
                            // example, a serial that matches only index 3 fails the calls for 0, 1
                            // and 2 and then shows the MAX50 message. A serial that matches
                            // nothing costs all ten calls.
                            if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 0, licenseOption))
                            {
                                // Tier 0 passes an empty message, unlike the named tiers below.
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    string.Empty, email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 1, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX10 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 2, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX25 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 3, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX50 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 4, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX100 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 5, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your WorkGroup license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 6, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX120 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 7, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX150 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 8, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX175 license has been activated.", email, serialNumber);
                            }
                            else if (c23ef08b6cc283c3444d40f126f635ede.c1e65e28529c6c51a1bdbaf64e311f295
                                    (email, serialNumber, 9, licenseOption))
                            {
                                InstanceSlot63.cce32a022a75e7770467411a81589758d(
                                    c93660c4e5c0cc6e40e1fccf9c773fb0a.c0798dcbddd7c584e28d0f30b9ae95950(),
                                    "Your MAX200 license has been activated.", email, serialNumber);
                            }
                            else
                            {
                                // No tier matched. The message starts with this resource text and
                                // is extended with details of any stored error.
                                string message =
                                    Resources.License_Errors_Serial_Number_Already_Used_For_Another_Name;

                                Exception validationError = EnvironmentInformation.c487c4d4d98dcb79e8672dde71b48ccf7;

                                if (validationError != null)
                                {
                                    // The as-cast sends any error that is not a LicenseException
                                    // to the else branch, which logs it as Unknown.
                                    LicenseException licenseException = validationError as LicenseException;

                                    if (licenseException != null)
                                    {
                                        GridHolder.cce32a022a75e7770467411a81589758d(validationError,
                                            "Could not validate your license. CurrentLicenseError: {1} - ExMsg: {0}",
                                            new object[] { validationError.Message, licenseException.Errors });

                                        string errorMessage =
                                            GetLicenseErrorMessage(licenseException.Errors);

                                        // Appends only a different text, so when
                                        // GetLicenseErrorMessage returns this same resource
                                        // string, for example when only
                                        // Serial_Number_Already_Used_For_Another_Name is set, the
                                        // message is not repeated.
                                        if (errorMessage != message)
                                        {
                                            message += Environment.NewLine + Environment.NewLine +
                                                       errorMessage;
                                        }

                                        // An expired license prompts only when licenseOption is
                                        // false. OK calls the Config method, keeps the dialog open
                                        // and skips the final License Not Valid box. Cancel falls
                                        // through to that box.
                                        if (licenseException.Errors.HasFlag(
                                                LicenseErrors.Expired_License) && !licenseOption)
                                        {
                                            DialogResult expiredResult = MessageBox.Show(
                                                string.Format(CultureInfo.CurrentCulture,
                                                    "This license has expired. Please contact Example Vendor (Pty) Ltd on {0} to extend, upgrade or purchase a new license in order to continue using Directory Monitor in professional environment.\r\n\r\nYou will now be reverted to your XMLTools free Directory Monitor license.",
                                                    EnvironmentInformation.ProductName), "License Expired!",
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Error,
                                                MessageBoxDefaultButton.Button1, 0);

                                            if (expiredResult == DialogResult.OK)
                                            {
                                                Config.c699aaa52a3c075015e4063db1686d8f0();
                                                this.DialogResult = DialogResult.None;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        GridHolder.cce32a022a75e7770467411a81589758d(validationError,
                                            "Could not validate your license. CurrentLicenseError: Unknown - ExMsg: {0}",
                                            new object[] { validationError.Message });

                                        // Uses the same duplicate check as above, applied to the
                                        // raw exception message.
                                        if (validationError.Message != message)
                                        {
                                            message += Environment.NewLine + Environment.NewLine +
                                                       validationError.Message;
                                        }
                                    }
                                }

                                MessageBox.Show(message, "License Not Valid",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                    0);
                                // Keeps the dialog open so the user can correct the email or
                                // serial.
                                this.DialogResult = DialogResult.None;
                                return;
                            }

                            // Reached only after one of the ten tier checks succeeds.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                else
                {
                    this.errorProvider1.SetError(this.txtName,
                        "Please enter the email address that you provided when you registered this product");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wired to btnPasteEmailAndSerialNumber. A non-empty MyConfig value wins; the method is
        /// called twice, once to test and once to open.
        /// </summary>
        private void OnNotifyClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MyConfig.c5d32a495b03d3603d404243793d0005b()))
            {
                InstanceSlot58.cce32a022a75e7770467411a81589758d(MyConfig.c5d32a495b03d3603d404243793d0005b());

                return;
            }

            // With notifyUri null, the ?. operator yields null, which concatenates as empty, so
            // only the suffix remains. A source of "App.EXE" appends "?source=app.exe".
            InstanceSlot58.cce32a022a75e7770467411a81589758d(this.notifyUri?.ToString() +
                     (string.IsNullOrEmpty(this.source) ? string.Empty : "?source=" + this.source.ToLowerInvariant()));
        }

        /// <summary>
        /// Follows the same rule as OnNotifyClick, except that the fallback is a fixed address with
        /// no source suffix.
        /// </summary>
        private void OnBuyNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(MyConfig.c5d32a495b03d3603d404243793d0005b()))
            {
                InstanceSlot58.cce32a022a75e7770467411a81589758d(MyConfig.c5d32a495b03d3603d404243793d0005b());

                return;
            }

            InstanceSlot58.cce32a022a75e7770467411a81589758d("https://www.vendor.example/DMUpdates/notify_when_available.aspx");
        }

        /// <summary>
        /// Fires each time the form gains focus, for example when the user returns from a mail
        /// client with copied text, so both fields refresh from the clipboard every time.
        /// </summary>
        private void OnFormActivated(object sender, EventArgs e)
        {
            this.PasteEmailAndSerialNumber();
        }

        private void PasteEmailAndSerialNumber()
        {
            try
            {
                // Returns an empty string when the clipboard holds no text, and then no field
                // changes.
                string clipboardText = Clipboard.GetText(TextDataFormat.Text);

                if (!string.IsNullOrEmpty(clipboardText))
                {
                    Match emailMatch =
                        new Regex(@"\S+@\S+\.\S+", RegexOptions.None).Match(clipboardText);

                    // Matches exactly 32 uppercase letters or digits between word boundaries, and
                    // is case-sensitive, so runs with lowercase letters or longer than 32
                    // characters are not matched.
                    Match serialNumberMatch = new Regex(@"\b[A-Z0-9]{32}\b", RegexOptions.None).Match(clipboardText);

                    // Match never returns null; each field is overwritten only on a successful
                    // match, so a clipboard holding just an email leaves the serial field
                    // unchanged.
                    if (emailMatch != null)
                    {
                        if (emailMatch.Success)
                        {
                            this.txtName.Text = emailMatch.Value;
                        }
                    }

                    if (serialNumberMatch != null)
                    {
                        if (serialNumberMatch.Success)
                        {
                            this.txtSerialNumber.Text = serialNumberMatch.Value;
                        }
                    }
                }
            }
            catch (ExternalException clipboardException)
            {
                // A clipboard that cannot be opened is only logged; both fields keep their current
                // text.
                GridHolder.cce32a022a75e7770467411a81589758d(clipboardException, "Clipboard not Acessible",
                    new object[0]);
            }
        }
    }
}
