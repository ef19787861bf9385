/*
 * Shows a dialog for editing command arguments that may contain macros, with a live preview of how
 * they expand. The constructor fills one fixed sample event (a rename of c:\dir\file.txt from
 * file.bak, by the current user and process) that every expansion uses. On load, each macro's
 * description label is filled with that macro's sample expansion, and the macros passed in are
 * disabled. Clicking a macro link inserts its text at the caret, and every text change re-expands
 * the whole text into the preview label. Callers read the trimmed result from Arguments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using SyroNor.Core.Plugin;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor
{
    public sealed partial class FormArguments : Form
    {
        #region Private Field Members
        /// <summary>
        /// Sample event that both the load-time label expansions and the preview read; it is filled
        /// once in the constructor and not changed afterwards.
        /// </summary>
        private readonly MonitoringEventArgs _Data = new MonitoringEventArgs(true);
        /// <summary>
        /// Macros the user may not use here; a null argument becomes an empty list, so the load
        /// loop needs no null check.
        /// </summary>
        private readonly IEnumerable<string> _Macros;
        /// <summary>
        /// Passed unchanged to every ReplaceMacros call, so the labels and the preview expand the
        /// same way.
        /// </summary>
        private readonly bool _IsContentAnalysisCommand;
        #endregion

        /// <summary>
        /// Leading and trailing whitespace is removed, so "  -f x " comes back as "-f x"; the
        /// preview shows the untrimmed text.
        /// </summary>
        public string Arguments
        {
            get { return this.textBoxArguments.Text.Trim(); }
        }

        public FormArguments(string arguments, bool isContentAnalysisCommand, IEnumerable<string> macros)
        {
            // This must run first, because the statements below set control text.
            InitializeComponent();

            _Macros = macros ?? new List<string>();

            _IsContentAnalysisCommand = isContentAnalysisCommand;

            // Sample data for macro substitution.
            _Data.EventTime = DateTime.Now;
            _Data.EventType = MonitoringEventTypes.Renamed;
            _Data.DirectoryPath = @"c:\dir";
            _Data.FullPath = Path.Combine(@"c:\dir", @"file.txt");
            _Data.FileName = @"file.txt";
            // ChangeExtension swaps the extension, so "file.txt" becomes "file.bak", and the next
            // line gives c:\dir\file.bak.
            _Data.OldFileName = Path.ChangeExtension(@"file.txt", @"bak");
            _Data.OldFullPath = Path.Combine(@"c:\dir", Path.ChangeExtension(@"file.txt", @"bak"));
            // Pairs the current user name with the file path of the current process's main module;
            // the second argument is left null.
            _Data.User = new UserInformation(IdentityHelper.GetCurrentUserName(), null, System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

            // Setting Text raises TextChanged, whose handler reads _Data, so this must come after
            // the sample data is filled; the preview is then shown from the start.
            this.textBoxArguments.Text = arguments;
        }

        #region Private Methods
        private void FormArguments_Load(object sender, EventArgs e)
        {
            // Each label's resource text serves as the format string, with {0} replaced by that
            // macro's expansion of the sample event. Because this rewrites the text, it relies on
            // Load running only once.
            this.labelDirPath.Text = String.Format(CultureInfo.CurrentCulture, this.labelDirPath.Text, Macros.ReplaceMacros(Macros.MacroDirPath, _IsContentAnalysisCommand, _Data));
            this.labelFullFilePath.Text = String.Format(CultureInfo.CurrentCulture, this.labelFullFilePath.Text, Macros.ReplaceMacros(Macros.MacroFullFile, _IsContentAnalysisCommand, _Data));
            this.labelFullDirPath.Text = String.Format(CultureInfo.CurrentCulture, this.labelFullDirPath.Text, Macros.ReplaceMacros(Macros.MacroFullDir, _IsContentAnalysisCommand, _Data));
            this.labelFilePath.Text = String.Format(CultureInfo.CurrentCulture, this.labelFilePath.Text, Macros.ReplaceMacros(Macros.MacroFile, _IsContentAnalysisCommand, _Data));
            this.labelDir.Text = String.Format(CultureInfo.CurrentCulture, this.labelDir.Text, Macros.ReplaceMacros(Macros.MacroDir, _IsContentAnalysisCommand, _Data));
            this.labelOldFullFilePath.Text = String.Format(CultureInfo.CurrentCulture, this.labelOldFullFilePath.Text, Macros.ReplaceMacros(Macros.MacroOldFullFile, _IsContentAnalysisCommand, _Data));
            this.labelOldFilePath.Text = String.Format(CultureInfo.CurrentCulture, this.labelOldFilePath.Text, Macros.ReplaceMacros(Macros.MacroOldFile, _IsContentAnalysisCommand, _Data));
            this.labelUser.Text = String.Format(CultureInfo.CurrentCulture, this.labelUser.Text, Macros.ReplaceMacros(Macros.MacroUser, _IsContentAnalysisCommand, _Data));
            this.labelUserName.Text = String.Format(CultureInfo.CurrentCulture, this.labelUserName.Text, Macros.ReplaceMacros(Macros.MacroUserName, _IsContentAnalysisCommand, _Data));
            this.labelUserProcess.Text = String.Format(CultureInfo.CurrentCulture, this.labelUserProcess.Text, Macros.ReplaceMacros(Macros.MacroUserProcess, _IsContentAnalysisCommand, _Data));
            this.labelDate.Text = String.Format(CultureInfo.CurrentCulture, this.labelDate.Text, Macros.ReplaceMacros(Macros.MacroDate, _IsContentAnalysisCommand, _Data));
            this.labelTime.Text = String.Format(CultureInfo.CurrentCulture, this.labelTime.Text, Macros.ReplaceMacros(Macros.MacroTime, _IsContentAnalysisCommand, _Data));
            // The event label receives five event-type descriptions as {0} to {4} rather than a
            // sample expansion; Renamed, the sample's own type, is not among them.
            this.labelEvent.Text = String.Format(CultureInfo.CurrentCulture, this.labelEvent.Text, MonitoringEventTypes.Updated.GetDescription(), MonitoringEventTypes.Created.GetDescription(), MonitoringEventTypes.Deleted.GetDescription(), MonitoringEventTypes.Completed.GetDescription(), MonitoringEventTypes.Failed.GetDescription());

            // This runs after the formatting above, so the disqualified text replaces the sample
            // text. Matching uses exact string equality, so a name that matches no macro is
            // ignored and a duplicate only repeats the same change.
            foreach (string macro in _Macros)
            {
                if (macro.Equals(Macros.MacroDirPath))
                {
                    this.linkLabelDirPath.Enabled = false;
                    this.labelDirPath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroFullFile))
                {
                    this.linkLabelFullFilePath.Enabled = false;
                    this.labelFullFilePath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroFullDir))
                {
                    this.linkLabelFullDirPath.Enabled = false;
                    this.labelFullDirPath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroFile))
                {
                    this.linkLabelFilePath.Enabled = false;
                    this.labelFilePath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroDir))
                {
                    this.linkLabelDir.Enabled = false;
                    this.labelDir.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroOldFullFile))
                {
                    this.linkLabelOldFullFilePath.Enabled = false;
                    this.labelOldFullFilePath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroOldFile))
                {
                    this.linkLabelOldFilePath.Enabled = false;
                    this.labelOldFilePath.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroUser))
                {
                    this.linkLabelUser.Enabled = false;
                    this.labelUser.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroUserName))
                {
                    this.linkLabelUserName.Enabled = false;
                    this.labelUserName.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroUserProcess))
                {
                    this.linkLabelUserProcess.Enabled = false;
                    this.labelUserProcess.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroDate))
                {
                    this.linkLabelDate.Enabled = false;
                    this.labelDate.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroTime))
                {
                    this.linkLabelTime.Enabled = false;
                    this.labelTime.Text = Strings.DisqualifiedMacro;
                }
                else if (macro.Equals(Macros.MacroEvent))
                {
                    this.linkLabelEvent.Enabled = false;
                    this.labelEvent.Text = Strings.DisqualifiedMacro;
                }
            }
        }

        private void TextBoxArguments_TextChanged(object sender, EventArgs e)
        {
            // The text is expanded as typed, untrimmed, against the same sample event as the
            // labels.
            this.labelPreview.Text = Macros.ReplaceMacros(this.textBoxArguments.Text, _IsContentAnalysisCommand, _Data);
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's displayed text is what gets inserted.
            string clicked = ((LinkLabel)sender).Text;
            var start = this.textBoxArguments.SelectionStart;
            // The text is inserted at the selection start, and any selected text stays. For
            // example, with "ab", the caret at 1 and "X" clicked, the result is "aXb". This
            // assignment raises TextChanged, which refreshes the preview.
            this.textBoxArguments.Text = this.textBoxArguments.Text.Insert(start, clicked);
            // Replacing Text resets the caret, so it is placed just after the inserted text, at 2
            // in the example above.
            this.textBoxArguments.SelectionStart = start + clicked.Length;
            this.textBoxArguments.Focus();
        }
        #endregion

        #region dispose(bool)
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container when there is one; the controls themselves
            // are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
