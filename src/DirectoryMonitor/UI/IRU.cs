/*
 * Shows a machine code in a dialog, tries to put it on the clipboard, and exposes whatever the
 * user types as the unlock key. The request link builds a URL from SLU.I string pieces, the
 * URL-encoded user name, the operating-system string and the encoded machine code. OAU.I combines
 * these and the result is handed to the shell. The OK button sets the dialog result from the
 * constant table and closes the form.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;

namespace A
{
    public sealed partial class UnlockKeyForm : Form
    {
        private readonly string _userName = string.Empty;

        private readonly string _operatingSystem = string.Empty;

        public UnlockKeyForm(string _sUserName, string _sOs)
        {
            // InitializeComponent must run first, because it creates the machine-code label whose
            // Text is set next.
            this.InitializeComponent();
            this._userName = _sUserName;
            this._operatingSystem = _sOs;
            this._labelMachineCode.Text = JPD.I();
            try
            {
                // This overload takes a retry count and a delay. If the clipboard still fails, the
                // ExternalException is only logged as a warning, so the dialog opens regardless.
                Clipboard.SetDataObject(this._labelMachineCode.Text, Constants.GetInt32(832) != 0, Constants.GetInt32(836), Constants.GetInt32(840));
            }
            catch (System.Runtime.InteropServices.ExternalException exception)
            {
                string message = SLU.I(16218);
                object[] args = JKU.I(Constants.GetInt32(844));
                args[Constants.GetInt32(848)] = this._labelMachineCode.Text;
                SyroNor.Core.Logging.Log.Warn(exception, message, args);
            }
        }

        public string UnlockKey
        {
            get
            {
                return this._textBoxUnlockKey.Text;
            }
        }

        /// <summary>
        /// The form closes when the key matches a code from the constant table. The key is still
        /// passed on to the base handler either way.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((int)keyData == Constants.GetInt32(752))
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Null or empty text is ignored. A Win32Exception from the launch is logged with the text
        /// and swallowed. The returned Process object is disposed at once, while the started
        /// program keeps running.
        /// </summary>
        private static void OpenUrl(string _sText)
        {
            if (!string.IsNullOrEmpty(_sText))
                try
                {
                    using (Process.Start(_sText))
                    {
                    }
                }
                catch (System.ComponentModel.Win32Exception exception)
                {
                    string message = SLU.I(15797);
                    object[] args = JKU.I(Constants.GetInt32(756));
                    args[Constants.GetInt32(760)] = _sText;
                    SyroNor.Core.Logging.Log.Error(exception, message, args);
                }
        }

        private void OnRequestLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string[] parts = VKU.I(Constants.GetInt32(764));
            parts[Constants.GetInt32(768)] = SLU.I(15838);
            // The user name and machine code are URL-encoded, but the operating-system string is
            // inserted exactly as given.
            parts[Constants.GetInt32(772)] = HttpUtility.UrlEncode(this._userName);
            parts[Constants.GetInt32(776)] = SLU.I(15937);
            parts[Constants.GetInt32(780)] = this._operatingSystem;
            parts[Constants.GetInt32(784)] = SLU.I(15948);
            parts[Constants.GetInt32(788)] = HttpUtility.UrlEncode(this._labelMachineCode.Text);
            UnlockKeyForm.OpenUrl(OAU.I(parts));
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = (DialogResult)Constants.GetInt32(792);
            this.Close();
        }
    }
}
