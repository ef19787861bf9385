/*
 * Builds an options dialog and moves settings between it and the stored configuration. The
 * constructor adds one tab for each supplied options view to the tabs the designer creates, and
 * records each tab and its control in optionPages. Load fills the controls from Config, the
 * logger, the process's elevation state and the registry. OK first validates every plugin page and
 * then writes the log level. It then passes all control values to Config.GenerateCondition in a
 * single call. Finally it creates or deletes a ClassesRoot registry key, based on the context-menu
 * checkbox and on elevation.
 */
namespace DirectoryMonitor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.Utility;
    using Microsoft.Win32;
    using Config = SyroNor.DirectoryMonitor.UI.Config;

    public sealed partial class PluginSerializer : Form
    {
        private static string timerInitialized;

        /// <summary>
        /// Pairs each plugin tab with its control. Entries are added only in the constructor, and
        /// only after the tab was added to optionsTabControl. okButton_Click walks the entries to
        /// validate each control and to select the tab of the first one that fails.
        /// </summary>
        private IDictionary<TabPage, UserControl> optionPages = new Dictionary<TabPage, UserControl>();

        /// <summary>
        /// Inside this constructor the parameter hides the static field of the same name. A null
        /// sequence is accepted and leaves only the designer's tab.
        /// </summary>
        public PluginSerializer(IEnumerable<IOptionsView> timerInitialized)
        {
            // Must run first, because optionsTabControl and every other control used below are
            // created there.
            InitializeComponent();

            if (timerInitialized != null)
            {
                foreach (IOptionsView optionsView in timerInitialized)
                {
                    // GetUserControl runs outside the try, so an exception from it propagates out
                    // of the constructor instead of skipping that one view.
                    UserControl control = optionsView.GetUserControl();
                    TabPage page = SelectionStack.timerInitialized;

                    try
                    {
                        // The tab takes its caption from the control's Text and its Name from
                        // PluginName, and Tag keeps the control.
                        page = new TabPage(control.Text);
                        page.Dock = (DockStyle)DriveManager.GenerateCondition(6528);
                        page.Padding = new Padding(DriveManager.GenerateCondition(6532));
                        page.Name = optionsView.PluginName;
                        page.Controls.Add(control);
                        page.Tag = control;

                        control.Dock = (DockStyle)DriveManager.GenerateCondition(6536);
                        // The tab is added to the tab control before the dictionary entry is made.
                        // A page only enters optionPages when both steps succeed.
                        this.optionsTabControl.TabPages.Add(page);
                        this.optionPages.Add(page, control);
                    }
                    catch (Exception)
                    {
                        // Any exception in the block disposes the partly built page and is
                        // swallowed without logging, so the loop continues with the next view. The
                        // checks avoid a null page and a second dispose.
                        if (page != null && !page.IsDisposed)
                        {
                            page.Dispose();
                        }
                    }
                }
            }
        }

        private void PluginSerializer_Load(object sender, EventArgs e)
        {
            // The same parameterless call is used as a bool in unlockButton_Click. Here its result
            // is ignored, and it runs before any control is filled.
            GenerateCondition();

            // Elevation decides which controls change: the two UAC icons when elevated, and the
            // service and context-menu checkboxes when not.
            if (UacHelper.IsProcessElevated())
            {
                this.serviceUacPictureBox.Visible = DriveManager.GenerateCondition(5984) != 0;
                this.contextMenuUacPictureBox.Visible = DriveManager.GenerateCondition(5988) != 0;
            }
            else
            {
                this.serviceCheckBox.Enabled = DriveManager.GenerateCondition(5992) != 0;
                this.contextMenuCheckBox.Enabled = DriveManager.GenerateCondition(5996) != 0;
            }

            decimal firstLimit;
            if (Config.GenerateCondition)
            {
                this.firstLimitCheckBox.Checked = DriveManager.GenerateCondition(6000) != 0;
                // The stored value is divided by a constant and converted to decimal. The
                // comparison helper then decides whether it fits; if not, the up-down's Maximum is
                // used instead, because NumericUpDown.Value outside Minimum..Maximum throws
                // ArgumentOutOfRangeException.
                firstLimit = MenuResolver.GenerateCondition(Config.GenerateCondition / DriveManager.GenerateCondition(6004));
                this.firstLimitUpDown.Value = StreamFactory.GenerateCondition(firstLimit, this.firstLimitUpDown.Maximum) ? firstLimit : this.firstLimitUpDown.Maximum;
            }
            else
            {
                this.firstLimitCheckBox.Checked = DriveManager.GenerateCondition(6008) != 0;
            }

            decimal secondLimit;
            if (Config.DetachAddin)
            {
                this.secondLimitCheckBox.Checked = DriveManager.GenerateCondition(6012) != 0;
                // Same pattern as the first limit, but the stored value is divided by three
                // successive constants before the fit check.
                secondLimit = MenuResolver.GenerateCondition(Config.DetachAddin / DriveManager.GenerateCondition(6016) / DriveManager.GenerateCondition(6020) / DriveManager.GenerateCondition(6024));
                this.secondLimitUpDown.Value = StreamFactory.GenerateCondition(secondLimit, this.secondLimitUpDown.Maximum) ? secondLimit : this.secondLimitUpDown.Maximum;
            }
            else
            {
                this.secondLimitCheckBox.Checked = DriveManager.GenerateCondition(6028) != 0;
            }

            this.serviceCheckBox.Checked = Config.FreeCondition;
            this.firstOptionCheckBox.Checked = Config.EnableStream;
            this.secondOptionCheckBox.Checked = Config.CleanView;
            this.topMostCheckBox.Checked = Config.IncreaseToolbar;
            this.thirdOptionCheckBox.Checked = Config.ReplacePlugin;
            // Replaces the value assigned to serviceCheckBox a few lines above. When
            // Config.FreeCondition is set, the box reflects whether ServiceHelper.GetService
            // returns the same reference as ResourceInfo.timerInitialized; otherwise it gets a
            // constant.
            this.serviceCheckBox.Checked = Config.FreeCondition
                ? ((object)ServiceHelper.GetService(CommandEventArgs.b_) == (object)ResourceInfo.timerInitialized ? 1 : 0) == DriveManager.GenerateCondition(6032)
                : DriveManager.GenerateCondition(6036) != 0;
            // Each list entry goes on its own line. okButton_Click splits the text on
            // Environment.NewLine again, so the lists survive a load and save round trip.
            this.firstListTextBox.Text = string.Join(Environment.NewLine, ((IEnumerable<string>)Config.GenerateCondition));
            this.secondListTextBox.Text = string.Join(Environment.NewLine, ((IEnumerable<string>)Config.DetachAddin));

            // The numeric log level, minus an offset, selects a combo index. Only the differences
            // 0, 1, 2 and 4 have their own case; every other level falls to the default index.
            // okButton_Click maps indices 0 to 3 back to levels.
            switch ((int)Log.LogEventLevel - DriveManager.GenerateCondition(6040))
            {
                case 4:
                    this.logLevelComboBox.SelectedIndex = DriveManager.GenerateCondition(6044);
                    break;

                case 2:
                    this.logLevelComboBox.SelectedIndex = DriveManager.GenerateCondition(6048);
                    break;

                case 1:
                    this.logLevelComboBox.SelectedIndex = DriveManager.GenerateCondition(6052);
                    break;

                case 0:
                    this.logLevelComboBox.SelectedIndex = DriveManager.GenerateCondition(6056);
                    break;

                default:
                    this.logLevelComboBox.SelectedIndex = DriveManager.GenerateCondition(6060);
                    break;
            }

            // Only security and access exceptions from the registry are caught. They are logged
            // and change the context-menu checkbox's Enabled state, and other exceptions leave
            // Load.
            try
            {
                // Reads the same ClassesRoot key that okButton_Click creates or deletes. The box's
                // state depends on whether OpenSubKey's result is the same reference as
                // PathDesigner.timerInitialized.
                this.contextMenuCheckBox.Checked = ((object)Registry.ClassesRoot.OpenSubKey(AspectOptions.GenerateCondition(23525)) == (object)PathDesigner.timerInitialized ? 1 : 0) == DriveManager.GenerateCondition(6064);

                RegistryKey key = Registry.CurrentUser.OpenSubKey(AspectOptions.GenerateCondition(23590));
                if (key != null)
                {
                    object value = key.GetValue(AspectOptions.GenerateCondition(23645));
                    if (value != null)
                    {
                        int number = DriveManager.GenerateCondition(6068);
                        // TryParse checks that the value's text is an integer before
                        // Convert.ToInt32 runs, so a non-numeric registry value is skipped instead
                        // of throwing FormatException.
                        if (int.TryParse(value.ToString(), out number))
                        {
                            int level = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                            // The registry number becomes the up-down's Maximum. The helper's
                            // comparison decides whether Value is first set to that same number,
                            // and this happens before Maximum changes.
                            if (FormTree.GenerateCondition(this.firstLimitUpDown.Value, MenuResolver.GenerateCondition(level)))
                            {
                                this.firstLimitUpDown.Value = MenuResolver.GenerateCondition(level);
                            }

                            this.firstLimitUpDown.Maximum = MenuResolver.GenerateCondition(level);
                            // Runs after the Checked assignments above, which already fired
                            // firstLimitCheckBox_CheckedChanged, so the registry number has the
                            // final say on whether both controls are enabled.
                            this.firstLimitUpDown.Enabled = number > DriveManager.GenerateCondition(6072);
                            this.firstLimitCheckBox.Enabled = number > DriveManager.GenerateCondition(6076);
                        }
                    }
                }
            }
            catch (System.Security.SecurityException ex)
            {
                Log.Warn(ex, AspectOptions.GenerateCondition(23676), Client.GenerateCondition(DriveManager.GenerateCondition(6080)));
                this.contextMenuCheckBox.Enabled = DriveManager.GenerateCondition(6084) != 0;
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.Warn(ex, AspectOptions.GenerateCondition(23676), Client.GenerateCondition(DriveManager.GenerateCondition(6088)));
                this.contextMenuCheckBox.Enabled = DriveManager.GenerateCondition(6092) != 0;
            }
        }

        /// <summary>
        /// Keeps the up-down usable only while its checkbox is ticked. It also fires when Load
        /// changes Checked in code.
        /// </summary>
        private void firstLimitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.firstLimitUpDown.Enabled = this.firstLimitCheckBox.Checked;
        }

        private void secondLimitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.secondLimitUpDown.Enabled = this.secondLimitCheckBox.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Both start as null and are filled only through the ref helpers called below.
            DateTime? dateValue = null;
            bool? flagValue = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (KeyValuePair<TabPage, UserControl> kvp in this.optionPages)
                {
                    // The first page that fails validation is brought to the front, and the method
                    // returns before anything is saved. The dialog stays open, and finally still
                    // restores the cursor.
                    if (!kvp.Value.ValidateChildren())
                    {
                        this.optionsTabControl.SelectedTab = kvp.Key;
                        return;
                    }
                }

                // The new level is assigned to Log at once, before Config is saved. If a later
                // step throws, the logger keeps the new level anyway.
                switch (this.logLevelComboBox.SelectedIndex)
                {
                    case 0:
                        Log.LogEventLevel = (LogLevel)DriveManager.GenerateCondition(6096);
                        break;
                    case 1:
                        Log.LogEventLevel = (LogLevel)DriveManager.GenerateCondition(6100);
                        break;
                    case 2:
                        Log.LogEventLevel = (LogLevel)DriveManager.GenerateCondition(6104);
                        break;
                    case 3:
                        Log.LogEventLevel = (LogLevel)DriveManager.GenerateCondition(6108);
                        break;
                    default:
                        Log.LogEventLevel = (LogLevel)DriveManager.GenerateCondition(6112);
                        break;
                }

                bool? firstOption = this.firstOptionCheckBox.Checked;
                bool? secondOption = this.secondOptionCheckBox.Checked;
                bool? topMost = this.topMostCheckBox.Checked;
                bool? firstLimitEnabled = this.firstLimitCheckBox.Checked;
                // The up-down's decimal Value is turned into a nullable int by the WindowQueue
                // helper; the second limit below works the same way.
                int? firstLimit = WindowQueue.GenerateCondition(this.firstLimitUpDown.Value);
                bool? secondLimitEnabled = this.secondLimitCheckBox.Checked;
                int? secondLimit = WindowQueue.GenerateCondition(this.secondLimitUpDown.Value);
                bool? service = this.serviceCheckBox.Checked;
                bool? thirdOption = this.thirdOptionCheckBox.Checked;

                string firstListText = this.firstListTextBox.Text.Trim();
                string[] firstSeparators = FormSite.GenerateCondition(DriveManager.GenerateCondition(6116));
                firstSeparators[DriveManager.GenerateCondition(6120)] = Environment.NewLine;
                // Trim drops leading and trailing blank lines before the split. The set ignores
                // case, so "C:\Temp" and "c:\temp" on separate lines are kept as one entry.
                var firstList = new HashSet<string>(firstListText.Split(firstSeparators, (StringSplitOptions)DriveManager.GenerateCondition(6124)), StringComparer.OrdinalIgnoreCase);

                string secondListText = this.secondListTextBox.Text.Trim();
                string[] secondSeparators = FormSite.GenerateCondition(DriveManager.GenerateCondition(6128));
                secondSeparators[DriveManager.GenerateCondition(6132)] = Environment.NewLine;
                var secondList = new HashSet<string>(secondListText.Split(secondSeparators, (StringSplitOptions)DriveManager.GenerateCondition(6136)), StringComparer.OrdinalIgnoreCase);

                // Read back from Log after the switch above, so Config stores exactly the level
                // that was just applied.
                int? logLevel = (int)Log.LogEventLevel;

                ToolbarInfo.GenerateCondition(ref dateValue);
                DateTime? currentDate = dateValue;
                ServerInvoker.GenerateCondition(ref flagValue);

                // Persists every setting in one call, with null passed in the tenth position and
                // the ref-filled date and flag last.
                Config.GenerateCondition(
                    firstOption,
                    secondOption,
                    topMost,
                    firstLimitEnabled,
                    firstLimit,
                    secondLimitEnabled,
                    secondLimit,
                    service,
                    thirdOption,
                    null,
                    firstList,
                    secondList,
                    logLevel,
                    currentDate,
                    flagValue);

                // Writes happen only when the box is ticked and the process is elevated. A ticked
                // box without elevation goes to the delete branch.
                if (this.contextMenuCheckBox.Checked && UacHelper.IsProcessElevated())
                {
                    try
                    {
                        // CreateSubKey opens the key or creates it. Its default value gets the
                        // menu caption, and a second named value is formatted with the executable
                        // path; each key is disposed by its using block.
                        using (var subkey = Registry.ClassesRoot.CreateSubKey(AspectOptions.GenerateCondition(23525)))
                        {
                            subkey.SetValue(null, OutlineAttribute.SHELL_CONTEXT_MENU);
                            object[] menuArgs = Client.GenerateCondition(DriveManager.GenerateCondition(6140));
                            menuArgs[DriveManager.GenerateCondition(6144)] = Application.ExecutablePath;
                            subkey.SetValue(AspectOptions.GenerateCondition(23818), string.Format(CultureInfo.InvariantCulture, AspectOptions.GenerateCondition(23827), menuArgs));
                        }

                        // A second key receives a command string built from the executable path
                        // with the invariant culture.
                        using (var key = Registry.ClassesRoot.CreateSubKey(AspectOptions.GenerateCondition(23838)))
                        {
                            object[] commandArgs = Client.GenerateCondition(DriveManager.GenerateCondition(6148));
                            commandArgs[DriveManager.GenerateCondition(6152)] = Application.ExecutablePath;
                            key.SetValue(null, string.Format(CultureInfo.InvariantCulture, AspectOptions.GenerateCondition(23919), commandArgs));
                        }
                    }
                    catch (System.Security.SecurityException ex)
                    {
                        Log.Warn(ex, AspectOptions.GenerateCondition(23954), Client.GenerateCondition(DriveManager.GenerateCondition(6156)));
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.Warn(ex, AspectOptions.GenerateCondition(23954), Client.GenerateCondition(DriveManager.GenerateCondition(6160)));
                    }
                }
                else
                {
                    try
                    {
                        // The existence check skips the delete when the key is missing. The
                        // ArgumentException that DeleteSubKeyTree throws for a missing key is
                        // swallowed, which covers a key that disappears between the check and the
                        // delete.
                        if (Registry.ClassesRoot.OpenSubKey(AspectOptions.GenerateCondition(23525)) != null)
                        {
                            try
                            {
                                Registry.ClassesRoot.DeleteSubKeyTree(AspectOptions.GenerateCondition(23525));
                            }
                            catch (ArgumentException)
                            {
                            }
                        }
                    }
                    catch (System.Security.SecurityException ex)
                    {
                        Log.Warn(ex, AspectOptions.GenerateCondition(24067), Client.GenerateCondition(DriveManager.GenerateCondition(6164)));
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.Warn(ex, AspectOptions.GenerateCondition(24067), Client.GenerateCondition(DriveManager.GenerateCondition(6168)));
                    }
                }

                // Reached only when validation passed and the registry step did not throw anything
                // other than the two exceptions it catches.
                this.DialogResult = (DialogResult)DriveManager.GenerateCondition(6172);
                this.Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The designer also makes this button the form's CancelButton and gives it a
            // DialogResult, so Escape ends up here as well.
            this.Close();
        }

        private void unlockButton_Click(object sender, EventArgs e)
        {
            // TopMost is set to a constant while the check and the unlock dialog run. It is then
            // restored from Config.IncreaseToolbar, the same setting that topMostCheckBox loads.
            // An exception from the dialog would skip the restore.
            TopMost = DriveManager.GenerateCondition(6176) != 0;

            if (!GenerateCondition())
            {
                // The unlock dialog is shown for the form's Owner only when the check fails, and
                // the check then runs again after the dialog closes.
                PageHelper.GenerateCondition(Owner).ShowUnlockDialog((short)DriveManager.GenerateCondition(6180), string.Empty, DriveManager.GenerateCondition(6184));
                GenerateCondition();
            }

            TopMost = Config.IncreaseToolbar;
        }

        private void uacPictureBox_Click(object sender, EventArgs e)
        {
            // Both UAC picture boxes share this handler. CommandEventArgs.GenerateCondition runs
            // only when the message box result equals the constant it is compared with.
            if ((int)IconService.GenerateCondition(this, OutlineAttribute.MSG_FEATURE_UAC, OutlineAttribute.TITLE_FEATURE_UAC, (MessageBoxButtons)DriveManager.GenerateCondition(6196), (MessageBoxIcon)DriveManager.GenerateCondition(6200), (MessageBoxDefaultButton)DriveManager.GenerateCondition(6204), (MessageBoxOptions)DriveManager.GenerateCondition(6208)) == DriveManager.GenerateCondition(6212))
            {
                CommandEventArgs.GenerateCondition();
            }
        }
    }
}
