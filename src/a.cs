/*
 * Runs a license activation dialog and a helper that opens the system mail composer through Simple
 * MAPI. The form reads an email address and a 32-character activation code, and on activation
 * writes them through UnlockFile; its result is reported through DialogResult. The trial button
 * either opens a prefilled mail to support, or calls the trial web service, and falls back to a
 * mailto link on failure. Each time the form is activated it scans the clipboard and fills both
 * fields from any email-like or 32-hex-digit text it finds. MapiMailMessage shows the composer on
 * its own STA thread and blocks its caller only until the native call is about to start.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Alphaleonis.Win32.Filesystem;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Message = System.Windows.Forms.Message;
using AppResources = SyroNor.DirectoryMonitor.UI.Resources;
using ManualActivationForm = DirectoryMonitor.FunctionService;
using MapiRecipientCollection = A.NativeEntryCollection;

namespace A
{
    public sealed class BPR : Form
    {
        #region Instantiation

        /// <summary>
        /// Passes 7 as the mode and a built-in purchase address, which payPalBtn_Click falls back
        /// to when ProductInfo.PurchaseUrl is empty.
        /// </summary>
        public BPR()
            : this(7, string.Empty, new Uri(@"http://gzKThrHRm6qdga.ld6J1fmUXl5t6VG9FTOCKwjkyY7KcsKld"))
        {
        }

        /// <summary>
        /// The mode argument is accepted but not stored. A null purchaseUri is replaced with the
        /// same built-in address, so purchaseUri is never null after construction and
        /// payPalBtn_Click can call ToString on it without a check.
        /// </summary>
        public BPR(short mode, string productCode, Uri purchaseUri)
        {
            InitializeComponent();
            this.productCode = productCode;
            if (purchaseUri == null)
            {
                this.purchaseUri = new Uri(@"http://gzKThrHRm6qdga.ld6J1fmUXl5t6VG9FTOCKwjkyY7KcsKld");
                return;
            }

            this.purchaseUri = purchaseUri;
        }

        #endregion

        #region Public Members

        public string EmailAddress
        {
            get
            {
                return txtEmailAddress.Text.Trim();
            }
        }

        /// <summary>
        /// Trimmed text of the masked box; btnActivate_Click accepts it only when exactly 32
        /// characters remain.
        /// </summary>
        public string ActivationCode
        {
            get
            {
                return txtActivationCode.Text.Trim();
            }
        }

        #endregion

        #region Protected Members

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form but the key is still passed to the base, so the return value
            // comes from the default handling.
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Private Members

        #region Instance Fields

        /// <summary>
        /// Written to the unlock file together with the email and key in btnActivate_Click.
        /// </summary>
        private string productCode = string.Empty;
        private Uri purchaseUri;

        #endregion

        #region Static Fields

        private static string defaultText;

        #endregion

        #region Static Methods

        /// <summary>
        /// Opens a URL or mailto link through the shell. The returned Process, if any, is disposed
        /// at once because the launched program is not tracked. A Win32Exception, such as when no
        /// handler is registered, is logged rather than shown. Null or empty input does nothing.
        /// </summary>
        private static void OpenUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    using (Process.Start(url))
                    {
                    }
                }
                catch (Win32Exception ex)
                {
                    Log.Error(ex, "Failed to launch URL", url);
                }
            }
        }

        /// <summary>
        /// Maps the license error flags to one message, checked in a fixed order so that the first
        /// matching flag wins: errors holding both ActivationFailed and LicenseInvalid give the
        /// activation-failed text. Flags that match none of these give the general error text.
        /// </summary>
        private static string GetLicenseErrorMessage(LicenseErrors errors)
        {
            if (errors.HasFlag(LicenseErrors.ActivationFailed))
            {
                return AppResources.MSG_LICENSE_ACTIVATION_FAILED;
            }

            if (errors.HasFlag(LicenseErrors.LicenseDeactivated))
            {
                return AppResources.MSG_LICENSE_DEACTIVATED;
            }

            if (errors.HasFlag(LicenseErrors.LicenseEvaluationExpired))
            {
                return AppResources.MSG_LICENSE_EVALUATION_EXPIRED;
            }

            if (errors.HasFlag(LicenseErrors.LicenseInvalid))
            {
                return AppResources.MSG_LICENSE_INVALID;
            }

            if (errors.HasFlag(LicenseErrors.LicenseProductQuantityLimitExceeded))
            {
                return AppResources.MSG_LICENSE_GENERAL_ERROR;
            }

            return AppResources.MSG_LICENSE_GENERAL_ERROR;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Prefills the email from the saved configuration and clears any earlier code and error
        /// icon, so each showing starts fresh.
        /// </summary>
        private void BPR_Load(object sender, EventArgs e)
        {
            txtEmailAddress.Text = Config.EmailAddress;
            txtActivationCode.Text = string.Empty;
            errorProvider.Clear();
            bool flag = txtEmailAddress.Focus();
        }

        private void resendBtn_Click(object sender, EventArgs e)
        {
            // The button is disabled and the wait cursor is set inside the try, so the finally
            // block restores both on every path, including the early return after the mail
            // composer.
            errorProvider.Clear();
            try
            {
                Cursor = Cursors.WaitCursor;
                resendBtn.Enabled = false;

                if (ValidationHelper.ValidateEmailAddress(EmailAddress))
                {
                    // With trial-by-email configured, a mail composer opens, addressed to support,
                    // with the product name and version as subject and the product name as body;
                    // the web request is skipped.
                    if (Config.RequestTrialByEmail)
                    {
                        using (var message = new MapiMailMessage(string.Format(CultureInfo.InvariantCulture,
                                "{0} {1}",
                                ProductInfo.ProductName,
                                Application.ProductVersion),
                            ProductInfo.ProductName))
                        {
                            message.Recipients.Add(ProductInfo.SupportEmail);
                            message.ShowDialog();
                        }

                        return;
                    }

                    // If the unlock file could not be read, the request goes out as a mailto link
                    // carrying the URL-encoded email instead of through the web service.
                    var fileError = UnlockFile.GetReadError();
                    if (fileError != null)
                    {
                        Log.Error(fileError, "Unlock.json read error. Storing unlock information to UnlockFile.backup.");
                        OpenUrl(string.Format("mailto:support@vendor.example?subject=Trial%20request&body={0}", HttpUtility.UrlEncode(EmailAddress)));
                    }
                    else
                    {
                        using (var wc = new TrialWebClient())
                        {
                            // Reload bypasses any cached reply, so each click reaches the server;
                            // the email is sent as a query string value.
                            wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.Reload);
                            wc.QueryString.Add("email", EmailAddress);

                            try
                            {
                                // The reply text is not used; reaching the next line only means
                                // the request did not throw. A WebException here is not caught by
                                // the inner handler and goes to the outer catch.
                                var s = wc.DownloadString("https://licensing.vendor.example/trial");
                                try
                                {
                                    // Copying the email lets BPR_Activated paste it back when the
                                    // user returns to the form. An ExternalException, thrown when
                                    // the clipboard is held by another process, is ignored so the
                                    // success message still appears.
                                    Clipboard.SetText(EmailAddress, TextDataFormat.Text);
                                }
                                catch (ExternalException)
                                {
                                }

                                // The cursor is reset before the modal box so it does not keep the
                                // wait cursor while the user reads it.
                                Cursor = Cursors.Default;

                                var ret = MessageBox.Show(AppResources.MSG_START_TRIAL, AppResources.INFORMATION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.DefaultDesktopOnly);

                                resendBtn.Visible = true;
                            }
                            catch (FormatException ex)
                            {
                                // A FormatException from the request gets the same fallback as a
                                // web failure: a warning, then a mailto link.
                                Log.Error(ex, "Trial file format error");

                                Cursor = Cursors.Default;

                                var ret = MessageBox.Show(AppResources.MSG_REQUEST_TRIAL_ERROR, AppResources.WARNING,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly);
                                OpenUrl(string.Format("mailto:support@vendor.example?subject=Trial%20request&body={0}", HttpUtility.UrlEncode(EmailAddress)));
                            }
                        }
                    }
                }
                else
                {
                    // An invalid email leaves the form open and marks the email box instead.
                    errorProvider.SetError(txtEmailAddress, AppResources.ERROR_INVALID_EMAIL);
                }
            }
            catch (System.Net.WebException ex)
            {
                // Catches web failures from the request above and offers the mailto fallback. The
                // finally block still re-enables the button.
                Log.Error(ex, "Trial file does not exist");
                var ret = MessageBox.Show(AppResources.MSG_REQUEST_TRIAL_ERROR, AppResources.WARNING,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);
                OpenUrl(string.Format("mailto:support@vendor.example?subject=Trial%20request&body={0}", HttpUtility.UrlEncode(EmailAddress)));
            }
            finally
            {
                resendBtn.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Every path that gets past email validation closes the form with a DialogResult: Yes
            // when the unlock file is written without error, No on a write error, Cancel for an
            // empty code or a code that is not exactly 32 characters, Abort when manual activation
            // is declined. An invalid email keeps the form open.
            errorProvider.Clear();
            try
            {
                Cursor = Cursors.WaitCursor;
                if (ValidationHelper.ValidateEmailAddress(EmailAddress))
                {
                    // Only the tenth argument is given a value: the email is saved before the code
                    // is checked, so it is kept even when activation is cancelled.
                    Config.Update(null, null, null, null, null, null, null, null, null, EmailAddress, null, null, null, null, null);
                    var key = ActivationCode;
                    if (!string.IsNullOrEmpty(key))
                    {
                        // The length test is done after trimming. For example, a 31-character code
                        // skips the unlock file entirely and closes the form with Cancel.
                        if (key.Length == 32)
                        {
                            var fileError = UnlockFile.GetReadError();
                            if (fileError != null)
                            {
                                Log.Error(fileError, "Unlock.json read error. Storing unlock information to UnlockFile.backup.");
                                var ret = MessageBox.Show(AppResources.MSG_ACTIVATE_ERROR, AppResources.WARNING,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.DefaultDesktopOnly);

                                // The mailto body joins the encoded email, the raw key and the
                                // encoded unlock file contents with encoded spaces. The key is not
                                // encoded, but it is 32 characters from the masked box.
                                var x = new string[] { 
                                    "mailto:support@vendor.example?subject=Activation%20file%20read%20error&body=",
                                    HttpUtility.UrlEncode(EmailAddress), 
                                    "%20", 
                                    key, 
                                    "%20", 
                                    HttpUtility.UrlEncode(UnlockFile.GetContents())
                                };

                                OpenUrl(string.Concat(x));

                                // The manual form receives the email and code. On OK its
                                // DeployForm value replaces the key that is written below; any
                                // other result aborts the dialog without writing.
                                using (var form = new ManualActivationForm(EmailAddress, ActivationCode))
                                {
                                    if (form.ShowDialog(this) == DialogResult.OK)
                                    {
                                        key = form.DeployForm;
                                    }
                                    else
                                    {
                                        DialogResult = DialogResult.Abort;
                                        Close();

                                        return;
                                    }
                                }
                            }

                            // Reached both after a clean read and after a successful manual
                            // activation. Success is judged only by GetWriteError afterwards, not
                            // by the Write call.
                            UnlockFile.Write(PathHelper.UnlockKeysFile, productCode, EmailAddress, key);
                            var error = UnlockFile.GetWriteError();
                            if (error != null)
                            {
                                Log.Error(error, "Unlock.json write error. Storing unlock information to UnlockFile.backup.");
                                var equivalent = error as LicenseException;

                                // Only a LicenseException gets a specific message; other write
                                // errors are logged and end with No silently.
                                if (equivalent != null)
                                {
                                    MessageBox.Show(GetLicenseErrorMessage(equivalent.ErrorTypes), AppResources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }

                                DialogResult = DialogResult.No;
                            }
                            else
                            {
                                DialogResult = DialogResult.Yes;
                            }
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {

                        DialogResult = DialogResult.Cancel;
                    }

                    Close();
                }
                else
                {
                    errorProvider.SetError(txtEmailAddress, AppResources.ERROR_INVALID_EMAIL);
                }
            }
            finally
            {
                Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// A configured purchase URL takes precedence over the one given to the constructor.
        /// </summary>
        private void payPalBtn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
            {
                OpenUrl(ProductInfo.PurchaseUrl);
            }
            else
            {
                OpenUrl(purchaseUri.ToString());
            }
        }

        /// <summary>
        /// Falls back to the address stored in the link's Tag in InitializeComponent, not to the
        /// constructor's purchaseUri.
        /// </summary>
        private void llbPurchaseOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
            {
                OpenUrl(ProductInfo.PurchaseUrl);
            }
            else
            {
                OpenUrl(llbPurchaseOnline.Tag.ToString());
            }
        }

        /// <summary>
        /// Runs on every activation, so switching away and back re-reads the clipboard and can
        /// overwrite what the user typed.
        /// </summary>
        private void BPR_Activated(object sender, EventArgs e)
        {
            bool flag = PasteFromClipboard();
        }

        #endregion

        private bool PasteFromClipboard()
        {
            try
            {
                var text = Clipboard.GetText(TextDataFormat.Text);
                if (!string.IsNullOrEmpty(text))
                {
                    var regex = new
                      Regex(@"(?:[\w]\.?)+@(?:[\w]\.?)+",
                    RegexOptions.IgnoreCase);
                    var regex2 = new
                       Regex(@"[0-9a-fA-F]{32}", RegexOptions.IgnoreCase);
                    var match = regex.Match(text);
                    var match2 = regex2.Match(text);
                    if (match != null) { if (match.Success) { txtEmailAddress.Text = match.Value; } }
                    if (match2 != null) { if (match2.Success) { txtActivationCode.Text = match2.Value; } }
                }
            }
            catch (ExternalException ex)
            {
                Log.Error(ex, "Error attempting to read clipboard text");
            }

            return false;
        }

        #region Controls

        private IContainer components;
        private Label lblEmailAddress;
        private Label lblActivationCode;
        private Label lblStart;
        private TextBox txtEmailAddress;
        private ErrorProvider errorProvider;
        private Button payPalBtn;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private Button resendBtn;
        private Label lblInstructions;
        private Button btnActivate;
        private LinkLabel llbPurchaseOnline;
        private Label lblNotProvided;
        private MaskedTextBox txtActivationCode;
        #endregion
        #endregion
        /// <summary>
        /// The components container holds the error provider, so disposing it releases that
        /// provider with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Builds the controls and applies their localized text, layout and error-icon settings
        /// from the form's resources. It also wires the click, link, Load and Activated handlers,
        /// stores the fallback purchase link in the link label's Tag, and makes btnActivate the
        /// accept button so Enter triggers activation.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BPR));
            lblEmailAddress = new Label();
            lblActivationCode = new Label();
            lblStart = new Label();
            txtEmailAddress = new TextBox();
            errorProvider = new ErrorProvider(components);
            payPalBtn = new Button();
            buttonsTableLayoutPanel = new TableLayoutPanel();
            btnActivate = new Button();
            llbPurchaseOnline = new LinkLabel();
            resendBtn = new Button();
            lblInstructions = new Label();
            lblNotProvided = new Label();
            txtActivationCode = new MaskedTextBox();
            ((ISupportInitialize) errorProvider).BeginInit();
            buttonsTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            componentResourceManager.ApplyResources(lblEmailAddress, "lblEmailAddress");
            errorProvider.SetError(lblEmailAddress, componentResourceManager.GetString("lblEmailAddress.Error"));
            errorProvider.SetIconAlignment(lblEmailAddress, (ErrorIconAlignment) componentResourceManager.GetObject("lblEmailAddress.IconAlignment"));
            errorProvider.SetIconPadding(lblEmailAddress, (int) componentResourceManager.GetObject("lblEmailAddress.IconPadding"));
            lblEmailAddress.Name = "lblEmailAddress";
            componentResourceManager.ApplyResources(lblActivationCode, "lblActivationCode");
            errorProvider.SetError(lblActivationCode, componentResourceManager.GetString("lblActivationCode.Error"));
            errorProvider.SetIconAlignment(lblActivationCode, (ErrorIconAlignment) componentResourceManager.GetObject("lblActivationCode.IconAlignment"));
            errorProvider.SetIconPadding(lblActivationCode, (int) componentResourceManager.GetObject("lblActivationCode.IconPadding"));
            lblActivationCode.Name = "lblActivationCode";
            componentResourceManager.ApplyResources(lblStart, "lblStart");
            errorProvider.SetError(lblStart, componentResourceManager.GetString("lblStart.Error"));
            errorProvider.SetIconAlignment(lblStart, (ErrorIconAlignment) componentResourceManager.GetObject("lblStart.IconAlignment"));
            errorProvider.SetIconPadding(lblStart, (int) componentResourceManager.GetObject("lblStart.IconPadding"));
            lblStart.Name = "lblStart";
            componentResourceManager.ApplyResources(txtEmailAddress, "txtEmailAddress");
            errorProvider.SetError(txtEmailAddress, componentResourceManager.GetString("txtEmailAddress.Error"));
            errorProvider.SetIconAlignment(txtEmailAddress, (ErrorIconAlignment) componentResourceManager.GetObject("txtEmailAddress.IconAlignment"));
            errorProvider.SetIconPadding(txtEmailAddress, (int) componentResourceManager.GetObject("txtEmailAddress.IconPadding"));
            txtEmailAddress.Name = "txtEmailAddress";
            errorProvider.ContainerControl = this;
            componentResourceManager.ApplyResources(errorProvider, "finalLicVal");
            componentResourceManager.ApplyResources(payPalBtn, "payPalBtn");
            errorProvider.SetError(payPalBtn, componentResourceManager.GetString("payPalBtn.Error"));
            errorProvider.SetIconAlignment(payPalBtn, (ErrorIconAlignment) componentResourceManager.GetObject("payPalBtn.IconAlignment"));
            errorProvider.SetIconPadding(payPalBtn, (int) componentResourceManager.GetObject("payPalBtn.IconPadding"));

            payPalBtn.Image = (Image)AppResources.paypal;
            payPalBtn.Name = "payPalBtn";
            payPalBtn.UseVisualStyleBackColor = true;
            payPalBtn.Click += payPalBtn_Click;
            componentResourceManager.ApplyResources(buttonsTableLayoutPanel, "buttonsTableLayoutPanel");
            buttonsTableLayoutPanel.Controls.Add(btnActivate, 1, 0);
            buttonsTableLayoutPanel.Controls.Add(payPalBtn, 0, 0);
            errorProvider.SetError(buttonsTableLayoutPanel, componentResourceManager.GetString("buttonsTableLayoutPanel.Error"));
            errorProvider.SetIconAlignment(buttonsTableLayoutPanel, (ErrorIconAlignment) componentResourceManager.GetObject("buttonsTableLayoutPanel.IconAlignment"));
            errorProvider.SetIconPadding(buttonsTableLayoutPanel, (int) componentResourceManager.GetObject("buttonsTableLayoutPanel.IconPadding"));
            buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            componentResourceManager.ApplyResources(btnActivate, "btnActivate");
            errorProvider.SetError(btnActivate, componentResourceManager.GetString("btnActivate.Error"));
            errorProvider.SetIconAlignment(btnActivate, (ErrorIconAlignment) componentResourceManager.GetObject("btnActivate.IconAlignment"));
            errorProvider.SetIconPadding(btnActivate, (int) componentResourceManager.GetObject("btnActivate.IconPadding"));
            btnActivate.Image = (Image)AppResources.lock_open;
            btnActivate.Name = "btnActivate";
            btnActivate.UseVisualStyleBackColor = true;
            btnActivate.Click += btnActivate_Click;
            componentResourceManager.ApplyResources(llbPurchaseOnline, "llbPurchaseOnline");
            errorProvider.SetError(llbPurchaseOnline, componentResourceManager.GetString("llbPurchaseOnline.Error"));
            errorProvider.SetIconAlignment(llbPurchaseOnline, (ErrorIconAlignment) componentResourceManager.GetObject("llbPurchaseOnline.IconAlignment"));
            errorProvider.SetIconPadding(llbPurchaseOnline, (int) componentResourceManager.GetObject("llbPurchaseOnline.IconPadding"));
            llbPurchaseOnline.Name = "llbPurchaseOnline";
            llbPurchaseOnline.TabStop = true;
            llbPurchaseOnline.Tag = "http://3TdX7KKv1hsMbgRZcSd4ZYWqp9DFpzW4ww5q1XgWLpJV4N8h";
            llbPurchaseOnline.LinkClicked += llbPurchaseOnline_LinkClicked;
            componentResourceManager.ApplyResources(resendBtn, "resendBtn");
            errorProvider.SetError(resendBtn, componentResourceManager.GetString("resendBtn.Error"));
            errorProvider.SetIconAlignment(resendBtn, (ErrorIconAlignment) componentResourceManager.GetObject("resendBtn.IconAlignment"));
            errorProvider.SetIconPadding(resendBtn, (int) componentResourceManager.GetObject("resendBtn.IconPadding"));
            resendBtn.Name = "resendBtn";
            resendBtn.UseVisualStyleBackColor = true;
            resendBtn.Click += resendBtn_Click;
            componentResourceManager.ApplyResources(lblInstructions, "lblInstructions");
            errorProvider.SetError(lblInstructions, componentResourceManager.GetString("lblInstructions.Error"));
            errorProvider.SetIconAlignment(lblInstructions, (ErrorIconAlignment) componentResourceManager.GetObject("lblInstructions.IconAlignment"));
            errorProvider.SetIconPadding(lblInstructions, (int) componentResourceManager.GetObject("lblInstructions.IconPadding"));
            lblInstructions.Name = "lblInstructions";
            componentResourceManager.ApplyResources(lblNotProvided, "lblNotProvided");
            errorProvider.SetError(lblNotProvided, componentResourceManager.GetString("lblNotProvided.Error"));
            errorProvider.SetIconAlignment(lblNotProvided, (ErrorIconAlignment) componentResourceManager.GetObject("lblNotProvided.IconAlignment"));
            errorProvider.SetIconPadding(lblNotProvided, (int) componentResourceManager.GetObject("lblNotProvided.IconPadding"));
            lblNotProvided.Name = "lblNotProvided";
            componentResourceManager.ApplyResources(txtActivationCode, "txtActivationCode");
            txtActivationCode.AllowPromptAsInput = false;
            errorProvider.SetError(txtActivationCode, componentResourceManager.GetString("txtActivationCode.Error"));
            errorProvider.SetIconAlignment(txtActivationCode, (ErrorIconAlignment) componentResourceManager.GetObject("txtActivationCode.IconAlignment"));
            errorProvider.SetIconPadding(txtActivationCode, (int) componentResourceManager.GetObject("txtActivationCode.IconPadding"));
            txtActivationCode.Name = "txtActivationCode";
            AcceptButton = btnActivate;
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtActivationCode);
            Controls.Add(lblInstructions);
            Controls.Add(llbPurchaseOnline);
            Controls.Add(resendBtn);
            Controls.Add(buttonsTableLayoutPanel);
            Controls.Add(txtEmailAddress);
            Controls.Add(lblStart);
            Controls.Add(lblActivationCode);
            Controls.Add(lblEmailAddress);
            Controls.Add(lblNotProvided);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BPR";
            ShowIcon = false;
            ShowInTaskbar = false;
            Activated += BPR_Activated;
            Load += BPR_Load;
            ((ISupportInitialize) errorProvider).EndInit();
            buttonsTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

 
namespace A
{
    /// <summary>
    /// Collects a subject, body, recipients and file paths, then opens the mail composer on a
    /// dedicated thread. The instance owns a reset event that the mail thread signals so ShowDialog
    /// can return.
    /// </summary>
    internal sealed class MapiMailMessage : IDisposable
    {
        private string subject;

        private string body;

        private MapiRecipientCollection recipients;

        private ArrayList files;

        /// <summary>
        /// Signalled by ShowMail just before the blocking native call or on failure; ShowDialog
        /// waits on it and then resets it.
        /// </summary>
        private ManualResetEvent threadEvent;

        public MapiMailMessage()
        {
            files = new ArrayList();
            recipients = new MapiRecipientCollection();
            threadEvent = new ManualResetEvent(false);
        }

        public MapiMailMessage(string subject)
            : this()
        {
            this.subject = subject;
        }

        public MapiMailMessage(string subject, string body)
            : this()
        {
            this.subject = subject;
            this.body = body;
        }

        public string Subject
        {
            get
            {
                return subject;
            }
            set
            {
                subject = value;
            }
        }

        public string Body
        {
            get
            {
                return body;
            }
            set
            {
                body = value;
            }
        }

        public MapiRecipientCollection Recipients
        {
            get
            {
                return recipients;
            }
        }

        public ArrayList Files
        {
            get
            {
                return files;
            }
        }

        /// <summary>
        /// Returns once the mail thread has filled in the message and is about to call
        /// MAPISendMail, not when the composer closes. The thread is STA because the native dialog
        /// needs a single-threaded apartment. It is a background thread, so an open composer does
        /// not keep the process alive. Resetting the event afterwards makes a second call wait
        /// again.
        /// </summary>
        public void ShowDialog()
        {
            Thread thread = new Thread(ShowMail);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            bool flag = threadEvent.WaitOne();
            bool flag2 = threadEvent.Reset();
        }

        /// <summary>
        /// Marshals the recipients and any files, then signals the waiting caller before the
        /// blocking send. The recipient buffer is released by the using block after the send
        /// returns. Any exception is swallowed, and the event is set in the catch as well, so
        /// ShowDialog is not left waiting forever.
        /// </summary>
        private void ShowMail()
        {
            try
            {
                NativeMethods.MapiMessage message = new NativeMethods.MapiMessage();
                using (MapiRecipientCollection.NativeBuffer interopRecipients = recipients.CreateBuffer())
                {
                    message.Subject = subject;
                    message.NoteText = body;
                    message.Recipients = interopRecipients.Pointer;
                    message.RecipientCount = recipients.Count;
                    if (files.Count > 0)
                    {
                        // FileCount is written through the out argument, so it matches the number
                        // of blocks FreeFiles will walk.
                        message.Files = AllocateFiles(out message.FileCount);
                    }

                    if (threadEvent != null)
                    {
                        bool flag = threadEvent.Set();
                    }

                    int num = NativeMethods.MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, 1, 0);
                    // File structures are freed only after MAPISendMail returns, because the
                    // native call reads them during the send.
                    if (files.Count > 0)
                    {
                        FreeFiles(message);
                    }

                    if (num != 0)
                    {
                        HandleError(num);
                    }
                }
            }
            catch (Exception)
            {
                if (threadEvent != null)
                {
                    threadEvent.Set();
                }
            }
        }

        /// <summary>
        /// Walks the array with the same stride AllocateFiles used, destroying each marshaled
        /// structure to release its string copies, then frees the block itself. A zero pointer does
        /// nothing.
        /// </summary>
        private void FreeFiles(NativeMethods.MapiMessage message)
        {
            if (message.Files != IntPtr.Zero)
            {
                Type typeFromHandle = typeof(MapiFileDesc);
                int num = Marshal.SizeOf(typeFromHandle);
                long num2 = message.Files.ToInt64();
                for (int i = 0; i < message.FileCount; i++)
                {
                    Marshal.DestroyStructure(new IntPtr(num2), typeFromHandle);
                    num2 += num;
                }

                Marshal.FreeHGlobal(message.Files);
            }
        }

        /// <summary>
        /// Lays out one MapiFileDesc per path in a single unmanaged block. For example, 3 files of
        /// size s take 3*s bytes, written at offsets 0, s and 2*s. A null list, an empty list or
        /// more than 100 paths gives a zero pointer with a count of 0. The caller owns the block
        /// and must release it with FreeFiles.
        /// </summary>
        private IntPtr AllocateFiles(out int fileCount)
        {
            fileCount = 0;
            if (files == null)
            {
                return IntPtr.Zero;
            }

            if (files.Count <= 0 || files.Count > 100)
            {
                return IntPtr.Zero;
            }

            Type typeFromHandle = typeof(MapiFileDesc);
            int num = Marshal.SizeOf(typeFromHandle);
            IntPtr intPtr = Marshal.AllocHGlobal(files.Count * num);
            MapiFileDesc structure = new MapiFileDesc
            {
                Reserved = 0,
                Flags = 0,
                Position = 1
            };
            long num2 = intPtr.ToInt64();
            for (int i = 0; i < files.Count; i++)
            {
                string text = (string)files[i];
                // Name gets just the file-name part of the path, while Path keeps the full path as
                // given. Every entry shares the same Position value.
                structure.Name = Path.GetFileName(text);
                structure.Path = text;
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // strings to free.
                Marshal.StructureToPtr(structure, new IntPtr(num2), false);
                num2 += num;
            }

            fileCount = files.Count;
            return intPtr;
        }

        private static void HandleError(int errorCode)
        {
            _ = string.Empty;
            switch (errorCode)
            {
                case 2:
                case 3:
                case 4:
                case 8:
                case 9:
                case 10:
                case 12:
                case 13:
                case 14:
                case 19:
                case 20:
                case 21:
                case 22:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                    break;
                case 15:
                case 44:
                    break;
            }
        }

        /// <summary>
        /// Clearing the field after disposal matters because ShowMail checks threadEvent for null
        /// before each Set.
        /// </summary>
        public void Dispose()
        {
            if (threadEvent != null)
            {
                threadEvent.Dispose();
                threadEvent = null;
            }
        }

        /// <summary>
        /// P/Invoke entry points into MAPI32.DLL; the private constructor keeps the class static in
        /// use.
        /// </summary>
        internal sealed class NativeMethods
        {
            public static int State;

            [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi, EntryPoint = "MAPILogon")]
            public static extern int MAPILogon(IntPtr uiParam, string profileName, string password, int flags, int reserved, ref IntPtr session);

            [DllImport("MAPI32.DLL", EntryPoint = "MAPISendMail")]
            public static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

            private NativeMethods()
            {
            }

            /// <summary>
            /// A sequential class, so it is marshaled as a pointer to a native structure; field
            /// order and types must match the native layout exactly.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class MapiMessage
            {
                public int Reserved;
                public string Subject;
                public string NoteText;
                public string MessageType;
                public string DateReceived;
                public string ConversationId;
                public int Flags;
                public IntPtr Originator;
                public int RecipientCount;
                public IntPtr Recipients;
                public int FileCount;
                public IntPtr Files;
            }

            /// <summary>
            /// Field order mirrors the native recipient descriptor and must not be changed.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int EntryIdSize;
                public IntPtr EntryId;
            }
        }

        /// <summary>
        /// Declared as a struct with default sequential layout, so Marshal.SizeOf gives the stride
        /// used by AllocateFiles and FreeFiles; field order must match the native file descriptor.
        /// </summary>
        private struct MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            public int Position;
            public string Path;
            public string Name;
            public IntPtr FileType;
        }

        public enum RecipientType
        {
            To = 1,
            Cc = 2,
            Bcc = 3
        }
    }
}
