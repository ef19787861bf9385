/*
 * Implements a dialog for editing a macro template, built on WinForms. The constructor fills one
 * sample MonitoringEventArgs and loads the starting template. Each edit to the text box passes the
 * text through Macros.ReplaceMacros with that sample, so the preview label shows a worked result.
 * On Load, each description label is formatted with its macro's sample value, and each link named
 * in the visible list is enabled. Clicking a link inserts that link's own text at the caret. After
 * the dialog closes, the caller reads the trimmed result from Template.
 */
namespace SyroNor.DirectoryMonitor.Windows
{
  using System;
  using System.Collections.Generic;
  using SyroNor.Core.Plugin;

  /// <summary>
  /// Summary description for VariableDialog.
  /// </summary>
  public sealed class VariableDialog : System.Windows.Forms.Form
  {
    /// <summary>
    /// Sample event data shared by the Load labels and every preview, so all of them show the same
    /// example. Its fields are filled once in the constructor.
    /// </summary>
    private readonly MonitoringEventArgs macroArgs = new MonitoringEventArgs(false);
    /// <summary>
    /// Macro names whose links Load enables. The constructor never leaves this null.
    /// </summary>
    private readonly IEnumerable<String> _visibleMacros;
    /// <summary>
    /// Passed unchanged to every ReplaceMacros call, so the labels and the preview are expanded in
    /// the same mode.
    /// </summary>
    private readonly bool _forFileProcessing;

    /// <summary>
    /// Disposed in Dispose if set. InitializeComponent does not assign it here, so it stays null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label templateDirPath;
    private System.Windows.Forms.LinkLabel MacroTemplateDirPath;
    private System.Windows.Forms.LinkLabel MacroTemplateFullFile;
    private System.Windows.Forms.LinkLabel MacroTemplateFullDir;
    private System.Windows.Forms.Label labelTemplateFullFile;
    private System.Windows.Forms.LinkLabel MacroTemplateFile;
    private System.Windows.Forms.Label labelTemplateFullDir;
    private System.Windows.Forms.Label labelTemplateFile;
    private System.Windows.Forms.LinkLabel MacroTemplateDir;
    private System.Windows.Forms.LinkLabel MacroTemplateOldFullFile;
    private System.Windows.Forms.Label labelTemplateDir;
    private System.Windows.Forms.Label labelTemplateOldFullFile;
    private System.Windows.Forms.TextBox templateContent;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Label lblPreview;
    private System.Windows.Forms.LinkLabel MacroTemplateUser;
    private System.Windows.Forms.Label labelTemplateTemplateUserName;
    private System.Windows.Forms.LinkLabel MacroTemplateUserName;
    private System.Windows.Forms.Label labelTemplateUserProcess;
    private System.Windows.Forms.LinkLabel MacroTemplateUserProcess;
    private System.Windows.Forms.Label lblTemplateDate;
    private System.Windows.Forms.LinkLabel MacroTemplateDate;
    private System.Windows.Forms.Label labelTemplateTime;
    private System.Windows.Forms.LinkLabel MacroTemplateTime;
    private System.Windows.Forms.Label labelTemplateEventType;
    private System.Windows.Forms.LinkLabel MacroTemplateEvent;
    private System.Windows.Forms.Label labelTemplateUser;
    private System.Windows.Forms.LinkLabel MacroTemplateTemplateOldFile;
    private System.Windows.Forms.Label lblOldFile;
    private System.Windows.Forms.Label label12;

    public VariableDialog(String template, bool forFileProcessing, IEnumerable<String> visible)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // A null list is replaced by an empty one, so the Load loop runs zero times instead of
      // throwing.
      IEnumerable<String> toshow;
      if(null!=visible)
      {
        toshow = visible;
      }
      else
      {
        toshow = new List<String>();
      }
      _visibleMacros = toshow;
      _forFileProcessing = forFileProcessing;

