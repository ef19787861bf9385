/*
 * Shows a modal licence dialog that takes an e-mail address and a licence code, then either
 * requests a trial or activates the product. The constructor sets the label layout and the
 * purchase address. Load and Activated prefill the fields from Config.TestProcess and the
 * clipboard. The request handler either mails through ImageContext or asks a web endpoint through
 * PartitionManager, and opens a browser when that fails. The activate handler stores the address,
 * may open a browser and a WindowManager dialog, calls PaneScope.ExtractActivator, then closes
 * with DialogResult Yes, No or Cancel.
 */
using System;

using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;

namespace DirectoryMonitor
{
	/// <summary>
	/// Callers read the outcome from DialogResult: Yes when PaneScope.ExtractActivator() returned
	/// null, No when it returned an exception, and Cancel when the code was not 20 characters long.
	/// </summary>
	public sealed class PackageCollection : Form
	{	
		/// <summary>
		/// Passed unchanged to PaneScope.ExtractActivator during activation; it is empty when the
		/// parameterless constructor is used.
		/// </summary>
		private string productId = string.Empty;

		private static string defaultText;
		/// <summary>
		/// Read by btnPurchase_Click only when ProductInfo.PurchaseUrl is empty.
		/// </summary>
		private Uri purchaseUri;
		private System.ComponentModel.IContainer components;
		private Label lblEmail;
		private Label lblPassword;
		private System.Windows.Forms.Label lblMessage;
		private TextBox txtKey;
		private ErrorProvider errorProvider;
		private Button btnPurchase;
		private TableLayoutPanel tableLayoutPanel1;
		private Button btnLicenseRequest;
		private Label lblLicenseCodeInfo;
		private Button btnActivate;
		private LinkLabel linkPurchase;
		private System.Windows.Forms.Label lblCheckEmail;
		private System.Windows.Forms.MaskedTextBox txtLicenseCode;
		private System.Windows.Forms.Label lblPreferenceInfo;
		/// <summary>
		/// Chains to the main constructor with zero trial days, an empty product id and the fixed
		/// fallback address.
		/// </summary>
		public PackageCollection() : this((short)0, string.Empty, new Uri("http://www.vendor.example"))
		{
		}
		/// <summary>
		/// InitializeComponent must run first, because the rest of the constructor reads and moves
		/// controls that it creates.
		/// </summary>
		public PackageCollection(short trialDays, string productId, Uri purchaseUrl)
		{
            this.InitializeComponent();
            // With InsertQueue set, the preference label is shown and the purchase link is moved
            // 25 pixels below it. Otherwise the label's resource text is used as a format string,
            // so a {0} in it becomes trialDays, for example 14.
            if (SyroNor.DirectoryMonitor.UI.Config.InsertQueue)
            {
                this.linkPurchase.Location = new System.Drawing.Point(this.lblPreferenceInfo.Location.X, this.lblPreferenceInfo.Location.Y + 25);
                this.lblPreferenceInfo.Visible = true;
            }
            else
            {
                this.lblPreferenceInfo.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, this.lblPreferenceInfo.Text, new object[] { trialDays });
            }
			
			this.productId = productId;

