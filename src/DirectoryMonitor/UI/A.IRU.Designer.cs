using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
    partial class UnlockKeyForm
    {
        private IContainer components;
        private Label _labelIntro;
        private Label _labelMachineCode;
        private Label _labelEnterKey;
        private LinkLabel _linkLabelRequest;
        private TextBox _textBoxUnlockKey;
        private Button _okButton;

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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(MAU.I()));
            this._labelIntro = new Label();
            this._labelMachineCode = new Label();
            this._labelEnterKey = new Label();
            this._linkLabelRequest = new LinkLabel();
            this._textBoxUnlockKey = new TextBox();
            this._okButton = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this._labelIntro, SLU.I(15971));
            this._labelIntro.Name = SLU.I(15971);
            resources.ApplyResources(this._labelMachineCode, SLU.I(16008));
            this._labelMachineCode.Name = SLU.I(16008);
            resources.ApplyResources(this._labelEnterKey, SLU.I(16037));
            this._labelEnterKey.Name = SLU.I(16037);
            resources.ApplyResources(this._linkLabelRequest, SLU.I(16076));
            this._linkLabelRequest.Name = SLU.I(16076);
            this._linkLabelRequest.TabStop = Constants.GetInt32(796) != 0;
            this._linkLabelRequest.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnRequestLinkClicked);
            resources.ApplyResources(this._textBoxUnlockKey, SLU.I(16121));
            this._textBoxUnlockKey.Name = SLU.I(16121);
            resources.ApplyResources(this._okButton, SLU.I(16164));
            this._okButton.Name = SLU.I(16164);
            this._okButton.UseVisualStyleBackColor = Constants.GetInt32(800) != 0;
            this._okButton.Click += new EventHandler(this.OnOkButtonClick);
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, SLU.I(9566));
            this.AutoScaleMode = (AutoScaleMode)Constants.GetInt32(804);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._textBoxUnlockKey);
            this.Controls.Add(this._linkLabelRequest);
            this.Controls.Add(this._labelEnterKey);
            this.Controls.Add(this._labelMachineCode);
            this.Controls.Add(this._labelIntro);
            this.FormBorderStyle = (FormBorderStyle)Constants.GetInt32(808);
            this.MaximizeBox = Constants.GetInt32(812) != 0;
            this.MinimizeBox = Constants.GetInt32(816) != 0;
            this.Name = SLU.I(16193);
            this.ShowIcon = Constants.GetInt32(820) != 0;
            this.ShowInTaskbar = Constants.GetInt32(824) != 0;
            this.ResumeLayout(Constants.GetInt32(828) != 0);
            this.PerformLayout();
        }
    }
}
