/*
 * Shows a licensing dialog that takes an email address and an unlock key and lets the user request
 * a trial, activate, or open a purchase page. On load the email box is filled from Config.I, and
 * each time the form is activated the clipboard is scanned so a copied email or key fills the
 * matching box. The trial handler validates the email and then either sends a message through VOI
 * or makes a web request, falling back to opening a browser URL when that route fails. The
 * activate handler validates the email, writes settings through Config.D, stores the key through
 * SPJ.D, and closes the form with a DialogResult that tells the caller how activation went.
 * OpenUrl is the shared way to launch any address, and it logs launch failures instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Cache;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace A
{
    public sealed class YTI : Form
    {
        private static string sharedText;
        /// <summary>
        /// Target of the buy button when ProductInfo.PurchaseUrl is empty; set once in the
        /// constructor.
        /// </summary>
        private Uri purchaseUri;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox emailTextBox;
        private ErrorProvider errorProvider;
        private Button buyButton;
        private TableLayoutPanel buttonPanel;
        private Button trialButton;
        private Label label4;
        private Button activateButton;
        private LinkLabel purchaseLinkLabel;
        private Label label5;
        private MaskedTextBox unlockKeyTextBox;

        /// <summary>
        /// Chains to the main constructor with an empty license key and a URI built from
        /// CSI.D(45757), the same string that InitializeComponent stores as the purchase link's
        /// Tag.
        /// </summary>
        public YTI() : this((short) GSI.D(8408), string.Empty, new Uri(CSI.D(45757))) { }

        /// <summary>
        /// Passed to SPJ.D during activation together with the email and unlock key; the
        /// initializer runs before the constructor body, so the constructor's assignment replaces
        /// it.
        /// </summary>
        private string licenseKey = string.Empty;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before any handler fires; the
        /// supplied URI is swapped for the default one whenever FRI.D returns true for it with
        /// SQI.D.
        /// </summary>
        public YTI(short productVendor, string licenseKey, Uri purchaseUri)
        {
            this.InitializeComponent();
            this.licenseKey = licenseKey;
            if (FRI.D(purchaseUri, SQI.D))
                this.purchaseUri = new Uri(CSI.D(45757));
            else
                this.purchaseUri = purchaseUri;
        }

        /// <summary>
        /// Trimmed on every read, so surrounding spaces never reach validation, Config.D, the web
        /// query or the activation call.
        /// </summary>
        public string D
        {
            get
            {
                return this.emailTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Trimmed before use, so the length test in OnActivateButtonClick counts only the inner
        /// characters, e.g. " AB12 " counts as 4.
        /// </summary>
        public string J
        {
            get
            {
                return this.unlockKeyTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Closes the form when the key data equals GSI.D(8088); the base call still runs
        /// afterwards so other shortcuts keep their normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ( (int)keyData == GSI.D(8088))
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A null or empty URL does nothing; otherwise the shell opens it, the returned Process is
        /// disposed at once, and a Win32Exception is logged with the URL and swallowed so the
        /// calling handler carries on.
        /// </summary>
        private static void OpenUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
                try
                {
                    using (Process.Start(url))
                    {
                    }
                }
                catch (Win32Exception by)
                {
                    // Builds the log's format-argument array and places the URL in the slot
                    // indexed by GSI.D(8096).
                    object[] args = GCI.D(GSI.D(8092));
                    args[GSI.D(8096)] = (object) url;
                    Log.Error((Exception)by, CSI.D(15567), args);
                }
        }

        /// <summary>
        /// Flags are tested in a fixed order and the first one set wins, so a value carrying
        /// several of these flags gets the message of the earliest test; when none of the four is
        /// set, the general error message is returned.
        /// </summary>
        private static string GetLicenseErrorMessage(LicenseErrors errors)
        {
            if (errors.HasFlag((Enum)(LicenseErrors)GSI.D(8100)))
                return YPI.MSG_LICENSE_ACTIVATION_FAILED;
            if (errors.HasFlag((Enum)(LicenseErrors)GSI.D(8104)))
                return YPI.MSG_LICENSE_DEACTIVATED;
            if (errors.HasFlag((Enum)(LicenseErrors)GSI.D(8108)))
                return YPI.MSG_LICENSE_EVALUATION_EXPIRED;
            if (errors.HasFlag((Enum)(LicenseErrors)GSI.D(8112)))
                return YPI.MSG_LICENSE_INVALID;
            return YPI.MSG_LICENSE_GENERAL_ERROR;
        }

        /// <summary>
        /// Prefills the email from Config.I and clears the key and any error icons; the Focus
        /// result is discarded.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.emailTextBox.Text = Config.I;
            this.unlockKeyTextBox.Text = string.Empty;
            this.errorProvider.Clear();
            int num = ((Control)this.emailTextBox).Focus() ? 1 : 0;
        }

        /// <summary>
        /// The trial button's Enabled state is set from GSI.D(8120) while the request runs, and the
        /// finally block sets it again from GSI.D(8208) and restores the cursor on every exit,
        /// thrown exceptions included.
        /// </summary>
        private void OnTrialButtonClick(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.trialButton.Enabled = GSI.D(8120) != 0;
                // An invalid email only sets an error icon on the email box; nothing is sent.
                if (ValidationHelper.ValidateEmailAddress(this.D))
                {
                    // When Config.W is set, a VOI is built from CSI.D(43789) formatted with the
                    // product name and version under the invariant culture, so the text does not
                    // change with the user's locale; the support address goes to mail.D.D and
                    // mail.D() runs before disposal.
                    if (Config.W)
                    {
                        CultureInfo invariantCulture = CultureInfo.InvariantCulture;
                        string format = CSI.D(43789);
                        object[] objArray = GCI.D(GSI.D(8124));
                        objArray[GSI.D(8128)] = (object)ProductInfo.ProductName;
                        objArray[GSI.D(8132)] = (object)Application.ProductVersion;
                        using (VOI mail = new VOI(string.Format((IFormatProvider)invariantCulture, format, objArray), ProductInfo.ProductName))
                        {
                            mail.D.D(ProductInfo.SupportEmail);
                            mail.D();
                        }
                    }
                    else
                    {
                        // A non-null exception from SPJ.J() skips the web request: it is logged
                        // and the browser opens the XCI.D address with the URL-encoded email, so
                        // characters such as '@' or '+' cannot break the query.
                        Exception objA = SPJ.J();
                        if (objA != null)
                        {
                            Log.Error(objA, CSI.D(43832), GCI.D(GSI.D(8136)));
                            OpenUrl(XCI.D(CSI.D(43899), HttpUtility.UrlEncode(this.D)));
                        }
                        else
                        {
                            // The email goes in as a query parameter; the downloaded text is
                            // ignored, so success means only that DownloadString did not throw.
                            using (CPJ webClient = new CPJ())
                            {
                                webClient.CachePolicy = new RequestCachePolicy((RequestCacheLevel)GSI.D(8140));
                                webClient.QueryString.Add(CSI.D(43992), this.D);
                                try
                                {
                                    webClient.DownloadString(CSI.D(44003));
                                    // The email is placed on the clipboard, and a clipboard that
                                    // cannot be written is ignored so the success message still
                                    // appears.
                                    try
                                    {
                                        Clipboard.SetText(this.D, (TextDataFormat)GSI.D(8144));
                                    }
                                    catch (ExternalException)
                                    {
                                    }
                                    // The cursor is reset before the modal box so the wait cursor
                                    // is not shown while the user reads it; the trial button's
                                    // visibility is then set from GSI.D(8164).
                                    this.Cursor = Cursors.Default;
                                    int num = (int)MessageBox.Show(YPI.MSG_START_TRIAL, YPI.INFORMATION, (MessageBoxButtons)GSI.D(8148), (MessageBoxIcon)GSI.D(8152), (MessageBoxDefaultButton)GSI.D(8156), (MessageBoxOptions)GSI.D(8160));
                                    this.trialButton.Visible = GSI.D(8164) != 0;
                                }
                                catch (FormatException ex)
                                {
                                    // A FormatException from the request is logged, a warning is
                                    // shown, and the browser fallback URL is opened instead.
                                    Log.Error((Exception)ex, CSI.D(44096), GCI.D(GSI.D(8168)));
                                    this.Cursor = Cursors.Default;
                                    int num = (int)MessageBox.Show(YPI.MSG_REQUEST_TRIAL_ERROR, YPI.WARNING, (MessageBoxButtons)GSI.D(8172), (MessageBoxIcon)GSI.D(8176), (MessageBoxDefaultButton)GSI.D(8180), (MessageBoxOptions)GSI.D(8184));
                                    OpenUrl(XCI.D(CSI.D(43899), HttpUtility.UrlEncode(this.D)));
                                }
                            }
                        }
                    }
                }
                else
                    this.errorProvider.SetError((Control)this.emailTextBox, YPI.ERROR_INVALID_EMAIL);
            }
            catch (WebException ex)
            {
                // A WebException thrown by DownloadString is not caught by the inner
                // FormatException handler; it leaves the using block, which disposes the client,
                // and lands here for the same warning and browser fallback.
                Log.Error((Exception)ex, CSI.D(44181), GCI.D(GSI.D(8188)));
                int num = (int)MessageBox.Show(YPI.MSG_REQUEST_TRIAL_ERROR, YPI.WARNING, (MessageBoxButtons)GSI.D(8192), (MessageBoxIcon)GSI.D(8196), (MessageBoxDefaultButton)GSI.D(8200), (MessageBoxOptions)GSI.D(8204));
                OpenUrl(XCI.D(CSI.D(43899), HttpUtility.UrlEncode(this.D)));
            }
            finally
            {
                this.trialButton.Enabled = GSI.D(8208) != 0;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The three nullables start out null.
        /// </summary>
        private void OnActivateButtonClick(object sender, EventArgs e)
        {
            bool? nullable1 = new bool?();
            int? nullable2 = new int?();
            DateTime? nullable13 = new DateTime?();
            this.errorProvider.Clear();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (ValidationHelper.ValidateEmailAddress(this.D))
                {
                    // Each TCI.D, SCI.D or CCI.D call writes through the shared ref variable, and
                    // its result is copied into a fresh local before the next call overwrites it;
                    // reordering these pairs would hand Config.D its arguments in a different
                    // order.
                    TCI.D(ref nullable1);
                    bool? nullable3 = nullable1;
                    TCI.D(ref nullable1);
                    bool? nullable4 = nullable1;
                    TCI.D(ref nullable1);
                    bool? nullable5 = nullable1;
                    TCI.D(ref nullable1);
                    bool? nullable6 = nullable1;
                    SCI.D(ref nullable2);
                    int? nullable7 = nullable2;
                    TCI.D(ref nullable1);
                    bool? nullable8 = nullable1;
                    SCI.D(ref nullable2);
                    int? nullable9 = nullable2;
                    TCI.D(ref nullable1);
                    bool? nullable10 = nullable1;
                    TCI.D(ref nullable1);
                    bool? nullable11 = nullable1;
                    string d = this.D;
                    SCI.D(ref nullable2);
                    int? nullable12 = nullable2;
                    CCI.D(ref nullable13);
                    DateTime? nullable14 = nullable13;
                    TCI.D(ref nullable1);
                    // The last argument is nullable1 itself, which holds the result of the final
                    // TCI.D call; both set arguments are passed as null.
                    Config.D(nullable3, nullable4, nullable5, nullable6, nullable7, nullable8, nullable9, nullable10, nullable11, d, (ISet<string>)null, (ISet<string>)null, nullable12, nullable14, nullable1);

                    string unlockKey = this.J;
                    // An empty key, or one whose length differs from GSI.D(8212), skips activation
                    // and closes the form with the DialogResult from GSI.D(8316).
                    if (!string.IsNullOrEmpty(unlockKey) && unlockKey.Length == GSI.D(8212))
                    {
                        // When SPJ.J() reports an exception, the user is warned and a browser
                        // address is assembled by MGI.D from six filled entries, with the email,
                        // key and SPJ.D() value each URL-encoded between CSI strings.
                        Exception objA1 = SPJ.J();
                        if (objA1 != null)
                        {
                            Log.Error(objA1, CSI.D(43832), GCI.D(GSI.D(8216)));
                            int num = (int)MessageBox.Show(YPI.MSG_ACTIVATE_ERROR, YPI.WARNING, (MessageBoxButtons)GSI.D(8220), (MessageBoxIcon)GSI.D(8224), (MessageBoxDefaultButton)GSI.D(8228), (MessageBoxOptions)GSI.D(8232));
                            string[] urlParts = ECI.D(GSI.D(8236));
                            urlParts[GSI.D(8240)] = CSI.D(15608);
                            urlParts[GSI.D(8244)] = HttpUtility.UrlEncode(this.D);
                            urlParts[GSI.D(8248)] = CSI.D(15707);
                            urlParts[GSI.D(8252)] = HttpUtility.UrlEncode(unlockKey);
                            urlParts[GSI.D(8256)] = CSI.D(15718);
                            urlParts[GSI.D(8260)] = HttpUtility.UrlEncode(SPJ.D());
                            OpenUrl(MGI.D(urlParts));
                            using (LOI unlockKeyRequestForm = new LOI(this.D, this.J))
                            {
                                // Any result from the LOI dialog other than GSI.D(8264) closes
                                // this form early with the DialogResult from GSI.D(8268); the
                                // finally block still resets the cursor.
                                if ((int)unlockKeyRequestForm.ShowDialog((IWin32Window)this) != GSI.D(8264))
                                {
                                    this.DialogResult = (DialogResult)GSI.D(8268);
                                    this.Close();
                                    return;
                                }
                                // Otherwise the key returned by the LOI dialog replaces the typed
                                // one for the activation call below.
                                unlockKey = unlockKeyRequestForm.D;
                            }
                        }
                        // Stores the key against PathHelper.UnlockKeysFile using the license key
                        // from the constructor, and SPJ.D() is then read to detect a failure.
                        SPJ.D(PathHelper.UnlockKeysFile, this.licenseKey, this.D, unlockKey);
                        Exception objA2 = SPJ.D();
                        if (objA2 != null)
                        {
                            Log.Error(objA2, CSI.D(44246), GCI.D(GSI.D(8272)));
                            // When IRI.D yields a LicenseException, its ErrorTypes flags choose
                            // the message through GetLicenseErrorMessage; any other exception
                            // shows its own Message.
                            LicenseException licenseException = IRI.D(objA2);
                            if (licenseException != null)
                            {
                                int num = (int)MessageBox.Show(GetLicenseErrorMessage(licenseException.ErrorTypes), YPI.ERROR, (MessageBoxButtons)GSI.D(8276), (MessageBoxIcon)GSI.D(8280), (MessageBoxDefaultButton)GSI.D(8284), (MessageBoxOptions)GSI.D(8288));
                            }
                            else
                            {
                                int num = (int)MessageBox.Show(objA2.Message, YPI.ERROR, (MessageBoxButtons)GSI.D(8292), (MessageBoxIcon)GSI.D(8296), (MessageBoxDefaultButton)GSI.D(8300), (MessageBoxOptions)GSI.D(8304));
                            }
                            this.DialogResult = (DialogResult)GSI.D(8308);
                        }
                        else
                        {
                            this.DialogResult = (DialogResult)GSI.D(8312);
                        }
                    }
                    else
                        this.DialogResult = (DialogResult)GSI.D(8316);
                    // Every path that passes email validation closes the form here, so the caller
                    // reads the chosen DialogResult; the method has no catch, so an exception
                    // escapes only after the finally block restores the cursor.
                    this.Close();
                }
                else
                    this.errorProvider.SetError((Control)this.emailTextBox, YPI.ERROR_INVALID_EMAIL);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ProductInfo.PurchaseUrl takes precedence; the constructor's URI is used only when that
        /// value is null or empty.
        /// </summary>
        private void OnBuyButtonClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
                OpenUrl(ProductInfo.PurchaseUrl);
            else
                OpenUrl(this.purchaseUri.ToString());
        }

        /// <summary>
        /// The fallback here is the link's Tag, not purchaseUri, so a URI passed to the constructor
        /// changes the buy button but not this link.
        /// </summary>
        private void OnPurchaseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
                OpenUrl(ProductInfo.PurchaseUrl);
            else
                OpenUrl(this.purchaseLinkLabel.Tag.ToString());
        }

        /// <summary>
        /// Runs on every activation, so returning to the form after copying an email or key fills
        /// the boxes; the text the trial handler copies to the clipboard comes back into the email
        /// box the same way.
        /// </summary>
        private void OnFormActivated(object sender, EventArgs e)
        {
            int num = this.PasteFromClipboard() ? 1 : 0;
        }

        /// <summary>
        /// Reads clipboard text in the format given by GSI.D(8320) and matches two patterns built
        /// from CSI strings; only the first match of each is used, and a box is overwritten only
        /// when its pattern succeeds. Clipboard access errors are logged, and the return value
        /// comes from GSI.D(8336), not from whether anything matched.
        /// </summary>
        private bool PasteFromClipboard()
        {
            try
            {
                string text = Clipboard.GetText((TextDataFormat)GSI.D(8320));
                if (!string.IsNullOrEmpty(text))
                {
                    Match match1 = new Regex(CSI.D(44307), (RegexOptions)GSI.D(8324)).Match(text);
                    Match match2 = new Regex(CSI.D(44430), (RegexOptions)GSI.D(8328)).Match(text);
                    if (match1 != null && match1.Success)
                        this.emailTextBox.Text = match1.Value;
                    if (match2 != null && match2.Success)
                        this.unlockKeyTextBox.Text = match2.Value;
                }
            }
            catch (ExternalException ex)
            {
                Log.Error((Exception)ex, CSI.D(44525), GCI.D(GSI.D(8332)));
            }
            return GSI.D(8336) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            // The error provider was created with this container, so disposing the container also
            // disposes it.
            if ( disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and begins error-provider initialization and layout suspension
        /// first, so layout is computed once at the end. Each control's properties, error text,
        /// icon alignment and padding are loaded from the resources under names returned by CSI.D.
        /// The handlers for the buy, activate, trial and link controls and for the form's Load and
        /// Activated events are attached here, and the activate button is the AcceptButton, so
        /// pressing Enter triggers activation. The order of Controls.Add sets the controls'
        /// z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer) new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (YTI));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.emailTextBox = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.buyButton = new Button();
            this.buttonPanel = new TableLayoutPanel();
            this.activateButton = new Button();
            this.purchaseLinkLabel = new LinkLabel();
            this.trialButton = new Button();
            this.label4 = new Label();
            this.label5 = new Label();
            this.unlockKeyTextBox = new MaskedTextBox();
            ((ISupportInitialize) this.errorProvider).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources((object) this.label1, CSI.D(44632));
            this.errorProvider.SetError((Control)this.label1, resources.GetString(CSI.D(44651)));
            this.errorProvider.SetIconAlignment((Control)this.label1, (ErrorIconAlignment)resources.GetObject(CSI.D(44682)));
            this.errorProvider.SetIconPadding((Control)this.label1, (int)resources.GetObject(CSI.D(44729)));
            this.label1.Name = CSI.D(44632);
            resources.ApplyResources((object) this.label2, CSI.D(44772));
            this.errorProvider.SetError((Control)this.label2, resources.GetString(CSI.D(44793)));
            this.errorProvider.SetIconAlignment((Control)this.label2, (ErrorIconAlignment)resources.GetObject(CSI.D(44826)));
            this.errorProvider.SetIconPadding((Control)this.label2, (int)resources.GetObject(CSI.D(44875)));
            this.label2.Name = CSI.D(44772);
            resources.ApplyResources((object) this.label3, CSI.D(44920));
            this.errorProvider.SetError((Control)this.label3, resources.GetString(CSI.D(44937)));
            this.errorProvider.SetIconAlignment((Control)this.label3, (ErrorIconAlignment)resources.GetObject(CSI.D(44966)));
            this.errorProvider.SetIconPadding((Control)this.label3, (int)resources.GetObject(CSI.D(45011)));
            this.label3.Name = CSI.D(44920);
            resources.ApplyResources((object) this.emailTextBox, CSI.D(45052));
            this.errorProvider.SetError((Control)this.emailTextBox, resources.GetString(CSI.D(45077)));
            this.errorProvider.SetIconAlignment((Control)this.emailTextBox, (ErrorIconAlignment)resources.GetObject(CSI.D(45114)));
            this.errorProvider.SetIconPadding((Control)this.emailTextBox, (int)resources.GetObject(CSI.D(45167)));
            this.emailTextBox.Name = CSI.D(45052);
            this.errorProvider.ContainerControl = (ContainerControl) this;
            resources.ApplyResources((object) this.errorProvider, CSI.D(28136));
            resources.ApplyResources((object) this.buyButton, CSI.D(45216));
            this.errorProvider.SetError((Control)this.buyButton, resources.GetString(CSI.D(45241)));
            this.errorProvider.SetIconAlignment((Control)this.buyButton, (ErrorIconAlignment)resources.GetObject(CSI.D(45278)));
            this.errorProvider.SetIconPadding((Control)this.buyButton, (int)resources.GetObject(CSI.D(45331)));
            this.buyButton.Image = (Image) YPI.paypal;
            this.buyButton.Name = CSI.D(45216);
            this.buyButton.UseVisualStyleBackColor = GSI.D(8340) != 0;
            this.buyButton.Click += new EventHandler(this.OnBuyButtonClick);
            resources.ApplyResources((object) this.buttonPanel, CSI.D(17150));
            this.buttonPanel.Controls.Add((Control) this.activateButton, GSI.D(8344), GSI.D(8348));
            this.buttonPanel.Controls.Add((Control) this.buyButton, GSI.D(8352), GSI.D(8356));
            this.errorProvider.SetError((Control)this.buttonPanel, resources.GetString(CSI.D(45380)));
            this.errorProvider.SetIconAlignment((Control)this.buttonPanel, (ErrorIconAlignment)resources.GetObject(CSI.D(45439)));
            this.errorProvider.SetIconPadding((Control)this.buttonPanel, (int)resources.GetObject(CSI.D(45514)));
            this.buttonPanel.Name = CSI.D(17150);
            resources.ApplyResources((object) this.activateButton, CSI.D(25527));
            this.errorProvider.SetError((Control)this.activateButton, resources.GetString(CSI.D(25552)));
            this.errorProvider.SetIconAlignment((Control)this.activateButton, (ErrorIconAlignment)resources.GetObject(CSI.D(25738)));
            this.errorProvider.SetIconPadding((Control)this.activateButton, (int)resources.GetObject(CSI.D(25791)));
            this.activateButton.Image = (Image) YPI.lock_open;
            this.activateButton.Name = CSI.D(25527);
            this.activateButton.UseVisualStyleBackColor = GSI.D(8360) != 0;
            this.activateButton.Click += new EventHandler(this.OnActivateButtonClick);
            resources.ApplyResources((object) this.purchaseLinkLabel, CSI.D(45585));
            this.errorProvider.SetError((Control)this.purchaseLinkLabel, resources.GetString(CSI.D(45612)));
            this.errorProvider.SetIconAlignment((Control)this.purchaseLinkLabel, (ErrorIconAlignment)resources.GetObject(CSI.D(45651)));
            this.errorProvider.SetIconPadding((Control)this.purchaseLinkLabel, (int)resources.GetObject(CSI.D(45706)));
            this.purchaseLinkLabel.Name = CSI.D(45585);
            this.purchaseLinkLabel.TabStop = GSI.D(8364) != 0;
            this.purchaseLinkLabel.Tag = (object)CSI.D(45757);
            this.purchaseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnPurchaseLinkClicked);
            resources.ApplyResources((object) this.trialButton, CSI.D(45945));
            this.errorProvider.SetError((Control)this.trialButton, resources.GetString(CSI.D(45968)));
            this.errorProvider.SetIconAlignment((Control)this.trialButton, (ErrorIconAlignment)resources.GetObject(CSI.D(46003)));
            this.errorProvider.SetIconPadding((Control)this.trialButton, (int)resources.GetObject(CSI.D(46054)));
            this.trialButton.Name = CSI.D(45945);
            this.trialButton.UseVisualStyleBackColor = GSI.D(8368) != 0;
            this.trialButton.Click += new EventHandler(this.OnTrialButtonClick);
            resources.ApplyResources((object) this.label4, CSI.D(46101));
            this.errorProvider.SetError((Control)this.label4, resources.GetString(CSI.D(46130)));
            this.errorProvider.SetIconAlignment((Control)this.label4, (ErrorIconAlignment)resources.GetObject(CSI.D(46171)));
            this.errorProvider.SetIconPadding((Control)this.label4, (int)resources.GetObject(CSI.D(46228)));
            this.label4.Name = CSI.D(46101);
            resources.ApplyResources((object) this.label5, CSI.D(46281));
            this.errorProvider.SetError((Control)this.label5, resources.GetString(CSI.D(46334)));
            this.errorProvider.SetIconAlignment((Control)this.label5, (ErrorIconAlignment)resources.GetObject(CSI.D(46399)));
            this.errorProvider.SetIconPadding((Control)this.label5, (int)resources.GetObject(CSI.D(46480)));
            this.label5.Name = CSI.D(46281);
            resources.ApplyResources((object) this.unlockKeyTextBox, CSI.D(46557));
            this.unlockKeyTextBox.AllowPromptAsInput = GSI.D(8372) != 0;
            this.errorProvider.SetError((Control)this.unlockKeyTextBox, resources.GetString(CSI.D(46602)));
            this.errorProvider.SetIconAlignment((Control)this.unlockKeyTextBox, (ErrorIconAlignment)resources.GetObject(CSI.D(46659)));
            this.errorProvider.SetIconPadding((Control)this.unlockKeyTextBox, (int)resources.GetObject(CSI.D(46732)));
            this.unlockKeyTextBox.Name = CSI.D(46557);
            this.AcceptButton = (IButtonControl) this.activateButton;
            resources.ApplyResources((object) this, CSI.D(9336));
            this.AutoScaleMode = (AutoScaleMode)GSI.D(8376);
            this.Controls.Add((Control) this.unlockKeyTextBox);
            this.Controls.Add((Control) this.label4);
            this.Controls.Add((Control) this.purchaseLinkLabel);
            this.Controls.Add((Control) this.trialButton);
            this.Controls.Add((Control) this.buttonPanel);
            this.Controls.Add((Control) this.emailTextBox);
            this.Controls.Add((Control) this.label3);
            this.Controls.Add((Control) this.label2);
            this.Controls.Add((Control) this.label1);
            this.Controls.Add((Control) this.label5);
            this.FormBorderStyle = (FormBorderStyle)GSI.D(8380);
            this.MaximizeBox = GSI.D(8384) != 0;
            this.MinimizeBox = GSI.D(8388) != 0;
            this.Name = CSI.D(46801);
            this.ShowIcon = GSI.D(8392) != 0;
            this.ShowInTaskbar = GSI.D(8396) != 0;
            this.Activated += new EventHandler(this.OnFormActivated);
            this.Load += new EventHandler(this.OnFormLoad);
            ((ISupportInitialize) this.errorProvider).EndInit();
            this.buttonPanel.ResumeLayout(GSI.D(8400) != 0);
            this.ResumeLayout(GSI.D(8404) != 0);
            this.PerformLayout();
        }
    }
}