			// When DockingPaneTableFileType.ExtractActivator returns true for the given URL, the
			// fixed fallback address replaces it. Otherwise the URL is kept as given.
			if (DockingPaneTableFileType.ExtractActivator(purchaseUrl, MethodCollection.idDisposed))
			{
				this.purchaseUri = new Uri("http://www.vendor.example");
			}
			else
			{
				this.purchaseUri = purchaseUrl;
			}
		}
		/// <summary>
		/// Trimmed e-mail text, read fresh from the text box on each access. Validation, query
		/// strings and activation all use it.
		/// </summary>
		public string ExtractActivator
		{
			get
			{
				return this.txtKey.Text.Trim();
			}
		}
		/// <summary>
		/// Trimmed content of the masked licence code box; btnActivate_Click checks its length.
		/// </summary>
		public string DetachIcon
		{
			get
			{
				return this.txtLicenseCode.Text.Trim();
			}
		}
		/// <summary>
		/// Escape closes the form. The key still goes to the base handler, and its result is
		/// returned.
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
		/// A null or empty URL does nothing. The URL is handed to the shell to open, and the
		/// returned Process is disposed at once. Only Win32Exception is caught and logged; any
		/// other exception propagates to the caller.
		/// </summary>
		private static void OpenBrowser(string url)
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
					Log.Error(ex, "PackageCollection::OpenBrowser: error opening web page ({0})", new object[]
					{
						url
					});
				}
			}
		}
		
		/// <summary>
		/// Flags are tested in a fixed order, so when several are set the first listed wins.
		/// ACTIVATION_FAILED | INVALID yields the activation-failed message, and a value with none
		/// of these flags gets the general error.
		/// </summary>
		private static string GetLicenseErrorMessage(LicenseErrors errors)
		{
			if (errors.HasFlag(LicenseErrors.ACTIVATION_FAILED))
			{
				return ContextLoader.MSG_LICENSE_ACTIVATION_FAILED;
			}

			if (errors.HasFlag(LicenseErrors.DEACTIVATED))
			{
				return ContextLoader.MSG_LICENSE_DEACTIVATED;
			}

			if (errors.HasFlag(LicenseErrors.EVALUATION_EXPIRED))
			{
				return ContextLoader.MSG_LICENSE_EVALUATION_EXPIRED;
			}

			if (errors.HasFlag(LicenseErrors.INVALID))
			{
				return ContextLoader.MSG_LICENSE_INVALID;
			}

			if (errors.HasFlag(LicenseErrors.GENERAL_ERROR))
			{
				return ContextLoader.MSG_LICENSE_GENERAL_ERROR;
			}

			return ContextLoader.MSG_LICENSE_GENERAL_ERROR;
		}

		/// <summary>
		/// Prefills the e-mail box from Config.TestProcess, empties the code box, clears error
		/// icons and focuses the e-mail box.
		/// </summary>
		private void PackageCollection_Load(object sender, EventArgs e)
		{
		    this.txtKey.Text = SyroNor.DirectoryMonitor.UI.Config.TestProcess;
			this.txtLicenseCode.Text = string.Empty;
			this.errorProvider.Clear();
			bool focused = this.txtKey.Focus();
		}

        /// <summary>
        /// The button is disabled and the wait cursor shown while the request runs. The finally
        /// block restores both even when an exception escapes. An invalid address only sets an
        /// error icon.
        /// </summary>
        private void btnLicenseRequest_Click(object sender, EventArgs e)
        {
            this.errorProvider.Clear();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.btnLicenseRequest.Enabled = false;
                if (ValidationHelper.ValidateEmailAddress(this.ExtractActivator))
                {
                    if (SyroNor.DirectoryMonitor.UI.Config.InsertQueue)
                    {
                        // The mail subject is formatted with the product name and version in the
                        // invariant culture, then given to ImageContext along with
                        // ProductInfo.SupportEmail.
                        string subject = string.Format(CultureInfo.InvariantCulture, ContextLoader.xml_InsertQueue, new object[] { ProductInfo.ProductName, Application.ProductVersion });
                        using (ImageContext mailMessage = new ImageContext(subject, ProductInfo.ProductName))
                        {
                            mailMessage.ExtractActivator.ExtractActivator(ProductInfo.SupportEmail);
                            mailMessage.ExtractActivator();
                        }
                    }
                    else
                    {
                        // A non-null exception from PaneScope.DetachIcon skips the web check. The
                        // trial request page is then opened in the browser, with the URL-encoded
                        // address added by FileService.ExtractActivator.
                        Exception exception = PaneScope.DetachIcon();
                        if (exception != null)
                        {
                            Log.Error(exception, "PackageCollection::btnRequest_Click: PaneScope.CheckConnection", new object[0]);
                            OpenBrowser(FileService.ExtractActivator(ProductInfo.RequestTrialUrl, HttpUtility.UrlEncode(this.ExtractActivator)));
                        }
                        else
                        {
                            using (PartitionManager webClient = new PartitionManager())
                            {
                                // Bypassing the cache makes each check reach the server. The
                                // address travels as the "key" query parameter.
                                webClient.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache);
                                webClient.QueryString.Add("key", this.ExtractActivator);
                                try
                                {
                                    // The reply must parse as a Boolean ("True" or "false" in any
                                    // case); other text throws the FormatException handled below.
                                    // True shows MSG_START_TRIAL and keeps the request button.
                                    // False hides it and shows lblCheckEmail.
                                    if (Convert.ToBoolean(webClient.DownloadString(ProductInfo.RequestTrialCheckBackLicenseChecker), CultureInfo.InvariantCulture))
                                    {
                                        DialogResult dialogResult = MessageBox.Show(ContextLoader.MSG_START_TRIAL, ContextLoader.INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                                        this.btnLicenseRequest.Visible = true;
                                    }
                                    else
                                    {
                                        this.btnLicenseRequest.Visible = false;
                                        this.lblCheckEmail.Visible = true;
                                    }
                                }
                                catch (FormatException ex)
                                {
                                    Log.Error(ex, "PackageCollection::btnRequest_Click: error converting ({0})", new object[0]);
                                    DialogResult dialogResult2 = MessageBox.Show(ContextLoader.MSG_REQUEST_TRIAL_ERROR, ContextLoader.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                                    OpenBrowser(FileService.ExtractActivator(ProductInfo.RequestTrialUrl, HttpUtility.UrlEncode(this.ExtractActivator)));
                                }
                            }
                        }
                    }
                }
                else
                {
                    this.errorProvider.SetError(this.txtKey, ContextLoader.ERROR_INVALID_EMAIL);
                }
            }
            catch (System.Net.WebException ex)
            {
                // Any WebException raised inside the try, such as a failed download, gets the same
                // warning and browser fallback as a bad reply.
                Log.Error(ex, "PackageCollection::btnRequest_Click_Except: error converting ({0})", new object[0]);
                DialogResult dialogResult3 = MessageBox.Show(ContextLoader.MSG_REQUEST_TRIAL_ERROR, ContextLoader.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
                OpenBrowser(FileService.ExtractActivator(ProductInfo.RequestTrialUrl, HttpUtility.UrlEncode(this.ExtractActivator)));
            }
            finally
            {
                this.btnLicenseRequest.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
		/// <summary>
		/// Has no catch block, so exceptions from the calls below propagate once the cursor is
		/// reset.
		/// </summary>
		private void btnActivate_Click(object sender, EventArgs e)
		{
			this.errorProvider.Clear();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				if (ValidationHelper.ValidateEmailAddress(this.ExtractActivator))
				{
					// Only the tenth argument, the e-mail address, is supplied; every other
					// argument is null.
					SyroNor.DirectoryMonitor.UI.Config.ExtractActivator(
				    null, 
				    null,
					null, 
					null, 
					null, 
					null, 
					null, 
					null,
					null,                      
                    this.ExtractActivator, 
					null, 
					null,
                    null, 
                    null, 
                    null);
					string text = this.DetachIcon;
					// A trimmed code of exactly 20 characters proceeds; anything else sets Cancel
					// and closes the form.
					if (!string.IsNullOrEmpty(text) && text.Length == 20)
					{
						// When PaneScope.DetachIcon returns an exception, a warning is shown. The
						// activation page is then opened with the encoded address, the code and
						// the encoded PaneScope.ExtractActivator() value as its query.
						// WindowManager then lets the user supply a code, which replaces text only
						// on OK.
						Exception ex = PaneScope.DetachIcon();
						if (ex != null)
						{
                            Log.Error(ex, "PackageCollection::btnRequest_Click: PaneScope.CheckConnection", new object[0]);
							DialogResult dialogResult = MessageBox.Show(ContextLoader.MSG_ACTIVATE_ERROR, ContextLoader.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							string[] activationUrlParts = new string[]
							{
								ProductInfo.ActivationUrl,
								"?",
								HttpUtility.UrlEncode(this.ExtractActivator),
								"&",
								text,
								"&",
								HttpUtility.UrlEncode(PaneScope.ExtractActivator())
							};

							string text2 = ActionOptions.ExtractActivator(activationUrlParts);
							OpenBrowser(text2);
							using (WindowManager formSerial = new WindowManager(this.ExtractActivator, this.DetachIcon))
							{
								if (formSerial.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
								{
									text = formSerial.ExtractActivator;
								}
							}
						}
						// Runs in both branches, with either the typed code or the one from
						// WindowManager.
						PaneScope.ExtractActivator(PathHelper.UnlockKeysFile, this.productId, this.ExtractActivator, text);
						// A non-null exception is mapped through
						// DirectoryStackFileType.ExtractActivator, and its error flags pick the
						// message. The result is No even when no LicenseException comes back.
						Exception ex2 = PaneScope.ExtractActivator();
						if (ex2 != null)
						{
							Log.Error(ex2, "PackageCollection::btnRequest_Click: PaneScope.CheckConnection", new object[0]);
							LicenseException ex3 = DirectoryStackFileType.ExtractActivator(ex2);
							if (ex3 != null)
							{
								DialogResult dialogResult2 = MessageBox.Show(PackageCollection.GetLicenseErrorMessage(ex3.ErrorTypes), ContextLoader.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
							}
							this.DialogResult = DialogResult.No;
						}
						else
						{
							this.DialogResult = DialogResult.Yes;
						}
					}
					else
					{
						this.DialogResult = DialogResult.Cancel;
					}
					// Every branch with a valid address closes the form. An invalid address falls
					// through to the error icon, and the form stays open.
					this.Close();
					return;
				}
				this.errorProvider.SetError(this.txtKey, ContextLoader.ERROR_INVALID_EMAIL);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// ProductInfo.PurchaseUrl takes priority over the address chosen in the constructor.
		/// </summary>
		private void btnPurchase_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
			{
				OpenBrowser(ProductInfo.PurchaseUrl);
				return;
			}
			OpenBrowser(this.purchaseUri.ToString());
		}
		/// <summary>
		/// Falls back to the link's Tag, set in InitializeComponent, rather than purchaseUri.
		/// </summary>
		private void linkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (!string.IsNullOrEmpty(ProductInfo.PurchaseUrl))
			{
				OpenBrowser(ProductInfo.PurchaseUrl);
				return;
			}
			OpenBrowser(this.linkPurchase.Tag.ToString());
		}
		/// <summary>
		/// Activated fires each time the form gains focus, so the clipboard is scanned again on
		/// every activation.
		/// </summary>
		private void PackageCollection_Activated(object sender, EventArgs e)
		{
			bool pasted = this.TryPasteKeyDetail();
		}
		private bool TryPasteKeyDetail()
		{
			try
			{
				string clipboardText = Clipboard.GetText(TextDataFormat.Text);
				if (!string.IsNullOrEmpty(clipboardText))
				{
                    // Each pattern takes its first match. A licence match looks like
                    // "AB12-CD34-EF56-GH78". A field is overwritten only when its own pattern
                    // succeeds; otherwise it keeps its current text.
                    Match match = new Regex("[\\S]+@[\\S]+.[\\S]+", RegexOptions.IgnoreCase).Match(clipboardText);
					Match match2 = new Regex("[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}", RegexOptions.IgnoreCase).Match(clipboardText);
					if (match != null)
					{
						if (match.Success)
						{
							this.txtKey.Text = match.Value;
						}
					}
					if (match2 != null)
					{
						if (match2.Success)
						{
							this.txtLicenseCode.Text = match2.Value;
						}
					}
				}
			}
			catch (ExternalException ex)
			{
				// Clipboard.GetText throws ExternalException when the clipboard cannot be opened,
				// for example while another process holds it. The failure is only logged.
				Log.Error(ex, "PackageCollection::tryPasteKeyDetail: error pasting license key detail from clipboard", new object[0]);
			}
			return true;
		}
		/// <summary>
		/// The components container owns the errorProvider, so disposing it releases the provider
		/// too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
        /// <summary>
        /// Text and layout come from the form's resources. Enter triggers btnActivate through
        /// AcceptButton. The Load and Activated handlers run only because they are wired up at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageCollection));
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnPurchase = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnActivate = new System.Windows.Forms.Button();
            this.linkPurchase = new System.Windows.Forms.LinkLabel();
            this.btnLicenseRequest = new System.Windows.Forms.Button();
            this.lblLicenseCodeInfo = new System.Windows.Forms.Label();
            this.lblCheckEmail = new System.Windows.Forms.Label();
            this.txtLicenseCode = new System.Windows.Forms.MaskedTextBox();
            this.lblPreferenceInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.errorProvider.SetError(this.lblEmail, resources.GetString("lblEmail.Error"));
            this.errorProvider.SetIconAlignment(this.lblEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblEmail, ((int)(resources.GetObject("lblEmail.IconPadding"))));
            this.lblEmail.Name = "lblEmail";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.errorProvider.SetError(this.lblPassword, resources.GetString("lblPassword.Error"));
            this.errorProvider.SetIconAlignment(this.lblPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPassword.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPassword, ((int)(resources.GetObject("lblPassword.IconPadding"))));
            this.lblPassword.Name = "lblPassword";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.errorProvider.SetError(this.lblMessage, resources.GetString("lblMessage.Error"));
            this.errorProvider.SetIconAlignment(this.lblMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMessage.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblMessage, ((int)(resources.GetObject("lblMessage.IconPadding"))));
            this.lblMessage.Name = "lblMessage";
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.errorProvider.SetError(this.txtKey, resources.GetString("txtKey.Error"));
            this.errorProvider.SetIconAlignment(this.txtKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtKey.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtKey, ((int)(resources.GetObject("txtKey.IconPadding"))));
            this.txtKey.Name = "txtKey";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // btnPurchase
            // 
            resources.ApplyResources(this.btnPurchase, "btnPurchase");
            this.errorProvider.SetError(this.btnPurchase, resources.GetString("btnPurchase.Error"));
            this.errorProvider.SetIconAlignment(this.btnPurchase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPurchase.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnPurchase, ((int)(resources.GetObject("btnPurchase.IconPadding"))));
            this.btnPurchase.Image = ContextLoader.paypal;
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnActivate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPurchase, 0, 0);
            this.errorProvider.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnActivate
            // 
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.errorProvider.SetError(this.btnActivate, resources.GetString("btnActivate.Error"));
            this.errorProvider.SetIconAlignment(this.btnActivate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnActivate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnActivate, ((int)(resources.GetObject("btnActivate.IconPadding"))));
            this.btnActivate.Image = ContextLoader.lock_open;
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // linkPurchase
            // 
            resources.ApplyResources(this.linkPurchase, "linkPurchase");
            this.errorProvider.SetError(this.linkPurchase, resources.GetString("linkPurchase.Error"));
            this.errorProvider.SetIconAlignment(this.linkPurchase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("linkPurchase.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.linkPurchase, ((int)(resources.GetObject("linkPurchase.IconPadding"))));
            this.linkPurchase.Name = "linkPurchase";
            this.linkPurchase.TabStop = true;
            this.linkPurchase.Tag = "http://www.vendor.example/directory-monitor/purchase/";
            this.linkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPurchase_LinkClicked);
            // 
            // btnLicenseRequest
            // 
            resources.ApplyResources(this.btnLicenseRequest, "btnLicenseRequest");
            this.errorProvider.SetError(this.btnLicenseRequest, resources.GetString("btnLicenseRequest.Error"));
            this.errorProvider.SetIconAlignment(this.btnLicenseRequest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnLicenseRequest.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnLicenseRequest, ((int)(resources.GetObject("btnLicenseRequest.IconPadding"))));
            this.btnLicenseRequest.Name = "btnLicenseRequest";
            this.btnLicenseRequest.UseVisualStyleBackColor = true;
            this.btnLicenseRequest.Click += new System.EventHandler(this.btnLicenseRequest_Click);
            // 
            // lblLicenseCodeInfo
            // 
            resources.ApplyResources(this.lblLicenseCodeInfo, "lblLicenseCodeInfo");
            this.errorProvider.SetError(this.lblLicenseCodeInfo, resources.GetString("lblLicenseCodeInfo.Error"));
            this.errorProvider.SetIconAlignment(this.lblLicenseCodeInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLicenseCodeInfo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblLicenseCodeInfo, ((int)(resources.GetObject("lblLicenseCodeInfo.IconPadding"))));
            this.lblLicenseCodeInfo.Name = "lblLicenseCodeInfo";
            // 
            // lblCheckEmail
            // 
            resources.ApplyResources(this.lblCheckEmail, "lblCheckEmail");
            this.errorProvider.SetError(this.lblCheckEmail, resources.GetString("lblCheckEmail.Error"));
            this.errorProvider.SetIconAlignment(this.lblCheckEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCheckEmail.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblCheckEmail, ((int)(resources.GetObject("lblCheckEmail.IconPadding"))));
            this.lblCheckEmail.Name = "lblCheckEmail";
            // 
            // txtLicenseCode
            // 
            resources.ApplyResources(this.txtLicenseCode, "txtLicenseCode");
            this.txtLicenseCode.AllowPromptAsInput = false;
            this.errorProvider.SetError(this.txtLicenseCode, resources.GetString("txtLicenseCode.Error"));
            this.errorProvider.SetIconAlignment(this.txtLicenseCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLicenseCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.txtLicenseCode, ((int)(resources.GetObject("txtLicenseCode.IconPadding"))));
            this.txtLicenseCode.Name = "txtLicenseCode";
            // 
            // lblPreferenceInfo
            // 
            resources.ApplyResources(this.lblPreferenceInfo, "lblPreferenceInfo");
            this.errorProvider.SetError(this.lblPreferenceInfo, resources.GetString("lblPreferenceInfo.Error"));
            this.errorProvider.SetIconAlignment(this.lblPreferenceInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPreferenceInfo.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblPreferenceInfo, ((int)(resources.GetObject("lblPreferenceInfo.IconPadding"))));
            this.lblPreferenceInfo.Name = "lblPreferenceInfo";
            // 
            // frmSerialRegistration
            // 
            this.AcceptButton = this.btnActivate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPreferenceInfo);
            this.Controls.Add(this.txtLicenseCode);
            this.Controls.Add(this.lblLicenseCodeInfo);
            this.Controls.Add(this.linkPurchase);
            this.Controls.Add(this.btnLicenseRequest);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblCheckEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerialRegistration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.PackageCollection_Activated);
            this.Load += new System.EventHandler(this.PackageCollection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
