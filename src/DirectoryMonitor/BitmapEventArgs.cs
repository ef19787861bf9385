/*
 * Shows a Windows Forms dialog for editing text that contains macros. It builds a simulated
 * monitoring event from fixed sample paths, the current user and process, and the current time. On
 * Load it expands each macro against that event into its description label. Each text change
 * re-renders a preview, and clicking a macro link inserts that link's text at the caret. Macros
 * listed as disabled get a disabled link and a dash label. The OK and Cancel buttons set
 * DialogResult, and the caller then reads the trimmed text through GenerateCondition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using SyroNor.Core.Plugin;
using SyroNor.Utility;
using System.Diagnostics;
using System.IO;

namespace DirectoryMonitor
{
  /// <summary>
  /// Dialog for editing a text with macros, showing sample macro values and a preview.
  /// </summary>
  public sealed partial class BitmapEventArgs : Form
  {
    /// <summary>
    /// Sample values give every path macro a concrete, readable expansion in the labels and the
    /// preview.
    /// </summary>
    private const String SampleDirectory = @"C:\Sample\Directory";
    private const String SampleFileName = "SampleFile.txt";
    private const String SampleOldExtension = ".old";
    /// <summary>
    /// Shown in place of the sample value for every macro passed in as disabled.
    /// </summary>
    private const String DisabledMacroText = "-";

    private readonly MonitoringEventArgs sampleEvent;    
    private readonly IEnumerable<String> disabledMacros;
    private readonly Boolean replaceFlag;

    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="BitmapEventArgs"/> class.
    /// </summary>
    public BitmapEventArgs(String text, Boolean replaceFlag,
      IEnumerable<String> disabledMacros)
    {
			// Create simulated monitoring event.
      this.sampleEvent = new MonitoringEventArgs(true);
      
      InitializeComponent();

      // A null list becomes empty, so the Load loop runs zero times and every link stays enabled.
      disabledMacros = disabledMacros ?? new List<String>();

      this.disabledMacros = disabledMacros;
      this.replaceFlag = replaceFlag;

			// Populate args fields.
			this.sampleEvent.EventTime = DateTime.Now;
			// The sample event is tagged with the All type rather than one specific event type.
			this.sampleEvent.EventType = MonitoringEventTypes.All;
    	
			this.sampleEvent.DirectoryPath = SampleDirectory;
			this.sampleEvent.FullPath = Path.Combine(SampleDirectory, SampleFileName);
			this.sampleEvent.FileName = SampleFileName;

			// ChangeExtension turns "SampleFile.txt" with ".old" into "SampleFile.old", so a
			// rename appears to come from that name.
			this.sampleEvent.OldFileName = Path.ChangeExtension(SampleFileName, SampleOldExtension);
      // With the sample constants this gives C:\Sample\Directory\SampleFile.old.
      this.sampleEvent.OldFullPath = Path.Combine(SampleDirectory, Path.ChangeExtension(SampleFileName, SampleOldExtension));

			// User information
			this.sampleEvent.User = new UserInformation(IdentityHelper.GetCurrentUserName(), null, Process.GetCurrentProcess().MainModule.FileName);

      // This assignment raises TextChanged, and replaceFlag and sampleEvent are already set above.
      // The first preview is therefore computed against the fully populated sample event; moving
      // it earlier would expand macros against missing values.
      txtFilter.Text = text;
    }
    #endregion Construction

    #region Properties

		/// <summary>
		/// Gets the entered text, trimmed.
		/// </summary>
    public String GenerateCondition
		{
			get
			{
        // Leading and trailing whitespace typed in the box is dropped from the result.
        return txtFilter.Text.Trim();
			}
		}
    #endregion Properties

    #region Events

    private void FilterExpression_Load(object sender, EventArgs e)
    {
      // The label's designer text is used as the format string, and the macro's expansion for the
      // sample event fills its placeholder. A label text without a placeholder stays unchanged.
      lblDirPath.Text = String.Format(CultureInfo.CurrentCulture, lblDirPath.Text, 
        Macros.ReplaceMacros(Macros.MacroDirPath, replaceFlag, this.sampleEvent));
      lblFullFile.Text = String.Format(CultureInfo.CurrentCulture, lblFullFile.Text, 
        Macros.ReplaceMacros(Macros.MacroFullFile, replaceFlag, this.sampleEvent));
      lblFullDir.Text = String.Format(CultureInfo.CurrentCulture, lblFullDir.Text,
        Macros.ReplaceMacros(Macros.MacroFullDir, replaceFlag, this.sampleEvent));
      lblFile.Text = String.Format(CultureInfo.CurrentCulture, lblFile.Text,
        Macros.ReplaceMacros(Macros.MacroFile, replaceFlag, this.sampleEvent));
      lblDir.Text = String.Format(CultureInfo.CurrentCulture, lblDir.Text,
        Macros.ReplaceMacros(Macros.MacroDir, replaceFlag, this.sampleEvent));
      lblOldFullFile.Text = String.Format(CultureInfo.CurrentCulture, lblOldFullFile.Text,
        Macros.ReplaceMacros(Macros.MacroOldFullFile, replaceFlag, this.sampleEvent));
      lblOldFile.Text = String.Format(CultureInfo.CurrentCulture, lblOldFile.Text,
        Macros.ReplaceMacros(Macros.MacroOldFile, replaceFlag, this.sampleEvent));
      lblUser.Text = String.Format(CultureInfo.CurrentCulture, lblUser.Text,
        Macros.ReplaceMacros(Macros.MacroUser, replaceFlag, this.sampleEvent));
      lblUserName.Text = String.Format(CultureInfo.CurrentCulture, lblUserName.Text,
        Macros.ReplaceMacros(Macros.MacroUserName, replaceFlag, this.sampleEvent));
      lblUserProcess.Text = String.Format(CultureInfo.CurrentCulture, lblUserProcess.Text,
        Macros.ReplaceMacros(Macros.MacroUserProcess, replaceFlag, this.sampleEvent));
      lblDate.Text = String.Format(CultureInfo.CurrentCulture, lblDate.Text,
        Macros.ReplaceMacros(Macros.MacroDate, replaceFlag, this.sampleEvent));
      lblTime.Text = String.Format(CultureInfo.CurrentCulture, lblTime.Text,
        Macros.ReplaceMacros(Macros.MacroTime, replaceFlag, this.sampleEvent));
      // The event label gets no sample expansion; its format receives five event-type descriptions
      // as arguments 0 to 4.
      lblEvent.Text = String.Format(CultureInfo.CurrentCulture, lblEvent.Text,
        MonitoringEventTypes.Created.GetDescription(),
        MonitoringEventTypes.Changed.GetDescription(),
        MonitoringEventTypes.Deleted.GetDescription(),
        MonitoringEventTypes.Renamed.GetDescription(),
        MonitoringEventTypes.Error.GetDescription());

      // Runs after all labels are formatted, so the dash overwrites the sample value. Entries
      // matching no known macro are ignored, and duplicates only repeat the same assignments.
      foreach (String macro in disabledMacros)
      {
        if (macro == Macros.MacroDirPath)
        {
          linkDirPath.Enabled = false;
          lblDirPath.Text = DisabledMacroText;
          
          // Once an entry matches, the remaining comparisons are skipped.
          continue;
        }

        if (macro == Macros.MacroFullFile)
        {
          linkFullFile.Enabled = false;
          lblFullFile.Text = DisabledMacroText;
          
          continue;
        }

				if (macro == Macros.MacroFullDir)
        {
          linkFullDir.Enabled = false;
          lblFullDir.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroFile)
        {
          linkFile.Enabled = false;
          lblFile.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroDir)
        {
          linkDir.Enabled = false;
          lblDir.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroOldFullFile)
        {
          linkOldFullFile.Enabled = false;
          lblOldFullFile.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroOldFile)
        {
          linkOldFile.Enabled = false;
          lblOldFile.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroUser)
        {
          linkUser.Enabled = false;
          lblUser.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroUserName)
        {
          linkUserName.Enabled = false;
          lblUserName.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroUserProcess)
        {
          linkUserProcess.Enabled = false;
          lblUserProcess.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroDate)
        {
          linkDate.Enabled = false;
          lblDate.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroTime)
        {
          linkTime.Enabled = false;
          lblTime.Text = DisabledMacroText;
          
          continue;
        }

        if (macro == Macros.MacroEvent)
        {
          linkEvent.Enabled = false;
          lblEvent.Text = DisabledMacroText;
        }
      }
    }

    private void txtFilter_TextChanged(object sender, EventArgs e)
    {
      // Recomputed on every change, including the constructor's initial assignment, so the preview
      // always reflects the current text.
      lblPreviewText.Text = Macros.ReplaceMacros(txtFilter.Text, replaceFlag, this.sampleEvent);
    }

    private void macroLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      LinkLabel link = (LinkLabel)sender;      
      // SelectionStart is the caret index, and any selected text is kept rather than replaced. For
      // example, text "ab" with the caret at 1 and link text "X" becomes "aXb".
      Int32 position = txtFilter.SelectionStart;

      txtFilter.Text = txtFilter.Text.Insert(position, link.Text);

      // Setting Text resets the caret, so it is moved to just after the inserted text; in the
      // example above it lands at 2.
      txtFilter.SelectionStart = position + link.Text.Length;

      // Focus returns to the text box so typing continues right after the clicked macro.
      txtFilter.Focus();
    }
    #endregion Events
  }
}
