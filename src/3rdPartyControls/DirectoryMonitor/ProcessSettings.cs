/*
 * Shows a modal dialog for editing a text template built from macros, with a live preview of how
 * the template expands. The constructor fills a fixed sample event (directory, file, renamed-from
 * name, current user and process, current time) and then loads the caller's template text into the
 * text box. On load, each macro's summary label is formatted with that macro expanded against the
 * sample. Each macro named in the accepted collection gets its link enabled and its summary
 * replaced by a message. Clicking a link inserts its text at the caret, every text change
 * re-renders the preview, and the caller reads the trimmed Template once the dialog closes through
 * OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using SyroNor.Core.Plugin;

using SyroNor.Utility;

namespace DirectoryMonitor
{
  /// <summary>
  /// Dialog form whose only public outputs are the Template property and the DialogResult set by
  /// its two buttons; all preview text comes from Macros.ReplaceMacros applied to the sample event
  /// held in eventParameters.
  /// </summary>
  public sealed class ProcessSettings : Form
  {
    #region Fields

    /// <summary>
    /// Sample event used only to render previews; it is filled once in the constructor and never
    /// changed afterwards, so every preview in a dialog's lifetime expands against the same values.
    /// </summary>
    private readonly MonitoringEventArgs eventParameters = new MonitoringEventArgs ( true );
    /// <summary>
    /// Macro names passed in by the caller; never null after construction, because a null argument
    /// becomes an empty list.
    /// </summary>
    private readonly IEnumerable<string> textModel;
    /// <summary>
    /// Passed unchanged as the second argument of every ReplaceMacros call, so the preview and the
    /// summaries expand the same way for a given dialog.
    /// </summary>
    private readonly bool isFileProcess;

    /// <summary>
    /// Designer container disposed in Dispose; InitializeComponent never assigns it, so it stays
    /// null and Dispose skips it.
    /// </summary>
    private IContainer components = null;
    private TableLayoutPanel tlpMacros;
    private Label lblTrackingDirectorySummary;
    private LinkLabel llTrackingDirectory;
    private LinkLabel llFileName;
    private LinkLabel llFullDirectory;
    private Label lblFileDirectorySummary;
    private LinkLabel llFileDirectory;
    private Label lblFullDirectorySummary;
    private Label lblFileNameSummary;
    private LinkLabel llDirectory;
    private LinkLabel llPreviousFileName;
    private Label lblDirectorySummary;
    private Label lblPreviousFileNameSummary;
    private TextBox tbTemplate;
    private TableLayoutPanel tlpButtons;
    private Button btnCancel;
    private Button btnOk;
    private Label lblTemplate;
    private LinkLabel llUserName;
    private Label lblUserNameSummary;
    private Label lblEventSummary;
    private LinkLabel llEvent;
    private LinkLabel llUserProcess;
    private Label lblUserProcessSummary;
    private Label lblTimeSummary;
    private LinkLabel llDate;
    private LinkLabel llTime;
    private Label lblDateSummary;
    private LinkLabel llCurrentUser;
    private Label lblCurrentUserSummary;
    private Label lblDescription;
    private LinkLabel llPreviousFile;
    private Label lblPreviousFileSummary;

    #endregion

    #region Constructors

    /// <summary>
    /// Takes the starting template text, the flag forwarded to ReplaceMacros, and the collection of
    /// macro names whose links OnLoad enables; construction must finish before the form is shown so
    /// that OnLoad sees the filled sample.
    /// </summary>
    public ProcessSettings ( string text, bool fileProcess, IEnumerable<string> accepted )
    {
      // Must run first: it creates tbTemplate and wires its TextChanged handler, both of which the
      // assignments below depend on.
      InitializeComponent ();

      // A null collection becomes an empty list, so the loop in OnLoad runs zero times instead of
      // failing.
      textModel = accepted ?? new List<string> ();

      isFileProcess = fileProcess;

      // Captured once here, so the date and time previews show the moment the dialog was built and
      // do not advance while it stays open.
      eventParameters.EventTime = DateTime.Now;
      eventParameters.EventType = MonitoringEventTypes.Created;
      // Fixed sample paths: the full path becomes C:\fakedir\fakefile.txt, and ChangeExtension
      // turns fakefile.txt into fakefile.bak for the old name, giving C:\fakedir\fakefile.bak as
      // the old full path.
      eventParameters.DirectoryPath = @"C:\fakedir";
      eventParameters.FullPath = Path.Combine ( @"C:\fakedir", @"fakefile.txt" );
      eventParameters.FileName = @"fakefile.txt";
      eventParameters.OldFileName = Path.ChangeExtension ( @"fakefile.txt", ".bak" );
      eventParameters.OldFullPath = Path.Combine ( @"C:\fakedir", Path.ChangeExtension ( @"fakefile.txt", ".bak" ) );
      // The user sample takes the current user name, a null second argument and the path of this
      // running program's main executable, so user and process macros preview with real local
      // values.
      eventParameters.User = new UserInformation ( IdentityHelper.GetCurrentUserName (), null, Process.GetCurrentProcess ().MainModule.FileName );

      // Set last on purpose: if this differs from the designer text, it raises TextChanged, and
      // OnTextChanged then renders the first preview using the sample filled above.
      tbTemplate.Text = text;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns the editor text with leading and trailing whitespace removed, for example "  abc "
    /// becomes "abc"; the live preview, by contrast, expands the untrimmed text.
    /// </summary>
    public string Template
    {
      get
      {
        // Reads the text box live, so the value reflects whatever was typed before the dialog
        // closed, whichever button closed it.
        return tbTemplate.Text.Trim ();
      }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Runs once when the form loads, after the constructor has filled the sample. Each summary
    /// label's resource text serves as a composite format string, and its placeholder receives that
    /// macro expanded against the sample. The loop afterwards overwrites the summaries of accepted
    /// macros, so this order matters.
    /// </summary>
    private void OnLoad ( object sender, EventArgs e )
    {
      // The label's current text is the format string, so this works only on the first run; once
      // formatted, the placeholder is gone and a second pass would leave the text unchanged.
      lblTrackingDirectorySummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblTrackingDirectorySummary.Text,
        Macros.ReplaceMacros ( Macros.MacroDirPath, isFileProcess, eventParameters )
      );
      lblFileDirectorySummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblFileDirectorySummary.Text,
        Macros.ReplaceMacros ( Macros.MacroFullFile, isFileProcess, eventParameters )
      );
      lblFullDirectorySummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblFullDirectorySummary.Text,
        Macros.ReplaceMacros ( Macros.MacroFullDir, isFileProcess, eventParameters )
      );
      lblFileNameSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblFileNameSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroFile, isFileProcess, eventParameters )
      );
      lblDirectorySummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblDirectorySummary.Text,
        Macros.ReplaceMacros ( Macros.MacroDir, isFileProcess, eventParameters )
      );
      lblPreviousFileNameSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblPreviousFileNameSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroOldFullFile, isFileProcess, eventParameters )
      );
      lblPreviousFileSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblPreviousFileSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroOldFile, isFileProcess, eventParameters )
      );
      lblCurrentUserSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblCurrentUserSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroUser, isFileProcess, eventParameters )
      );
      lblUserNameSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblUserNameSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroUserName, isFileProcess, eventParameters )
      );
      lblUserProcessSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblUserProcessSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroUserProcess, isFileProcess, eventParameters )
      );
      lblDateSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblDateSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroDate, isFileProcess, eventParameters )
      );
      lblTimeSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblTimeSummary.Text,
        Macros.ReplaceMacros ( Macros.MacroTime, isFileProcess, eventParameters )
      );
      // Unlike the other labels, this one gets five arguments, {0} to {4}, holding the
      // descriptions of Created, Changed, Renamed, Deleted and Error, because the sample's event
      // type is fixed at Created and one expansion would show only that case.
      lblEventSummary.Text = string.Format
      (
        CultureInfo.CurrentCulture,
        lblEventSummary.Text,
        MonitoringEventTypes.Created.GetDescription (),
        MonitoringEventTypes.Changed.GetDescription (),
        MonitoringEventTypes.Renamed.GetDescription (),
        MonitoringEventTypes.Deleted.GetDescription (),
        MonitoringEventTypes.Error.GetDescription ()
      );

      // Each accepted name is matched case-insensitively and exactly against the thirteen macro
      // constants in turn; the first match wins, names matching none are ignored, and a duplicate
      // simply repeats the same two assignments.
      foreach ( string v in textModel )
      {
        // An accepted macro gets its link enabled, and the formatted sample in its summary is
        // replaced by the message text set here.
        if ( string.Compare ( v, Macros.MacroDirPath, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llTrackingDirectory.Enabled = true;
          lblTrackingDirectorySummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroFullFile, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llFileDirectory.Enabled = true;
          lblFileDirectorySummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroFullDir, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llFullDirectory.Enabled = true;
          lblFullDirectorySummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroFile, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llFileName.Enabled = true;
          lblFileNameSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroDir, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llDirectory.Enabled = true;
          lblDirectorySummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroOldFullFile, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llPreviousFileName.Enabled = true;
          lblPreviousFileNameSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroOldFile, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llPreviousFile.Enabled = true;
          lblPreviousFileSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroUser, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llCurrentUser.Enabled = true;
          lblCurrentUserSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroUserName, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llUserName.Enabled = true;
          lblUserNameSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroUserProcess, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llUserProcess.Enabled = true;
          lblUserProcessSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroDate, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llDate.Enabled = true;
          lblDateSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroTime, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          llTime.Enabled = true;
          lblTimeSummary.Text = Messages.MessageMacroUsed;
        }
        else if ( string.Compare ( v, Macros.MacroEvent, StringComparison.OrdinalIgnoreCase ) == 0 )
        {
          // The event macro is handled like the others here, although its summary was formatted
          // above with event descriptions rather than with an expansion.
          llEvent.Enabled = true;
          lblEventSummary.Text = Messages.MessageMacroUsed;
        }
      }
    }

    /// <summary>
    /// Re-renders the preview on every change to the editor, including typing, the constructor's
    /// assignment and insertions from OnLinkClicked, using the raw untrimmed text.
    /// </summary>
    private void OnTextChanged ( object sender, EventArgs e )
    {
      lblTemplate.Text = Macros.ReplaceMacros ( tbTemplate.Text, isFileProcess, eventParameters );
    }

    /// <summary>
    /// Shared handler for all thirteen link labels: it inserts the clicked link's displayed text at
    /// the caret, so a link's Text must be the exact macro token to insert.
    /// </summary>
    private void OnLinkClicked ( object sender, LinkLabelLinkClickedEventArgs e )
    {
      // The sender's type is assumed from the wiring in InitializeComponent, where only LinkLabels
      // subscribe to this handler.
      string s = ( (LinkLabel)sender ).Text;

      // The caret position is saved before assigning Text, because replacing the whole text resets
      // the selection; an existing selection is not replaced, and the insertion goes in at its
      // start.
      int i = tbTemplate.SelectionStart;
      tbTemplate.Text = tbTemplate.Text.Insert ( i, s );
      // Places the caret just after the inserted token; for example, text "abcdef" with the caret
      // at 3 and link text "XY" becomes "abcXYdef" with the caret at 5.
      tbTemplate.SelectionStart = i + s.Length;
      // Returns focus to the editor, because clicking the link moved it away, so typing can
      // continue at the restored caret.
      tbTemplate.Focus ();
    }

    #endregion

    #region IDisposable implementation

    /// <summary>
    /// Standard form disposal: designer components are released only on an explicit dispose, and
    /// base disposal always runs to free the controls and the window.
    /// </summary>
    protected override void Dispose ( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose ();
      }
      base.Dispose ( disposing );
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer-built layout; localized text, sizes and positions come from the form's resource
    /// file through ApplyResources, and layout is suspended until all controls are added.
    /// </summary>
    private void InitializeComponent ()
    {
      // Looks up resources keyed by this form's type; each ApplyResources call below applies the
      // entries whose prefix matches the given name.
      ComponentResourceManager resources = new ComponentResourceManager ( typeof ( ProcessSettings ) );
      tlpMacros = new TableLayoutPanel ();
      lblTrackingDirectorySummary = new Label ();
      llTrackingDirectory = new LinkLabel ();
      llFileName = new LinkLabel ();
      llFullDirectory = new LinkLabel ();
      lblFileDirectorySummary = new Label ();
      llFileDirectory = new LinkLabel ();
      lblFullDirectorySummary = new Label ();
      lblFileNameSummary = new Label ();
      llDirectory = new LinkLabel ();
      llPreviousFileName = new LinkLabel ();
      lblDirectorySummary = new Label ();
      lblPreviousFileNameSummary = new Label ();
      lblTimeSummary = new Label ();
      llTime = new LinkLabel ();
      lblDateSummary = new Label ();
      llDate = new LinkLabel ();
      lblEventSummary = new Label ();
      llEvent = new LinkLabel ();
      llUserProcess = new LinkLabel ();
      lblUserProcessSummary = new Label ();
      lblUserNameSummary = new Label ();
      llUserName = new LinkLabel ();
      lblCurrentUserSummary = new Label ();
      llCurrentUser = new LinkLabel ();
      llPreviousFile = new LinkLabel ();
      lblPreviousFileSummary = new Label ();
      tbTemplate = new TextBox ();
      tlpButtons = new TableLayoutPanel ();
      btnCancel = new Button ();
      btnOk = new Button ();
      lblTemplate = new Label ();
      lblDescription = new Label ();
      tlpMacros.SuspendLayout ();
      tlpButtons.SuspendLayout ();
      SuspendLayout ();
      // 
      // tlpMacros
      // 
      resources.ApplyResources ( tlpMacros, "tlpMacros" );
      // Grid layout with links in column 0 and summaries in column 1. Rows 0 to 12 hold the
      // tracking directory, file directory, full directory, file name, directory, previous file
      // name, previous file, current user, user name, user process, date, time and event, the same
      // order as the checks in OnLoad.
      tlpMacros.Controls.Add ( lblTrackingDirectorySummary, 1, 0 );
      tlpMacros.Controls.Add ( llTrackingDirectory, 0, 0 );
      tlpMacros.Controls.Add ( llFileName, 0, 3 );
      tlpMacros.Controls.Add ( llFullDirectory, 0, 2 );
      tlpMacros.Controls.Add ( lblFileDirectorySummary, 1, 1 );
      tlpMacros.Controls.Add ( llFileDirectory, 0, 1 );
      tlpMacros.Controls.Add ( lblFullDirectorySummary, 1, 2 );
      tlpMacros.Controls.Add ( lblFileNameSummary, 1, 3 );
      tlpMacros.Controls.Add ( llDirectory, 0, 4 );
      tlpMacros.Controls.Add ( llPreviousFileName, 0, 5 );
      tlpMacros.Controls.Add ( lblDirectorySummary, 1, 4 );
      tlpMacros.Controls.Add ( lblPreviousFileNameSummary, 1, 5 );
      tlpMacros.Controls.Add ( lblTimeSummary, 1, 11 );
      tlpMacros.Controls.Add ( llTime, 0, 11 );
      tlpMacros.Controls.Add ( lblDateSummary, 1, 10 );
      tlpMacros.Controls.Add ( llDate, 0, 10 );
      tlpMacros.Controls.Add ( lblEventSummary, 1, 12 );
      tlpMacros.Controls.Add ( llEvent, 0, 12 );
      tlpMacros.Controls.Add ( llUserProcess, 0, 9 );
      tlpMacros.Controls.Add ( lblUserProcessSummary, 1, 9 );
      tlpMacros.Controls.Add ( lblUserNameSummary, 1, 8 );
      tlpMacros.Controls.Add ( llUserName, 0, 8 );
      tlpMacros.Controls.Add ( lblCurrentUserSummary, 1, 7 );
      tlpMacros.Controls.Add ( llCurrentUser, 0, 7 );
      tlpMacros.Controls.Add ( llPreviousFile, 0, 6 );
      tlpMacros.Controls.Add ( lblPreviousFileSummary, 1, 6 );
      tlpMacros.Name = "tlpMacros";
      // 
      // lblTrackingDirectorySummary
      // 
      resources.ApplyResources ( lblTrackingDirectorySummary, "lblTrackingDirectorySummary" );
      // Ellipsis lets long expanded sample values, such as full paths, fit the cell without
      // wrapping.
      lblTrackingDirectorySummary.AutoEllipsis = true;
      lblTrackingDirectorySummary.Name = "lblTrackingDirectorySummary";
      // 
      // llTrackingDirectory
      // 
      resources.ApplyResources ( llTrackingDirectory, "llTrackingDirectory" );
      llTrackingDirectory.Name = "llTrackingDirectory";
      llTrackingDirectory.TabStop = true;
      // Each link subscribes to the same OnLinkClicked handler; a new link added here needs this
      // line, or it will insert nothing when clicked.
      llTrackingDirectory.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // llFileName
      // 
      resources.ApplyResources ( llFileName, "llFileName" );
      llFileName.Name = "llFileName";
      llFileName.TabStop = true;
      llFileName.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // llFullDirectory
      // 
      resources.ApplyResources ( llFullDirectory, "llFullDirectory" );
      llFullDirectory.Name = "llFullDirectory";
      llFullDirectory.TabStop = true;
      llFullDirectory.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblFileDirectorySummary
      // 
      resources.ApplyResources ( lblFileDirectorySummary, "lblFileDirectorySummary" );
      lblFileDirectorySummary.AutoEllipsis = true;
      lblFileDirectorySummary.Name = "lblFileDirectorySummary";
      // 
      // llFileDirectory
      // 
      resources.ApplyResources ( llFileDirectory, "llFileDirectory" );
      llFileDirectory.Name = "llFileDirectory";
      llFileDirectory.TabStop = true;
      llFileDirectory.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblFullDirectorySummary
      // 
      resources.ApplyResources ( lblFullDirectorySummary, "lblFullDirectorySummary" );
      lblFullDirectorySummary.AutoEllipsis = true;
      lblFullDirectorySummary.Name = "lblFullDirectorySummary";
      // 
      // lblFileNameSummary
      // 
      resources.ApplyResources ( lblFileNameSummary, "lblFileNameSummary" );
      lblFileNameSummary.AutoEllipsis = true;
      lblFileNameSummary.Name = "lblFileNameSummary";
      // 
      // llDirectory
      // 
      resources.ApplyResources ( llDirectory, "llDirectory" );
      llDirectory.Name = "llDirectory";
      llDirectory.TabStop = true;
      llDirectory.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // llPreviousFileName
      // 
      resources.ApplyResources ( llPreviousFileName, "llPreviousFileName" );
      llPreviousFileName.Name = "llPreviousFileName";
      llPreviousFileName.TabStop = true;
      llPreviousFileName.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblDirectorySummary
      // 
      resources.ApplyResources ( lblDirectorySummary, "lblDirectorySummary" );
      lblDirectorySummary.AutoEllipsis = true;
      lblDirectorySummary.Name = "lblDirectorySummary";
      // 
      // lblPreviousFileNameSummary
      // 
      resources.ApplyResources ( lblPreviousFileNameSummary, "lblPreviousFileNameSummary" );
      lblPreviousFileNameSummary.AutoEllipsis = true;
      lblPreviousFileNameSummary.Name = "lblPreviousFileNameSummary";
      // 
      // lblTimeSummary
      // 
      resources.ApplyResources ( lblTimeSummary, "lblTimeSummary" );
      lblTimeSummary.AutoEllipsis = true;
      lblTimeSummary.Name = "lblTimeSummary";
      // 
      // llTime
      // 
      resources.ApplyResources ( llTime, "llTime" );
      llTime.Name = "llTime";
      llTime.TabStop = true;
      llTime.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblDateSummary
      // 
      resources.ApplyResources ( lblDateSummary, "lblDateSummary" );
      lblDateSummary.AutoEllipsis = true;
      lblDateSummary.Name = "lblDateSummary";
      // 
      // llDate
      // 
      resources.ApplyResources ( llDate, "llDate" );
      llDate.Name = "llDate";
      llDate.TabStop = true;
      llDate.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblEventSummary
      // 
      resources.ApplyResources ( lblEventSummary, "lblEventSummary" );
      lblEventSummary.AutoEllipsis = true;
      lblEventSummary.Name = "lblEventSummary";
      // 
      // llEvent
      // 
      resources.ApplyResources ( llEvent, "llEvent" );
      llEvent.Name = "llEvent";
      llEvent.TabStop = true;
      llEvent.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // llUserProcess
      // 
      resources.ApplyResources ( llUserProcess, "llUserProcess" );
      llUserProcess.Name = "llUserProcess";
      llUserProcess.TabStop = true;
      llUserProcess.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblUserProcessSummary
      // 
      resources.ApplyResources ( lblUserProcessSummary, "lblUserProcessSummary" );
      lblUserProcessSummary.AutoEllipsis = true;
      lblUserProcessSummary.Name = "lblUserProcessSummary";
      // 
      // lblUserNameSummary
      // 
      resources.ApplyResources ( lblUserNameSummary, "lblUserNameSummary" );
      lblUserNameSummary.AutoEllipsis = true;
      lblUserNameSummary.Name = "lblUserNameSummary";
      // 
      // llUserName
      // 
      resources.ApplyResources ( llUserName, "llUserName" );
      llUserName.Name = "llUserName";
      llUserName.TabStop = true;
      llUserName.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblCurrentUserSummary
      // 
      resources.ApplyResources ( lblCurrentUserSummary, "lblCurrentUserSummary" );
      lblCurrentUserSummary.AutoEllipsis = true;
      lblCurrentUserSummary.Name = "lblCurrentUserSummary";
      // 
      // llCurrentUser
      // 
      resources.ApplyResources ( llCurrentUser, "llCurrentUser" );
      llCurrentUser.Name = "llCurrentUser";
      llCurrentUser.TabStop = true;
      llCurrentUser.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // llPreviousFile
      // 
      resources.ApplyResources ( llPreviousFile, "llPreviousFile" );
      llPreviousFile.Name = "llPreviousFile";
      llPreviousFile.TabStop = true;
      llPreviousFile.LinkClicked += new LinkLabelLinkClickedEventHandler ( OnLinkClicked );
      // 
      // lblPreviousFileSummary
      // 
      resources.ApplyResources ( lblPreviousFileSummary, "lblPreviousFileSummary" );
      lblPreviousFileSummary.AutoEllipsis = true;
      lblPreviousFileSummary.Name = "lblPreviousFileSummary";
      // 
      // tbTemplate
      // 
      resources.ApplyResources ( tbTemplate, "tbTemplate" );
      tbTemplate.Name = "tbTemplate";
      // Wired before the constructor assigns the starting text, which is why that assignment
      // already produces a preview.
      tbTemplate.TextChanged += new EventHandler ( OnTextChanged );
      // 
      // tlpButtons
      // 
      resources.ApplyResources ( tlpButtons, "tlpButtons" );
      // Validation is turned off on the button panel and on Cancel, so leaving through Cancel does
      // not trigger validation of the focused control.
      tlpButtons.CausesValidation = false;
      tlpButtons.Controls.Add ( btnCancel, 1, 0 );
      tlpButtons.Controls.Add ( btnOk, 0, 0 );
      tlpButtons.Name = "tlpButtons";
      // 
      // btnCancel
      // 
      resources.ApplyResources ( btnCancel, "btnCancel" );
      btnCancel.CausesValidation = false;
      // Clicking Cancel closes the modal dialog with DialogResult.Cancel; Template still returns
      // the edited text, so callers must check the result.
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Name = "btnCancel";
      btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      resources.ApplyResources ( btnOk, "btnOk" );
      // Clicking OK closes the dialog with DialogResult.OK without any check of the template's
      // content.
      btnOk.DialogResult = DialogResult.OK;
      btnOk.Name = "btnOk";
      btnOk.UseVisualStyleBackColor = true;
      // 
      // lblTemplate
      // 
      resources.ApplyResources ( lblTemplate, "lblTemplate" );
      lblTemplate.AutoEllipsis = true;
      lblTemplate.Name = "lblTemplate";
      // 
      // lblDescription
      // 
      resources.ApplyResources ( lblDescription, "lblDescription" );
      lblDescription.Name = "lblDescription";
      // 
      // ProcessSettings
      // 
      AcceptButton = btnOk;
      // Applies the form-level resources, including its title and size, under the special "$this"
      // key.
      resources.ApplyResources ( this, "$this" );
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnCancel;
      Controls.Add ( lblDescription );
      Controls.Add ( lblTemplate );
      Controls.Add ( tlpButtons );
      Controls.Add ( tbTemplate );
      Controls.Add ( tlpMacros );
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ProcessSettings";
      ShowIcon = false;
      ShowInTaskbar = false;
      // Load is wired last, so OnLoad runs once before the form first appears, after the
      // constructor has finished filling the sample.
      Load += new EventHandler ( OnLoad );
      // Layout resumes without an immediate pass and is then performed explicitly, once for each
      // panel and once for the form, after all children are in place.
      tlpMacros.ResumeLayout ( false );
      tlpMacros.PerformLayout ();
      tlpButtons.ResumeLayout ( false );
      ResumeLayout ( false );
      PerformLayout ();
    }

    #endregion
  }
}