      // Captured once, so the date and time samples stay fixed while the dialog is open.
      macroArgs.EventTime = DateTime.Now;
      macroArgs.EventType = MonitoringEventTypes.Created;
      macroArgs.DirectoryPath = @"C:\Temp\Dir1\";
      // Path.Combine keeps the trailing separator without doubling it, giving
      // C:\Temp\Dir1\Data17.dat.
      macroArgs.FullPath = System.IO.Path.Combine(@"C:\Temp\Dir1\", "Data17.dat");
      macroArgs.FileName = "Data17.dat";
      // ChangeExtension swaps the extension: Data17.dat becomes Data17.old. The next line joins it
      // to the same folder, giving C:\Temp\Dir1\Data17.old.
      macroArgs.OldFileName = System.IO.Path.ChangeExtension("Data17.dat", "old");
      macroArgs.OldFullPath = System.IO.Path.Combine(@"C:\Temp\Dir1\", System.IO.Path.ChangeExtension("Data17.dat", "old"));
      // The sample user is the current user name, a null second field, and the file path of this
      // process's main module.
      macroArgs.User = new UserInformation(Utility.IdentityHelper.GetCurrentUserName(), null, System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
      // Setting Text raises TextChanged when the value differs, which computes the first preview.
      // It must stay after the fields above, or that preview would use unset sample data or the
      // default mode.
      this.templateContent.Text = template;
    }
    public string Template
    {
      // Leading and trailing whitespace is dropped, so a template that is only spaces comes back
      // as an empty string.
      get { return templateContent.Text.Trim(); }
    }

    void VariableDialog_Load(object sender, EventArgs e)
    {
      // Each label's current text, applied from resources, serves as the format string. Its {0} is
      // filled with the sample expansion of that label's macro. A placeholder with no matching
      // argument makes string.Format throw.
      this.templateDirPath.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, templateDirPath.Text, new object[] { Macros.ReplaceMacros(Macros.MacroDirPath, _forFileProcessing, macroArgs) });
      this.labelTemplateFullFile.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateFullFile.Text, new object[] { Macros.ReplaceMacros(Macros.MacroFullFile, _forFileProcessing, macroArgs) });
      this.labelTemplateFullDir.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateFullDir.Text, new object[] { Macros.ReplaceMacros(Macros.MacroFullDir, _forFileProcessing, macroArgs) });
      this.labelTemplateFile.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateFile.Text, new object[] { Macros.ReplaceMacros(Macros.MacroFile, _forFileProcessing, macroArgs) });
      this.labelTemplateDir.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateDir.Text, new object[] { Macros.ReplaceMacros(Macros.MacroDir, _forFileProcessing, macroArgs) });
      this.labelTemplateOldFullFile.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateOldFullFile.Text, new object[] { Macros.ReplaceMacros(Macros.MacroOldFullFile, _forFileProcessing, macroArgs) });
      this.lblOldFile.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, lblOldFile.Text, new object[] { Macros.ReplaceMacros(Macros.MacroOldFile, _forFileProcessing, macroArgs) });
      this.labelTemplateUser.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateUser.Text, new object[] { Macros.ReplaceMacros(Macros.MacroUser, _forFileProcessing, macroArgs) });
      this.labelTemplateTemplateUserName.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateTemplateUserName.Text, new object[] { Macros.ReplaceMacros(Macros.MacroUserName, _forFileProcessing, macroArgs) });
      this.labelTemplateUserProcess.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateUserProcess.Text, new object[] { Macros.ReplaceMacros(Macros.MacroUserProcess, _forFileProcessing, macroArgs) });
      this.lblTemplateDate.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, lblTemplateDate.Text, new object[] { Macros.ReplaceMacros(Macros.MacroDate, _forFileProcessing, macroArgs) });
      this.labelTemplateTime.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateTime.Text, new object[] { Macros.ReplaceMacros(Macros.MacroTime, _forFileProcessing, macroArgs) });
      // Unlike the others, this label receives five event-type descriptions as {0} to {4}, in the
      // order Changed, Created, Deleted, Renamed, ContentChanged, rather than a macro expansion.
      this.labelTemplateEventType.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, labelTemplateEventType.Text, new object[] { MonitoringEventTypes.Changed.GetDescription(), MonitoringEventTypes.Created.GetDescription(), MonitoringEventTypes.Deleted.GetDescription(), MonitoringEventTypes.Renamed.GetDescription(), MonitoringEventTypes.ContentChanged.GetDescription() });

      #region Enable the labels/links that are indicated to be shown
      // A name that matches no macro is skipped. A duplicate name repeats the same two
      // assignments, so the result is the same.
      foreach (String macro in _visibleMacros)
      {
        if (macro == Macros.MacroDirPath)
        {
          // Enables the link so its text can be inserted, and sets the paired label's text to
          // empty.
          MacroTemplateDirPath.Enabled = true;
          templateDirPath.Text = String.Empty;
        }
        else if (macro == Macros.MacroFullFile)
        {
          MacroTemplateFullFile.Enabled = true;
          labelTemplateFullFile.Text = String.Empty;
        }
        else if (macro == Macros.MacroFullDir)
        {
          MacroTemplateFullDir.Enabled = true;
          labelTemplateFullDir.Text = String.Empty;
        }
        else if (macro == Macros.MacroFile)
        {
          MacroTemplateFile.Enabled = true;
          labelTemplateFile.Text = String.Empty;
        }
        else if (macro == Macros.MacroDir)
        {
          MacroTemplateDir.Enabled = true;
          labelTemplateDir.Text = String.Empty;
        }
        else if (macro == Macros.MacroOldFullFile)
        {
          MacroTemplateOldFullFile.Enabled = true;
          labelTemplateOldFullFile.Text = String.Empty;
        }
        else if (macro == Macros.MacroOldFile)
        {
          MacroTemplateTemplateOldFile.Enabled = true;
          lblOldFile.Text = String.Empty;
        }
        else if (macro == Macros.MacroUser)
        {
          MacroTemplateUser.Enabled = true;
          labelTemplateUser.Text = String.Empty;
        }
        else if (macro == Macros.MacroUserName)
        {
          MacroTemplateUserName.Enabled = true;
          labelTemplateTemplateUserName.Text = String.Empty;
        }
        else if (macro == Macros.MacroUserProcess)
        {
          MacroTemplateUserProcess.Enabled = true;
          labelTemplateUserProcess.Text = String.Empty;
        }
        else if (macro == Macros.MacroDate)
        {
          MacroTemplateDate.Enabled = true;
          lblTemplateDate.Text = String.Empty;
        }
        else if (macro == Macros.MacroTime)
        {
          MacroTemplateTime.Enabled = true;
          labelTemplateTime.Text = String.Empty;
        }
        else if (macro == Macros.MacroEvent)
        {
          // MacroEvent is checked here like every other macro, even though its label was formatted
          // from event descriptions rather than from a macro expansion.
          MacroTemplateEvent.Enabled = true;
          labelTemplateEventType.Text = String.Empty;
        }
      }
      #endregion
    }

    void templateContent_TextChanged(object sender, EventArgs e)
    {
      // Runs on every change, whether typed or set in code, so the constructor and link clicks
      // both refresh the preview.
      lblPreview.Text = Macros.ReplaceMacros(templateContent.Text, _forFileProcessing, macroArgs);
    }

    private void onAttachClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // The inserted text is whatever the clicked link shows. Its resource text therefore has to
      // be the exact macro token.
      String title = ((System.Windows.Forms.LinkLabel)sender).Text;
      // Text goes in at the start of any selection; selected text is kept, not replaced.
      int idx = templateContent.SelectionStart;
      // Replacing Text resets the caret and raises TextChanged, which updates the preview.
      templateContent.Text = templateContent.Text.Insert(idx, title);
      // Puts the caret back just after the insertion: a caret at 5 and a 6-character title give
      // 11.
      templateContent.SelectionStart = idx + title.Length;
      // Gives focus back to the text box, so typing continues at the restored caret.
      templateContent.Focus();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only an explicit dispose releases the components container. During finalization, just the
      // base class runs.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableDialog));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.templateDirPath = new System.Windows.Forms.Label();
      this.MacroTemplateDirPath = new System.Windows.Forms.LinkLabel();
      this.MacroTemplateFullFile = new System.Windows.Forms.LinkLabel();
      this.MacroTemplateFullDir = new System.Windows.Forms.LinkLabel();
      this.labelTemplateFullFile = new System.Windows.Forms.Label();
      this.MacroTemplateFile = new System.Windows.Forms.LinkLabel();
      this.labelTemplateFullDir = new System.Windows.Forms.Label();
      this.labelTemplateFile = new System.Windows.Forms.Label();
      this.MacroTemplateDir = new System.Windows.Forms.LinkLabel();
      this.MacroTemplateOldFullFile = new System.Windows.Forms.LinkLabel();
      this.labelTemplateDir = new System.Windows.Forms.Label();
      this.labelTemplateOldFullFile = new System.Windows.Forms.Label();
      this.labelTemplateTime = new System.Windows.Forms.Label();
      this.MacroTemplateTime = new System.Windows.Forms.LinkLabel();
      this.lblTemplateDate = new System.Windows.Forms.Label();
      this.MacroTemplateDate = new System.Windows.Forms.LinkLabel();
      this.labelTemplateEventType = new System.Windows.Forms.Label();
      this.MacroTemplateEvent = new System.Windows.Forms.LinkLabel();
      this.MacroTemplateUserProcess = new System.Windows.Forms.LinkLabel();
      this.labelTemplateUserProcess = new System.Windows.Forms.Label();
      this.labelTemplateTemplateUserName = new System.Windows.Forms.Label();
      this.MacroTemplateUserName = new System.Windows.Forms.LinkLabel();
      this.labelTemplateUser = new System.Windows.Forms.Label();
      this.MacroTemplateUser = new System.Windows.Forms.LinkLabel();
      this.MacroTemplateTemplateOldFile = new System.Windows.Forms.LinkLabel();
      this.lblOldFile = new System.Windows.Forms.Label();
      this.templateContent = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.lblPreview = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.templateDirPath, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateDirPath, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateFullFile, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateFullDir, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateFullFile, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateFile, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateFullDir, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateFile, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateDir, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateOldFullFile, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateDir, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateOldFullFile, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateTime, 1, 22);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateTime, 0, 22);
      this.tableLayoutPanel1.Controls.Add(this.lblTemplateDate, 1, 21);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateDate, 0, 21);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateEventType, 1, 20);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateEvent, 0, 20);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateUserProcess, 0, 16);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateUserProcess, 1, 16);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateTemplateUserName, 1, 17);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateUserName, 0, 17);
      this.tableLayoutPanel1.Controls.Add(this.labelTemplateUser, 1, 18);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateUser, 0, 18);
      this.tableLayoutPanel1.Controls.Add(this.MacroTemplateTemplateOldFile, 0, 24);
      this.tableLayoutPanel1.Controls.Add(this.lblOldFile, 1, 24);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // templateDirPath
      // 
      resources.ApplyResources(this.templateDirPath, "templateDirPath");
      this.templateDirPath.AutoEllipsis = true;
      this.templateDirPath.Name = "templateDirPath";
      // 
      // MacroTemplateDirPath
      // 
      resources.ApplyResources(this.MacroTemplateDirPath, "MacroTemplateDirPath");
      this.MacroTemplateDirPath.Name = "MacroTemplateDirPath";
      this.MacroTemplateDirPath.TabStop = true;
      this.MacroTemplateDirPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // MacroTemplateFullFile
      // 
      resources.ApplyResources(this.MacroTemplateFullFile, "MacroTemplateFullFile");
      this.MacroTemplateFullFile.Name = "MacroTemplateFullFile";
      this.MacroTemplateFullFile.TabStop = true;
      this.MacroTemplateFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // MacroTemplateFullDir
      // 
      resources.ApplyResources(this.MacroTemplateFullDir, "MacroTemplateFullDir");
      this.MacroTemplateFullDir.Name = "MacroTemplateFullDir";
      this.MacroTemplateFullDir.TabStop = true;
      this.MacroTemplateFullDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateFullFile
      // 
      resources.ApplyResources(this.labelTemplateFullFile, "labelTemplateFullFile");
      this.labelTemplateFullFile.AutoEllipsis = true;
      this.labelTemplateFullFile.Name = "labelTemplateFullFile";
      // 
      // MacroTemplateFile
      // 
      resources.ApplyResources(this.MacroTemplateFile, "MacroTemplateFile");
      this.MacroTemplateFile.Name = "MacroTemplateFile";
      this.MacroTemplateFile.TabStop = true;
      this.MacroTemplateFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateFullDir
      // 
      resources.ApplyResources(this.labelTemplateFullDir, "labelTemplateFullDir");
      this.labelTemplateFullDir.AutoEllipsis = true;
      this.labelTemplateFullDir.Name = "labelTemplateFullDir";
      // 
      // labelTemplateFile
      // 
      resources.ApplyResources(this.labelTemplateFile, "labelTemplateFile");
      this.labelTemplateFile.AutoEllipsis = true;
      this.labelTemplateFile.Name = "labelTemplateFile";
      // 
      // MacroTemplateDir
      // 
      resources.ApplyResources(this.MacroTemplateDir, "MacroTemplateDir");
      this.MacroTemplateDir.Name = "MacroTemplateDir";
      this.MacroTemplateDir.TabStop = true;
      this.MacroTemplateDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // MacroTemplateOldFullFile
      // 
      resources.ApplyResources(this.MacroTemplateOldFullFile, "MacroTemplateOldFullFile");
      this.MacroTemplateOldFullFile.Name = "MacroTemplateOldFullFile";
      this.MacroTemplateOldFullFile.TabStop = true;
      this.MacroTemplateOldFullFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateDir
      // 
      resources.ApplyResources(this.labelTemplateDir, "labelTemplateDir");
      this.labelTemplateDir.AutoEllipsis = true;
      this.labelTemplateDir.Name = "labelTemplateDir";
      // 
      // labelTemplateOldFullFile
      // 
      resources.ApplyResources(this.labelTemplateOldFullFile, "labelTemplateOldFullFile");
      this.labelTemplateOldFullFile.AutoEllipsis = true;
      this.labelTemplateOldFullFile.Name = "labelTemplateOldFullFile";
      // 
      // labelTemplateTime
      // 
      resources.ApplyResources(this.labelTemplateTime, "labelTemplateTime");
      this.labelTemplateTime.AutoEllipsis = true;
      this.labelTemplateTime.Name = "labelTemplateTime";
      // 
      // MacroTemplateTime
      // 
      resources.ApplyResources(this.MacroTemplateTime, "MacroTemplateTime");
      this.MacroTemplateTime.Name = "MacroTemplateTime";
      this.MacroTemplateTime.TabStop = true;
      this.MacroTemplateTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // lblTemplateDate
      // 
      resources.ApplyResources(this.lblTemplateDate, "lblTemplateDate");
      this.lblTemplateDate.AutoEllipsis = true;
      this.lblTemplateDate.Name = "lblTemplateDate";
      // 
      // MacroTemplateDate
      // 
      resources.ApplyResources(this.MacroTemplateDate, "MacroTemplateDate");
      this.MacroTemplateDate.Name = "MacroTemplateDate";
      this.MacroTemplateDate.TabStop = true;
      this.MacroTemplateDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateEventType
      // 
      resources.ApplyResources(this.labelTemplateEventType, "labelTemplateEventType");
      this.labelTemplateEventType.AutoEllipsis = true;
      this.labelTemplateEventType.Name = "labelTemplateEventType";
      // 
      // MacroTemplateEvent
      // 
      resources.ApplyResources(this.MacroTemplateEvent, "MacroTemplateEvent");
      this.MacroTemplateEvent.Name = "MacroTemplateEvent";
      this.MacroTemplateEvent.TabStop = true;
      this.MacroTemplateEvent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // MacroTemplateUserProcess
      // 
      resources.ApplyResources(this.MacroTemplateUserProcess, "MacroTemplateUserProcess");
      this.MacroTemplateUserProcess.Name = "MacroTemplateUserProcess";
      this.MacroTemplateUserProcess.TabStop = true;
      this.MacroTemplateUserProcess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateUserProcess
      // 
      resources.ApplyResources(this.labelTemplateUserProcess, "labelTemplateUserProcess");
      this.labelTemplateUserProcess.AutoEllipsis = true;
      this.labelTemplateUserProcess.Name = "labelTemplateUserProcess";
      // 
      // labelTemplateTemplateUserName
      // 
      resources.ApplyResources(this.labelTemplateTemplateUserName, "labelTemplateTemplateUserName");
      this.labelTemplateTemplateUserName.AutoEllipsis = true;
      this.labelTemplateTemplateUserName.Name = "labelTemplateTemplateUserName";
      // 
      // MacroTemplateUserName
      // 
      resources.ApplyResources(this.MacroTemplateUserName, "MacroTemplateUserName");
      this.MacroTemplateUserName.Name = "MacroTemplateUserName";
      this.MacroTemplateUserName.TabStop = true;
      this.MacroTemplateUserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // labelTemplateUser
      // 
      resources.ApplyResources(this.labelTemplateUser, "labelTemplateUser");
      this.labelTemplateUser.AutoEllipsis = true;
      this.labelTemplateUser.Name = "labelTemplateUser";
      // 
      // MacroTemplateUser
      // 
      resources.ApplyResources(this.MacroTemplateUser, "MacroTemplateUser");
      this.MacroTemplateUser.Name = "MacroTemplateUser";
      this.MacroTemplateUser.TabStop = true;
      this.MacroTemplateUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // MacroTemplateTemplateOldFile
      // 
      resources.ApplyResources(this.MacroTemplateTemplateOldFile, "MacroTemplateTemplateOldFile");
      this.MacroTemplateTemplateOldFile.Name = "MacroTemplateTemplateOldFile";
      this.MacroTemplateTemplateOldFile.TabStop = true;
      this.MacroTemplateTemplateOldFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onAttachClick);
      // 
      // lblOldFile
      // 
      resources.ApplyResources(this.lblOldFile, "lblOldFile");
      this.lblOldFile.AutoEllipsis = true;
      this.lblOldFile.Name = "lblOldFile";
      // 
      // templateContent
      // 
      resources.ApplyResources(this.templateContent, "templateContent");
      this.templateContent.Name = "templateContent";
      this.templateContent.TextChanged += new System.EventHandler(this.templateContent_TextChanged);
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.CausesValidation = false;
      this.tableLayoutPanel2.Controls.Add(this.cancelButton, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.okButton, 0, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.CausesValidation = false;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // lblPreview
      // 
      resources.ApplyResources(this.lblPreview, "lblPreview");
      this.lblPreview.AutoEllipsis = true;
      this.lblPreview.Name = "lblPreview";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // VariableDialog
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.label12);
      this.Controls.Add(this.lblPreview);
      this.Controls.Add(this.tableLayoutPanel2);
      this.Controls.Add(this.templateContent);
      this.Controls.Add(this.tableLayoutPanel1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "VariableDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.VariableDialog_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
