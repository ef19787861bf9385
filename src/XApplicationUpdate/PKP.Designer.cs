namespace SyroNor.DirectoryMonitor
{
    partial class FormArguments
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormArguments));
            this.tableLayoutPanelMacros = new System.Windows.Forms.TableLayoutPanel();
            this.labelDirPath = new System.Windows.Forms.Label();
            this.linkLabelDirPath = new System.Windows.Forms.LinkLabel();
            this.linkLabelFilePath = new System.Windows.Forms.LinkLabel();
            this.linkLabelFullDirPath = new System.Windows.Forms.LinkLabel();
            this.labelFullFilePath = new System.Windows.Forms.Label();
            this.linkLabelFullFilePath = new System.Windows.Forms.LinkLabel();
            this.labelFullDirPath = new System.Windows.Forms.Label();
            this.labelFilePath = new System.Windows.Forms.Label();
            this.linkLabelDir = new System.Windows.Forms.LinkLabel();
            this.linkLabelOldFullFilePath = new System.Windows.Forms.LinkLabel();
            this.labelDir = new System.Windows.Forms.Label();
            this.labelOldFullFilePath = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.linkLabelTime = new System.Windows.Forms.LinkLabel();
            this.labelDate = new System.Windows.Forms.Label();
            this.linkLabelDate = new System.Windows.Forms.LinkLabel();
            this.labelEvent = new System.Windows.Forms.Label();
            this.linkLabelEvent = new System.Windows.Forms.LinkLabel();
            this.linkLabelUserProcess = new System.Windows.Forms.LinkLabel();
            this.labelUserProcess = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.linkLabelUserName = new System.Windows.Forms.LinkLabel();
            this.labelUser = new System.Windows.Forms.Label();
            this.linkLabelUser = new System.Windows.Forms.LinkLabel();
            this.linkLabelOldFilePath = new System.Windows.Forms.LinkLabel();
            this.labelOldFilePath = new System.Windows.Forms.Label();
            this.textBoxArguments = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelPreview = new System.Windows.Forms.Label();
            this.labelCaption = new System.Windows.Forms.Label();
            this.tableLayoutPanelMacros.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMacros
            // 
            resources.ApplyResources(this.tableLayoutPanelMacros, "tableLayoutPanelMacros");
            this.tableLayoutPanelMacros.Controls.Add(this.labelDirPath, 1, 0);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDirPath, 0, 0);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFilePath, 0, 3);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFullDirPath, 0, 2);
            this.tableLayoutPanelMacros.Controls.Add(this.labelFullFilePath, 1, 1);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelFullFilePath, 0, 1);
            this.tableLayoutPanelMacros.Controls.Add(this.labelFullDirPath, 1, 2);
            this.tableLayoutPanelMacros.Controls.Add(this.labelFilePath, 1, 3);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDir, 0, 4);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelOldFullFilePath, 0, 5);
            this.tableLayoutPanelMacros.Controls.Add(this.labelDir, 1, 4);
            this.tableLayoutPanelMacros.Controls.Add(this.labelOldFullFilePath, 1, 5);
            this.tableLayoutPanelMacros.Controls.Add(this.labelTime, 1, 11);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelTime, 0, 11);
            this.tableLayoutPanelMacros.Controls.Add(this.labelDate, 1, 10);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelDate, 0, 10);
            this.tableLayoutPanelMacros.Controls.Add(this.labelEvent, 1, 12);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelEvent, 0, 12);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUserProcess, 0, 9);
            this.tableLayoutPanelMacros.Controls.Add(this.labelUserProcess, 1, 9);
            this.tableLayoutPanelMacros.Controls.Add(this.labelUserName, 1, 8);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUserName, 0, 8);
            this.tableLayoutPanelMacros.Controls.Add(this.labelUser, 1, 7);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelUser, 0, 7);
            this.tableLayoutPanelMacros.Controls.Add(this.linkLabelOldFilePath, 0, 6);
            this.tableLayoutPanelMacros.Controls.Add(this.labelOldFilePath, 1, 6);
            this.tableLayoutPanelMacros.Name = "tableLayoutPanelMacros";
            // 
            // labelDirPath
            // 
            resources.ApplyResources(this.labelDirPath, "labelDirPath");
            this.labelDirPath.AutoEllipsis = true;
            this.labelDirPath.Name = "labelDirPath";
            // 
            // linkLabelDirPath
            // 
            resources.ApplyResources(this.linkLabelDirPath, "linkLabelDirPath");
            this.linkLabelDirPath.Name = "linkLabelDirPath";
            this.linkLabelDirPath.TabStop = true;
            this.linkLabelDirPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabelFilePath
            // 
            resources.ApplyResources(this.linkLabelFilePath, "linkLabelFilePath");
            this.linkLabelFilePath.Name = "linkLabelFilePath";
            this.linkLabelFilePath.TabStop = true;
            this.linkLabelFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabelFullDirPath
            // 
            resources.ApplyResources(this.linkLabelFullDirPath, "linkLabelFullDirPath");
            this.linkLabelFullDirPath.Name = "linkLabelFullDirPath";
            this.linkLabelFullDirPath.TabStop = true;
            this.linkLabelFullDirPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelFullFilePath
            // 
            resources.ApplyResources(this.labelFullFilePath, "labelFullFilePath");
            this.labelFullFilePath.AutoEllipsis = true;
            this.labelFullFilePath.Name = "labelFullFilePath";
            // 
            // linkLabelFullFilePath
            // 
            resources.ApplyResources(this.linkLabelFullFilePath, "linkLabelFullFilePath");
            this.linkLabelFullFilePath.Name = "linkLabelFullFilePath";
            this.linkLabelFullFilePath.TabStop = true;
            this.linkLabelFullFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelFullDirPath
            // 
            resources.ApplyResources(this.labelFullDirPath, "labelFullDirPath");
            this.labelFullDirPath.AutoEllipsis = true;
            this.labelFullDirPath.Name = "labelFullDirPath";
            // 
            // labelFilePath
            // 
            resources.ApplyResources(this.labelFilePath, "labelFilePath");
            this.labelFilePath.AutoEllipsis = true;
            this.labelFilePath.Name = "labelFilePath";
            // 
            // linkLabelDir
            // 
            resources.ApplyResources(this.linkLabelDir, "linkLabelDir");
            this.linkLabelDir.Name = "linkLabelDir";
            this.linkLabelDir.TabStop = true;
            this.linkLabelDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabelOldFullFilePath
            // 
            resources.ApplyResources(this.linkLabelOldFullFilePath, "linkLabelOldFullFilePath");
            this.linkLabelOldFullFilePath.Name = "linkLabelOldFullFilePath";
            this.linkLabelOldFullFilePath.TabStop = true;
            this.linkLabelOldFullFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelDir
            // 
            resources.ApplyResources(this.labelDir, "labelDir");
            this.labelDir.AutoEllipsis = true;
            this.labelDir.Name = "labelDir";
            // 
            // labelOldFullFilePath
            // 
            resources.ApplyResources(this.labelOldFullFilePath, "labelOldFullFilePath");
            this.labelOldFullFilePath.AutoEllipsis = true;
            this.labelOldFullFilePath.Name = "labelOldFullFilePath";
            // 
            // labelTime
            // 
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.AutoEllipsis = true;
            this.labelTime.Name = "labelTime";
            // 
            // linkLabelTime
            // 
            resources.ApplyResources(this.linkLabelTime, "linkLabelTime");
            this.linkLabelTime.Name = "linkLabelTime";
            this.linkLabelTime.TabStop = true;
            this.linkLabelTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.AutoEllipsis = true;
            this.labelDate.Name = "labelDate";
            // 
            // linkLabelDate
            // 
            resources.ApplyResources(this.linkLabelDate, "linkLabelDate");
            this.linkLabelDate.Name = "linkLabelDate";
            this.linkLabelDate.TabStop = true;
            this.linkLabelDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelEvent
            // 
            resources.ApplyResources(this.labelEvent, "labelEvent");
            this.labelEvent.AutoEllipsis = true;
            this.labelEvent.Name = "labelEvent";
            // 
            // linkLabelEvent
            // 
            resources.ApplyResources(this.linkLabelEvent, "linkLabelEvent");
            this.linkLabelEvent.Name = "linkLabelEvent";
            this.linkLabelEvent.TabStop = true;
            this.linkLabelEvent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabelUserProcess
            // 
            resources.ApplyResources(this.linkLabelUserProcess, "linkLabelUserProcess");
            this.linkLabelUserProcess.Name = "linkLabelUserProcess";
            this.linkLabelUserProcess.TabStop = true;
            this.linkLabelUserProcess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelUserProcess
            // 
            resources.ApplyResources(this.labelUserProcess, "labelUserProcess");
            this.labelUserProcess.AutoEllipsis = true;
            this.labelUserProcess.Name = "labelUserProcess";
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.AutoEllipsis = true;
            this.labelUserName.Name = "labelUserName";
            // 
            // linkLabelUserName
            // 
            resources.ApplyResources(this.linkLabelUserName, "linkLabelUserName");
            this.linkLabelUserName.Name = "linkLabelUserName";
            this.linkLabelUserName.TabStop = true;
            this.linkLabelUserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelUser
            // 
            resources.ApplyResources(this.labelUser, "labelUser");
            this.labelUser.AutoEllipsis = true;
            this.labelUser.Name = "labelUser";
            // 
            // linkLabelUser
            // 
            resources.ApplyResources(this.linkLabelUser, "linkLabelUser");
            this.linkLabelUser.Name = "linkLabelUser";
            this.linkLabelUser.TabStop = true;
            this.linkLabelUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabelOldFilePath
            // 
            resources.ApplyResources(this.linkLabelOldFilePath, "linkLabelOldFilePath");
            this.linkLabelOldFilePath.Name = "linkLabelOldFilePath";
            this.linkLabelOldFilePath.TabStop = true;
            this.linkLabelOldFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelOldFilePath
            // 
            resources.ApplyResources(this.labelOldFilePath, "labelOldFilePath");
            this.labelOldFilePath.AutoEllipsis = true;
            this.labelOldFilePath.Name = "labelOldFilePath";
            // 
            // textBoxArguments
            // 
            resources.ApplyResources(this.textBoxArguments, "textBoxArguments");
            this.textBoxArguments.Name = "textBoxArguments";
            this.textBoxArguments.TextChanged += new System.EventHandler(this.TextBoxArguments_TextChanged);
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.CausesValidation = false;
            this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelPreview
            // 
            resources.ApplyResources(this.labelPreview, "labelPreview");
            this.labelPreview.AutoEllipsis = true;
            this.labelPreview.Name = "labelPreview";
            // 
            // labelCaption
            // 
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // FormArguments
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelPreview);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.Controls.Add(this.textBoxArguments);
            this.Controls.Add(this.tableLayoutPanelMacros);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArguments";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormArguments_Load);
            this.tableLayoutPanelMacros.ResumeLayout(false);
            this.tableLayoutPanelMacros.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMacros;
        private System.Windows.Forms.Label labelDirPath;
        private System.Windows.Forms.LinkLabel linkLabelDirPath;
        private System.Windows.Forms.LinkLabel linkLabelFilePath;
        private System.Windows.Forms.LinkLabel linkLabelFullDirPath;
        private System.Windows.Forms.Label labelFullFilePath;
        private System.Windows.Forms.LinkLabel linkLabelFullFilePath;
        private System.Windows.Forms.Label labelFullDirPath;
        private System.Windows.Forms.Label labelFilePath;
        private System.Windows.Forms.LinkLabel linkLabelDir;
        private System.Windows.Forms.LinkLabel linkLabelOldFullFilePath;
        private System.Windows.Forms.Label labelDir;
        private System.Windows.Forms.Label labelOldFullFilePath;
        private System.Windows.Forms.TextBox textBoxArguments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelPreview;
        private System.Windows.Forms.LinkLabel linkLabelUserName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelEvent;
        private System.Windows.Forms.LinkLabel linkLabelEvent;
        private System.Windows.Forms.LinkLabel linkLabelUserProcess;
        private System.Windows.Forms.Label labelUserProcess;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.LinkLabel linkLabelDate;
        private System.Windows.Forms.LinkLabel linkLabelTime;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.LinkLabel linkLabelUser;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.LinkLabel linkLabelOldFilePath;
        private System.Windows.Forms.Label labelOldFilePath;
    }
}
