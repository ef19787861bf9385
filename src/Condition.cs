using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    public sealed partial class FunctionService : Form
    {
        /// <summary>
        /// The subject of the support message.
        /// </summary>
        private readonly string _subject;
        /// <summary>
        /// The body of the support message.
        /// </summary>
        private readonly string _body;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionService"/> class.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The body.</param>
        public FunctionService(string subject, string body)
        {
            this._subject = string.Empty;
            this._body = string.Empty;
            InitializeComponent();

            this._subject = subject;
            this._body = body;

            // The label text is set first so the same text is both shown and copied. The support
            // link reads it back from this label.
            this._descriptionlLabel.Text = LineSite.DeployForm();

            try
            {
                // The data is copied with copy=true, so it stays on the clipboard after the
                // process exits. The call retries 5 times, 500 ms apart, because another process
                // may hold the clipboard open.
                Clipboard.SetDataObject(
                    this._descriptionlLabel.Text,
                    true,
                    5,
                    500);
            }
            catch (ExternalException ex)
            {
                // A clipboard failure is only logged, so the dialog still opens with the text
                // visible.
                var details = ex;
                Log.Warn(details, "Clipboard.SetDataObject() not supported for System.Windows.Forms {0}", this._descriptionlLabel.Text);
            }
        }

        /// <summary>
        /// Gets the url.
        /// </summary>
        /// <value>The url.</value>
        public string DeployForm
        {
            // This reads the text box each time it is called, so it returns any edits the user
            // made.
            get { return this._urlTbx.Text; }
        }

        /// <summary>
        /// Processes the dialog box key.
        /// </summary>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"/> values that represents the key to process.</param>
        /// <returns>
        /// true if the character was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+Enter closes the dialog, and the key still passes to the base handler.
            if (keyData == (Keys.Alt | Keys.Return))
                Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Starts the specified url.
        /// </summary>
        private static void OpenUrl(string url)
        {
            // A null or empty url starts nothing.
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    // The using disposes the returned Process handle at once. Process.Start may
                    // return null when no new process is started, and using accepts null.
                    using (Process.Start(url)) { }
                }
                catch (Win32Exception ex)
                {
                    var details = ex;
                    // A Win32Exception means no program handles the url scheme. It is logged, not
                    // rethrown.
                    Log.Error(details, "Have you defined a protocol helper for http urls 'Tag === {0}'", url);
                }
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the _onlineSupportLinkLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void OnlineSupportLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Subject, body and label text are each URL-encoded, so an & or ? inside them cannot
            // split the mailto query.
            OpenUrl(
                string.Concat(
                    "mailto:non.existent@example.invalid?subject=",
                    HttpUtility.UrlEncode(this._subject),
                    "&body=",
                    HttpUtility.UrlEncode(this._body),
                    "",
                    HttpUtility.UrlEncode(this._descriptionlLabel.Text)));
        }

        /// <summary>
        /// Handles the Click event of the _returnBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ReturnButtonClick(object sender, EventArgs e)
        {
            // Callers of ShowDialog see OK as the result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
