/*
 * Builds and runs a modal options dialog with general, settings and proxy tabs. The constructor
 * can preselect a tab by name. The OK handler first validates the settings control and every
 * registered option page. It then gathers the checkbox, numeric, list and log-level inputs into
 * one SyroNor.DirectoryMonitor.UI.Config.D call, saves the proxy and settings controls, and writes
 * or removes a shell context-menu registry key before setting DialogResult. The two limit
 * checkboxes toggle their numeric fields, and clicking the UAC picture shows a prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SyroNor.Core.Logging;
using SyroNor.Core.Plugin.Contracts.Views;

using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.UI;

using Microsoft.Win32;
using SyroNor.Utility;

namespace A {
    /// <summary>
    /// This is the Options form.
    /// </summary>
    public sealed partial class KSN : Form {
        /// <summary>
        /// Initializes a new instance of the <see cref="KSN" /> class.
        /// </summary>
        public KSN( IEnumerable<IOptionsView> views, string tabName )
              {
            // InitializeComponent must run first so that tabOptions and its pages exist before the
            // tab lookup below.
            this.InitializeComponent();
            this.optionsViews = views;

            // With a null or empty tabName, the tab chosen in InitializeComponent stays selected.
            if ( !string.IsNullOrEmpty( tabName ) ) {
                int index = this.tabOptions.TabPages.IndexOfKey( tabName );
                // When the direct lookup by key returns the value ESN.D(7980) yields, a second key
                // built by SQN.D from tabName is tried instead. That tab is selected only if its
                // index differs from ESN.D(7984). The return only ends the constructor early.
                if ( index == ESN.D( 7980 ) ) {
                    index = this.tabOptions.TabPages.IndexOfKey( SQN.D( FSN.D( 43946 ), tabName ) );
                    if ( index != ESN.D( 7984 ) ) {
                        this.tabOptions.SelectedIndex = index;
                        return;
                    }
                } else {
                    this.tabOptions.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Keeps the numeric field editable only while its checkbox is ticked; InitializeComponent
        /// wires this handler to CheckedChanged, and the first-limit handler below works the same
        /// way.
        /// </summary>
        private void chkSecondLimit_CheckedChanged( object sender, System.EventArgs e )
 => this.nudSecondLimit.Enabled = this.chkSecondLimit.Checked;

        private void chkFirstLimit_CheckedChanged( object sender, System.EventArgs e )
 => this.nudFirstLimit.Enabled = this.chkFirstLimit.Checked;

        /// <summary>
        /// Nothing is saved unless every validation passes. A failing settings control or option
        /// page switches to its tab and returns, which leaves the dialog open. The finally block
        /// restores the cursor on those early returns too.
        /// </summary>
        private void btnOk_Click( object sender, System.EventArgs e ) {
            bool? storedFlag = new bool?();
            DateTime? storedDate = new DateTime?();
            try {
                this.Cursor = Cursors.WaitCursor;
                if ( !this.settingsControl.D() ) {
                    this.tabOptions.SelectedIndex = this.tabOptions.TabPages.IndexOfKey( this.tabSettings.Name );
                    return;
                }

                foreach ( KeyValuePair<TabPage, UserControl> page in this.optionPages ) {
                    if ( !page.Value.ValidateChildren() ) {
                        this.tabOptions.SelectedTab = page.Key;
                        return;
                    }
                }

                // Maps the combo index to a log level, and any index above 3, including no
                // selection, falls to the default branch. This runs before logLevel is read below,
                // so the saved value is the newly chosen level.
                switch ( this.cmbLogLevel.SelectedIndex ) {
                    case 0:
                    Log.LogEventLevel = (LogLevel)ESN.D( 7552 );
                    break;
                    case 1:
                    Log.LogEventLevel = (LogLevel)ESN.D( 7556 );
                    break;
                    case 2:
                    Log.LogEventLevel = (LogLevel)ESN.D( 7560 );
                    break;
                    case 3:
                    Log.LogEventLevel = (LogLevel)ESN.D( 7564 );
                    break;
                    default:
                    Log.LogEventLevel = (LogLevel)ESN.D( 7568 );
                    break;
                }

                bool? optionA = new bool?( this.chkOptionA.Checked );
                bool? optionB = new bool?( this.chkOptionB.Checked );
                bool? optionC = new bool?( this.chkOptionC.Checked );
                bool? secondLimitEnabled = new bool?( this.chkSecondLimit.Checked );

                // JMN.D turns the decimal NumericUpDown value into the int passed to the config
                // call.
                int? secondLimit = new int?( JMN.D( this.nudSecondLimit.Value ) );
                bool? firstLimitEnabled = new bool?( this.chkFirstLimit.Checked );
                int? firstLimit = new int?( JMN.D( this.nudFirstLimit.Value ) );

                // YQN.D fills storedFlag by reference. Its first result is kept in flagValue, and
                // storedFlag is filled again before the Config call, so both results are passed.
                YQN.D( ref storedFlag );
                bool? flagValue = storedFlag;
                bool? advancedOption = new bool?( this.chkAdvancedOption.Checked );
                string firstListText = this.txtFirstList.Text.Trim();
                string[] firstSeparators = JHN.D( ESN.D( 7572 ) );
                firstSeparators[ESN.D( 7576 )] = System.Environment.NewLine;
                // The trimmed text is split on the separators array, one slot of which holds the
                // platform newline. The parts go into a case-insensitive set, so "Log" and "log"
                // on separate lines keep a single entry and repeats collapse.
                HashSet<string> firstList = new HashSet<string>( firstListText.Split( firstSeparators, (StringSplitOptions)ESN.D( 7580 ) ), StringComparer.OrdinalIgnoreCase );
                string secondListText = this.txtSecondList.Text.Trim();
                string[] secondSeparators = JHN.D( ESN.D( 7584 ) );
                secondSeparators[ESN.D( 7588 )] = System.Environment.NewLine;
                HashSet<string> secondList = new HashSet<string>( secondListText.Split( secondSeparators, (StringSplitOptions)ESN.D( 7592 ) ), StringComparer.OrdinalIgnoreCase );

                // Read after Log.LogEventLevel was set above, so it holds the level the user just
                // picked.
                int? logLevel = new int?( (int)Log.LogEventLevel );
                FQN.D( ref storedDate );
                DateTime? dateValue = storedDate;
                YQN.D( ref storedFlag );
                // The tenth argument is passed as null.
                SyroNor.DirectoryMonitor.UI.Config.D( optionA, optionB, optionC, secondLimitEnabled, secondLimit, firstLimitEnabled, firstLimit, flagValue, advancedOption, null, firstList, secondList, logLevel, dateValue, storedFlag );
                // Proxy settings are written to the file path PathHelper builds from WTN.b_.
                this.proxyForm.SaveProxySettings( new PathHelper( WTN.b_ ).ProxySettingsFile );
                this.settingsControl.qd();
                // The menu key is written only when the box is ticked and the process is elevated.
                // In every other case, the else branch removes an existing key.
                if ( this.chkShellContextMenu.Checked && UacHelper.IsProcessElevated() ) {
                    try {
                        // CreateSubKey opens the key when it already exists, so pressing OK again
                        // overwrites the same values rather than failing.
                        using ( RegistryKey shellKey = Registry.ClassesRoot.CreateSubKey( FSN.D( 42187 ) ) ) {
                            object[] menuArgs = EQN.D( ESN.D( 7596 ) );
                            menuArgs[ESN.D( 7600 )] = ProductInfo.ProductName;
                            shellKey.SetValue( null, string.Format( CultureInfo.CurrentCulture, RTN.SHELL_CONTEXT_MENU, menuArgs ) );
                            object[] valueArgs = EQN.D( ESN.D( 7604 ) );
                            valueArgs[ESN.D( 7608 )] = System.Windows.Forms.Application.ExecutablePath;
                            shellKey.SetValue( FSN.D( 42480 ), string.Format( CultureInfo.InvariantCulture, FSN.D( 42489 ), valueArgs ) );
                        }

                        using ( RegistryKey commandKey = Registry.ClassesRoot.CreateSubKey( FSN.D( 42500 ) ) ) {
                            object[] commandArgs = EQN.D( ESN.D( 7612 ) );
                            commandArgs[ESN.D( 7616 )] = System.Windows.Forms.Application.ExecutablePath;
                            commandKey.SetValue( null, string.Format( CultureInfo.InvariantCulture, FSN.D( 42581 ), commandArgs ) );
                        }
                    } catch ( System.Security.SecurityException ex ) {
                        // Registry permission failures are only logged as warnings, so the dialog
                        // still closes with the remaining settings saved.
                        Log.Warn( ex, FSN.D( 42616 ), EQN.D( ESN.D( 7620 ) ) );
                    } catch ( UnauthorizedAccessException ex ) {
                        Log.Warn( ex, FSN.D( 42616 ), EQN.D( ESN.D( 7624 ) ) );
                    }
                } else {
                    try {
                        // Deletion is tried only when the key opens. An ArgumentException from
                        // DeleteSubKeyTree, which it raises for a missing key, is ignored.
                        if ( Registry.ClassesRoot.OpenSubKey( FSN.D( 42187 ) ) != null ) {
                            try {
                                Registry.ClassesRoot.DeleteSubKeyTree( FSN.D( 42187 ) );
                            } catch ( ArgumentException ) {
                            }
                        }
                    } catch ( System.Security.SecurityException ex ) {
                        Log.Warn( ex, FSN.D( 42729 ), EQN.D( ESN.D( 7628 ) ) );
                    } catch ( UnauthorizedAccessException ex ) {
                        Log.Warn( ex, FSN.D( 42729 ), EQN.D( ESN.D( 7632 ) ) );
                    }
                }

                // Reached only after every save step; on a modal form, setting DialogResult closes
                // it.
                this.DialogResult = (DialogResult)ESN.D( 7636 );
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click( object sender, System.EventArgs e )
 => this.DialogResult = (DialogResult)ESN.D( 7640 );

        /// <summary>
        /// Shows a prompt that includes the product name. WTN.D runs only when the user's answer
        /// equals the DialogResult that ESN.D(7668) yields.
        /// </summary>
        private void picUac_Click( object sender, System.EventArgs e ) {
            object[] messageArgs = EQN.D( ESN.D( 7644 ) );
            messageArgs[ESN.D( 7648 )] = ProductInfo.ProductName;
            if ( MessageBox.Show( string.Format( CultureInfo.CurrentCulture, RTN.MSG_FEATURE_UAC, messageArgs ), RTN.TITLE_FEATURE_UAC, (MessageBoxButtons)ESN.D( 7652 ), (MessageBoxIcon)ESN.D( 7656 ), (MessageBoxDefaultButton)ESN.D( 7660 ), (MessageBoxOptions)ESN.D( 7664 ) ) == (DialogResult)ESN.D( 7668 ) ) {
                WTN.D();
            }
        }

        /// <summary>
        /// Designer components are disposed only on explicit disposal, not on the finalizer path.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && this.components != null ) {
                this.components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the control tree. Each container is suspended first so the many property changes
        /// lay out in one pass, and resources supply text, size and position per control name.
        /// Layouts resume in the closing block, Load is wired to D, and btnCancel becomes the
        /// CancelButton so the Escape key triggers it.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager( Type.GetTypeFromHandle( NMN.D() ) );
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.tlpButtons = new TableLayoutPanel();
            this.tabGeneral = new TabPage();
            this.grpLists = new GroupBox();
            this.tlpLists = new TableLayoutPanel();
            this.txtSecondList = new TextBox();
            this.txtFirstList = new TextBox();
            this.lblSecondList = new Label();
            this.lblFirstList = new Label();
            this.grpGeneral = new GroupBox();
            this.cmbLogLevel = new ComboBox();
            this.lblLogLevel = new Label();
            this.picUac = new PictureBox();
            this.chkShellContextMenu = new CheckBox();
            this.chkOptionA = new CheckBox();
            this.chkOptionB = new CheckBox();
            this.chkOptionC = new CheckBox();
            this.nudFirstLimit = new NumericUpDown();
            this.lblFirstLimit = new Label();
            this.chkFirstLimit = new CheckBox();
            this.grpAdvanced = new GroupBox();
            this.chkAdvancedOption = new CheckBox();
            this.nudSecondLimit = new NumericUpDown();
            this.lblSecondLimit = new Label();
            this.chkSecondLimit = new CheckBox();
            this.tabOptions = new TabControl();
            this.tabSettings = new TabPage();
            this.settingsControl = new TRN();
            this.tabProxy = new TabPage();
            this.proxyForm = new ProxyForm();
            this.tlpButtons.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpLists.SuspendLayout();
            this.tlpLists.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            ( (ISupportInitialize)this.picUac ).BeginInit();
            ( (ISupportInitialize)this.nudFirstLimit ).BeginInit();
            this.grpAdvanced.SuspendLayout();
            ( (ISupportInitialize)this.nudSecondLimit ).BeginInit();
            this.tabOptions.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabProxy.SuspendLayout();
            this.SuspendLayout();

            // btnCancel
            resources.ApplyResources( this.btnCancel, FSN.D( 17203 ) );
            this.btnCancel.CausesValidation = ESN.D( 7672 ) != 0;
            this.btnCancel.DialogResult = (DialogResult)ESN.D( 7676 );
            this.btnCancel.Name = FSN.D( 17203 );
            this.btnCancel.UseVisualStyleBackColor = ESN.D( 7680 ) != 0;
            this.btnCancel.Click += new EventHandler( this.btnCancel_Click );

            // btnOk
            resources.ApplyResources( this.btnOk, FSN.D( 17228 ) );
            this.btnOk.Name = FSN.D( 17228 );
            this.btnOk.UseVisualStyleBackColor = ESN.D( 7684 ) != 0;
            this.btnOk.Click += new EventHandler( this.btnOk_Click );

            // tlpButtons
            resources.ApplyResources( this.tlpButtons, FSN.D( 17156 ) );
            this.tlpButtons.CausesValidation = ESN.D( 7688 ) != 0;
            this.tlpButtons.Controls.Add( this.btnCancel, ESN.D( 7692 ), ESN.D( 7696 ) );
            this.tlpButtons.Controls.Add( this.btnOk, ESN.D( 7700 ), ESN.D( 7704 ) );
            this.tlpButtons.Name = FSN.D( 17156 );

            // tabGeneral
            resources.ApplyResources( this.tabGeneral, FSN.D( 20113 ) );
            this.tabGeneral.BackColor = SystemColors.Control;
            this.tabGeneral.Controls.Add( this.grpLists );
            this.tabGeneral.Controls.Add( this.grpGeneral );
            this.tabGeneral.Controls.Add( this.grpAdvanced );
            this.tabGeneral.Name = FSN.D( 20113 );

            // grpLists
            resources.ApplyResources( this.grpLists, FSN.D( 20136 ) );
            this.grpLists.Controls.Add( this.tlpLists );
            this.grpLists.Name = FSN.D( 20136 );
            this.grpLists.TabStop = ESN.D( 7708 ) != 0;

            // tlpLists
            resources.ApplyResources( this.tlpLists, FSN.D( 20167 ) );
            this.tlpLists.Controls.Add( this.txtSecondList, ESN.D( 7712 ), ESN.D( 7716 ) );
            this.tlpLists.Controls.Add( this.txtFirstList, ESN.D( 7720 ), ESN.D( 7724 ) );
            this.tlpLists.Controls.Add( this.lblSecondList, ESN.D( 7728 ), ESN.D( 7732 ) );
            this.tlpLists.Controls.Add( this.lblFirstList, ESN.D( 7736 ), ESN.D( 7740 ) );
            this.tlpLists.Name = FSN.D( 20167 );

            // txtSecondList
            this.txtSecondList.AcceptsReturn = ESN.D( 7744 ) != 0;
            resources.ApplyResources( this.txtSecondList, FSN.D( 19194 ) );
            this.txtSecondList.Name = FSN.D( 19194 );

            // txtFirstList
            this.txtFirstList.AcceptsReturn = ESN.D( 7748 ) != 0;
            resources.ApplyResources( this.txtFirstList, FSN.D( 19280 ) );
            this.txtFirstList.Name = FSN.D( 19280 );

            // lblSecondList
            resources.ApplyResources( this.lblSecondList, FSN.D( 19153 ) );
            this.lblSecondList.Name = FSN.D( 19153 );

            // lblFirstList
            resources.ApplyResources( this.lblFirstList, FSN.D( 19239 ) );
            this.lblFirstList.Name = FSN.D( 19239 );

            // grpGeneral
            resources.ApplyResources( this.grpGeneral, FSN.D( 42852 ) );
            this.grpGeneral.Controls.Add( this.cmbLogLevel );
            this.grpGeneral.Controls.Add( this.lblLogLevel );
            this.grpGeneral.Controls.Add( this.picUac );
            this.grpGeneral.Controls.Add( this.chkShellContextMenu );
            this.grpGeneral.Controls.Add( this.chkOptionA );
            this.grpGeneral.Controls.Add( this.chkOptionB );
            this.grpGeneral.Controls.Add( this.chkOptionC );
            this.grpGeneral.Controls.Add( this.nudFirstLimit );
            this.grpGeneral.Controls.Add( this.lblFirstLimit );
            this.grpGeneral.Controls.Add( this.chkFirstLimit );
            this.grpGeneral.Name = FSN.D( 42852 );
            this.grpGeneral.TabStop = ESN.D( 7752 ) != 0;

            // cmbLogLevel
            resources.ApplyResources( this.cmbLogLevel, FSN.D( 42883 ) );
            this.cmbLogLevel.DropDownStyle = (ComboBoxStyle)ESN.D( 7756 );
            this.cmbLogLevel.FormattingEnabled = ESN.D( 7760 ) != 0;
            object[] logLevelItems = EQN.D( ESN.D( 7764 ) );
            logLevelItems[ESN.D( 7768 )] = resources.GetString( FSN.D( 42932 ) );
            logLevelItems[ESN.D( 7772 )] = resources.GetString( FSN.D( 42993 ) );
            logLevelItems[ESN.D( 7776 )] = resources.GetString( FSN.D( 43056 ) );
            logLevelItems[ESN.D( 7780 )] = resources.GetString( FSN.D( 43119 ) );
            this.cmbLogLevel.Items.AddRange( logLevelItems );
            this.cmbLogLevel.Name = FSN.D( 42883 );

            // lblLogLevel
            resources.ApplyResources( this.lblLogLevel, FSN.D( 43182 ) );
            this.lblLogLevel.Name = FSN.D( 43182 );

            // picUac
            resources.ApplyResources( this.picUac, FSN.D( 43225 ) );
            this.picUac.Image = (Image)RTN.uac;
            this.picUac.Name = FSN.D( 43225 );
            this.picUac.TabStop = ESN.D( 7784 ) != 0;
            this.picUac.Click += new EventHandler( this.picUac_Click );

            // chkShellContextMenu
            resources.ApplyResources( this.chkShellContextMenu, FSN.D( 43262 ) );
            this.chkShellContextMenu.Name = FSN.D( 43262 );
            this.chkShellContextMenu.UseVisualStyleBackColor = ESN.D( 7788 ) != 0;

            // chkOptionA
            resources.ApplyResources( this.chkOptionA, FSN.D( 43311 ) );
            this.chkOptionA.Name = FSN.D( 43311 );
            this.chkOptionA.UseVisualStyleBackColor = ESN.D( 7792 ) != 0;

            // chkOptionB
            resources.ApplyResources( this.chkOptionB, FSN.D( 43356 ) );
            this.chkOptionB.Name = FSN.D( 43356 );
            this.chkOptionB.UseVisualStyleBackColor = ESN.D( 7796 ) != 0;

            // chkOptionC
            resources.ApplyResources( this.chkOptionC, FSN.D( 43401 ) );
            this.chkOptionC.Name = FSN.D( 43401 );
            this.chkOptionC.UseVisualStyleBackColor = ESN.D( 7800 ) != 0;

            // nudFirstLimit
            resources.ApplyResources( this.nudFirstLimit, FSN.D( 43440 ) );
            int[] firstMaximum = KZN.D( ESN.D( 7804 ) );
            firstMaximum[ESN.D( 7808 )] = ESN.D( 7812 );
            this.nudFirstLimit.Maximum = new decimal( firstMaximum );
            int[] firstMinimum = KZN.D( ESN.D( 7816 ) );
            firstMinimum[ESN.D( 7820 )] = ESN.D( 7824 );
            this.nudFirstLimit.Minimum = new decimal( firstMinimum );
            this.nudFirstLimit.Name = FSN.D( 43440 );
            int[] firstValue = KZN.D( ESN.D( 7828 ) );
            firstValue[ESN.D( 7832 )] = ESN.D( 7836 );
            this.nudFirstLimit.Value = new decimal( firstValue );

            // lblFirstLimit
            resources.ApplyResources( this.lblFirstLimit, FSN.D( 43495 ) );
            this.lblFirstLimit.Name = FSN.D( 43495 );

            // chkFirstLimit
            resources.ApplyResources( this.chkFirstLimit, FSN.D( 43516 ) );
            this.chkFirstLimit.Checked = ESN.D( 7840 ) != 0;
            this.chkFirstLimit.CheckState = (CheckState)ESN.D( 7844 );
            this.chkFirstLimit.Name = FSN.D( 43516 );
            this.chkFirstLimit.UseVisualStyleBackColor = ESN.D( 7848 ) != 0;
            this.chkFirstLimit.CheckedChanged += new EventHandler( this.chkFirstLimit_CheckedChanged );

            // grpAdvanced
            resources.ApplyResources( this.grpAdvanced, FSN.D( 43563 ) );
            this.grpAdvanced.Controls.Add( this.chkAdvancedOption );
            this.grpAdvanced.Controls.Add( this.nudSecondLimit );
            this.grpAdvanced.Controls.Add( this.lblSecondLimit );
            this.grpAdvanced.Controls.Add( this.chkSecondLimit );
            this.grpAdvanced.Name = FSN.D( 43563 );
            this.grpAdvanced.TabStop = ESN.D( 7852 ) != 0;

            // chkAdvancedOption
            resources.ApplyResources( this.chkAdvancedOption, FSN.D( 43600 ) );
            this.chkAdvancedOption.Checked = ESN.D( 7856 ) != 0;
            this.chkAdvancedOption.CheckState = (CheckState)ESN.D( 7860 );
            this.chkAdvancedOption.Name = FSN.D( 43600 );
            this.chkAdvancedOption.UseVisualStyleBackColor = ESN.D( 7864 ) != 0;

            // nudSecondLimit
            resources.ApplyResources( this.nudSecondLimit, FSN.D( 43643 ) );
            int[] secondMaximum = KZN.D( ESN.D( 7868 ) );
            secondMaximum[ESN.D( 7872 )] = ESN.D( 7876 );
            this.nudSecondLimit.Maximum = new decimal( secondMaximum );
            int[] secondMinimum = KZN.D( ESN.D( 7880 ) );
            secondMinimum[ESN.D( 7884 )] = ESN.D( 7888 );
            this.nudSecondLimit.Minimum = new decimal( secondMinimum );
            this.nudSecondLimit.Name = FSN.D( 43643 );
            int[] secondValue = KZN.D( ESN.D( 7892 ) );
            secondValue[ESN.D( 7896 )] = ESN.D( 7900 );
            this.nudSecondLimit.Value = new decimal( secondValue );

            // lblSecondLimit
            resources.ApplyResources( this.lblSecondLimit, FSN.D( 43698 ) );
            this.lblSecondLimit.Name = FSN.D( 43698 );

            // chkSecondLimit
            resources.ApplyResources( this.chkSecondLimit, FSN.D( 43725 ) );
            this.chkSecondLimit.Checked = ESN.D( 7904 ) != 0;
            this.chkSecondLimit.CheckState = (CheckState)ESN.D( 7908 );
            this.chkSecondLimit.Name = FSN.D( 43725 );
            this.chkSecondLimit.UseVisualStyleBackColor = ESN.D( 7912 ) != 0;
            this.chkSecondLimit.CheckedChanged += new EventHandler( this.chkSecondLimit_CheckedChanged );

            // tabOptions
            resources.ApplyResources( this.tabOptions, FSN.D( 43764 ) );
            this.tabOptions.Controls.Add( this.tabGeneral );
            this.tabOptions.Controls.Add( this.tabSettings );
            this.tabOptions.Controls.Add( this.tabProxy );
            this.tabOptions.Name = FSN.D( 43764 );
            this.tabOptions.SelectedIndex = ESN.D( 7916 );

            // tabSettings
            resources.ApplyResources( this.tabSettings, FSN.D( 43799 ) );
            this.tabSettings.BackColor = SystemColors.Control;
            this.tabSettings.Controls.Add( this.settingsControl );
            this.tabSettings.Name = FSN.D( 43799 );

            // settingsControl
            resources.ApplyResources( this.settingsControl, FSN.D( 43828 ) );
            this.settingsControl.Name = FSN.D( 43828 );

            // tabProxy
            resources.ApplyResources( this.tabProxy, FSN.D( 43865 ) );
            this.tabProxy.BackColor = SystemColors.Control;
            this.tabProxy.Controls.Add( this.proxyForm );
            this.tabProxy.Name = FSN.D( 43865 );

            // proxyForm
            resources.ApplyResources( this.proxyForm, FSN.D( 43890 ) );
            ( (Control)this.proxyForm ).Name = FSN.D( 43890 );

            // KSN
            resources.ApplyResources( this, FSN.D( 9383 ) );
            this.AutoScaleMode = (AutoScaleMode)ESN.D( 7920 );
            this.CancelButton = this.btnCancel;
            this.Controls.Add( this.tabOptions );
            this.Controls.Add( this.tlpButtons );
            this.MaximizeBox = ESN.D( 7924 ) != 0;
            this.MinimizeBox = ESN.D( 7928 ) != 0;
            this.Name = FSN.D( 43923 );
            this.ShowIcon = ESN.D( 7932 ) != 0;
            this.ShowInTaskbar = ESN.D( 7936 ) != 0;
            this.Load += new EventHandler( this.D );
            this.tlpButtons.ResumeLayout( ESN.D( 7940 ) != 0 );
            this.tabGeneral.ResumeLayout( ESN.D( 7944 ) != 0 );
            this.grpLists.ResumeLayout( ESN.D( 7948 ) != 0 );
            this.tlpLists.ResumeLayout( ESN.D( 7952 ) != 0 );
            this.tlpLists.PerformLayout();
            this.grpGeneral.ResumeLayout( ESN.D( 7956 ) != 0 );
            this.grpGeneral.PerformLayout();
            ( (ISupportInitialize)this.picUac ).EndInit();
            ( (ISupportInitialize)this.nudFirstLimit ).EndInit();
            this.grpAdvanced.ResumeLayout( ESN.D( 7960 ) != 0 );
            this.grpAdvanced.PerformLayout();
            ( (ISupportInitialize)this.nudSecondLimit ).EndInit();
            this.tabOptions.ResumeLayout( ESN.D( 7964 ) != 0 );
            this.tabSettings.ResumeLayout( ESN.D( 7968 ) != 0 );
            this.tabProxy.ResumeLayout( ESN.D( 7972 ) != 0 );
            this.ResumeLayout( ESN.D( 7976 ) != 0 );
        }
    }
}
