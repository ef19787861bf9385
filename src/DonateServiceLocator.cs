using System.Windows.Forms;

namespace DirectoryMonitor
{
    partial class Partition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The _table layout panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        /// <summary>
        /// The product icon picture box
        /// </summary>
        private System.Windows.Forms.PictureBox _productIconPictureBox;
        /// <summary>
        /// The application name label
        /// </summary>
        private System.Windows.Forms.Label _applicationNameLabel;
        /// <summary>
        /// The version label
        /// </summary>
        private System.Windows.Forms.Label _versionLabel;
        /// <summary>
        /// The copyright label
        /// </summary>
        private System.Windows.Forms.Label _copyrightLabel;
        /// <summary>
        /// The description text box
        /// </summary>
        private System.Windows.Forms.TextBox _descriptionTextBox;
        /// <summary>
        /// The ok button
        /// </summary>
        private System.Windows.Forms.Button _okButton;
        /// <summary>
        /// The company link label
        /// </summary>
        private System.Windows.Forms.LinkLabel _companyLlbl;
        /// <summary>
        /// The disclaimer text box
        /// </summary>
        private System.Windows.Forms.TextBox _disclaimerTextBox;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is freed only on explicit disposal, and a null container is skipped.
            if (disposing && (components != null))
                components.Dispose();
            // Runs on both paths so the base Form disposes its controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Partition));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._productIconPictureBox = new System.Windows.Forms.PictureBox();
            this._applicationNameLabel = new System.Windows.Forms.Label();
            this._versionLabel = new System.Windows.Forms.Label();
            this._copyrightLabel = new System.Windows.Forms.Label();
            this._companyLlbl = new System.Windows.Forms.LinkLabel();
            this._disclaimerTextBox = new System.Windows.Forms.TextBox();
            this._okButton = new System.Windows.Forms.Button();
            this._descriptionTextBox = new System.Windows.Forms.TextBox();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._productIconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._productIconPictureBox, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._applicationNameLabel, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._versionLabel, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._copyrightLabel, 1, 2);
            this._tableLayoutPanel.Controls.Add(this._companyLlbl, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._disclaimerTextBox, 0, 6);
            this._tableLayoutPanel.Controls.Add(this._okButton, 1, 7);
            this._tableLayoutPanel.Controls.Add(this._descriptionTextBox, 1, 3);
            this._tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // _productIconPictureBox
            // 
            resources.ApplyResources(this._productIconPictureBox, "productIconPictureBox");
            this._productIconPictureBox.Image = Condition.folder_view_big;
            this._productIconPictureBox.Name = "productIconPictureBox";
            this._tableLayoutPanel.SetRowSpan(this._productIconPictureBox, 4);
            this._productIconPictureBox.TabStop = false;
            // 
            // _applicationNameLabel
            // 
            resources.ApplyResources(this._applicationNameLabel, "applicationNameLabel");
            this._applicationNameLabel.AutoEllipsis = true;
            this._applicationNameLabel.Name = "applicationNameLabel";
            // 
            // _versionLabel
            // 
            resources.ApplyResources(this._versionLabel, "versionLabel");
            this._versionLabel.Name = "versionLabel";
            // 
            // _copyrightLabel
            // 
            resources.ApplyResources(this._copyrightLabel, "copyrightLabel");
            this._copyrightLabel.Name = "copyrightLabel";
            // 
            // _companyLlbl
            // 
            resources.ApplyResources(this._companyLlbl, "companyLlbl");
            this._companyLlbl.Name = "companyLlbl";
            this._companyLlbl.TabStop = true;
            this._companyLlbl.Tag = "http://www.vendor.example/";
            this._companyLlbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnlinePresenceLinkLabelLinkClicked);
            // 
            // _disclaimerTextBox
            // 
            resources.ApplyResources(this._disclaimerTextBox, "disclaimerTextBox");
            this._disclaimerTextBox.Name = "disclaimerTextBox";
            this._disclaimerTextBox.ReadOnly = true;
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "okButton");
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Name = "okButton";
            // 
            // _descriptionTextBox
            // 
            resources.ApplyResources(this._descriptionTextBox, "descriptionTextBox");
            this._descriptionTextBox.Name = "descriptionTextBox";
            this._descriptionTextBox.ReadOnly = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._productIconPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
