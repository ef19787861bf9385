/*
 * Declares and builds the controls of the FunctionService dialog. InitializeComponent creates six
 * controls and loads their text and layout from the form's resources by key. It wires the link
 * label to OnlineSupportLinkLabelLinkClicked and the button to ReturnButtonClick, and makes that
 * button the AcceptButton so Enter closes the dialog with OK. The constructor must call
 * InitializeComponent before it writes _descriptionlLabel, which is null until then.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirectoryMonitor
{
    partial class FunctionService
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The _description label
        /// </summary>
        private System.Windows.Forms.Label _descriptionLabel;
        /// <summary>
        /// The details label
        /// </summary>
        private System.Windows.Forms.Label _descriptionlLabel;
        /// <summary>
        /// The online support label
        /// </summary>
        private System.Windows.Forms.Label _onlineSupportLabel;
        /// <summary>
        /// The online support link label
        /// </summary>
        private System.Windows.Forms.LinkLabel _onlineSupportLinkLabel;
        /// <summary>
        /// The url text box
        /// </summary>
        private System.Windows.Forms.TextBox _urlTbx;
        /// <summary>
        /// The return button
        /// </summary>
        private System.Windows.Forms.Button _returnBtn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Container disposal runs only on the explicit Dispose path, and the null check skips
            // a form with no components.
            if (disposing)
                if (components != null)
                    components.Dispose();

            // Runs on both paths so the base Form still releases its handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FunctionService));
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._descriptionlLabel = new System.Windows.Forms.Label();
            this._onlineSupportLabel = new System.Windows.Forms.Label();
            this._onlineSupportLinkLabel = new System.Windows.Forms.LinkLabel();
            this._urlTbx = new System.Windows.Forms.TextBox();
            this._returnBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _descriptionLabel
            // 
            resources.ApplyResources(this._descriptionLabel, "descriptionLabel");
            this._descriptionLabel.Name = "descriptionLabel";
            // 
            // _descriptionlLabel
            // 
            resources.ApplyResources(this._descriptionlLabel, "descriptionlLabel");
            this._descriptionlLabel.Name = "descriptionlLabel";
            // 
            // _onlineSupportLabel
            // 
            resources.ApplyResources(this._onlineSupportLabel, "onlineSupportLabel");
            this._onlineSupportLabel.Name = "onlineSupportLabel";
            // 
            // _onlineSupportLinkLabel
            // 
            resources.ApplyResources(this._onlineSupportLinkLabel, "onlineSupportLinkLabel");
            this._onlineSupportLinkLabel.Name = "onlineSupportLinkLabel";
            this._onlineSupportLinkLabel.TabStop = true;
            this._onlineSupportLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnlineSupportLinkLabelLinkClicked);
            // 
            // _urlTbx
            // 
            resources.ApplyResources(this._urlTbx, "urlTbx");
            this._urlTbx.Name = "urlTbx";
            // 
            // _returnBtn
            // 
            resources.ApplyResources(this._returnBtn, "returnBtn");
            this._returnBtn.Name = "returnBtn";
            this._returnBtn.UseVisualStyleBackColor = true;
            this._returnBtn.Click += new System.EventHandler(this.ReturnButtonClick);
            // 
            // OpenUrlForm
            // 
            this.AcceptButton = this._returnBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._returnBtn);
            this.Controls.Add(this._urlTbx);
            this.Controls.Add(this._onlineSupportLinkLabel);
            this.Controls.Add(this._onlineSupportLabel);
            this.Controls.Add(this._descriptionlLabel);
            this.Controls.Add(this._descriptionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenUrlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
