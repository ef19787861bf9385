/*
 * Builds an options dialog. The constructor lays out the designer controls, adds one tab per
 * plugin options view and can preselect a tab by name. When OK is clicked, the alerts page is
 * validated first, then each plugin page in turn. Only if all of them pass are the general-tab
 * values turned into log level, notification, idle and skip-path settings and passed to Config.D.
 * Proxy saving, alert saving and shell registry changes follow. Plugin tabs are kept in
 * optionPages so the OK handler can validate them later.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Common.UI;
    using Microsoft.Win32;

    public sealed partial class OptionsForm : Form
    {
        private static string sharedText;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button cancelButton;
        private Button okButton;
        private TabPage tabGeneral;
        private GroupBox gbIdleFilter;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox skipFilepathsTextbox;
        private TextBox skipIdleTextBox;
        private Label label2;
        private Label label5;
        private GroupBox gbAppearance;
        private ComboBox cbNotificationLogLevel;
        private Label label4;
        private PictureBox pbAdminRequired;
        private CheckBox cbShellContextMenu;
        private CheckBox cbNotifyAutoImport;
        private CheckBox cbNotifyAutoRun;
        private CheckBox cbNotifyAutoBackup;
        private NumericUpDown nudNotificationTemporaryDisable;
        private Label label3;
        private CheckBox cbNotificationsTemporaryDisable;
        private GroupBox gbMisc;
        private CheckBox cbAutomaticallySyncTime;
        private NumericUpDown nudMisc;
        private Label label1;
        private CheckBox cbMisc;
        private TabControl tabControl1;
        private TabPage tabProxy;
        private ProxyForm proxy;
        private TabPage tabAlerts;
        private AOI alerts;
        /// <summary>
        /// Maps each plugin tab to the user control it hosts. The constructor fills it only for
        /// pages built without an exception, and okButton_Click walks it to validate those
        /// controls.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> optionPages = new Dictionary<TabPage, UserControl>();

        public OptionsForm(IEnumerable<IOptionsView> optionsViews, string selectedTab)
        {
            // Must run first, because tabControl1 and the built-in tabs exist only after this
            // call, and plugin tabs are added after them.
            this.InitializeComponent();
            if (optionsViews != null)
            {
                foreach (IOptionsView optionsView in optionsViews)
                {
                    UserControl control = optionsView.GetUserControl();
                    TabPage page = null;
                    // If building or adding a page throws, the page made so far is disposed unless
                    // it already is, and the loop moves to the next view. One failing plugin
                    // control therefore does not stop the dialog from opening.
                    try
                    {
                        page = new TabPage(control.Text);
                        page.Dock = (DockStyle)GSI.D(7956);
                        page.Padding = new Padding(GSI.D(7960));
                        page.Name = optionsView.PluginName;
                        page.Controls.Add(control);
                        page.Tag = control;
                        control.Dock = (DockStyle)GSI.D(7964);
                        this.tabControl1.TabPages.Add(page);
                        this.optionPages.Add(page, control);
                    }
                    catch (Exception)
                    {
                        if (page != null)
                        {
                            if (!page.IsDisposed)
                            {
                                page.Dispose();
                            }
                        }
                    }
                }
            }
            // Tabs are looked up by page Name, and plugin pages are named after PluginName. If the
            // first lookup gives the GSI.D(7968) value, a key built by XCI.D from a fixed string
            // and selectedTab is tried instead. The selection changes only if that result differs
            // from GSI.D(7972). A null or empty selectedTab keeps the designer's selection.
            if (!string.IsNullOrEmpty(selectedTab))
            {
                int index = this.tabControl1.TabPages.IndexOfKey(selectedTab);
                if (index == GSI.D(7968))
                {
                    index = this.tabControl1.TabPages.IndexOfKey(XCI.D(CSI.D(43632), selectedTab));
                    if (index != GSI.D(7972))
                    {
                        this.tabControl1.SelectedIndex = index;
                    }
                }
                else
                {
                    this.tabControl1.SelectedIndex = index;
                }
            }
        }

        private void cbMisc_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the numeric box usable only while its checkbox is ticked; this handler is
            // hooked to CheckedChanged in InitializeComponent.
            this.nudMisc.Enabled = this.cbMisc.Checked;
        }

        private void cbNotificationsTemporaryDisable_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing as cbMisc: the delay box follows its checkbox.
            this.nudNotificationTemporaryDisable.Enabled = this.cbNotificationsTemporaryDisable.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the default cursor on every exit, including the early
                // returns when validation fails.
                this.Cursor = Cursors.WaitCursor;
                // Validation order is the alerts page first, then each plugin page. The first
                // failure switches to its tab and returns before anything is saved or the dialog
                // closes.
                if (!this.alerts.D())
                {
                    this.tabControl1.SelectedIndex = this.tabControl1.TabPages.IndexOfKey(this.tabAlerts.Name);
                    return;
                }

                foreach (var page in this.optionPages)
                {
                    if (!page.Value.ValidateChildren())
                    {
                        this.tabControl1.SelectedTab = page.Key;
                        return;
                    }
                }

                LogLevel logLevel;
                // The combo is filled with four resource strings, so indices 0 to 3 each pick a
                // level. Any other index, such as -1 when nothing is selected, falls to the
                // default level.
                switch (this.cbNotificationLogLevel.SelectedIndex)
                {
                    case 0:
                        logLevel = (LogLevel)GSI.D(7532);
                        break;
                    case 1:
                        logLevel = (LogLevel)GSI.D(7536);
                        break;
                    case 2:
                        logLevel = (LogLevel)GSI.D(7540);
                        break;
                    case 3:
                        logLevel = (LogLevel)GSI.D(7544);
                        break;
                    default:
                        logLevel = (LogLevel)GSI.D(7548);
                        break;
                }
                // Log is set before the settings call so that LogLevelInt below reads back the
                // level just chosen.
                Log.LogEventLevel = logLevel;

                bool? notifyAutoImport = new bool?(this.cbNotifyAutoImport.Checked);
                bool? notifyAutoRun = new bool?(this.cbNotifyAutoRun.Checked);
                bool? notifyAutoBackup = new bool?(this.cbNotifyAutoBackup.Checked);
                bool? miscEnabled = new bool?(this.cbMisc.Checked);
                int? miscValue = new int?((int)this.nudMisc.Value);
                bool? temporaryDisable = new bool?(this.cbNotificationsTemporaryDisable.Checked);
                int? temporaryDisableValue = new int?((int)this.nudNotificationTemporaryDisable.Value);
                bool? unsetOption = null;
                bool? syncTime = new bool?(this.cbAutomaticallySyncTime.Checked);
                // Each list box is trimmed as a whole, split on Environment.NewLine with blank
                // lines dropped, and put into a case-insensitive set. Example on Windows: "
                // a.txt\r\n\r\nA.TXT\r\n b " trims to "a.txt\r\n\r\nA.TXT\r\n b", splits to
                // "a.txt", "A.TXT" and " b", and yields a set of two entries. Spaces inside the
                // text, like the one before b, are kept.
                var stIdleTxt = this.skipIdleTextBox.Text.Trim() ?? "";
                var arIdleTxt = stIdleTxt.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries) ?? new string[] { };
                var hsIdleTxt = new HashSet<string>(arIdleTxt, StringComparer.OrdinalIgnoreCase) ?? new HashSet<string>();
                var stSkipTxt = this.skipFilepathsTextbox.Text.Trim() ?? "";
                var arSkipTxt = stSkipTxt.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries) ?? new string[] { };
                var hsSkipTxt = new HashSet<string>(arSkipTxt, StringComparer.OrdinalIgnoreCase) ?? new HashSet<string>();
                int? LogLevelInt = new int?((int)Log.LogEventLevel);
                DateTime? dt = null;
                bool? lastOption = null;

                // This is a positional call, so the argument order matters. The tenth argument,
                // unsetOption, dt and lastOption are passed as null.
                SyroNor.DirectoryMonitor.UI.Config.D(notifyAutoImport, notifyAutoRun, notifyAutoBackup, miscEnabled, miscValue, temporaryDisable, temporaryDisableValue, unsetOption, syncTime, null, hsIdleTxt, hsSkipTxt, LogLevelInt, dt, lastOption);

                // Runs only if Config.D returns without throwing. An exception from any save step
                // escapes the handler, so the dialog result is not set and the form does not
                // close; the finally block still resets the cursor.
                this.proxy.SaveProxySettings(new PathHelper(UPI.b_).ProxySettingsFile);
                this.alerts.qc();

                // Explorer Integration
                if (this.cbShellContextMenu.Checked && SyroNor.Utility.UacHelper.IsProcessElevated())
                {
                    // Reached only when the box is ticked and the process is elevated. If the box
                    // is ticked without elevation, the else branch runs and tries to remove the
                    // key instead.
                    try
                    {
                        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(CSI.D(41873)))
                        {
                            // The key's default value is the localized menu text with the product
                            // name. The named value and the second key's default are formatted
                            // from Application.ExecutablePath with the invariant culture.
                            key.SetValue(null, string.Format(System.Globalization.CultureInfo.CurrentCulture, YPI.SHELL_CONTEXT_MENU, ProductInfo.ProductName));
                            key.SetValue(CSI.D(42166), string.Format(System.Globalization.CultureInfo.InvariantCulture, CSI.D(42175), Application.ExecutablePath));
                        }

                        using (RegistryKey commandKey = Registry.ClassesRoot.CreateSubKey(CSI.D(42186)))
                        {
                            commandKey.SetValue(null, string.Format(System.Globalization.CultureInfo.InvariantCulture, CSI.D(42267), Application.ExecutablePath));
                        }
                    }
                    catch (System.Security.SecurityException se)
                    {
                        // Registry security and access errors are only logged as warnings, so the
                        // dialog still sets its result and closes.
                        Log.Warn(se, CSI.D(42302), new object[GSI.D(7600)]);
                    }
                    catch (UnauthorizedAccessException uae)
                    {
                        Log.Warn(uae, CSI.D(42302), new object[GSI.D(7604)]);
                    }
                }
                else
                {
                    // Only need to remove the sub-key.
                    try
                    {
                        // The existence check skips the delete when the key is absent. An
                        // ArgumentException from DeleteSubKeyTree is also ignored, so removal is
                        // best effort.
                        if (Registry.ClassesRoot.OpenSubKey(CSI.D(41873)) != null)
                        {
                            try { Registry.ClassesRoot.DeleteSubKeyTree(CSI.D(41873)); }
                            catch (ArgumentException) { }
                        }
                    }
                    catch (System.Security.SecurityException se)
                    {
                        Log.Warn(se, CSI.D(42415), new object[GSI.D(7608)]);
                    }
                    catch (UnauthorizedAccessException uae)
                    {
                        Log.Warn(uae, CSI.D(42415), new object[GSI.D(7612)]);
                    }
                }

                // Set only after every save step above has finished, so the caller sees this
                // result only for a completed save.
                this.DialogResult = (DialogResult)GSI.D(7616);
                this.Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The designer also gives cancelButton a DialogResult and makes it the form's
            // CancelButton, so pressing Esc closes the form the same way.
            this.Close();
        }

        private void pbAdminRequired_Click(object sender, EventArgs e)
        {
            // Shows the elevation prompt built from the product name. UPI.D() is called only when
            // the answer equals the GSI.D(7644) result.
            if (MessageBox.Show(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, YPI.MSG_FEATURE_UAC, ProductInfo.ProductName), YPI.TITLE_FEATURE_UAC,
                (MessageBoxButtons)GSI.D(7628), (MessageBoxIcon)GSI.D(7632), (MessageBoxDefaultButton)GSI.D(7636), (MessageBoxOptions)GSI.D(7640)) == (DialogResult)GSI.D(7644))
            {
                bool afterRelaunch = UPI.D();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layouts are suspended while controls are created, placed and given text through
        /// ApplyResources, nested, and wired to handlers; they are resumed at the end. The numeric
        /// boxes' limits and values use the decimal(int[]) constructor, which reads the low, middle
        /// and high 32-bit words plus a flags word. Load is hooked to D.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(Type.GetTypeFromHandle(BQI.D()));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.gbIdleFilter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.skipFilepathsTextbox = new System.Windows.Forms.TextBox();
            this.skipIdleTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gbAppearance = new System.Windows.Forms.GroupBox();
            this.cbNotificationLogLevel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pbAdminRequired = new System.Windows.Forms.PictureBox();
            this.cbShellContextMenu = new System.Windows.Forms.CheckBox();
            this.cbNotifyAutoImport = new System.Windows.Forms.CheckBox();
            this.cbNotifyAutoRun = new System.Windows.Forms.CheckBox();
            this.cbNotifyAutoBackup = new System.Windows.Forms.CheckBox();
            this.nudNotificationTemporaryDisable = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cbNotificationsTemporaryDisable = new System.Windows.Forms.CheckBox();
            this.gbMisc = new System.Windows.Forms.GroupBox();
            this.cbAutomaticallySyncTime = new System.Windows.Forms.CheckBox();
            this.nudMisc = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMisc = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAlerts = new System.Windows.Forms.TabPage();
            this.alerts = new AOI();
            this.tabProxy = new System.Windows.Forms.TabPage();
            this.proxy = new SyroNor.DirectoryMonitor.Common.UI.ProxyForm();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.gbIdleFilter.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdminRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNotificationTemporaryDisable)).BeginInit();
            this.gbMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMisc)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabAlerts.SuspendLayout();
            this.tabProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, CSI.D(17197));
            this.cancelButton.CausesValidation = GSI.D(7648) != 0;
            this.cancelButton.DialogResult = (DialogResult)GSI.D(7652);
            this.cancelButton.Name = CSI.D(17197);
            this.cancelButton.UseVisualStyleBackColor = GSI.D(7656) != 0;
            this.cancelButton.Click += this.cancelButton_Click;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, CSI.D(17222));
            this.okButton.Name = CSI.D(17222);
            this.okButton.UseVisualStyleBackColor = GSI.D(7660) != 0;
            this.okButton.Click += this.okButton_Click;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, CSI.D(17150));
            this.tableLayoutPanel1.CausesValidation = GSI.D(7664) != 0;
            this.tableLayoutPanel1.Controls.Add(this.cancelButton, GSI.D(7668), GSI.D(7672));
            this.tableLayoutPanel1.Controls.Add(this.okButton, GSI.D(7676), GSI.D(7680));
            this.tableLayoutPanel1.Name = CSI.D(17150);
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, CSI.D(20060));
            this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeneral.Controls.Add(this.gbIdleFilter);
            this.tabGeneral.Controls.Add(this.gbAppearance);
            this.tabGeneral.Controls.Add(this.gbMisc);
            this.tabGeneral.Name = CSI.D(20060);
            // 
            // gbIdleFilter
            // 
            resources.ApplyResources(this.gbIdleFilter, CSI.D(20083));
            this.gbIdleFilter.Controls.Add(this.tableLayoutPanel2);
            this.gbIdleFilter.Name = CSI.D(20083);
            this.gbIdleFilter.TabStop = GSI.D(7684) != 0;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, CSI.D(20114));
            this.tableLayoutPanel2.Controls.Add(this.skipFilepathsTextbox, GSI.D(7688), GSI.D(7692));
            this.tableLayoutPanel2.Controls.Add(this.skipIdleTextBox, GSI.D(7696), GSI.D(7700));
            this.tableLayoutPanel2.Controls.Add(this.label2, GSI.D(7704), GSI.D(7708));
            this.tableLayoutPanel2.Controls.Add(this.label5, GSI.D(7712), GSI.D(7716));
            this.tableLayoutPanel2.Name = CSI.D(20114);
            // 
            // skipFilepathsTextbox
            // 
            this.skipFilepathsTextbox.AcceptsReturn = GSI.D(7720) != 0;
            resources.ApplyResources(this.skipFilepathsTextbox, CSI.D(19141));
            this.skipFilepathsTextbox.Name = CSI.D(19141);
            // 
            // skipIdleTextBox
            // 
            this.skipIdleTextBox.AcceptsReturn = GSI.D(7724) != 0;
            resources.ApplyResources(this.skipIdleTextBox, CSI.D(19227));
            this.skipIdleTextBox.Name = CSI.D(19227);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, CSI.D(19100));
            this.label2.Name = CSI.D(19100);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, CSI.D(19186));
            this.label5.Name = CSI.D(19186);
            // 
            // gbAppearance
            // 
            resources.ApplyResources(this.gbAppearance, CSI.D(42538));
            this.gbAppearance.Controls.Add(this.cbNotificationLogLevel);
            this.gbAppearance.Controls.Add(this.label4);
            this.gbAppearance.Controls.Add(this.pbAdminRequired);
            this.gbAppearance.Controls.Add(this.cbShellContextMenu);
            this.gbAppearance.Controls.Add(this.cbNotifyAutoImport);
            this.gbAppearance.Controls.Add(this.cbNotifyAutoRun);
            this.gbAppearance.Controls.Add(this.cbNotifyAutoBackup);
            this.gbAppearance.Controls.Add(this.nudNotificationTemporaryDisable);
            this.gbAppearance.Controls.Add(this.label3);
            this.gbAppearance.Controls.Add(this.cbNotificationsTemporaryDisable);
            this.gbAppearance.Name = CSI.D(42538);
            this.gbAppearance.TabStop = GSI.D(7728) != 0;
            // 
            // cbNotificationLogLevel
            // 
            resources.ApplyResources(this.cbNotificationLogLevel, CSI.D(42569));
            this.cbNotificationLogLevel.DropDownStyle = (ComboBoxStyle)GSI.D(7732);
            this.cbNotificationLogLevel.FormattingEnabled = GSI.D(7736) != 0;
            this.cbNotificationLogLevel.Items.AddRange(new object[] { resources.GetString(CSI.D(42618)), resources.GetString(CSI.D(42679)), resources.GetString(CSI.D(42742)), resources.GetString(CSI.D(42805))});
            this.cbNotificationLogLevel.Name = CSI.D(42569);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, CSI.D(42868));
            this.label4.Name = CSI.D(42868);
            // 
            // pbAdminRequired
            // 
            resources.ApplyResources(this.pbAdminRequired, CSI.D(42911));
            this.pbAdminRequired.Image = global::A.YPI.uac;
            this.pbAdminRequired.Name = CSI.D(42911);
            this.pbAdminRequired.TabStop = GSI.D(7760) != 0;
            this.pbAdminRequired.Click += this.pbAdminRequired_Click;
            // 
            // cbShellContextMenu
            // 
            resources.ApplyResources(this.cbShellContextMenu, CSI.D(42948));
            this.cbShellContextMenu.Name = CSI.D(42948);
            this.cbShellContextMenu.UseVisualStyleBackColor = GSI.D(7764) != 0;
            // 
            // cbNotifyAutoImport
            // 
            resources.ApplyResources(this.cbNotifyAutoImport, CSI.D(42997));
            this.cbNotifyAutoImport.Name = CSI.D(42997);
            this.cbNotifyAutoImport.UseVisualStyleBackColor = GSI.D(7768) != 0;
            // 
            // cbNotifyAutoRun
            // 
            resources.ApplyResources(this.cbNotifyAutoRun, CSI.D(43042));
            this.cbNotifyAutoRun.Name = CSI.D(43042);
            this.cbNotifyAutoRun.UseVisualStyleBackColor = GSI.D(7772) != 0;
            // 
            // cbNotifyAutoBackup
            // 
            resources.ApplyResources(this.cbNotifyAutoBackup, CSI.D(43087));
            this.cbNotifyAutoBackup.Name = CSI.D(43087);
            this.cbNotifyAutoBackup.UseVisualStyleBackColor = GSI.D(7776) != 0;
            // 
            // nudNotificationTemporaryDisable
            // 
            resources.ApplyResources(this.nudNotificationTemporaryDisable, CSI.D(43126));
            int[] disableMaximumBits = new int[GSI.D(7780)];
            disableMaximumBits[GSI.D(7784)] = GSI.D(7788);
            this.nudNotificationTemporaryDisable.Maximum = new decimal(disableMaximumBits);
            int[] disableMinimumBits = new int[GSI.D(7792)];
            disableMinimumBits[GSI.D(7796)] = GSI.D(7800);
            this.nudNotificationTemporaryDisable.Minimum = new decimal(disableMinimumBits);
            this.nudNotificationTemporaryDisable.Name = CSI.D(43126);
            int[] disableValueBits = new int[GSI.D(7804)];
            disableValueBits[GSI.D(7808)] = GSI.D(7812);
            this.nudNotificationTemporaryDisable.Value = new decimal(disableValueBits);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, CSI.D(43181));
            this.label3.Name = CSI.D(43181);
            // 
            // cbNotificationsTemporaryDisable
            // 
            resources.ApplyResources(this.cbNotificationsTemporaryDisable, CSI.D(43202));
            this.cbNotificationsTemporaryDisable.Checked = GSI.D(7816) != 0;
            this.cbNotificationsTemporaryDisable.CheckState = (CheckState)GSI.D(7820);
            this.cbNotificationsTemporaryDisable.Name = CSI.D(43202);
            this.cbNotificationsTemporaryDisable.UseVisualStyleBackColor = GSI.D(7824) != 0;
            this.cbNotificationsTemporaryDisable.CheckedChanged += this.cbNotificationsTemporaryDisable_CheckedChanged;
            // 
            // gbMisc
            // 
            resources.ApplyResources(this.gbMisc, CSI.D(43249));
            this.gbMisc.Controls.Add(this.cbAutomaticallySyncTime);
            this.gbMisc.Controls.Add(this.nudMisc);
            this.gbMisc.Controls.Add(this.label1);
            this.gbMisc.Controls.Add(this.cbMisc);
            this.gbMisc.Name = CSI.D(43249);
            this.gbMisc.TabStop = GSI.D(7828) != 0;
            // 
            // cbAutomaticallySyncTime
            // 
            resources.ApplyResources(this.cbAutomaticallySyncTime, CSI.D(43286));
            this.cbAutomaticallySyncTime.Checked = GSI.D(7832) != 0;
            this.cbAutomaticallySyncTime.CheckState = (CheckState)GSI.D(7836);
            this.cbAutomaticallySyncTime.Name = CSI.D(43286);
            this.cbAutomaticallySyncTime.UseVisualStyleBackColor = GSI.D(7840) != 0;
            // 
            // nudMisc
            // 
            resources.ApplyResources(this.nudMisc, CSI.D(43329));
            int[] miscMaximumBits = new int[GSI.D(7844)];
            miscMaximumBits[GSI.D(7848)] = GSI.D(7852);
            this.nudMisc.Maximum = new decimal(miscMaximumBits);
            int[] miscMinimumBits = new int[GSI.D(7856)];
            miscMinimumBits[GSI.D(7860)] = GSI.D(7864);
            this.nudMisc.Minimum = new decimal(miscMinimumBits);
            this.nudMisc.Name = CSI.D(43329);
            int[] miscValueBits = new int[GSI.D(7868)];
            miscValueBits[GSI.D(7872)] = GSI.D(7876);
            this.nudMisc.Value = new decimal(miscValueBits);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, CSI.D(43384));
            this.label1.Name = CSI.D(43384);
            // 
            // cbMisc
            // 
            resources.ApplyResources(this.cbMisc, CSI.D(43411));
            this.cbMisc.Checked = GSI.D(7880) != 0;
            this.cbMisc.CheckState = (CheckState)GSI.D(7884);
            this.cbMisc.Name = CSI.D(43411);
            this.cbMisc.UseVisualStyleBackColor = GSI.D(7888) != 0;
            this.cbMisc.CheckedChanged += this.cbMisc_CheckedChanged;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, CSI.D(43450));
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabAlerts);
            this.tabControl1.Controls.Add(this.tabProxy);
            this.tabControl1.Name = CSI.D(43450);
            this.tabControl1.SelectedIndex = GSI.D(7892);
            // 
            // tabAlerts
            // 
            resources.ApplyResources(this.tabAlerts, CSI.D(43485));
            this.tabAlerts.BackColor = System.Drawing.SystemColors.Control;
            this.tabAlerts.Controls.Add(this.alerts);
            this.tabAlerts.Name = CSI.D(43485);
            // 
            // Alerts
            // 
            resources.ApplyResources(this.alerts, CSI.D(43514));
            this.alerts.Name = CSI.D(43514);
            // 
            // tabProxy
            // 
            resources.ApplyResources(this.tabProxy, CSI.D(43551));
            this.tabProxy.BackColor = System.Drawing.SystemColors.Control;
            this.tabProxy.Controls.Add(this.proxy);
            this.tabProxy.Name = CSI.D(43551);
            // 
            // Proxy
            // 
            resources.ApplyResources(this.proxy, CSI.D(43576));
            ((Control)this.proxy).Name = CSI.D(43576);
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, CSI.D(9336));
            this.AutoScaleMode = (AutoScaleMode)GSI.D(7896);
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = GSI.D(7900) != 0;
            this.MinimizeBox = GSI.D(7904) != 0;
            this.Name = CSI.D(43609);
            this.ShowIcon = GSI.D(7908) != 0;
            this.ShowInTaskbar = GSI.D(7912) != 0;
            this.Load += this.D;
            this.tableLayoutPanel1.ResumeLayout(GSI.D(7916) != 0);
            this.tabGeneral.ResumeLayout(GSI.D(7920) != 0);
            this.gbIdleFilter.ResumeLayout(GSI.D(7924) != 0);
            this.tableLayoutPanel2.ResumeLayout(GSI.D(7928) != 0);
            this.tableLayoutPanel2.PerformLayout();
            this.gbAppearance.ResumeLayout(GSI.D(7932) != 0);
            this.gbAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdminRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNotificationTemporaryDisable)).EndInit();
            this.gbMisc.ResumeLayout(GSI.D(7936) != 0);
            this.gbMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMisc)).EndInit();
            this.tabControl1.ResumeLayout(GSI.D(7940) != 0);
            this.tabAlerts.ResumeLayout(GSI.D(7944) != 0);
            this.tabProxy.ResumeLayout(GSI.D(7948) != 0);
            this.ResumeLayout(GSI.D(7952) != 0);
        }
    }
}
