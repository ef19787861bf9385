/*
 * Dialog for editing a text template that may contain macros, with a live preview against a
 * made-up file event. The constructor fills a sample MonitoringEventArgs, builds the controls, and
 * then loads the incoming template into the edit box. Every edit runs Macros.ReplaceMacros on the
 * whole text to refresh the preview label. On Load, each description label is formatted with the
 * sample expansion of its own macro; macros in the constructor's collection get their insert link
 * disabled and their description replaced by a default text. Clicking an insert link pastes that
 * link's caption at the caret, and the caller reads Format once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyroNor.Core.Plugin;
using System.IO;
using SyroNor.Utility;
using SyroNor.Core.Plugin.Utilities;
using SyroNor.Core.Plugin.UI;
using System.Diagnostics;
using System.Globalization;

namespace DirectoryMonitor
{
  /// <summary>
  /// Form that allows user to customize text
  /// </summary>
  public sealed class ToolbarSerializer : Form
  {
    /// <summary>
    /// Sample event passed to every ReplaceMacros call, both for the per-macro descriptions and for
    /// the live preview; it is filled once in the constructor and not changed afterwards.
    /// </summary>
    private readonly MonitoringEventArgs m_e;
    /// <summary>
    /// Macros whose insert link is disabled on Load; each is compared to the Macros constants by
    /// exact string equality.
    /// </summary>
    private readonly IEnumerable<string> m_macros;
    /// <summary>
    /// Passed unchanged to every ReplaceMacros call the dialog makes.
    /// </summary>
    private readonly bool m_caseSensitive;

    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tlpMacros;
    private Label lblMacroDirPath;
    private LinkLabel btnInsMacroDirPath;
    private LinkLabel btnInsMacroFile;
    private LinkLabel btnInsMacroFullDir;
    private Label lblMacroFullFile;
    private LinkLabel btnInsMacroFullFile;
    private Label lblMacroFullDir;
    private Label lblMacroFile;
    private LinkLabel btnInsMacroDir;
    private LinkLabel btnInsMacroOldFullFile;
    private Label lblMacroDir;
    private Label lblMacroOldFullFile;
    private TextBox edText;
    private TableLayoutPanel tlpButtons;
    private Button btnCancel;
    private Button btnOK;
    private Label lblExample;
    private LinkLabel btnInsMacroUserFullName;
    private Label lblMacroUserFullName;
    private Label lblMacroEvent;
    private LinkLabel btnInsMacroEvent;
    private LinkLabel btnInsMacroUserAppPath;
    private Label lblMacroUserAppPath;
    private Label lblMacroTime;
    private LinkLabel btnInsMacroDate;
    private LinkLabel btnInsMacroTime;
    private Label lblMacroDate;
    private LinkLabel btnInsMacroUserName;
    private Label lblMacroUserName;
    private Label lblExampleCaption;

    public ToolbarSerializer
    (
      string format,
      bool caseSensitive,
      IEnumerable<string> macros
    )
    {
      // The sample event must exist before edText.Text is assigned at the end of the constructor,
      // because that assignment can raise TextChanged and the handler reads m_e.
      m_e = new MonitoringEventArgs();
      InitializeComponent();


      // A null collection becomes an empty list, so the loop in the Load handler simply finds no
      // macros to disable.
      m_macros = macros ?? new List<string>();
      m_caseSensitive = caseSensitive;

      // Initialized with a created event
      m_e.EventTime = DateTime.Now;
      // The sample is always a Created event, yet its old-name fields are still filled below, so
      // old-path macros also show a value.
      m_e.EventType = MonitoringEventTypes.Created;
      m_e.DirectoryPath = Resources.SAMPLE_DIR_PATH;
      m_e.FullPath = Path.Combine(Resources.SAMPLE_DIR_PATH, Resources.SAMPLE_FILE_NAME);
      m_e.FileName = Resources.SAMPLE_FILE_NAME;
      m_e.OldFileName = Path.ChangeExtension(Resources.SAMPLE_FILE_NAME, Resources.SAMPLE_OLD_FILE_EXT);
      m_e.OldFullPath = Path.Combine(Resources.SAMPLE_DIR_PATH, Path.ChangeExtension(Resources.SAMPLE_FILE_NAME, Resources.SAMPLE_OLD_FILE_EXT));
      // The sample user is built from the current account name, a null second argument and the
      // full path of the running executable's main module.
      m_e.User = new UserInformation(IdentityHelper.GetCurrentUserName(), null, Process.GetCurrentProcess().MainModule.FileName);

      // This is assigned last, after the sample event is complete, so the TextChanged handler that
      // builds the preview sees every sample field.
      edText.Text = format;
    }

    /// <summary>
    /// This is the formatting string after the OK button is clicked
    /// </summary>
    public string Format => edText.Text.Trim();

    /// <summary>
    /// This controls what is displayed in the description descriptions
    /// </summary>
    private void ToolbarSerializerLoad(object sender, EventArgs e)
    {
      // Exapmple for all types of events
      lblMacroDirPath.Text = string.Format(
        CultureInfo.CurrentCulture, 
        lblMacroDirPath.Text,
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroDirPath, m_caseSensitive, m_e));
      // Each description label's designer text is used as a composite format string. Arguments 0
      // to 4 are empty and argument 5 is the sample expansion of that label's macro, so only index
      // 5 can show a value. An index above 5 in the text makes string.Format throw
      // FormatException. The same pattern, as in the call above, repeats for every macro label
      // except the event label.
      lblMacroFullFile.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroFullFile.Text,
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroFullFile, m_caseSensitive, m_e));
      lblMacroFullDir.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroFullDir.Text,
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroFullDir, m_caseSensitive, m_e));
      lblMacroFile.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroFile.Text,
        string.Empty, 
        string.Empty, 
        string.Empty, 
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroFile, m_caseSensitive, m_e));
      lblMacroDir.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroDir.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroDir, m_caseSensitive, m_e));
      lblMacroOldFullFile.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroOldFullFile.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroOldFullFile, m_caseSensitive, m_e));
      lblMacroUserName.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroUserName.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroUser, m_caseSensitive, m_e));
      lblMacroUserFullName.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroUserFullName.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroUserName, m_caseSensitive, m_e));
      lblMacroUserAppPath.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroUserAppPath.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroUserProcess, m_caseSensitive, m_e));
      lblMacroDate.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroDate.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroDate, m_caseSensitive, m_e));
      lblMacroTime.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroTime.Text,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        Macros.ReplaceMacros(Macros.MacroTime, m_caseSensitive, m_e));
      // The event label instead fills indices 0 to 4 with the descriptions of the five event
      // types, Created through Deleted, and uses no sample expansion.
      lblMacroEvent.Text = string.Format(
        CultureInfo.CurrentCulture,
        lblMacroEvent.Text, 
        MonitoringEventTypes.Created.GetDescription(),
        MonitoringEventTypes.Renamed.GetDescription(),
        MonitoringEventTypes.Changed.GetDescription(),
        MonitoringEventTypes.Moved.GetDescription(),
        MonitoringEventTypes.Deleted.GetDescription());

      // Disabling control for those that already exist
      foreach (var macro in m_macros)
      {
        // string.Equals compares ordinally, so a listed macro must match the constant exactly
        // whatever m_caseSensitive says. Unmatched entries are ignored, and duplicates only repeat
        // the same disabling. The default text overwrites the example formatted above, which is
        // why this loop runs after the formatting.
        if (macro.Equals(Macros.MacroDirPath))
        {
          btnInsMacroDirPath.Enabled = false;
          lblMacroDirPath.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroFullFile))
        {
          btnInsMacroFullFile.Enabled = false;
          lblMacroFullFile.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroFullDir))
        {
          btnInsMacroFullDir.Enabled = false;
          lblMacroFullDir.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroFile))
        {
          btnInsMacroFile.Enabled = false;
          lblMacroFile.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroDir))
        {
          btnInsMacroDir.Enabled = false;
          lblMacroDir.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroOldFullFile))
        {
          btnInsMacroOldFullFile.Enabled = false;
          lblMacroOldFullFile.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroUser))
        {
          btnInsMacroUserName.Enabled = false;
          lblMacroUserName.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroUserName))
        {
          btnInsMacroUserFullName.Enabled = false;
          lblMacroUserFullName.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroUserProcess))
        {
          btnInsMacroUserAppPath.Enabled = false;
          lblMacroUserAppPath.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroDate))
        {
          btnInsMacroDate.Enabled = false;
          lblMacroDate.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroTime))
        {
          btnInsMacroTime.Enabled = false;
          lblMacroTime.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
        else if (macro.Equals(Macros.MacroEvent))
        {
          btnInsMacroEvent.Enabled = false;
          lblMacroEvent.Text = Resources.EXAMPLE_DEFAULT_TEXT;
        }
      }
    }

    /// <summary>
    /// This shows the string to be formatted when it changes in this parameter
    /// </summary>
    private void edText_TextChanged(object sender, EventArgs e)
    {
      // The whole edit box text is re-expanded on every change, including insertions from the
      // links, so the preview always reflects the current template against the same sample event.
      lblExample.Text = Macros.ReplaceMacros(edText.Text, m_caseSensitive, m_e);
    }

    /// <summary>
    /// Shared LinkClicked handler for every insert link. The link's own caption is the text
    /// inserted, so the caption is exactly what lands in the template.
    /// </summary>
    private void ItemSelected(object sender, LinkLabelLinkClickedEventArgs e)
    {
      var label = (LinkLabel) sender;
      var add = label.Text;
      // The caption is inserted at SelectionStart without removing any selected text; for example,
      // text "ab" with the caret at 1 and caption "X" gives "aXb".
      var position = edText.SelectionStart;
      edText.Text = edText.Text.Insert(position, add);
      // Replacing Text does not keep the caret, so it is moved just past the inserted text (2 in
      // the example), and focus returns to the edit box so typing can continue there.
      edText.SelectionStart = position + add.Length;
      edText.Focus();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // The designer container is released only on an explicit dispose; a call with disposing
      // false goes straight to the base class.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls from the form's resources. tlpMacros holds one row per macro, rows 0 to
    /// 11, with the insert link in column 0 and its description label in column 1. Every insert
    /// link is wired to ItemSelected, edText's TextChanged to the preview handler, and the form's
    /// Load to ToolbarSerializerLoad. OK and Cancel close the dialog through their DialogResult and
    /// also act as the Enter and Escape buttons. Layout is suspended while the controls are added
    /// and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarSerializer));
      tlpMacros = new TableLayoutPanel();
      lblMacroDirPath = new Label();
      btnInsMacroDirPath = new LinkLabel();
      btnInsMacroFile = new LinkLabel();
      btnInsMacroFullDir = new LinkLabel();
      lblMacroFullFile = new Label();
      btnInsMacroFullFile = new LinkLabel();
      lblMacroFullDir = new Label();
      lblMacroFile = new Label();
      btnInsMacroDir = new LinkLabel();
      btnInsMacroOldFullFile = new LinkLabel();
      lblMacroDir = new Label();
      lblMacroOldFullFile = new Label();
      btnInsMacroDate = new LinkLabel();
      lblMacroDate = new Label();
      btnInsMacroTime = new LinkLabel();
      lblMacroTime = new Label();
      lblMacroEvent = new Label();
      btnInsMacroEvent = new LinkLabel();
      btnInsMacroUserAppPath = new LinkLabel();
      lblMacroUserAppPath = new Label();
      lblMacroUserFullName = new Label();
      btnInsMacroUserFullName = new LinkLabel();
      btnInsMacroUserName = new LinkLabel();
      lblMacroUserName = new Label();
      edText = new TextBox();
      tlpButtons = new TableLayoutPanel();
      btnCancel = new Button();
      btnOK = new Button();
      lblExample = new Label();
      lblExampleCaption = new Label();
      tlpMacros.SuspendLayout();
      tlpButtons.SuspendLayout();
      SuspendLayout();
      // 
      // tlpMacros
      // 
      resources.ApplyResources(tlpMacros, "tlpMacros");
      tlpMacros.Controls.Add(lblMacroDirPath, 1, 0);
      tlpMacros.Controls.Add(btnInsMacroDirPath, 0, 0);
      tlpMacros.Controls.Add(btnInsMacroFile, 0, 3);
      tlpMacros.Controls.Add(btnInsMacroFullDir, 0, 2);
      tlpMacros.Controls.Add(lblMacroFullFile, 1, 1);
      tlpMacros.Controls.Add(btnInsMacroFullFile, 0, 1);
      tlpMacros.Controls.Add(lblMacroFullDir, 1, 2);
      tlpMacros.Controls.Add(lblMacroFile, 1, 3);
      tlpMacros.Controls.Add(btnInsMacroDir, 0, 4);
      tlpMacros.Controls.Add(btnInsMacroOldFullFile, 0, 5);
      tlpMacros.Controls.Add(lblMacroDir, 1, 4);
      tlpMacros.Controls.Add(lblMacroOldFullFile, 1, 5);
      tlpMacros.Controls.Add(btnInsMacroDate, 0, 9);
      tlpMacros.Controls.Add(lblMacroDate, 1, 9);
      tlpMacros.Controls.Add(btnInsMacroTime, 0, 10);
      tlpMacros.Controls.Add(lblMacroTime, 1, 10);
      tlpMacros.Controls.Add(lblMacroEvent, 1, 11);
      tlpMacros.Controls.Add(btnInsMacroEvent, 0, 11);
      tlpMacros.Controls.Add(btnInsMacroUserAppPath, 0, 8);
      tlpMacros.Controls.Add(lblMacroUserAppPath, 1, 8);
      tlpMacros.Controls.Add(lblMacroUserFullName, 1, 7);
      tlpMacros.Controls.Add(btnInsMacroUserFullName, 0, 7);
      tlpMacros.Controls.Add(btnInsMacroUserName, 0, 6);
      tlpMacros.Controls.Add(lblMacroUserName, 1, 6);
      tlpMacros.Name = "tlpMacros";
      // 
      // lblMacroDirPath
      // 
      resources.ApplyResources(lblMacroDirPath, "lblMacroDirPath");
      lblMacroDirPath.AutoEllipsis = true;
      lblMacroDirPath.Name = "lblMacroDirPath";
      // 
      // btnInsMacroDirPath
      // 
      resources.ApplyResources(btnInsMacroDirPath, "btnInsMacroDirPath");
      btnInsMacroDirPath.Name = "btnInsMacroDirPath";
      btnInsMacroDirPath.TabStop = false;
      btnInsMacroDirPath.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // btnInsMacroFile
      // 
      resources.ApplyResources(btnInsMacroFile, "btnInsMacroFile");
      btnInsMacroFile.Name = "btnInsMacroFile";
      btnInsMacroFile.TabStop = false;
      btnInsMacroFile.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // btnInsMacroFullDir
      // 
      resources.ApplyResources(btnInsMacroFullDir, "btnInsMacroFullDir");
      btnInsMacroFullDir.Name = "btnInsMacroFullDir";
      btnInsMacroFullDir.TabStop = false;
      btnInsMacroFullDir.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroFullFile
      // 
      resources.ApplyResources(lblMacroFullFile, "lblMacroFullFile");
      lblMacroFullFile.AutoEllipsis = true;
      lblMacroFullFile.Name = "lblMacroFullFile";
      // 
      // btnInsMacroFullFile
      // 
      resources.ApplyResources(btnInsMacroFullFile, "btnInsMacroFullFile");
      btnInsMacroFullFile.Name = "btnInsMacroFullFile";
      btnInsMacroFullFile.TabStop = false;
      btnInsMacroFullFile.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroFullDir
      // 
      resources.ApplyResources(lblMacroFullDir, "lblMacroFullDir");
      lblMacroFullDir.AutoEllipsis = true;
      lblMacroFullDir.Name = "lblMacroFullDir";
      // 
      // lblMacroFile
      // 
      resources.ApplyResources(lblMacroFile, "lblMacroFile");
      lblMacroFile.AutoEllipsis = true;
      lblMacroFile.Name = "lblMacroFile";
      // 
      // btnInsMacroDir
      // 
      resources.ApplyResources(btnInsMacroDir, "btnInsMacroDir");
      btnInsMacroDir.Name = "btnInsMacroDir";
      btnInsMacroDir.TabStop = false;
      btnInsMacroDir.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // btnInsMacroOldFullFile
      // 
      resources.ApplyResources(btnInsMacroOldFullFile, "btnInsMacroOldFullFile");
      btnInsMacroOldFullFile.Name = "btnInsMacroOldFullFile";
      btnInsMacroOldFullFile.TabStop = false;
      btnInsMacroOldFullFile.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroDir
      // 
      resources.ApplyResources(lblMacroDir, "lblMacroDir");
      lblMacroDir.AutoEllipsis = true;
      lblMacroDir.Name = "lblMacroDir";
      // 
      // lblMacroOldFullFile
      // 
      resources.ApplyResources(lblMacroOldFullFile, "lblMacroOldFullFile");
      lblMacroOldFullFile.AutoEllipsis = true;
      lblMacroOldFullFile.Name = "lblMacroOldFullFile";
      // 
      // btnInsMacroDate
      // 
      resources.ApplyResources(btnInsMacroDate, "btnInsMacroDate");
      btnInsMacroDate.Name = "btnInsMacroDate";
      btnInsMacroDate.TabStop = false;
      btnInsMacroDate.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroDate
      // 
      resources.ApplyResources(lblMacroDate, "lblMacroDate");
      lblMacroDate.AutoEllipsis = true;
      lblMacroDate.Name = "lblMacroDate";
      // 
      // btnInsMacroTime
      // 
      resources.ApplyResources(btnInsMacroTime, "btnInsMacroTime");
      btnInsMacroTime.Name = "btnInsMacroTime";
      btnInsMacroTime.TabStop = false;
      btnInsMacroTime.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroTime
      // 
      resources.ApplyResources(lblMacroTime, "lblMacroTime");
      lblMacroTime.AutoEllipsis = true;
      lblMacroTime.Name = "lblMacroTime";
      // 
      // lblMacroEvent
      // 
      resources.ApplyResources(lblMacroEvent, "lblMacroEvent");
      lblMacroEvent.AutoEllipsis = true;
      lblMacroEvent.Name = "lblMacroEvent";
      // 
      // btnInsMacroEvent
      // 
      resources.ApplyResources(btnInsMacroEvent, "btnInsMacroEvent");
      btnInsMacroEvent.Name = "btnInsMacroEvent";
      btnInsMacroEvent.TabStop = false;
      btnInsMacroEvent.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // btnInsMacroUserAppPath
      // 
      resources.ApplyResources(btnInsMacroUserAppPath, "btnInsMacroUserAppPath");
      btnInsMacroUserAppPath.Name = "btnInsMacroUserAppPath";
      btnInsMacroUserAppPath.TabStop = false;
      btnInsMacroUserAppPath.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroUserAppPath
      // 
      resources.ApplyResources(lblMacroUserAppPath, "lblMacroUserAppPath");
      lblMacroUserAppPath.AutoEllipsis = true;
      lblMacroUserAppPath.Name = "lblMacroUserAppPath";
      // 
      // lblMacroUserFullName
      // 
      resources.ApplyResources(lblMacroUserFullName, "lblMacroUserFullName");
      lblMacroUserFullName.AutoEllipsis = true;
      lblMacroUserFullName.Name = "lblMacroUserFullName";
      // 
      // btnInsMacroUserFullName
      // 
      resources.ApplyResources(btnInsMacroUserFullName, "btnInsMacroUserFullName");
      btnInsMacroUserFullName.Name = "btnInsMacroUserFullName";
      btnInsMacroUserFullName.TabStop = false;
      btnInsMacroUserFullName.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // btnInsMacroUserName
      // 
      resources.ApplyResources(btnInsMacroUserName, "btnInsMacroUserName");
      btnInsMacroUserName.Name = "btnInsMacroUserName";
      btnInsMacroUserName.TabStop = false;
      btnInsMacroUserName.LinkClicked += new LinkLabelLinkClickedEventHandler(ItemSelected);
      // 
      // lblMacroUserName
      // 
      resources.ApplyResources(lblMacroUserName, "lblMacroUserName");
      lblMacroUserName.AutoEllipsis = true;
      lblMacroUserName.Name = "lblMacroUserName";
      // 
      // edText
      // 
      resources.ApplyResources(edText, "edText");
      edText.Name = "edText";
      edText.TextChanged += new EventHandler(edText_TextChanged);
      // 
      // tlpButtons
      // 
      resources.ApplyResources(tlpButtons, "tlpButtons");
      tlpButtons.CausesValidation = false;
      tlpButtons.Controls.Add(btnCancel, 1, 0);
      tlpButtons.Controls.Add(btnOK, 0, 0);
      tlpButtons.Name = "tlpButtons";
      // 
      // btnCancel
      // 
      resources.ApplyResources(btnCancel, "btnCancel");
      btnCancel.CausesValidation = false;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Name = "btnCancel";
      btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      resources.ApplyResources(btnOK, "btnOK");
      btnOK.DialogResult = DialogResult.OK;
      btnOK.Name = "btnOK";
      btnOK.UseVisualStyleBackColor = true;
      // 
      // lblExample
      // 
      resources.ApplyResources(lblExample, "lblExample");
      lblExample.AutoEllipsis = true;
      lblExample.Name = "lblExample";
      // 
      // lblExampleCaption
      // 
      resources.ApplyResources(lblExampleCaption, "lblExampleCaption");
      lblExampleCaption.Name = "lblExampleCaption";
      // 
      // ToolbarSerializer
      // 
      AcceptButton = btnOK;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      Controls.Add(lblExampleCaption);
      Controls.Add(lblExample);
      Controls.Add(tlpButtons);
      Controls.Add(edText);
      Controls.Add(tlpMacros);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ToolbarSerializer";
      ShowIcon = false;
      ShowInTaskbar = false;
      Load += new EventHandler(ToolbarSerializerLoad);
      tlpMacros.ResumeLayout(false);
      tlpMacros.PerformLayout();
      tlpButtons.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
