using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DirectoryMonitor
{
  public sealed partial class BitmapEventArgs
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private TableLayoutPanel tblDescription;
    private Label lblDirPath;
    private LinkLabel linkDirPath;
    private LinkLabel linkFile;
    private LinkLabel linkFullDir;
    private Label lblFullFile;
    private LinkLabel linkFullFile;
    private Label lblFullDir;
    private Label lblFile;
    private LinkLabel linkDir;
    private LinkLabel linkOldFullFile;
    private Label lblDir;
    private Label lblOldFullFile;
    private TextBox txtFilter;
    private TableLayoutPanel tblButtons;
    private Button btnCancel;
    private Button btnOk;
    private Label lblPreviewText;
    private LinkLabel linkUserName;
    private Label lblUserName;
    private Label lblEvent;
    private LinkLabel linkEvent;
    private LinkLabel linkUserProcess;
    private Label lblUserProcess;
    private Label lblTime;
    private LinkLabel linkDate;
    private LinkLabel linkTime;
    private Label lblDate;
    private LinkLabel linkUser;
    private Label lblUser;
    private Label lblPreview;
    private LinkLabel linkOldFile;
    private Label lblOldFile;
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitmapEventArgs));
        this.tblDescription = new System.Windows.Forms.TableLayoutPanel();
        this.lblDirPath = new System.Windows.Forms.Label();
        this.linkDirPath = new System.Windows.Forms.LinkLabel();
        this.linkFile = new System.Windows.Forms.LinkLabel();
        this.linkFullDir = new System.Windows.Forms.LinkLabel();
        this.lblFullFile = new System.Windows.Forms.Label();
        this.linkFullFile = new System.Windows.Forms.LinkLabel();
        this.lblFullDir = new System.Windows.Forms.Label();
        this.lblFile = new System.Windows.Forms.Label();
        this.linkDir = new System.Windows.Forms.LinkLabel();
        this.linkOldFullFile = new System.Windows.Forms.LinkLabel();
        this.lblDir = new System.Windows.Forms.Label();
        this.lblOldFullFile = new System.Windows.Forms.Label();
        this.lblTime = new System.Windows.Forms.Label();
        this.linkTime = new System.Windows.Forms.LinkLabel();
        this.lblDate = new System.Windows.Forms.Label();
        this.linkDate = new System.Windows.Forms.LinkLabel();
        this.lblEvent = new System.Windows.Forms.Label();
        this.linkEvent = new System.Windows.Forms.LinkLabel();
        this.linkUserProcess = new System.Windows.Forms.LinkLabel();
        this.lblUserProcess = new System.Windows.Forms.Label();
        this.lblUserName = new System.Windows.Forms.Label();
        this.linkUserName = new System.Windows.Forms.LinkLabel();
        this.lblUser = new System.Windows.Forms.Label();
        this.linkUser = new System.Windows.Forms.LinkLabel();
        this.linkOldFile = new System.Windows.Forms.LinkLabel();
        this.lblOldFile = new System.Windows.Forms.Label();
        this.txtFilter = new System.Windows.Forms.TextBox();
        this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.lblPreviewText = new System.Windows.Forms.Label();
        this.lblPreview = new System.Windows.Forms.Label();
        this.tblDescription.SuspendLayout();
        this.tblButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblDescription
        // 
        resources.ApplyResources(this.tblDescription, "tblDescription");
        this.tblDescription.Controls.Add(this.lblDirPath, 1, 0);
        this.tblDescription.Controls.Add(this.linkDirPath, 0, 0);
        this.tblDescription.Controls.Add(this.linkFile, 0, 3);
        this.tblDescription.Controls.Add(this.linkFullDir, 0, 2);
        this.tblDescription.Controls.Add(this.lblFullFile, 1, 1);
        this.tblDescription.Controls.Add(this.linkFullFile, 0, 1);
        this.tblDescription.Controls.Add(this.lblFullDir, 1, 2);
        this.tblDescription.Controls.Add(this.lblFile, 1, 3);
        this.tblDescription.Controls.Add(this.linkDir, 0, 4);
        this.tblDescription.Controls.Add(this.linkOldFullFile, 0, 5);
        this.tblDescription.Controls.Add(this.lblDir, 1, 4);
        this.tblDescription.Controls.Add(this.lblOldFullFile, 1, 5);
        this.tblDescription.Controls.Add(this.lblTime, 1, 11);
        this.tblDescription.Controls.Add(this.linkTime, 0, 11);
        this.tblDescription.Controls.Add(this.lblDate, 1, 10);
        this.tblDescription.Controls.Add(this.linkDate, 0, 10);
        this.tblDescription.Controls.Add(this.lblEvent, 1, 12);
        this.tblDescription.Controls.Add(this.linkEvent, 0, 12);
        this.tblDescription.Controls.Add(this.linkUserProcess, 0, 9);
        this.tblDescription.Controls.Add(this.lblUserProcess, 1, 9);
        this.tblDescription.Controls.Add(this.lblUserName, 1, 8);
        this.tblDescription.Controls.Add(this.linkUserName, 0, 8);
        this.tblDescription.Controls.Add(this.lblUser, 1, 7);
        this.tblDescription.Controls.Add(this.linkUser, 0, 7);
        this.tblDescription.Controls.Add(this.linkOldFile, 0, 6);
        this.tblDescription.Controls.Add(this.lblOldFile, 1, 6);
        this.tblDescription.Name = "tblDescription";
        // 
        // lblDirPath
        // 
        resources.ApplyResources(this.lblDirPath, "lblDirPath");
        this.lblDirPath.AutoEllipsis = true;
        this.lblDirPath.Name = "lblDirPath";
        // 
        // linkDirPath
        // 
        resources.ApplyResources(this.linkDirPath, "linkDirPath");
        this.linkDirPath.Name = "linkDirPath";
        this.linkDirPath.TabStop = true;
        this.linkDirPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // linkFile
        // 
        resources.ApplyResources(this.linkFile, "linkFile");
        this.linkFile.Name = "linkFile";
        this.linkFile.TabStop = true;
        this.linkFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // linkFullDir
        // 
        resources.ApplyResources(this.linkFullDir, "linkFullDir");
        this.linkFullDir.Name = "linkFullDir";
        this.linkFullDir.TabStop = true;
        this.linkFullDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblFullFile
        // 
        resources.ApplyResources(this.lblFullFile, "lblFullFile");
        this.lblFullFile.AutoEllipsis = true;
        this.lblFullFile.Name = "lblFullFile";
        // 
        // linkFullFile
        // 
        resources.ApplyResources(this.linkFullFile, "linkFullFile");
        this.linkFullFile.Name = "linkFullFile";
        this.linkFullFile.TabStop = true;
        this.linkFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblFullDir
        // 
        resources.ApplyResources(this.lblFullDir, "lblFullDir");
        this.lblFullDir.AutoEllipsis = true;
        this.lblFullDir.Name = "lblFullDir";
        // 
        // lblFile
        // 
        resources.ApplyResources(this.lblFile, "lblFile");
        this.lblFile.AutoEllipsis = true;
        this.lblFile.Name = "lblFile";
        // 
        // linkDir
        // 
        resources.ApplyResources(this.linkDir, "linkDir");
        this.linkDir.Name = "linkDir";
        this.linkDir.TabStop = true;
        this.linkDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // linkOldFullFile
        // 
        resources.ApplyResources(this.linkOldFullFile, "linkOldFullFile");
        this.linkOldFullFile.Name = "linkOldFullFile";
        this.linkOldFullFile.TabStop = true;
        this.linkOldFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblDir
        // 
        resources.ApplyResources(this.lblDir, "lblDir");
        this.lblDir.AutoEllipsis = true;
        this.lblDir.Name = "lblDir";
        // 
        // lblOldFullFile
        // 
        resources.ApplyResources(this.lblOldFullFile, "lblOldFullFile");
        this.lblOldFullFile.AutoEllipsis = true;
        this.lblOldFullFile.Name = "lblOldFullFile";
        // 
        // lblTime
        // 
        resources.ApplyResources(this.lblTime, "lblTime");
        this.lblTime.AutoEllipsis = true;
        this.lblTime.Name = "lblTime";
        // 
        // linkTime
        // 
        resources.ApplyResources(this.linkTime, "linkTime");
        this.linkTime.Name = "linkTime";
        this.linkTime.TabStop = true;
        this.linkTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblDate
        // 
        resources.ApplyResources(this.lblDate, "lblDate");
        this.lblDate.AutoEllipsis = true;
        this.lblDate.Name = "lblDate";
        // 
        // linkDate
        // 
        resources.ApplyResources(this.linkDate, "linkDate");
        this.linkDate.Name = "linkDate";
        this.linkDate.TabStop = true;
        this.linkDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblEvent
        // 
        resources.ApplyResources(this.lblEvent, "lblEvent");
        this.lblEvent.AutoEllipsis = true;
        this.lblEvent.Name = "lblEvent";
        // 
        // linkEvent
        // 
        resources.ApplyResources(this.linkEvent, "linkEvent");
        this.linkEvent.Name = "linkEvent";
        this.linkEvent.TabStop = true;
        this.linkEvent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // linkUserProcess
        // 
        resources.ApplyResources(this.linkUserProcess, "linkUserProcess");
        this.linkUserProcess.Name = "linkUserProcess";
        this.linkUserProcess.TabStop = true;
        this.linkUserProcess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblUserProcess
        // 
        resources.ApplyResources(this.lblUserProcess, "lblUserProcess");
        this.lblUserProcess.AutoEllipsis = true;
        this.lblUserProcess.Name = "lblUserProcess";
        // 
        // lblUserName
        // 
        resources.ApplyResources(this.lblUserName, "lblUserName");
        this.lblUserName.AutoEllipsis = true;
        this.lblUserName.Name = "lblUserName";
        // 
        // linkUserName
        // 
        resources.ApplyResources(this.linkUserName, "linkUserName");
        this.linkUserName.Name = "linkUserName";
        this.linkUserName.TabStop = true;
        this.linkUserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblUser
        // 
        resources.ApplyResources(this.lblUser, "lblUser");
        this.lblUser.AutoEllipsis = true;
        this.lblUser.Name = "lblUser";
        // 
        // linkUser
        // 
        resources.ApplyResources(this.linkUser, "linkUser");
        this.linkUser.Name = "linkUser";
        this.linkUser.TabStop = true;
        this.linkUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // linkOldFile
        // 
        resources.ApplyResources(this.linkOldFile, "linkOldFile");
        this.linkOldFile.Name = "linkOldFile";
        this.linkOldFile.TabStop = true;
        this.linkOldFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.macroLink_LinkClicked);
        // 
        // lblOldFile
        // 
        resources.ApplyResources(this.lblOldFile, "lblOldFile");
        this.lblOldFile.AutoEllipsis = true;
        this.lblOldFile.Name = "lblOldFile";
        // 
        // txtFilter
        // 
        resources.ApplyResources(this.txtFilter, "txtFilter");
        this.txtFilter.Name = "txtFilter";
        this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
        // 
        // tblButtons
        // 
        resources.ApplyResources(this.tblButtons, "ActivateDependency");
        this.tblButtons.CausesValidation = false;
        this.tblButtons.Controls.Add(this.btnCancel, 0, 0);
        this.tblButtons.Controls.Add(this.btnOk, 1, 0);
        this.tblButtons.Name = "ActivateDependency";
        // 
        // btnCancel
        // 
        resources.ApplyResources(this.btnCancel, "btnCancel");
        this.btnCancel.CausesValidation = false;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        resources.ApplyResources(this.btnOk, "btnOk");
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Name = "btnOk";
        this.btnOk.UseVisualStyleBackColor = true;
        // 
        // lblPreviewText
        // 
        resources.ApplyResources(this.lblPreviewText, "groupBox");
        this.lblPreviewText.AutoEllipsis = true;
        this.lblPreviewText.Name = "groupBox";
        // 
        // lblPreview
        // 
        resources.ApplyResources(this.lblPreview, "lblPreview");
        this.lblPreview.Name = "lblPreview";
        // 
        // BitmapEventArgs
        // 
        resources.ApplyResources(this, "$this");
        this.AcceptButton = this.btnOk;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.Controls.Add(this.lblPreview);
        this.Controls.Add(this.lblPreviewText);
        this.Controls.Add(this.tblButtons);
        this.Controls.Add(this.txtFilter);
        this.Controls.Add(this.tblDescription);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BitmapEventArgs";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.FilterExpression_Load);
        this.tblDescription.ResumeLayout(false);
        this.tblDescription.PerformLayout();
        this.tblButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
  }
}
