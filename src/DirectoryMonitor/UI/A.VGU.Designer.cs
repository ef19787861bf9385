using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
    partial class AboutBox
    {
        private IContainer components;
        private TableLayoutPanel _tableLayoutPanel;
        private PictureBox _folderViewBigPictureBox;
        private Label _labelProductName;
        private Label _labelVersion;
        private Label _labelCopyright;
        private TextBox _textBoxDescription;
        private Button _okButton;
        private LinkLabel _labelCompanyName;
        private TextBox _labelVersionResourceTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(NAU.I()));
            _tableLayoutPanel = new TableLayoutPanel();
            _folderViewBigPictureBox = new PictureBox();
            _labelProductName = new Label();
            _labelVersion = new Label();
            _labelCopyright = new Label();
            _labelCompanyName = new LinkLabel();
            _labelVersionResourceTextBox = new TextBox();
            _okButton = new Button();
            _textBoxDescription = new TextBox();
            _tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)_folderViewBigPictureBox).BeginInit();
            SuspendLayout();
            resources.ApplyResources(_tableLayoutPanel, SLU.I(9238));
            _tableLayoutPanel.Controls.Add(_folderViewBigPictureBox, Constants.GetInt32(568), Constants.GetInt32(572));
            _tableLayoutPanel.Controls.Add(_labelProductName, Constants.GetInt32(576), Constants.GetInt32(580));
            _tableLayoutPanel.Controls.Add(_labelVersion, Constants.GetInt32(584), Constants.GetInt32(588));
            _tableLayoutPanel.Controls.Add(_labelCopyright, Constants.GetInt32(592), Constants.GetInt32(596));
            _tableLayoutPanel.Controls.Add(_labelCompanyName, Constants.GetInt32(600), Constants.GetInt32(604));
            _tableLayoutPanel.Controls.Add(_labelVersionResourceTextBox, Constants.GetInt32(608), Constants.GetInt32(612));
            _tableLayoutPanel.Controls.Add(_okButton, Constants.GetInt32(616), Constants.GetInt32(620));
            _tableLayoutPanel.Controls.Add(_textBoxDescription, Constants.GetInt32(624), Constants.GetInt32(628));
            _tableLayoutPanel.Name = SLU.I(9238);
            resources.ApplyResources(_folderViewBigPictureBox, SLU.I(9271));
            _folderViewBigPictureBox.Image = PGU.folder_view_big;
            _folderViewBigPictureBox.Name = SLU.I(9271);
            _tableLayoutPanel.SetRowSpan(_folderViewBigPictureBox, Constants.GetInt32(632));
            _folderViewBigPictureBox.TabStop = Constants.GetInt32(636) != 0;
            _labelProductName.AutoEllipsis = Constants.GetInt32(640) != 0;
            resources.ApplyResources(_labelProductName, SLU.I(9300));
            _labelProductName.Name = SLU.I(9300);
            resources.ApplyResources(_labelVersion, SLU.I(9333));
            _labelVersion.Name = SLU.I(9333);
            resources.ApplyResources(_labelCopyright, SLU.I(9358));
            _labelCopyright.Name = SLU.I(9358);
            resources.ApplyResources(_labelCompanyName, SLU.I(9387));
            _labelCompanyName.Name = SLU.I(9387);
            _labelCompanyName.TabStop = Constants.GetInt32(644) != 0;
            _labelCompanyName.Tag = SLU.I(9420);
            _labelCompanyName.LinkClicked += new LinkLabelLinkClickedEventHandler(OnCompanyNameLinkClicked);
            resources.ApplyResources(_labelVersionResourceTextBox, SLU.I(9479));
            _labelVersionResourceTextBox.Name = SLU.I(9479);
            _labelVersionResourceTextBox.ReadOnly = Constants.GetInt32(648) != 0;
            resources.ApplyResources(_okButton, SLU.I(9512));
            _okButton.DialogResult = (DialogResult)Constants.GetInt32(652);
            _okButton.Name = SLU.I(9512);
            resources.ApplyResources(_textBoxDescription, SLU.I(9529));
            _textBoxDescription.Name = SLU.I(9529);
            _textBoxDescription.ReadOnly = Constants.GetInt32(656) != 0;
            AcceptButton = _okButton;
            resources.ApplyResources(this, SLU.I(9566));
            AutoScaleMode = (AutoScaleMode)Constants.GetInt32(660);
            Controls.Add(_tableLayoutPanel);
            MaximizeBox = Constants.GetInt32(664) != 0;
            MinimizeBox = Constants.GetInt32(668) != 0;
            Name = SLU.I(9577);
            ShowIcon = Constants.GetInt32(672) != 0;
            ShowInTaskbar = Constants.GetInt32(676) != 0;
            _tableLayoutPanel.ResumeLayout(Constants.GetInt32(680) != 0);
            _tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)_folderViewBigPictureBox).EndInit();
            ResumeLayout(Constants.GetInt32(684) != 0);
        }
    }
}
