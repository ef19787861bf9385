/*
 * Shows a fixed dialog with a value obtained from UTY.Y(), copies that value to the clipboard, and
 * offers a link that starts a process with a string built from the recipient addresses and that
 * value. The user types into a text box whose contents callers read through SelectedText after OK
 * or Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;

namespace A
{
    public sealed class ZXT : Form
    {
        private readonly string _emailTo;
        private readonly string _emailCC;
        private IContainer components;
        private Label labelComputerName;
        private Label textBoxComputerName;
        private Label labelClickHere;
        private LinkLabel linkLabelEmail;
        private TextBox textBoxExpires;
        private Button buttonOK;
        /// <summary>
        /// Returns the text the user typed, for callers to read once the dialog has closed.
        /// </summary>
        public string SelectedText
        {
            get
            {
                return this.textBoxExpires.Text;
            }
        }
        public ZXT(string emailTo, string emailCC)
        {
            // Readonly fields may be assigned more than once inside the constructor; the real
            // arguments replace these empty strings after InitializeComponent.
            this._emailTo = string.Empty;
            this._emailCC = string.Empty;
            this.InitializeComponent();
            this._emailTo = emailTo;
            this._emailCC = emailCC;
            this.textBoxComputerName.Text = UTY.Y();
            try
            {
                // Copies the shown value to the clipboard, keeping it after the application exits,
                // with up to 10 attempts 100 ms apart; if the clipboard stays locked the failure
                // is only logged and the dialog still opens.
                Clipboard.SetDataObject(this.textBoxComputerName.Text, true, 10, 100);
            }
            catch (ExternalException ex)
            {
                Log.Warn(ex, BIT.Y(15668), new object[]
				{
					this.textBoxComputerName.Text
				});
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// A null or empty target is ignored; a Win32Exception from starting it is logged with the
        /// target instead of being raised.
        /// </summary>
        private static void StartProcess(string sEmailTo)
        {
            if (!string.IsNullOrEmpty(sEmailTo))
            {
                try
                {
                    using (Process.Start(sEmailTo))
                    {
                    }
                }
                catch (Win32Exception ex)
                {
                    Log.Error(ex, BIT.Y(15247), new object[]
					{
						sEmailTo
					});
                }
            }
        }
        private void LinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The fixed pieces alternate with the URL-encoded recipient, copy recipient and shown
            // value, so spaces or separator characters in those values cannot break the assembled
            // string.
            ZXT.StartProcess(string.Concat(new string[]
			{
				BIT.Y(15288),
				HttpUtility.UrlEncode(this._emailTo),
				BIT.Y(15387),
				HttpUtility.UrlEncode(this._emailCC),
				BIT.Y(15398),
				HttpUtility.UrlEncode(this.textBoxComputerName.Text)
			}));
        }
        private void ButtonOkClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZXT));
            this.labelComputerName = new Label();
            this.textBoxComputerName = new Label();
            this.labelClickHere = new Label();
            this.linkLabelEmail = new LinkLabel();
            this.textBoxExpires = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.labelComputerName, BIT.Y(15421));
            this.labelComputerName.Name = BIT.Y(15421);
            resources.ApplyResources(this.textBoxComputerName, BIT.Y(15458));
            this.textBoxComputerName.Name = BIT.Y(15458);
            resources.ApplyResources(this.labelClickHere, BIT.Y(15487));
            this.labelClickHere.Name = BIT.Y(15487);
            resources.ApplyResources(this.linkLabelEmail, BIT.Y(15526));
            this.linkLabelEmail.Name = BIT.Y(15526);
            this.linkLabelEmail.TabStop = true;
            this.linkLabelEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelLinkClicked);
            resources.ApplyResources(this.textBoxExpires, BIT.Y(15571));
            this.textBoxExpires.Name = BIT.Y(15571);
            resources.ApplyResources(this.buttonOK, BIT.Y(15614));
            this.buttonOK.Name = BIT.Y(15614);
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.ButtonOkClick);
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, BIT.Y(9016));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxExpires);
            this.Controls.Add(this.linkLabelEmail);
            this.Controls.Add(this.labelClickHere);
            this.Controls.Add(this.textBoxComputerName);
            this.Controls.Add(this.labelComputerName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = BIT.Y(15643);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
