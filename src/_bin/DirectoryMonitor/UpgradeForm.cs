/*
 * Drives the dialog where a user enters an email and a license key to start a trial, reach a
 * purchase page or activate a license. When the form loads, the email is filled from Config and
 * the key is cleared. Each time the form is activated, the clipboard is scanned and can overwrite
 * both fields. Start Trial validates the email, then either mails support or sends the email to
 * the upgrade URL, opening the purchase page in a browser when that fails. Upgrade saves the email
 * to Config, loads the license through SerializableHelper and reports the outcome to the caller
 * through DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Cache;
using System.Web;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using SyroNor.Utility;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Properties;

namespace SyroNor.DirectoryMonitor.UI
{
	/// <summary>
	///   Form asking the user for an updated activation key and email.
	/// </summary>
	public sealed partial class UpgradeForm : Form
	{
		private static String LicensePath;
		/// <summary>
		/// Passed unchanged to SerializableHelper.IsolatedLoad when the user activates a license.
		/// </summary>
		private String CurrentCEK = string.Empty;
		/// <summary>
		/// Used by the PayPal button only when ProductInfo.PurchaseUrl is empty.
		/// </summary>
		private Uri PurchaseUri;

		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="UpgradeForm"/> class.
		/// </summary>
		public UpgradeForm()
			: this( (Int16)LicenseType.Trial, string.Empty, new Uri( Resources.PurchaseUrl ) )
		{
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="UpgradeForm"/> class.
		/// </summary>
		public UpgradeForm( Int16 licenseType, String cek, Uri purchaseUri )
		{
			// Controls must exist before any field or handler touches them, so this runs first.
			this.InitializeComponent( );
			this.CurrentCEK = cek;

			// A null URI falls back to Resources.PurchaseUrl, so the PayPal fallback always has an
			// address.
			if ( purchaseUri == null )
				this.PurchaseUri = new Uri( Resources.PurchaseUrl );
			else
				this.PurchaseUri = purchaseUri;
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Gets the value of the email field.
		/// </summary>
		public String Email
		{
			get
			{
				// NOTE: Trim the field value before returning because it
				// might have been populated from the clipboard, which sometimes
				// adds a carriage return and extraeous whitespace characters.
				return this.txtEmail.Text.Trim( );
			}
		}

		/// <summary>
		/// Gets the value of the license key field.
		/// </summary>
		public String LicenseKey
		{
			get
			{
				// NOTE: Trim the field value before returning because it
				// might have been populated from the clipboard, which sometimes
				// adds a carriage return and extraeous whitespace characters.
				return this.mtxtLicenseKey.Text.Trim( );
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// A cursor and accelerator key process.
		/// </summary>
		/// <param name="msg">A message</param>
		/// <param name="keyData">Key code</param>
		/// <returns>true if the keystroke was processed and consumed by the control; otherwise, false to allow further processing.</returns>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// Escape closes the form, but the key is still handed to the base class rather than
			// consumed here.
			if ( keyData == Keys.Escape )
			{
				this.Close( );
			}
			return base.ProcessCmdKey( ref msg, keyData );
		}

		/// <summary>
		/// Checks the flags in a fixed priority order and returns the first match. A value carrying
		/// both Deactivated and Invalid gets the deactivated message. A value with none of the four
		/// flags gets the general error text.
		/// </summary>
		private static String GetLicenseErrorMessage( LicenseErrors error )
		{
			String message;

			if ( error.HasFlag( LicenseErrors.ActivationFailed ) )
				message = Resources.MSG_LICENSE_ACTIVATION_FAILED;
			else if ( error.HasFlag( LicenseErrors.Deactivated ) )
				message = Resources.MSG_LICENSE_DEACTIVATED;
			else if ( error.HasFlag( LicenseErrors.EvaluationExpired ) )
				message = Resources.MSG_LICENSE_EVALUATION_EXPIRED;
			else if ( error.HasFlag( LicenseErrors.Invalid ) )
				message = Resources.MSG_LICENSE_INVALID;
			else
				message = Resources.MSG_LICENSE_GENERAL_ERROR;

			return message;
		}

		#endregion

		#region Event Handlers

		private void UpgradeForm_Load( Object sender, EventArgs e )
		{
			// set prefilled values from exception
			this.txtEmail.Text = Config.Email;
			// The key is always cleared on load. Only the clipboard scan on activation can prefill
			// it.
			this.mtxtLicenseKey.Text = string.Empty;

			// Removes error icons left from an earlier showing of the form.
			this.errorProvider.Clear( );

			// select the email field (the user can skip this field if they only want to enter the CEK)
			Boolean wasSelected = this.txtEmail.Focus( );
		}

		private void btnStartTrial_Click( Object sender, EventArgs e )
		{
			// Clears a previous invalid-email icon before validating again.
			this.errorProvider.Clear( );

			try
			{
				this.Cursor = Cursors.WaitCursor;

				// Disabled while the request runs; the finally block turns it back on after
				// success or any exception.
				this.btnStartTrial.Enabled = false;

				// An invalid email skips all network and mail work and only sets the error icon on
				// txtEmail.
				if ( ValidationHelper.ValidateEmailAddress( this.Email ) )
				{
					// With QuickTrial set, no web request is made. A message with the product name
					// and version is mailed to the support address.
					if ( Config.QuickTrial )
					{
						CultureInfo culture = CultureInfo.InvariantCulture;
						const String format = @"Thank you for your interest in {0} {1}!";
						Object[] args;

						args = new Object[ 3 ];
						args[ 0 ] = ProductInfo.ProductName;
						args[ 1 ] = Application.ProductVersion;

						String replyMessage = string.Format( culture, format, args );
						String replySubject = ProductInfo.ProductName;

						using ( MailToForm dlg = new MailToForm( replyMessage, replySubject ) )
						{
							dlg.MailForm.SetRecipient( ProductInfo.SupportEmail );
							dlg.Send( );
						}
					}
					else
					{
						// create the form data
						Exception exception = SerializableHelper.GetPurchaseInfo( );

						if ( exception != null )
						{
							Log.Error( exception, "Problem getting purchase info" );

							bool launchBrowser = ExternalProcessHelper.LaunchUrl( String.Concat( Resources.PurchaseUrl, HttpUtility.UrlEncode( this.Email ) ) );
						}
						else
						{
							using ( ExtendedWebClient client = new ExtendedWebClient( ) )
							{
								// NoCacheNoStore makes every click reach the server instead of a
								// cached reply.
								client.CachePolicy = new RequestCachePolicy( RequestCacheLevel.NoCacheNoStore );

								// The email is sent as a query-string parameter named by
								// Resources.QueryStringEmail.
								client.QueryString.Add( Resources.QueryStringEmail, this.Email );

								try
								{
									string response = client.DownloadString( Resources.UpgradeUrl );

									try
									{
										// A busy clipboard throws ExternalException. It is
										// swallowed so the success message still appears.
										Clipboard.SetText( this.Email, TextDataFormat.Text );
									}
									catch ( System.Runtime.InteropServices.ExternalException )
									{
										// eat an exception here, meaning
										// a background task is using
										// the clipboard and testing has
										// shown intermittent errors.
									}

									// Restored before the modal message box so the wait cursor
									// does not show while the user reads it.
									this.Cursor = Cursors.Default;

									MessageBox.Show( Resources.MSG_START_TRIAL, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );

									this.btnStartTrial.Visible = true;
								}
								catch ( FormatException ex )
								{
									// A FormatException from the request leads to a warning and
									// the same browser fallback as a missing purchase info.
									Log.Error( ex, "Problem requesting trial" );

									this.Cursor = Cursors.Default;

									DialogResult response = MessageBox.Show( Resources.MSG_REQUEST_TRIAL_ERROR, Resources.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );

									bool launchBrowser = ExternalProcessHelper.LaunchUrl( String.Concat( Resources.PurchaseUrl, HttpUtility.UrlEncode( this.Email ) ) );
								}
							}
						}
					}
				}
				else
				{
					this.errorProvider.SetError( this.txtEmail, Resources.ERROR_INVALID_EMAIL );
				}
			}
			catch ( WebException ex )
			{
				// Network failures from DownloadString surface here as WebException and end in the
				// browser fallback.
				Log.Error( ex, "Could not process request" );

				DialogResult response = MessageBox.Show( Resources.MSG_REQUEST_TRIAL_ERROR, Resources.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );

				bool launchBrowser = ExternalProcessHelper.LaunchUrl( String.Concat( Resources.PurchaseUrl, HttpUtility.UrlEncode( this.Email ) ) );
			}
			finally
			{
				this.btnStartTrial.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}

		private void btnUpgrade_Click( Object sender, EventArgs e )
		{
			this.errorProvider.Clear( );

			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The email is saved to Config before the key is checked, so it persists even when
				// activation is cancelled or fails.
				if ( ValidationHelper.ValidateEmailAddress( this.Email ) )
				{
					Boolean? logRetentionDays = default( Boolean? );

					// Every setting except the email is passed as null; this.Email is the only
					// value given.
					Config.Save(
						logRetentionDays,
						logRetentionDays,
						logRetentionDays,
						logRetentionDays,
						default( Int32? ),
						logRetentionDays,
						default( Int32? ),
						logRetentionDays,
						logRetentionDays,
						this.Email,
						default( ISet<String> ),
						default( ISet<String> ),
						default( Int32? ),
						default( DateTime? ),
						logRetentionDays
					);

					String licenseKey = this.LicenseKey;

					// Only a trimmed key of exactly 24 characters goes on to activation. Any other
					// length, including empty, sets Cancel, which closes a modal dialog without
					// loading a license.
					if ( !string.IsNullOrEmpty( licenseKey ) && licenseKey.Length == 24 )
					{
						Exception saveException = SerializableHelper.GetPurchaseInfo( );

						if ( saveException != null )
						{
							Log.Error( saveException, "Problem getting purchase info" );

							DialogResult response = MessageBox.Show( Resources.MSG_ACTIVATE_ERROR, Resources.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );

							// String.Concat adds no separators, so any delimiters between names
							// and values must come from the resource strings themselves.
							string[] parameters = new String[ 6 ];
							parameters[ 0 ] = Resources.QueryStringEmail;
							parameters[ 1 ] = HttpUtility.UrlEncode( this.Email );
							parameters[ 2 ] = Resources.QueryStringLicenseKey;
							parameters[ 3 ] = licenseKey;
							parameters[ 4 ] = Resources.QueryStringException;
							parameters[ 5 ] = HttpUtility.UrlEncode( SerializableHelper.ExceptionDetails );

							Boolean browsing = ExternalProcessHelper.LaunchUrl( String.Concat( parameters ) );

							// After the browser opens, a second dialog collects the key. OK
							// replaces licenseKey with its value; any other result cancels this
							// form and returns before the load, with the cursor still reset by
							// finally.
							using ( MonitoredPathsForm dlg = new MonitoredPathsForm( this.Email, this.LicenseKey ) )
							{
								if ( dlg.ShowDialog( this ) == DialogResult.OK )
								{
									licenseKey = dlg.LicenseKey;
								}
								else
								{
									this.DialogResult = DialogResult.Cancel;
									return;
								}
							}
						}

						// load the license
						SerializableHelper.IsolatedLoad( DirectoryMonitor.Common.PathHelper.UnlockKeysFile, this.CurrentCEK, this.Email, licenseKey );

						// IsolatedLoad reports failure through the shared
						// SerializableHelper.Exception rather than by throwing, so this must be
						// read straight after the load.
						Exception loadException = SerializableHelper.Exception;

						if ( loadException != null )
						{
							Log.Error( loadException, "Problem loading license" );

							// License errors get a mapped message from GetLicenseErrorMessage; any
							// other exception shows its own Message.
							LicenseException licenseError = SerializableHelper.TryGetLicException( loadException );

							if ( licenseError != null )
							{
								DialogResult response = MessageBox.Show( GetLicenseErrorMessage( licenseError.ErrorTypes ), Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
							}
							else
							{
								DialogResult response = MessageBox.Show( loadException.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
							}

							// The caller can tell the three outcomes apart: OK for a loaded
							// license, Abort for a failed load, Cancel for a wrong key length or a
							// cancelled key dialog.
							this.DialogResult = DialogResult.Abort;
						}
						else
						{
							// close the dialog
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
					this.errorProvider.SetError( this.txtEmail, Resources.ERROR_INVALID_EMAIL );
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// ProductInfo.PurchaseUrl wins when non-empty; otherwise the link's Tag, set to
		/// Resources.PurchaseUrl in the designer, is opened.
		/// </summary>
		private void llPurchaseLicense_LinkClicked( Object sender, LinkLabelLinkClickedEventArgs e )
		{
			if ( !string.IsNullOrEmpty( ProductInfo.PurchaseUrl ) )
			{
				Boolean browsing = ExternalProcessHelper.LaunchUrl( ProductInfo.PurchaseUrl );
			}
			else
			{
				Boolean browsing = ExternalProcessHelper.LaunchUrl( this.llPurchaseLicense.Tag.ToString( ) );
			}
		}

		/// <summary>
		/// Same preference as the link, but the fallback is the URI given to the constructor.
		/// </summary>
		private void btnPaypal_Click( Object sender, EventArgs e )
		{
			if ( !string.IsNullOrEmpty( ProductInfo.PurchaseUrl ) )
			{
				Boolean browsing = ExternalProcessHelper.LaunchUrl( ProductInfo.PurchaseUrl );
			}
			else
			{
				Boolean browsing = ExternalProcessHelper.LaunchUrl( this.PurchaseUri.ToString( ) );
			}
		}

		/// <summary>
		/// Runs on every activation, so returning to the form after copying an email or key refills
		/// the fields.
		/// </summary>
		private void UpgradeForm_Activated( Object sender, EventArgs e )
		{
			this.DoCheckClipboard( );
		}

		private void DoCheckClipboard( )
		{
			try
			{
				String text = Clipboard.GetText( TextDataFormat.Text );

				if ( !string.IsNullOrEmpty( text ) )
				{
					// Takes the first email-like match and the first key-shaped match: four letter
					// or digit groups of 8, 8, 2 and 6 characters joined by hyphens. A field is
					// only overwritten when its pattern matches, so text with just an email leaves
					// the key field as it was.
					Regex emailRegex = new Regex( @"(?<Email>[\w\-\+\._/=]+[\@\[at\]][\w+\-\._/=]+\.?[a-z]+)", RegexOptions.IgnoreCase );
					Regex licenseKeyRegex = new Regex( @"((?<LicenseKey>[a-z0-9]{8}-[a-z0-9]{8}-[a-z0-9]{2}-[a-z0-9]{6}))", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace );

					Match emailMatch = emailRegex.Match( text );
					Match licenseKeyMatch = licenseKeyRegex.Match( text );

					if ( emailMatch != null )
					{
						if ( emailMatch.Success )
						{
							this.txtEmail.Text = emailMatch.Value;
						}
					}

					if ( licenseKeyMatch != null )
					{
						if ( licenseKeyMatch.Success )
						{
							this.mtxtLicenseKey.Text = licenseKeyMatch.Value;
						}
					}
				}
			}
			catch ( System.Runtime.InteropServices.ExternalException ex )
			{
				// eat an exception here, meaning
				// a background task is using
				// the clipboard and testing has
				// shown intermittent errors.
				Log.Error( ex, "Problem using clipboard" );
			}
		}

		#endregion
	}
}
