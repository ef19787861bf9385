/*
 * Dialog for editing a macro format string against a sample monitoring event built from the
 * current time, machine and process. The constructor fills that sample event and then sets the
 * initial text, which raises TextChanged and so renders the first preview. Load writes each
 * macro's sample value into its row label and then disables the rows whose macros the caller lists
 * as unsupported. Clicking a macro link inserts its text at the caret, each edit re-renders the
 * preview, and the caller reads the result through TrimmedFormat.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SyroNor.Core.Plugin;

namespace MonitorForms
{
	public sealed partial class MacroHelpForm : Form
	{
		/// <summary>
		/// Shared by the row labels and the live preview, so every rendered value comes from this
		/// one event.
		/// </summary>
		private readonly MonitoringEventArgs sampleEvent;
		private readonly IEnumerable<string> unsupportedMacros;
		private readonly bool macroFlag;

		public MacroHelpForm(string format, bool macroFlag, IEnumerable<string> unsupportedMacros)
		{
			sampleEvent = new MonitoringEventArgs(IntTable.GetInt(1744) != 0);
			InitializeComponent();
			// A null list becomes an empty one so the Load loop can run without a null check.
			this.unsupportedMacros = unsupportedMacros ?? new List<string>();
			this.macroFlag = macroFlag;
			ProgressHolder.Set(sampleEvent, DateTime.Now);
			Visitor.Set(sampleEvent, (MonitoringEventTypes)IntTable.GetInt(1748));
			SharedSlot51.Set(sampleEvent, AnimationHolder.Get());
			SharedSlot43.Set(sampleEvent, Path.Combine(AnimationHolder.Get(), InstanceSlot38.Get()));
			SharedSlot35.Set(sampleEvent, InstanceSlot38.Get());
			ChartHolder.Set(sampleEvent, Path.ChangeExtension(InstanceSlot38.Get(), StringTable.GetString(18771)));
			SharedSlot47.Set(sampleEvent, Path.Combine(AnimationHolder.Get(), Path.ChangeExtension(InstanceSlot38.Get(), StringTable.GetString(18771))));
			SharedSlot33.Set(sampleEvent, new UserInformation(Parser.Get(), Environment.MachineName, StringTable.GetString(18780), Process.GetCurrentProcess().MainModule.FileName));
			// Must stay last: setting Text fires FormatTextBox_TextChanged, which reads
			// sampleEvent and macroFlag, so both must already be set.
			formatTextBox.Text = format;
		}

		public string TrimmedFormat
		{
			get
			{
				// Leading and trailing whitespace is dropped; inner spacing is kept.
				return formatTextBox.Text.Trim();
			}
		}

		private void ShowMacroValue(Label label, string macro)
		{
			// The label's current text is the format string, so its {0} placeholder takes the
			// sample value. After one call the placeholder is gone, so a second call leaves the
			// text unchanged.
			label.Text = string.Format(CultureInfo.CurrentCulture, label.Text, ArchiveHolder.Get(macro, macroFlag, sampleEvent));
		}

		private static string GetEventTypeName(int key)
		{
			return CacheHolder.Get((MonitoringEventTypes)IntTable.GetInt(key));
		}

		private static void DisableMacro(LinkLabel link, Label label)
		{
			// A disabled link cannot be clicked, so the unsupported macro can no longer be
			// inserted into the format box.
			link.Enabled = false;
			label.Text = StringTable.GetString(17426);
		}

		private void MacroHelpForm_Load(object sender, EventArgs e)
		{
			ShowMacroValue(dirPathLabel, Macros.MacroDirPath);
			ShowMacroValue(fullFileLabel, Macros.MacroFullFile);
			ShowMacroValue(fullDirLabel, Macros.MacroFullDir);
			ShowMacroValue(fileLabel, Macros.MacroFile);
			ShowMacroValue(dirLabel, Macros.MacroDir);
			ShowMacroValue(oldFullFileLabel, Macros.MacroOldFullFile);
			ShowMacroValue(oldFileLabel, Macros.MacroOldFile);
			ShowMacroValue(userLabel, Macros.MacroUser);
			ShowMacroValue(userNameLabel, Macros.MacroUserName);
			ShowMacroValue(userProcessLabel, Macros.MacroUserProcess);
			ShowMacroValue(dateLabel, Macros.MacroDate);
			ShowMacroValue(timeLabel, Macros.MacroTime);
			// The event row's text is a format with six slots, one event type name each.
			eventLabel.Text = string.Format(CultureInfo.CurrentCulture, eventLabel.Text,
				GetEventTypeName(1200),
				GetEventTypeName(1208),
				GetEventTypeName(1216),
				GetEventTypeName(1224),
				GetEventTypeName(1232),
				GetEventTypeName(1240));

			// Runs after the labels are filled, so a disabled row's replacement text wins. The
			// else-if chain lets each entry disable at most one row; repeated entries only disable
			// the same row again.
			foreach (string macro in unsupportedMacros)
			{
				if (MacroNameMatcher.Matches(macro, Macros.MacroDirPath))
				{
					DisableMacro(dirPathLink, dirPathLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroFullFile))
				{
					DisableMacro(fullFileLink, fullFileLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroFullDir))
				{
					DisableMacro(fullDirLink, fullDirLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroFile))
				{
					DisableMacro(fileLink, fileLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroSize))
				{
					DisableMacro(sizeLink, sizeLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroDir))
				{
					DisableMacro(dirLink, dirLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroOldFullFile))
				{
					DisableMacro(oldFullFileLink, oldFullFileLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroOldFile))
				{
					DisableMacro(oldFileLink, oldFileLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroUser))
				{
					DisableMacro(userLink, userLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroUserName))
				{
					DisableMacro(userNameLink, userNameLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroUserProcess))
				{
					DisableMacro(userProcessLink, userProcessLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroDate))
				{
					DisableMacro(dateLink, dateLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroTime))
				{
					DisableMacro(timeLink, timeLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroEvent))
				{
					DisableMacro(eventLink, eventLabel);
				}
				else if (MacroNameMatcher.Matches(macro, Macros.MacroCount))
				{
					DisableMacro(countLink, countLabel);
				}
			}
		}

		private void FormatTextBox_TextChanged(object sender, EventArgs e)
		{
			// Re-renders on every edit. Because it reads countLabel.Text as it is at that moment,
			// the result depends on whether Load has run yet and whether the count row was
			// disabled.
			previewLabel.Text = MetricsHolder.Get(ArchiveHolder.Get(formatTextBox.Text, macroFlag, sampleEvent), Macros.MacroCount, countLabel.Text, IntTable.GetInt(1304) != 0);
		}

		private void MacroLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string macro = ((LinkLabel)sender).Text;
			int position = formatTextBox.SelectionStart;
			formatTextBox.Text = formatTextBox.Text.Insert(position, macro);
			// Assigning Text moves the caret, so it is put back just after the inserted macro. For
			// example, with text "ab" and the caret at 1, a five-character macro lands between a
			// and b and leaves the caret at 6.
			formatTextBox.SelectionStart = position + macro.Length;
			formatTextBox.Focus();
		}
	}
}
