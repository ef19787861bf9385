/*
 * Implements a modal Windows Forms settings dialog: the constructor adds one tab per plugin
 * options view and preselects a tab by name, the Load handler fills the controls from Config, the
 * log level and the registry, and the OK handler validates every tab before writing everything
 * back. Values go out through Config.Save, the proxy and SMTP controls, and HKEY_CLASSES_ROOT for
 * the Explorer menu. Plugin pages are remembered in pluginControls so OK can validate them. The
 * shell-menu option depends on the process being elevated, and the UAC picture offers a restart to
 * get that.
 */
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.UI;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Dialog whose controls are built by InitializeComponent and filled by SettingsDialog_Load. It
    /// reports success only by setting DialogResult to OK in btnOk_Click; closing any other way
    /// leaves DialogResult at its default.
    /// </summary>
    public sealed class SettingsDialog : Form
    {
        IContainer components = null;
        TableLayoutPanel tlpnlOkCancel;
        Button btnCancel;
        Button btnOk;
        TabPage pageGeneral;
        GroupBox grpExcludes;
        TableLayoutPanel tlpnlExcludes;
        TextBox txtExcDir;
        TextBox txtExcExt;
        Label lblExcDir;
        Label lblExcExt;
        GroupBox grpLoggingSettings;
        ComboBox cmbLogLevel;
        Label lblLogLevel;
        PictureBox picShellMenu;
        CheckBox chkShellMenu;
        CheckBox chkWriteSettings;
        CheckBox chkDisplayBalloon;
        CheckBox chkUpdateDatabase;
        NumericUpDown numLogsDeleteAfter;
        Label lblDays;
        CheckBox chkLogsDeleteAfter;
        GroupBox grpHistorySettings;
        CheckBox chkTrackChanges;
        NumericUpDown numMaxHistory;
        Label lblMaxMb;
        CheckBox chkHistoryLimit;
        TabControl tabControl;
        TabPage pageProxySettings;
        ProxyForm ctlProxySettings;
        TabPage pageSmtpSettings;
        ServicePanel ctlSmtpSettings;

        /// <summary>
        /// Maps each plugin tab page that was added successfully to its hosted control, so
        /// btnOk_Click can validate each one and switch to the failing page.
        /// </summary>
        IDictionary<TabPage, UserControl> pluginControls = new Dictionary<TabPage, UserControl>();

        /// <summary>
        /// Builds the form, appends plugin tabs after the built-in pages, then selects selectedPage
        /// if one matches. A null optionsViews simply adds no plugin pages.
        /// </summary>
        public SettingsDialog(IEnumerable<IOptionsView> optionsViews, string selectedPage)
        {
            this.InitializeComponent();

            // load plugins into tab pages
            if (optionsViews != null)
            {
                foreach (IOptionsView view in optionsViews)
                {
                    // This call sits outside the try, so an exception thrown while getting a
                    // view's control is not caught here and leaves the constructor.
                    System.Windows.Forms.UserControl control = view.GetUserControl();
                    System.Windows.Forms.TabPage page = null;

                    try
                    {
                        // add as new tab page
                        page = new System.Windows.Forms.TabPage(control.Text);
                        page.Dock = System.Windows.Forms.DockStyle.Fill;
                        page.Padding = new System.Windows.Forms.Padding(4);
                        // The page name is the key that the selectedPage lookup below searches.
                        page.Name = view.PluginName;
                        page.Controls.Add(control);
                        page.Tag = control;
                        control.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.tabControl.TabPages.Add(page);
                        // The page is recorded only after it has been added to the tab control, so
                        // validation on OK only visits pages that are actually shown. If any step
                        // fails, the partly built page is disposed and the view is skipped.
                        this.pluginControls.Add(page, control);
                    }
                    catch (Exception)
                    {
                        // dispose
                        if (page != null && !page.IsDisposed)
                            page.Dispose();
                    }
                }
            }

            // Lookup first tries the exact name, then the name with a "plugin." prefix. For
            // example, "mail" tries "mail", then "plugin.mail". If neither matches, the tab
            // selected in InitializeComponent stays selected.
            if (!string.IsNullOrEmpty(selectedPage))
            {
                int index = this.tabControl.TabPages.IndexOfKey(selectedPage);

                if (index == -1)
                {
                    index = this.tabControl.TabPages.IndexOfKey("plugin." + selectedPage);

                    if (index != -1)
                        this.tabControl.SelectedIndex = index;
                }
                else
                {
                    this.tabControl.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// An elevated process can edit the shell menu, so the UAC picture is hidden. Otherwise the
        /// checkbox is disabled and the picture stays visible as the way to restart elevated.
        /// </summary>
        void SettingsDialog_Load(object sender, EventArgs e)
        {
            if (UacHelper.IsProcessElevated())
                this.picShellMenu.Visible = false;
            else
                this.chkShellMenu.Enabled = false;

            if (Config.HistoryLimit.HasValue)
            {
                this.chkHistoryLimit.Checked = true;
                // The stored limit is divided by 60 for display, e.g. 18000 becomes 300. The
                // result is capped at the control's Maximum.
                decimal historyLimit = Config.HistoryLimit.Value / 60;
                this.numMaxHistory.Value = historyLimit < this.numMaxHistory.Maximum ? historyLimit : this.numMaxHistory.Maximum;
            }
            else
            {
                this.chkHistoryLimit.Checked = false;
            }

            if (Config.LogsDeleteAfter.HasValue)
            {
                this.chkLogsDeleteAfter.Checked = true;
                // The stored age is in seconds and is shown in days, e.g. 2592000 / 60 / 60 / 24 =
                // 30. It is also capped at Maximum.
                decimal days = Config.LogsDeleteAfter.Value / 60 / 60 / 24;
                this.numLogsDeleteAfter.Value = days < this.numLogsDeleteAfter.Maximum ? days : this.numLogsDeleteAfter.Maximum;
            }
            else
            {
                this.chkLogsDeleteAfter.Checked = false;
            }

            this.chkWriteSettings.Checked = Config.WriteSettings;
            this.chkDisplayBalloon.Checked = Config.DisplayBalloon;
            this.chkUpdateDatabase.Checked = Config.UpdateDatabase;
            this.chkTrackChanges.Checked = Config.TrackChanges;
            this.txtExcExt.Text = string.Join(Environment.NewLine, Config.ExcludedExtensions);
            this.txtExcDir.Text = string.Join(Environment.NewLine, Config.ExcludedDirectories);

            // Combo indexes map to levels as 0 Off, 1 Info, 2 Debug, 3 Trace. Any other level
            // shows as Debug. btnOk_Click applies the reverse mapping.
            switch (Log.LogEventLevel)
            {
                case LogLevel.Trace:
                    this.cmbLogLevel.SelectedIndex = 3;
                    break;
                case LogLevel.Debug:
                    this.cmbLogLevel.SelectedIndex = 2;
                    break;
                case LogLevel.Info:
                    this.cmbLogLevel.SelectedIndex = 1;
                    break;
                case LogLevel.Off:
                    this.cmbLogLevel.SelectedIndex = 0;
                    break;
                default:
                    this.cmbLogLevel.SelectedIndex = 2;
                    break;
            }

            try
            {
                // The checkbox reflects only whether the context-menu key exists under
                // HKEY_CLASSES_ROOT.
                this.chkShellMenu.Checked = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Resources.SHELL_CONTEXT_MENU_KEY_PATH) != null;

                // check history limit
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Resources.DATABASE_FILE_KEY_PATH))
                {
                    if (key != null)
                    {
                        object value = key.GetValue(Resources.DATABASE_FILE_KEY_NAME);
                        if (value != null)
                        {
                            // check limit
                            int limit = int.MaxValue;
                            // A value that parses as an int replaces the spinner's Maximum and
                            // caps its Value. For example, "500" keeps a value of 300 and leaves
                            // both controls enabled, while "0" or a negative value disables both
                            // the checkbox and the spinner.
                            if (int.TryParse(value.ToString(), out limit))
                            {
                                // set limit
                                int maxHistory = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                                this.numMaxHistory.Maximum = maxHistory;
                                if (this.numMaxHistory.Value > maxHistory) this.numMaxHistory.Value = maxHistory;
                                this.numMaxHistory.Enabled = limit > 0;
                                this.chkHistoryLimit.Enabled = limit > 0;
                            }
                        }
                    }
                }
            }
            catch (SecurityException ex)
            {
                // Only security and access errors are caught. Each is logged, and the shell-menu
                // checkbox is disabled; other exceptions propagate out of Load.
                Log.Warn(ex, "Retrieving Size History Registry Key");
                this.chkShellMenu.Enabled = false;
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.Warn(ex, "Retrieving Size History Registry Key");
                this.chkShellMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the spinner usable only while its checkbox is ticked. It also runs when Load sets
        /// Checked to a different value.
        /// </summary>
        void chkHistoryLimit_CheckedChanged(object sender, EventArgs e)
        {
            this.numMaxHistory.Enabled = this.chkHistoryLimit.Checked;
        }

        void chkLogsDeleteAfter_CheckedChanged(object sender, EventArgs e)
        {
            this.numLogsDeleteAfter.Enabled = this.chkLogsDeleteAfter.Checked;
        }

        /// <summary>
        /// Validation runs before anything is saved: the SMTP page first, then each plugin page. On
        /// the first failure that tab is selected and the method returns without setting
        /// DialogResult, so the dialog stays open. The finally block restores the cursor on every
        /// path, including early returns.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // check if there is an error
                if (!this.ctlSmtpSettings.ValidateSettings())
                {
                    this.tabControl.SelectedIndex = this.tabControl.TabPages.IndexOfKey(this.pageSmtpSettings.Name);
                    return;
                }

                // check user controls
                foreach (KeyValuePair<TabPage, UserControl> pair in this.pluginControls)
                {
                    // ValidateChildren fires the Validating events of the plugin control's
                    // children and returns false if any of them cancels.
                    if (!pair.Value.ValidateChildren())
                    {
                        this.tabControl.SelectedTab = pair.Key;
                        return;
                    }
                }

                // get config values
                switch (cmbLogLevel.SelectedIndex)
                {
                    // The log level is applied to Log at once, and logLevel below is read back
                    // from Log.LogEventLevel, so this switch must run before that read.
                    case 0:
                        Log.LogEventLevel = LogLevel.Off;
                        break;
                    case 1:
                        Log.LogEventLevel = LogLevel.Info;
                        break;
                    case 2:
                        Log.LogEventLevel = LogLevel.Debug;
                        break;
                    case 3:
                        Log.LogEventLevel = LogLevel.Trace;
                        break;
                    default:
                        Log.LogEventLevel = LogLevel.Debug;
                        break;
                }
                bool? writeSettings = this.chkWriteSettings.Checked;
                bool? displayBalloon = this.chkDisplayBalloon.Checked;
                bool? updateDatabase = this.chkUpdateDatabase.Checked;
                bool? historyLimitEnabled = this.chkHistoryLimit.Checked;
                int? historyLimit = Convert.ToInt32(this.numMaxHistory.Value);
                bool? logsDeleteAfterEnabled = this.chkLogsDeleteAfter.Checked;
                int? logsDeleteAfter = Convert.ToInt32(this.numLogsDeleteAfter.Value);
                bool? unchangedOption = (bool?)null;
                bool? trackChanges = this.chkTrackChanges.Checked;
                string excludedExtensionsText = this.txtExcExt.Text.Trim();
                // Each line becomes one entry, and blank lines are dropped. Comparison ignores
                // case, so ".TMP" followed by ".tmp" keeps only the first. Only the whole text is
                // trimmed, so spaces inside a line remain part of that entry.
                HashSet<string> excludedExtensions = new HashSet<string>(excludedExtensionsText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
                string excludedDirectoriesText = this.txtExcDir.Text.Trim();
                HashSet<string> excludedDirectories = new HashSet<string>(excludedDirectoriesText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
                int? logLevel = (int)Log.LogEventLevel;
                DateTime? unchangedDate = null;
                bool? unchangedFlag = null;
                // Save takes fifteen positional arguments, so this order must match its parameter
                // list.
                Config.Save(writeSettings, displayBalloon, updateDatabase, historyLimitEnabled, historyLimit, logsDeleteAfterEnabled, logsDeleteAfter, unchangedOption, trackChanges, null, excludedExtensions, excludedDirectories, logLevel, unchangedDate, unchangedFlag);

                // Proxy settings go to their own file under the application base directory,
                // separate from Config.
                this.ctlProxySettings.SaveProxySettings(new PathHelper(ApplicationHelper.BaseDirectory).ProxySettingsFile);

                this.ctlSmtpSettings.SaveSettings();

                // Keys are written only when the box is ticked and the process is elevated. In
                // every other case the removal branch runs, including a non-elevated process whose
                // disabled box shows an existing menu. If deletion is refused, the error is
                // logged.
                if (this.chkShellMenu.Checked && UacHelper.IsProcessElevated())
                {
                    try
                    {
                        // Add context menu to explorer
                        using (Microsoft.Win32.RegistryKey menuKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(Resources.SHELL_CONTEXT_MENU_KEY_PATH))
                        {
                            // The key's default value is the menu caption, formatted with the
                            // product name. A second value holds the command, formatted with the
                            // executable path.
                            menuKey.SetValue(null, string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                Resources.SHELL_CONTEXT_MENU, ProductInfo.ProductName));
                            menuKey.SetValue(Resources.SHELL_COMMAND_KEY_NAME, string.Format(
                                System.Globalization.CultureInfo.InvariantCulture,
                                Resources.SHELL_COMMAND_MENU, Application.ExecutablePath));
                        }

                        // Associate Directory Monitor Setting files
                        using (Microsoft.Win32.RegistryKey fileTypeKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(Resources.DIRECTORY_MONITOR_SETTING_FILE_TYPE_KEY))
                        {
                            // Sets the default value of the setting-file type key to the launcher
                            // command, formatted with the executable path.
                            fileTypeKey.SetValue(null, string.Format(
                                System.Globalization.CultureInfo.InvariantCulture,
                                Resources.LAUNCHER, Application.ExecutablePath));
                        }
                    }
                    catch (SecurityException ex)
                    {
                        Log.Warn(ex, "Saving Shell Menu Registry Keys");
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.Warn(ex, "Saving Shell Menu Registry Keys");
                    }
                }
                else
                {
                    try
                    {
                        // remove context menu from explorer if exists
                        if (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Resources.SHELL_CONTEXT_MENU_KEY_PATH) != null)
                        {
                            try
                            {
                                // DeleteSubKeyTree throws ArgumentException if the key has
                                // disappeared since the check above, and that case is ignored.
                                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(Resources.SHELL_CONTEXT_MENU_KEY_PATH);
                            }
                            catch (ArgumentException)
                            {
                            }
                        }
                    }
                    catch (SecurityException ex)
                    {
                        Log.Warn(ex, "Checking/Deleting Shell Menu Registry Key");
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.Warn(ex, "Checking/Deleting Shell Menu Registry Key");
                    }
                }

                // Return Dialog Result as OK
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// btnCancel also has DialogResult Cancel and CausesValidation false, so the dialog can
        /// close without running validation on the other controls.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The second button, Cancel, is the default, so pressing Enter does not restart. Only an
        /// OK answer calls RestartElevated.
        /// </summary>
        void picShellMenu_Click(object sender, EventArgs e)
        {
            const System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
            const System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Information;
            const System.Windows.Forms.MessageBoxDefaultButton defaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button2;
            const System.Windows.Forms.MessageBoxOptions options = 0;
            const System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;

            if (System.Windows.Forms.MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.MSG_FEATURE_UAC, ProductInfo.ProductName), Resources.TITLE_FEATURE_UAC, buttons, icon, defaultButton, options) == result)
            {
                ApplicationHelper.RestartElevated();
            }
        }

        /// <summary>
        /// Disposes the components container if one exists, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, with layout suspended until the end, and applies
        /// localized properties from the form's resources keyed by control name. The defaults set
        /// here include a 30-day log age with a minimum of 7, a history value of 300 with a minimum
        /// of 1, and ticked boxes; SettingsDialog_Load overwrites them. Event handlers are wired
        /// here, including Load, the two CheckedChanged handlers, OK, Cancel and the UAC picture
        /// click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tlpnlOkCancel = new System.Windows.Forms.TableLayoutPanel();
            this.pageGeneral = new System.Windows.Forms.TabPage();
            this.grpExcludes = new System.Windows.Forms.GroupBox();
            this.tlpnlExcludes = new System.Windows.Forms.TableLayoutPanel();
            this.txtExcDir = new System.Windows.Forms.TextBox();
            this.txtExcExt = new System.Windows.Forms.TextBox();
            this.lblExcDir = new System.Windows.Forms.Label();
            this.lblExcExt = new System.Windows.Forms.Label();
            this.grpLoggingSettings = new System.Windows.Forms.GroupBox();
            this.cmbLogLevel = new System.Windows.Forms.ComboBox();
            this.lblLogLevel = new System.Windows.Forms.Label();
            this.picShellMenu = new System.Windows.Forms.PictureBox();
            this.chkShellMenu = new System.Windows.Forms.CheckBox();
            this.chkWriteSettings = new System.Windows.Forms.CheckBox();
            this.chkDisplayBalloon = new System.Windows.Forms.CheckBox();
            this.chkUpdateDatabase = new System.Windows.Forms.CheckBox();
            this.numLogsDeleteAfter = new System.Windows.Forms.NumericUpDown();
            this.lblDays = new System.Windows.Forms.Label();
            this.chkLogsDeleteAfter = new System.Windows.Forms.CheckBox();
            this.grpHistorySettings = new System.Windows.Forms.GroupBox();
            this.chkTrackChanges = new System.Windows.Forms.CheckBox();
            this.numMaxHistory = new System.Windows.Forms.NumericUpDown();
            this.lblMaxMb = new System.Windows.Forms.Label();
            this.chkHistoryLimit = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pageSmtpSettings = new System.Windows.Forms.TabPage();
            this.ctlSmtpSettings = new ServicePanel();
            this.pageProxySettings = new System.Windows.Forms.TabPage();
            this.ctlProxySettings = new SyroNor.DirectoryMonitor.Common.UI.ProxyForm();
            this.tlpnlOkCancel.SuspendLayout();
            this.pageGeneral.SuspendLayout();
            this.grpExcludes.SuspendLayout();
            this.tlpnlExcludes.SuspendLayout();
            this.grpLoggingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShellMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogsDeleteAfter)).BeginInit();
            this.grpHistorySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxHistory)).BeginInit();
            this.tabControl.SuspendLayout();
            this.pageSmtpSettings.SuspendLayout();
            this.pageProxySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tlpnlOkCancel
            // 
            resources.ApplyResources(this.tlpnlOkCancel, "tlpnlOkCancel");
            this.tlpnlOkCancel.CausesValidation = false;
            this.tlpnlOkCancel.Controls.Add(this.btnCancel, 0, 0);
            this.tlpnlOkCancel.Controls.Add(this.btnOk, 1, 0);
            this.tlpnlOkCancel.Name = "tlpnlOkCancel";
            // 
            // pageGeneral
            // 
            resources.ApplyResources(this.pageGeneral, "pageGeneral");
            this.pageGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.pageGeneral.Controls.Add(this.grpExcludes);
            this.pageGeneral.Controls.Add(this.grpLoggingSettings);
            this.pageGeneral.Controls.Add(this.grpHistorySettings);
            this.pageGeneral.Name = "pageGeneral";
            // 
            // grpExcludes
            // 
            resources.ApplyResources(this.grpExcludes, "grpExcludes");
            this.grpExcludes.Controls.Add(this.tlpnlExcludes);
            this.grpExcludes.Name = "grpExcludes";
            this.grpExcludes.TabStop = false;
            // 
            // tlpnlExcludes
            // 
            resources.ApplyResources(this.tlpnlExcludes, "tlpnlExcludes");
            this.tlpnlExcludes.Controls.Add(this.txtExcDir, 1, 1);
            this.tlpnlExcludes.Controls.Add(this.txtExcExt, 1, 0);
            this.tlpnlExcludes.Controls.Add(this.lblExcDir, 0, 1);
            this.tlpnlExcludes.Controls.Add(this.lblExcExt, 0, 0);
            this.tlpnlExcludes.Name = "tlpnlExcludes";
            // 
            // txtExcDir
            // 
            this.txtExcDir.AcceptsReturn = true;
            resources.ApplyResources(this.txtExcDir, "txtExcDir");
            this.txtExcDir.Name = "txtExcDir";
            // 
            // txtExcExt
            // 
            this.txtExcExt.AcceptsReturn = true;
            resources.ApplyResources(this.txtExcExt, "txtExcExt");
            this.txtExcExt.Name = "txtExcExt";
            // 
            // lblExcDir
            // 
            resources.ApplyResources(this.lblExcDir, "lblExcDir");
            this.lblExcDir.Name = "lblExcDir";
            // 
            // lblExcExt
            // 
            resources.ApplyResources(this.lblExcExt, "lblExcExt");
            this.lblExcExt.Name = "lblExcExt";
            // 
            // grpLoggingSettings
            // 
            resources.ApplyResources(this.grpLoggingSettings, "grpLoggingSettings");
            this.grpLoggingSettings.Controls.Add(this.cmbLogLevel);
            this.grpLoggingSettings.Controls.Add(this.lblLogLevel);
            this.grpLoggingSettings.Controls.Add(this.picShellMenu);
            this.grpLoggingSettings.Controls.Add(this.chkShellMenu);
            this.grpLoggingSettings.Controls.Add(this.chkWriteSettings);
            this.grpLoggingSettings.Controls.Add(this.chkDisplayBalloon);
            this.grpLoggingSettings.Controls.Add(this.chkUpdateDatabase);
            this.grpLoggingSettings.Controls.Add(this.numLogsDeleteAfter);
            this.grpLoggingSettings.Controls.Add(this.lblDays);
            this.grpLoggingSettings.Controls.Add(this.chkLogsDeleteAfter);
            this.grpLoggingSettings.Name = "grpLoggingSettings";
            this.grpLoggingSettings.TabStop = false;
            // 
            // cmbLogLevel
            // 
            resources.ApplyResources(this.cmbLogLevel, "cmbLogLevel");
            this.cmbLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogLevel.FormattingEnabled = true;
            this.cmbLogLevel.Items.AddRange(new object[] {
            resources.GetString("cmbLogLevel.Items"),
            resources.GetString("cmbLogLevel.Items1"),
            resources.GetString("cmbLogLevel.Items2"),
            resources.GetString("cmbLogLevel.Items3")});
            this.cmbLogLevel.Name = "cmbLogLevel";
            // 
            // lblLogLevel
            // 
            resources.ApplyResources(this.lblLogLevel, "lblLogLevel");
            this.lblLogLevel.Name = "lblLogLevel";
            // 
            // picShellMenu
            // 
            resources.ApplyResources(this.picShellMenu, "picShellMenu");
            this.picShellMenu.Image = Resources.uac;
            this.picShellMenu.Name = "picShellMenu";
            this.picShellMenu.TabStop = false;
            this.picShellMenu.Click += new System.EventHandler(this.picShellMenu_Click);
            // 
            // chkShellMenu
            // 
            resources.ApplyResources(this.chkShellMenu, "chkShellMenu");
            this.chkShellMenu.Name = "chkShellMenu";
            this.chkShellMenu.UseVisualStyleBackColor = true;
            // 
            // chkWriteSettings
            // 
            resources.ApplyResources(this.chkWriteSettings, "chkWriteSettings");
            this.chkWriteSettings.Name = "chkWriteSettings";
            this.chkWriteSettings.UseVisualStyleBackColor = true;
            // 
            // chkDisplayBalloon
            // 
            resources.ApplyResources(this.chkDisplayBalloon, "chkDislayBalloon");
            this.chkDisplayBalloon.Name = "chkDislayBalloon";
            this.chkDisplayBalloon.UseVisualStyleBackColor = true;
            // 
            // chkUpdateDatabase
            // 
            resources.ApplyResources(this.chkUpdateDatabase, "chkUpdateDatabase");
            this.chkUpdateDatabase.Name = "chkUpdateDatabase";
            this.chkUpdateDatabase.UseVisualStyleBackColor = true;
            // 
            // numLogsDeleteAfter
            // 
            resources.ApplyResources(this.numLogsDeleteAfter, "numLogsDeleteAfter");
            this.numLogsDeleteAfter.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.numLogsDeleteAfter.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numLogsDeleteAfter.Name = "numLogsDeleteAfter";
            this.numLogsDeleteAfter.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.Name = "lblDays";
            // 
            // chkLogsDeleteAfter
            // 
            resources.ApplyResources(this.chkLogsDeleteAfter, "chkLogsDeleteAfter");
            this.chkLogsDeleteAfter.Checked = true;
            this.chkLogsDeleteAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLogsDeleteAfter.Name = "chkLogsDeleteAfter";
            this.chkLogsDeleteAfter.UseVisualStyleBackColor = true;
            this.chkLogsDeleteAfter.CheckedChanged += new System.EventHandler(this.chkLogsDeleteAfter_CheckedChanged);
            // 
            // grpHistorySettings
            // 
            resources.ApplyResources(this.grpHistorySettings, "grpHistorySettings");
            this.grpHistorySettings.Controls.Add(this.chkTrackChanges);
            this.grpHistorySettings.Controls.Add(this.numMaxHistory);
            this.grpHistorySettings.Controls.Add(this.lblMaxMb);
            this.grpHistorySettings.Controls.Add(this.chkHistoryLimit);
            this.grpHistorySettings.Name = "grpHistorySettings";
            this.grpHistorySettings.TabStop = false;
            // 
            // chkTrackChanges
            // 
            resources.ApplyResources(this.chkTrackChanges, "chkTrackChanges");
            this.chkTrackChanges.Checked = true;
            this.chkTrackChanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTrackChanges.Name = "chkTrackChanges";
            this.chkTrackChanges.UseVisualStyleBackColor = true;
            // 
            // numMaxHistory
            // 
            resources.ApplyResources(this.numMaxHistory, "numMaxHistory");
            this.numMaxHistory.Maximum = new decimal(new int[] {
            -973078528,
            -398739227,
            54210108,
            0});
            this.numMaxHistory.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxHistory.Name = "numMaxHistory";
            this.numMaxHistory.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // lblMaxMb
            // 
            resources.ApplyResources(this.lblMaxMb, "lblMaxMb");
            this.lblMaxMb.Name = "lblMaxMb";
            // 
            // chkHistoryLimit
            // 
            resources.ApplyResources(this.chkHistoryLimit, "chkHistoryLimit");
            this.chkHistoryLimit.Checked = true;
            this.chkHistoryLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHistoryLimit.Name = "chkHistoryLimit";
            this.chkHistoryLimit.UseVisualStyleBackColor = true;
            this.chkHistoryLimit.CheckedChanged += new System.EventHandler(this.chkHistoryLimit_CheckedChanged);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.pageGeneral);
            this.tabControl.Controls.Add(this.pageSmtpSettings);
            this.tabControl.Controls.Add(this.pageProxySettings);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // pageSmtpSettings
            // 
            resources.ApplyResources(this.pageSmtpSettings, "pageSmtpSettings");
            this.pageSmtpSettings.BackColor = System.Drawing.SystemColors.Control;
            this.pageSmtpSettings.Controls.Add(this.ctlSmtpSettings);
            this.pageSmtpSettings.Name = "pageSmtpSettings";
            // 
            // ctlSmtpSettings
            // 
            resources.ApplyResources(this.ctlSmtpSettings, "ctlSmtpSettings");
            this.ctlSmtpSettings.Name = "ctlSmtpSettings";
            // 
            // pageProxySettings
            // 
            resources.ApplyResources(this.pageProxySettings, "pageProxySettings");
            this.pageProxySettings.BackColor = System.Drawing.SystemColors.Control;
            this.pageProxySettings.Controls.Add(this.ctlProxySettings);
            this.pageProxySettings.Name = "pageProxySettings";
            // 
            // ctlProxySettings
            // 
            resources.ApplyResources(this.ctlProxySettings, "ctlProxySettings");
            this.ctlProxySettings.Name = "ctlProxySettings";
            // 
            // SettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.tlpnlOkCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.tlpnlOkCancel.ResumeLayout(false);
            this.pageGeneral.ResumeLayout(false);
            this.grpExcludes.ResumeLayout(false);
            this.tlpnlExcludes.ResumeLayout(false);
            this.tlpnlExcludes.PerformLayout();
            this.grpLoggingSettings.ResumeLayout(false);
            this.grpLoggingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShellMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogsDeleteAfter)).EndInit();
            this.grpHistorySettings.ResumeLayout(false);
            this.grpHistorySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxHistory)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.pageSmtpSettings.ResumeLayout(false);
            this.pageProxySettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
