/*
 * Builds an options dialog from fixed general, dialogs and proxy pages plus one tab per plugin
 * options view, fills the controls from stored settings when it loads, and writes them back when
 * OK is clicked. The constructor adds the plugin tabs, records each one in viewControls and picks
 * the starting tab. The Load handler reads Config, the current log level and registry keys.
 * OkButtonClick validates every control in viewControls and saves through Config.ExtractActivator,
 * the proxy page and dialogManager. It then creates or deletes a shell menu key under the classes
 * root.
 */
namespace DirectoryMonitor {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.Utility;
    using ProxyForm = SyroNor.DirectoryMonitor.Common.UI.ProxyForm;

    /// <summary>
    ///     Represents the editor of application settings.
    /// </summary>
    public sealed class TemplateDictionary : Form {
        /// <summary>
        ///     Maps the tab pages of the controls.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> viewControls = new Dictionary<TabPage, UserControl>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="TemplateDictionary" /> class.
        /// </summary>
        /// <param name="views">Plugin views that wants to be added into the options form.</param>
        /// <param name="selectedSection">Section name that would be selected at the start.</param>
        public TemplateDictionary(IEnumerable<IOptionsView> views, string selectedSection) {
            // InitializeComponent runs first, so the general, dialogs and proxy pages come before
            // every plugin tab added below, and the designer's SelectedIndex of 0 stays in force
            // unless a section is matched.
            InitializeComponent();

            // Populate plugin views.
            if (views != null) {
                // Each view gets its own tab whose Name is the plugin name, which is the key
                // IndexOfKey looks up below. GetUserControl is called outside the try, so an
                // exception from it reaches the caller.
                foreach (var view in views) {
                    // Add UI for every plugin.
                    var userControl = view.GetUserControl();
                    TabPage tabPage = null;

                    try {
                        // Initialize tabPage for view.
                        tabPage = new TabPage(userControl.Text);
                        tabPage.Dock = DockStyle.Bottom;
                        tabPage.Padding = new Padding(3);
                        tabPage.Name = view.PluginName;
                        tabPage.Controls.Add(userControl);
                        tabPage.Tag = userControl;
                        userControl.Dock = DockStyle.Fill;
                        optionsTabControl.TabPages.Add(tabPage);

                        // Store view controls to manage the form. 
                        viewControls.Add(tabPage, userControl);
                    } catch (Exception) {
                        // If any step of building the tab throws, the partly built tab is disposed
                        // and the view is not stored in viewControls, so OkButtonClick never
                        // validates it; the exception itself is dropped and the loop moves on.
                        if (tabPage != null) {
                            if (!tabPage.IsDisposed) {
                                tabPage.Dispose();
                            }
                        }
                    }
                }
            }

            // A null or empty section leaves the first tab selected. Otherwise the exact tab name
            // is tried first; on a miss the name is passed through FileService.ExtractActivator
            // and tried again, and a second miss also leaves the selection unchanged.
            if (!string.IsNullOrEmpty(selectedSection)) {
                var selectedIndex = optionsTabControl.TabPages.IndexOfKey(selectedSection);

                if (selectedIndex == -1) {
                    selectedIndex = optionsTabControl.TabPages.IndexOfKey(FileService.ExtractActivator(MenuProvider.ExtractActivator(28008), selectedSection));

                    if (selectedIndex != -1) {
                        optionsTabControl.SelectedIndex = selectedIndex;
                    }
                } else {
                    optionsTabControl.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// Runs on Form.Load, after the constructor, to copy stored settings into the controls; the
        /// registry part runs last so that a policy value can lower the interval already set from
        /// Config.
        /// </summary>
        private void TemplateDictionaryLoad(object sender, EventArgs e) {
            // OkButtonClick writes the shell menu key only when elevated, so without elevation its
            // check box is disabled; with elevation the UAC hint picture is hidden instead.
            if (UacHelper.IsProcessElevated()) {
                uacPictureBox.Visible = false;
            } else {
                shellMenuCheckBox.Enabled = false;
            }

            if (Config.ExtractActivator) {
                intervalCheckBox.Checked = true;
                // The stored interval is divided by 1000 and clamped to the control's maximum:
                // 300000 gives 300, while 2000000 gives 2000 and is clamped to the designer
                // maximum of 1440. When the setting is off, the designer default of 5 stays in the
                // box.
                var interval = Convert.ToDecimal(Config.ExtractActivator / 1000);

                if (interval > intervalNumericUpDown.Maximum) {
                    intervalNumericUpDown.Value = intervalNumericUpDown.Maximum;
                } else {
                    intervalNumericUpDown.Value = interval;
                }
            } else {
                intervalCheckBox.Checked = false;
            }

            if (Config.DetachIcon) {
                retentionCheckBox.Checked = true;
                // The stored retention is divided by 86400 to get days, e.g. 1296000 gives 15;
                // anything above the maximum of 365 is clamped to 365.
                var days = Convert.ToDecimal(Config.DetachIcon / 60 / 60 / 24);
                retentionNumericUpDown.Value = days > retentionNumericUpDown.Maximum ? retentionNumericUpDown.Maximum : days;
            } else {
                retentionCheckBox.Checked = false;
            }

            firstOptionCheckBox.Checked = Config.TestProcess;
            secondOptionCheckBox.Checked = Config.OrderStore;
            thirdOptionCheckBox.Checked = Config.DisconnectToolbar;
            intervalOptionCheckBox.Checked = Config.FindIcon;
            // Each list is shown one entry per line; OkButtonClick splits the text on the same
            // Environment.NewLine to read it back.
            firstListTextBox.Text = string.Join(Environment.NewLine, (IEnumerable<string>) Config.ExtractActivator);
            secondListTextBox.Text = string.Join(Environment.NewLine, (IEnumerable<string>) Config.DetachIcon);
            var logLevel = Log.LogEventLevel;

            // Combo indices 0 to 3 stand for Debug, Verbose, Informational and Warning, the same
            // mapping OkButtonClick applies in reverse. Any other level clears the selection (-1),
            // which OkButtonClick saves as LogLevel.Medium.
            switch (logLevel) {
            case LogLevel.Debug:
                logLevelComboBox.SelectedIndex = 0;
                break;
            case LogLevel.Verbose:
                logLevelComboBox.SelectedIndex = 1;
                break;
            case LogLevel.Informational:
                logLevelComboBox.SelectedIndex = 2;
                break;
            case LogLevel.Warning:
                logLevelComboBox.SelectedIndex = 3;
                break;
            default:
                logLevelComboBox.SelectedIndex = -1;
                break;
            }

            try {
                // The shell menu box is checked when its key already exists. A user policy value,
                // if it parses as an integer, becomes the interval maximum. With 300 shown, a
                // value of 60 lowers both the value and the maximum to 60. A value of 0 or less
                // disables both interval controls.
                shellMenuCheckBox.Checked = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(MenuProvider.ExtractActivator(26249)) != null;
                var policyKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MenuProvider.ExtractActivator(26314));

                if (policyKey != null) {
                    var policyValue = policyKey.GetValue(MenuProvider.ExtractActivator(26369));

                    if (policyValue != null) {
                        var parsedValue = 0;

                        if (int.TryParse(policyValue.ToString(), out parsedValue)) {
                            var maximum = Convert.ToInt32(policyValue, CultureInfo.InvariantCulture);

                            if (intervalNumericUpDown.Value > maximum && maximum >= intervalNumericUpDown.Minimum) {
                                intervalNumericUpDown.Value = maximum;
                            }

                            intervalNumericUpDown.Maximum = maximum;
                            intervalNumericUpDown.Enabled = parsedValue > 0;
                            intervalCheckBox.Enabled = parsedValue > 0;
                        }
                    }
                }
            } catch (System.Security.SecurityException securityException) {
                // A registry access failure here only logs a warning and disables the shell menu
                // box; the values already read from Config stay in the controls.
                Log.Warn(securityException, MenuProvider.ExtractActivator(26400));
                shellMenuCheckBox.Enabled = false;
            } catch (UnauthorizedAccessException accessException) {
                Log.Warn(accessException, MenuProvider.ExtractActivator(26400));
                shellMenuCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the interval box editable only while its check box is checked; this runs only when
        /// Checked actually changes, including changes made by the Load handler.
        /// </summary>
        private void IntervalCheckBoxCheckedChanged(object sender, EventArgs e) {
            intervalNumericUpDown.Enabled = intervalCheckBox.Checked;
        }

        /// <summary>
        /// Same rule for the retention box, whose check box the designer starts checked.
        /// </summary>
        private void RetentionCheckBoxCheckedChanged(object sender, EventArgs e) {
            retentionNumericUpDown.Enabled = retentionCheckBox.Checked;
        }

        /// <summary>
        /// Nothing is saved unless every plugin control validates. The first control that fails has
        /// its tab brought forward and the dialog stays open. The finally block restores the cursor
        /// both on that early return and on any exception.
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e) {
            bool? unsetFlag = null;
            DateTime? unsetDate = null;
            bool? unsetLastFlag = null;

            try {
                Cursor = Cursors.WaitCursor;

                foreach (var keyValue in viewControls) {
                    if (!keyValue.Value.ValidateChildren()) {
                        optionsTabControl.SelectedTab = keyValue.Key;

                        return;
                    }
                }

                // Log.LogEventLevel is set here before being read back into logEventLevel below,
                // so the level passed to Config matches the combo selection.
                var selectedLevel = logLevelComboBox.SelectedIndex;

                switch (selectedLevel) {
                case 0:
                    Log.LogEventLevel = LogLevel.Debug;
                    break;
                case 1:
                    Log.LogEventLevel = LogLevel.Verbose;
                    break;
                case 2:
                    Log.LogEventLevel = LogLevel.Informational;
                    break;
                case 3:
                    Log.LogEventLevel = LogLevel.Warning;
                    break;
                default:
                    Log.LogEventLevel = LogLevel.Medium;
                    break;
                }

                bool? firstOption = firstOptionCheckBox.Checked;
                bool? secondOption = secondOptionCheckBox.Checked;
                bool? thirdOption = thirdOptionCheckBox.Checked;
                bool? intervalEnabled = intervalCheckBox.Checked;
                int? interval = Convert.ToInt32(intervalNumericUpDown.Value);
                bool? retentionEnabled = retentionCheckBox.Checked;
                int? retentionDays = Convert.ToInt32(retentionNumericUpDown.Value);
                GroupDictionary.ExtractActivator(ref unsetFlag);
                bool? flag = unsetFlag;
                bool? intervalOption = intervalOptionCheckBox.Checked;
                // Each list text is trimmed as a whole, split on newlines with blank lines
                // dropped, and deduplicated regardless of case. For example, the lines a, A, an
                // empty line and b become the set {a, b}; spaces inside an entry are kept.
                var firstListText = firstListTextBox.Text.Trim();
                var firstSeparators = new string[1];
                firstSeparators[0] = Environment.NewLine;
                var firstList = new HashSet<string>(firstListText.Split(firstSeparators, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
                var secondListText = secondListTextBox.Text.Trim();
                var secondSeparators = new string[1];
                secondSeparators[0] = Environment.NewLine;
                var secondList = new HashSet<string>(secondListText.Split(secondSeparators, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
                int? logEventLevel = (int) Log.LogEventLevel;
                BuilderTable.ExtractActivator(ref unsetDate);
                DateTime? date = unsetDate;
                GroupDictionary.ExtractActivator(ref unsetLastFlag);
                // All collected values go to Config.ExtractActivator in one call, with null as the
                // tenth argument and whatever the ref calls above left in unsetFlag, unsetDate and
                // unsetLastFlag. The proxy page and dialogManager then save their own settings. An
                // exception from any of these skips the registry step and Close.
                Config.ExtractActivator(firstOption, secondOption, thirdOption, intervalEnabled, interval, retentionEnabled, retentionDays, flag, intervalOption, (string) null, firstList, secondList, logEventLevel, date, unsetLastFlag);
                proxyForm.SaveProxySettings(new PathHelper(ContextOptions.b_).ProxySettingsFile);
                dialogManager.ExtractActivator();

                // The shell menu key and its command subkey are created only when the box is
                // checked and the process is elevated, and both embed Application.ExecutablePath.
                // Security or access failures are logged and do not stop the dialog from closing.
                if (shellMenuCheckBox.Checked && UacHelper.IsProcessElevated()) {
                    try {
                        using (var menuKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(MenuProvider.ExtractActivator(26249))) {
                            menuKey.SetValue(null, string.Format(CultureInfo.CurrentCulture, ContextLoader.SHELL_CONTEXT_MENU, ProductInfo.ProductName));

                            menuKey.SetValue(MenuProvider.ExtractActivator(26542), string.Format(CultureInfo.InvariantCulture, MenuProvider.ExtractActivator(26551), Application.ExecutablePath));
                        }

                        using (var commandKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(MenuProvider.ExtractActivator(26562))) {
                            commandKey.SetValue(null, string.Format(CultureInfo.InvariantCulture, MenuProvider.ExtractActivator(26643), Application.ExecutablePath));
                        }
                    } catch (System.Security.SecurityException securityException) {
                        Log.Warn(securityException, MenuProvider.ExtractActivator(26678));
                    } catch (UnauthorizedAccessException accessException) {
                        Log.Warn(accessException, MenuProvider.ExtractActivator(26678));
                    }
                } else {
                    // Otherwise any existing shell menu key tree is deleted. An ArgumentException
                    // from the delete is ignored, and access failures are logged.
                    try {
                        if (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(MenuProvider.ExtractActivator(26249)) != null) {
                            try {
                                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(MenuProvider.ExtractActivator(26249));
                            } catch (ArgumentException) {
                            }
                        }
                    } catch (System.Security.SecurityException securityException) {
                        Log.Warn(securityException, MenuProvider.ExtractActivator(26791));
                    } catch (UnauthorizedAccessException accessException) {
                        Log.Warn(accessException, MenuProvider.ExtractActivator(26791));
                    }
                }

                // Reached only after validation and every save step above have returned, so
                // callers see DialogResult.OK only in that case.
                DialogResult = DialogResult.OK;
                Close();
            } finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The cancel button has DialogResult.Cancel and CausesValidation turned off, so leaving an
        /// invalid field does not block it, and the validation in OkButtonClick never runs.
        /// </summary>
        private void CancelButtonClick(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Shows a yes/no prompt formatted with the product name; only a Yes answer calls
        /// ContextOptions.ExtractActivator.
        /// </summary>
        private void UacPictureBoxClick(object sender, EventArgs e) {
            var culture = CultureInfo.CurrentCulture;
            var message = ContextLoader.MSG_FEATURE_UAC;
            var args = new object[1];
            args[0] = ProductInfo.ProductName;

            if (MessageBox.Show(string.Format(culture, message, args), ContextLoader.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                    default(MessageBoxOptions)) == DialogResult.Yes) {
                ContextOptions.ExtractActivator();
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only the managed path disposes the designer container, after a null check; the base
            // call handles the form itself and its child controls.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the fixed pages. The retention box allows 1 to 365 and starts at 15 with its
        /// check box checked. The interval box allows 1 to 1440 and starts at 5 with its check box
        /// unchecked, and intervalOptionCheckBox starts checked. The Load, click and CheckedChanged
        /// handlers are also wired here.
        /// </summary>
        private void InitializeComponent() {
            var componentResourceManager = new ComponentResourceManager(typeof(TemplateDictionary));
            cancelButton = new Button();
            okButton = new Button();
            buttonsTableLayoutPanel = new TableLayoutPanel();
            generalTabPage = new TabPage();
            listsGroupBox = new GroupBox();
            listsTableLayoutPanel = new TableLayoutPanel();
            secondListTextBox = new TextBox();
            firstListTextBox = new TextBox();
            firstListLabel = new Label();
            secondListLabel = new Label();
            generalGroupBox = new GroupBox();
            logLevelComboBox = new ComboBox();
            logLevelLabel = new Label();
            uacPictureBox = new PictureBox();
            shellMenuCheckBox = new CheckBox();
            firstOptionCheckBox = new CheckBox();
            secondOptionCheckBox = new CheckBox();
            thirdOptionCheckBox = new CheckBox();
            retentionNumericUpDown = new NumericUpDown();
            retentionLabel = new Label();
            retentionCheckBox = new CheckBox();
            intervalGroupBox = new GroupBox();
            intervalOptionCheckBox = new CheckBox();
            intervalNumericUpDown = new NumericUpDown();
            intervalLabel = new Label();
            intervalCheckBox = new CheckBox();
            optionsTabControl = new TabControl();
            proxyTabPage = new TabPage();
            proxyForm = new ProxyForm();
            dialogManager = new DialogManager();
            dialogsTabPage = new TabPage();
            buttonsTableLayoutPanel.SuspendLayout();
            generalTabPage.SuspendLayout();
            listsGroupBox.SuspendLayout();
            listsTableLayoutPanel.SuspendLayout();
            generalGroupBox.SuspendLayout();
            ((ISupportInitialize)uacPictureBox).BeginInit();
            ((ISupportInitialize)retentionNumericUpDown).BeginInit();
            intervalGroupBox.SuspendLayout();
            ((ISupportInitialize)intervalNumericUpDown).BeginInit();
            optionsTabControl.SuspendLayout();
            proxyTabPage.SuspendLayout();
            dialogsTabPage.SuspendLayout();
            SuspendLayout();
            //
            // cancelButton
            //
            componentResourceManager.ApplyResources(cancelButton, MenuProvider.ExtractActivator(8815));
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = MenuProvider.ExtractActivator(8815);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButtonClick;
            //
            // okButton
            //
            componentResourceManager.ApplyResources(okButton, MenuProvider.ExtractActivator(8840));
            okButton.Name = MenuProvider.ExtractActivator(8840);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButtonClick;
            //
            // buttonsTableLayoutPanel
            //
            buttonsTableLayoutPanel.CausesValidation = false;
            componentResourceManager.ApplyResources(buttonsTableLayoutPanel, MenuProvider.ExtractActivator(8768));
            buttonsTableLayoutPanel.Controls.Add(cancelButton, 1, 0);
            buttonsTableLayoutPanel.Controls.Add(okButton, 0, 0);
            buttonsTableLayoutPanel.Name = MenuProvider.ExtractActivator(8768);
            //
            // generalTabPage
            //
            generalTabPage.BackColor = SystemColors.Control;
            generalTabPage.Controls.Add(listsGroupBox);
            generalTabPage.Controls.Add(generalGroupBox);
            generalTabPage.Controls.Add(intervalGroupBox);
            componentResourceManager.ApplyResources(generalTabPage, MenuProvider.ExtractActivator(11642));
            generalTabPage.Name = MenuProvider.ExtractActivator(11642);
            //
            // listsGroupBox
            //
            componentResourceManager.ApplyResources(listsGroupBox, MenuProvider.ExtractActivator(11665));
            listsGroupBox.Controls.Add(listsTableLayoutPanel);
            listsGroupBox.Name = MenuProvider.ExtractActivator(11665);
            listsGroupBox.TabStop = false;
            //
            // listsTableLayoutPanel
            //
            componentResourceManager.ApplyResources(listsTableLayoutPanel, MenuProvider.ExtractActivator(11696));
            listsTableLayoutPanel.Controls.Add(secondListTextBox, 1, 1);
            listsTableLayoutPanel.Controls.Add(firstListTextBox, 1, 0);
            listsTableLayoutPanel.Controls.Add(firstListLabel, 0, 0);
            listsTableLayoutPanel.Controls.Add(secondListLabel, 0, 1);
            listsTableLayoutPanel.Name = MenuProvider.ExtractActivator(11696);
            //
            // secondListTextBox
            //
            secondListTextBox.AcceptsReturn = true;
            componentResourceManager.ApplyResources(secondListTextBox, MenuProvider.ExtractActivator(10756));
            secondListTextBox.Name = MenuProvider.ExtractActivator(10756);
            //
            // firstListTextBox
            //
            firstListTextBox.AcceptsReturn = true;
            componentResourceManager.ApplyResources(firstListTextBox, MenuProvider.ExtractActivator(10842));
            firstListTextBox.Name = MenuProvider.ExtractActivator(10842);
            //
            // firstListLabel
            //
            componentResourceManager.ApplyResources(firstListLabel, MenuProvider.ExtractActivator(10715));
            firstListLabel.Name = MenuProvider.ExtractActivator(10715);
            //
            // secondListLabel
            //
            componentResourceManager.ApplyResources(secondListLabel, MenuProvider.ExtractActivator(10801));
            secondListLabel.Name = MenuProvider.ExtractActivator(10801);
            //
            // generalGroupBox
            //
            componentResourceManager.ApplyResources(generalGroupBox, MenuProvider.ExtractActivator(26914));
            generalGroupBox.Controls.Add(logLevelComboBox);
            generalGroupBox.Controls.Add(logLevelLabel);
            generalGroupBox.Controls.Add(uacPictureBox);
            generalGroupBox.Controls.Add(shellMenuCheckBox);
            generalGroupBox.Controls.Add(firstOptionCheckBox);
            generalGroupBox.Controls.Add(secondOptionCheckBox);
            generalGroupBox.Controls.Add(thirdOptionCheckBox);
            generalGroupBox.Controls.Add(retentionNumericUpDown);
            generalGroupBox.Controls.Add(retentionLabel);
            generalGroupBox.Controls.Add(retentionCheckBox);
            generalGroupBox.Name = MenuProvider.ExtractActivator(26914);
            generalGroupBox.TabStop = false;
            //
            // logLevelComboBox
            //
            logLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            logLevelComboBox.FormattingEnabled = true;
            logLevelComboBox.Items.AddRange(new object[] {
                componentResourceManager.GetString(MenuProvider.ExtractActivator(26945)),
                componentResourceManager.GetString(MenuProvider.ExtractActivator(27006)),
                componentResourceManager.GetString(MenuProvider.ExtractActivator(27069)),
                componentResourceManager.GetString(MenuProvider.ExtractActivator(27132))
            });
            componentResourceManager.ApplyResources(logLevelComboBox, MenuProvider.ExtractActivator(27195));
            logLevelComboBox.Name = MenuProvider.ExtractActivator(27195);
            //
            // logLevelLabel
            //
            componentResourceManager.ApplyResources(logLevelLabel, MenuProvider.ExtractActivator(27244));
            logLevelLabel.Name = MenuProvider.ExtractActivator(27244);
            //
            // uacPictureBox
            //
            uacPictureBox.Image = ContextLoader.uac;
            componentResourceManager.ApplyResources(uacPictureBox, MenuProvider.ExtractActivator(27287));
            uacPictureBox.Name = MenuProvider.ExtractActivator(27287);
            uacPictureBox.TabStop = false;
            uacPictureBox.Click += UacPictureBoxClick;
            //
            // shellMenuCheckBox
            //
            componentResourceManager.ApplyResources(shellMenuCheckBox, MenuProvider.ExtractActivator(27324));
            shellMenuCheckBox.Name = MenuProvider.ExtractActivator(27324);
            shellMenuCheckBox.UseVisualStyleBackColor = true;
            //
            // firstOptionCheckBox
            //
            componentResourceManager.ApplyResources(firstOptionCheckBox, MenuProvider.ExtractActivator(27373));
            firstOptionCheckBox.Name = MenuProvider.ExtractActivator(27373);
            firstOptionCheckBox.UseVisualStyleBackColor = true;
            //
            // secondOptionCheckBox
            //
            componentResourceManager.ApplyResources(secondOptionCheckBox, MenuProvider.ExtractActivator(27418));
            secondOptionCheckBox.Name = MenuProvider.ExtractActivator(27418);
            secondOptionCheckBox.UseVisualStyleBackColor = true;
            //
            // thirdOptionCheckBox
            //
            componentResourceManager.ApplyResources(thirdOptionCheckBox, MenuProvider.ExtractActivator(27463));
            thirdOptionCheckBox.Name = MenuProvider.ExtractActivator(27463);
            thirdOptionCheckBox.UseVisualStyleBackColor = true;
            //
            // retentionNumericUpDown
            //
            componentResourceManager.ApplyResources(retentionNumericUpDown, MenuProvider.ExtractActivator(27502));
            retentionNumericUpDown.Maximum = new decimal(new[] {
                365,
                0,
                0,
                0
            });
            retentionNumericUpDown.Minimum = new decimal(new[] {
                1,
                0,
                0,
                0
            });
            retentionNumericUpDown.Name = MenuProvider.ExtractActivator(27502);
            retentionNumericUpDown.Value = new decimal(new[] {
                15,
                0,
                0,
                0
            });
            //
            // retentionLabel
            //
            componentResourceManager.ApplyResources(retentionLabel, MenuProvider.ExtractActivator(27557));
            retentionLabel.Name = MenuProvider.ExtractActivator(27557);
            //
            // retentionCheckBox
            //
            componentResourceManager.ApplyResources(retentionCheckBox, MenuProvider.ExtractActivator(27578));
            retentionCheckBox.Checked = true;
            retentionCheckBox.CheckState = CheckState.Checked;
            retentionCheckBox.Name = MenuProvider.ExtractActivator(27578);
            retentionCheckBox.UseVisualStyleBackColor = true;
            retentionCheckBox.CheckedChanged += RetentionCheckBoxCheckedChanged;
            //
            // intervalGroupBox
            //
            componentResourceManager.ApplyResources(intervalGroupBox, MenuProvider.ExtractActivator(27625));
            intervalGroupBox.Controls.Add(intervalOptionCheckBox);
            intervalGroupBox.Controls.Add(intervalNumericUpDown);
            intervalGroupBox.Controls.Add(intervalLabel);
            intervalGroupBox.Controls.Add(intervalCheckBox);
            intervalGroupBox.Name = MenuProvider.ExtractActivator(27625);
            intervalGroupBox.TabStop = false;
            //
            // intervalOptionCheckBox
            //
            componentResourceManager.ApplyResources(intervalOptionCheckBox, MenuProvider.ExtractActivator(27662));
            intervalOptionCheckBox.Checked = true;
            intervalOptionCheckBox.CheckState = CheckState.Checked;
            intervalOptionCheckBox.Name = MenuProvider.ExtractActivator(27662);
            intervalOptionCheckBox.UseVisualStyleBackColor = true;
            //
            // intervalNumericUpDown
            //
            componentResourceManager.ApplyResources(intervalNumericUpDown, MenuProvider.ExtractActivator(27705));
            intervalNumericUpDown.Maximum = new decimal(new[] {
                1440,
                0,
                0,
                0
            });
            intervalNumericUpDown.Minimum = new decimal(new[] {
                1,
                0,
                0,
                0
            });
            intervalNumericUpDown.Name = MenuProvider.ExtractActivator(27705);
            intervalNumericUpDown.Value = new decimal(new[] {
                5,
                0,
                0,
                0
            });
            //
            // intervalLabel
            //
            componentResourceManager.ApplyResources(intervalLabel, MenuProvider.ExtractActivator(27760));
            intervalLabel.Name = MenuProvider.ExtractActivator(27760);
            //
            // intervalCheckBox
            //
            componentResourceManager.ApplyResources(intervalCheckBox, MenuProvider.ExtractActivator(27787));
            intervalCheckBox.Checked = false;
            intervalCheckBox.CheckState = CheckState.Unchecked;
            intervalCheckBox.Name = MenuProvider.ExtractActivator(27787);
            intervalCheckBox.UseVisualStyleBackColor = true;
            intervalCheckBox.CheckedChanged += IntervalCheckBoxCheckedChanged;
            //
            // optionsTabControl
            //
            optionsTabControl.Controls.Add(generalTabPage);
            optionsTabControl.Controls.Add(dialogsTabPage);
            optionsTabControl.Controls.Add(proxyTabPage);
            componentResourceManager.ApplyResources(optionsTabControl, MenuProvider.ExtractActivator(27826));
            optionsTabControl.Name = MenuProvider.ExtractActivator(27826);
            optionsTabControl.SelectedIndex = 0;
            //
            // proxyTabPage
            //
            proxyTabPage.BackColor = SystemColors.Control;
            proxyTabPage.Controls.Add(proxyForm);
            componentResourceManager.ApplyResources(proxyTabPage, MenuProvider.ExtractActivator(27861));
            proxyTabPage.Name = MenuProvider.ExtractActivator(27861);
            //
            // proxyForm
            //
            componentResourceManager.ApplyResources(proxyForm, MenuProvider.ExtractActivator(27886));
            ((Control) proxyForm).Name = MenuProvider.ExtractActivator(27886);
            //
            // dialogManager
            //
            componentResourceManager.ApplyResources(dialogManager, MenuProvider.ExtractActivator(27919));
            dialogManager.Name = MenuProvider.ExtractActivator(27919);
            //
            // dialogsTabPage
            //
            dialogsTabPage.BackColor = SystemColors.Control;
            dialogsTabPage.Controls.Add(dialogManager);
            componentResourceManager.ApplyResources(dialogsTabPage, MenuProvider.ExtractActivator(27956));
            dialogsTabPage.Name = MenuProvider.ExtractActivator(27956);
            //
            // TemplateDictionary
            //
            componentResourceManager.ApplyResources(this, MenuProvider.ExtractActivator(1031));
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(optionsTabControl);
            Controls.Add(buttonsTableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = MenuProvider.ExtractActivator(27985);
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += TemplateDictionaryLoad;
            buttonsTableLayoutPanel.ResumeLayout(false);
            generalTabPage.ResumeLayout(false);
            listsGroupBox.ResumeLayout(false);
            listsTableLayoutPanel.ResumeLayout(false);
            listsTableLayoutPanel.PerformLayout();
            generalGroupBox.ResumeLayout(false);
            generalGroupBox.PerformLayout();
            ((ISupportInitialize)uacPictureBox).EndInit();
            ((ISupportInitialize)retentionNumericUpDown).EndInit();
            intervalGroupBox.ResumeLayout(false);
            intervalGroupBox.PerformLayout();
            ((ISupportInitialize)intervalNumericUpDown).EndInit();
            optionsTabControl.ResumeLayout(false);
            proxyTabPage.ResumeLayout(false);
            dialogsTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Dispose checks this container for null before disposing it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private Button cancelButton;
        private Button okButton;
        private TabPage generalTabPage;
        private GroupBox listsGroupBox;
        private TableLayoutPanel listsTableLayoutPanel;
        private TextBox secondListTextBox;
        private TextBox firstListTextBox;
        private Label firstListLabel;
        private Label secondListLabel;
        private GroupBox generalGroupBox;
        private ComboBox logLevelComboBox;
        private Label logLevelLabel;
        private PictureBox uacPictureBox;
        private CheckBox shellMenuCheckBox;
        private CheckBox firstOptionCheckBox;
        private CheckBox secondOptionCheckBox;
        private CheckBox thirdOptionCheckBox;
        private NumericUpDown retentionNumericUpDown;
        private Label retentionLabel;
        private CheckBox retentionCheckBox;
        private GroupBox intervalGroupBox;
        private CheckBox intervalOptionCheckBox;
        private NumericUpDown intervalNumericUpDown;
        private Label intervalLabel;
        private CheckBox intervalCheckBox;
        /// <summary>
        /// Holds the general, dialogs and proxy pages first, then the plugin pages the constructor
        /// appends.
        /// </summary>
        private TabControl optionsTabControl;
        private TabPage proxyTabPage;
        /// <summary>
        /// On a successful OK, its SaveProxySettings writes to the proxy settings file path built
        /// from ContextOptions.b_.
        /// </summary>
        private ProxyForm proxyForm;
        private TabPage dialogsTabPage;
        private DialogManager dialogManager;
        #endregion
    }
}
