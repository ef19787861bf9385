/*
 * A tabbed settings dialog that collects logging, log-file retention, update-check, ignored-item,
 * proxy and source-notification choices, plus an Explorer context-menu option. The constructor
 * builds the controls and can preselect a tab. OK is the only path that applies anything: it
 * validates the sources control and then each plugin page, stopping at the first failure. It then
 * hands the collected values to Config.Save, passes the proxy form on, applies the notification
 * action, and writes or deletes the context-menu registry keys before closing. Cancel discards
 * every edit by closing with DialogResult.Cancel.
 */
namespace MonitorForms
{
    using SyroNor.Core.Logging;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Common.UI;
    using SyroNor.DirectoryMonitor.UI;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using System.Text;
    using System.Windows.Forms;
    using System.Linq;
    using SyroNor.Core.Plugin.Contracts.Views;


    public sealed partial class SettingsDialog : Form
    {
        private static string cachedResourceText;

        private readonly IEnumerable<IOptionsView> optionsViews;
        private IContainer components;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private Button cancelButton;
        private Button okButton;
        private TabPage generalTabPage;
        private GroupBox ignoredItemsGroupBox;
        private TableLayoutPanel ignoredItemsTableLayoutPanel;
        private TextBox ignoredDirectoryNamesTextBox;
        private TextBox ignoredFileExtensionsTextBox;
        private Label ignoredFileExtensionsLabel;
        private Label ignoredDirectoryNamesLabel;
        private GroupBox loggingGroupBox;
        /// <summary>
        /// Drop-down list of exactly four entries; OkButtonClick turns the selected index, not the
        /// text, into a LogLevel, so reordering the items changes the mapping.
        /// </summary>
        private ComboBox logLevelComboBox;
        private Label logLevelLabel;
        private PictureBox updateCheckPictureBox;
        /// <summary>
        /// Despite its designer Name and resource key, this box decides whether OK writes or
        /// deletes the context-menu registry keys.
        /// </summary>
        private CheckBox contextMenuCheckBox;
        private CheckBox logToConsoleCheckBox;
        private CheckBox logToFileCheckBox;
        /// <summary>
        /// Range 1 to int.MaxValue with a default of 5; it is enabled only while
        /// logToRollFileCheckBox is checked.
        /// </summary>
        private NumericUpDown rollFilesToKeepNumericUpDown;
        private Label rollFilesToKeepLabel;
        private CheckBox logToRollFileCheckBox;
        private GroupBox logFilesGroupBox;
        private CheckBox checkForUpdatesCheckBox;
        /// <summary>
        /// Range 1 to int.MaxValue with a default of 1; it is enabled only while
        /// limitMaxLogFilesCheckBox is checked.
        /// </summary>
        private NumericUpDown maxLogFilesToKeepNumericUpDown;
        private Label maxLogFilesToKeepLabel;
        private CheckBox limitMaxLogFilesCheckBox;
        private TabControl tabControl;
        private TabPage proxyTabPage;
        private ProxyForm proxyForm;
        private TabPage sourcesTabPage;
        /// <summary>
        /// Hosted on the sources tab page and validated before anything else when OK is pressed.
        /// </summary>
        private ServiceNotificationControl notificationControl;
        /// <summary>
        /// Maps a tab page to the user control it hosts, so a failed ValidateChildren can bring
        /// that page to the front.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> pluginPages = new Dictionary<TabPage, UserControl>();
        private CheckBox eventLogCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsDialog"/> class.
        /// </summary>
        /// <param name="dashboardViews">The plugin options views.</param>
        public SettingsDialog(IEnumerable<IOptionsView> dashboardViews, string initialTabKey)
        {
            // Must run first, because the tab lookup below needs tabControl and its pages to
            // exist.
            InitializeComponent();
            this.optionsViews = dashboardViews;
            if (!string.IsNullOrEmpty(initialTabKey))
            {
                // IndexOfKey matches the tab page Name and returns -1 on no match; a second
                // attempt prefixes the key with a string-table value, and if both miss, the
                // designer's index 0 stays selected.
                var i = this.tabControl.TabPages.IndexOfKey(initialTabKey);
                if (i == -1)
                {
                    i = this.tabControl.TabPages.IndexOfKey(string.Concat(StringTable.GetString(52210), initialTabKey));
                    if (i != -1) this.tabControl.SelectedIndex = i;
                }
                else
                {
                    this.tabControl.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the max log files checkbox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LimitMaxLogFilesCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the input; OkButtonClick still reads and saves the numeric
            // value while it is disabled.
            this.maxLogFilesToKeepNumericUpDown.Enabled = this.limitMaxLogFilesCheckBox.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the logToRollFileCheckBox control. Updates the 
        /// rollFilesToKeepNumericUpDown control. 
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LogToRollFileCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Like the max-files handler, this toggles only Enabled; the roll-file count is saved
            // whatever the checkbox state.
            this.rollFilesToKeepNumericUpDown.Enabled = this.logToRollFileCheckBox.Checked;
        }

        /// <summary>
        /// Handles the Click event of the OKButton control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OkButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The finally block resets the cursor, so the early returns after a failed
                // validation do not leave the wait cursor showing.
                this.Cursor = Cursors.WaitCursor;

                // On failure, the sources page is selected by its Name and the method returns
                // without setting DialogResult, so the dialog stays open and nothing is saved.
                if (!this.notificationControl.ValidateInput())
                {
                    this.tabControl.SelectedIndex = this.tabControl.TabPages.IndexOfKey(this.sourcesTabPage.Name);
                    return;
                }

                // Pages are checked in dictionary enumeration order, and only the first page that
                // fails is selected.
                foreach (var tose in pluginPages)
                {
                    if (!tose.Value.ValidateChildren())
                    {
                        this.tabControl.SelectedTab = tose.Key;
                        return;
                    }
                }

                // Indexes 0 to 3 match the four combo items; any other index, such as -1 when
                // nothing is selected, falls to Trace.
                switch (this.logLevelComboBox.SelectedIndex)
                {
                    case 0:
                        Splitter.Invoke(LogLevel.Informational);
                        break;
                    case 1:
                        Splitter.Invoke(LogLevel.Warning);
                        break;
                    case 2:
                        Splitter.Invoke(LogLevel.Error);
                        break;
                    case 3:
                        Splitter.Invoke(LogLevel.Debug);
                        break;
                    default:
                        Splitter.Invoke(LogLevel.Trace);
                        break;
                }

                // Each value is wrapped as a nullable to match Config.Save's parameters; the
                // settings this dialog does not edit are passed as null further down.
                bool? logToConsole = this.logToConsoleCheckBox.Checked;
                bool? logToFile = this.logToFileCheckBox.Checked;
                bool? logToEventLog = this.eventLogCheckBox.Checked;

                bool? enableSingleFiles = this.limitMaxLogFilesCheckBox.Checked;
                // The decimal-to-int cast cannot overflow because the designer caps the value at
                // 2147483647 and sets the minimum to 1.
                int? maxSingleFileLogFilesToKeep = (int?)this.maxLogFilesToKeepNumericUpDown.Value;

                bool? enableRollingFile = this.logToRollFileCheckBox.Checked;
                int? maxRollingFileLogFilesToKeep = (int?)this.rollFilesToKeepNumericUpDown.Value;

                bool? keepCurrentFlag = null;
                bool? checkForUpdatesEnabled = this.checkForUpdatesCheckBox.Checked;
                string ignoredFileExtensions = this.ignoredFileExtensionsTextBox.Text.Trim();
                // Only the whole text is trimmed, and only the exact Environment.NewLine sequence
                // splits entries. For example, "  .tmp\r\n\r\n .bak\r\n.TMP" gives ".tmp", " .bak"
                // (keeping its leading space) and ".TMP", and the case-insensitive set then keeps
                // only ".tmp" and " .bak".
                var ignoredFileExtensionsArray = ignoredFileExtensions.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                HashSet<string> ignoredFileExtensionsSet = new HashSet<string>(ignoredFileExtensionsArray, StringComparer.OrdinalIgnoreCase);
                // Directory names follow the same trim, split and case-insensitive de-duplication
                // as the extensions.
                string ignoredDirectoryNames = this.ignoredDirectoryNamesTextBox.Text.Trim();
                var ignoredDirectoryNamesArray = ignoredDirectoryNames.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                HashSet<string> ignoredDirectoryNamesSet = new HashSet<string>(ignoredDirectoryNamesArray, StringComparer.OrdinalIgnoreCase);

                int? lastCheckedForUpdateCountDays = (int?)InstanceSlot19.Invoke();
                DateTime? lastCheckedForUpdateDate = null;
                bool? runInDebugMode = null;
                bool? keepCurrentMode = null;
                // Arguments are positional, so their order must match Config.Save exactly; the
                // tenth argument is always null here.
                Config.Save(logToConsole, logToFile, logToEventLog, enableSingleFiles, maxSingleFileLogFilesToKeep, enableRollingFile, maxRollingFileLogFilesToKeep, keepCurrentFlag, checkForUpdatesEnabled, null, ignoredFileExtensionsSet, ignoredDirectoryNamesSet, lastCheckedForUpdateCountDays, lastCheckedForUpdateDate, runInDebugMode, keepCurrentMode);
                Locator.Invoke(this.proxyForm, NoticeBoard.Invoke(InstanceSlot56.Invoke(PluginHostState.Current)));

                // Runs only after the earlier ValidateInput call on the same control has
                // succeeded.
                this.notificationControl.ApplySelectedAction();

                // The flag is set before the registry writes, so a permission failure while
                // writing still skips the removal branch below.
                bool contextMenuUpdated = false;
                if (this.contextMenuCheckBox.Checked)
                {
                    if (TreeHolder.Invoke())
                    {
                        contextMenuUpdated = true;
                        try
                        {
                            // CreateSubKey opens the key or creates it along with any missing
                            // parent keys; the Directory branch applies to folders, and the
                            // asterisk branch below applies to every file type.
                            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Directory\shell\Enable in DirectoryMonitor\command"))
                            {
                                key.SetValue(null, string.Format(CultureInfo.CurrentCulture, InstanceSlot30.Invoke(), InstanceSlot18.Invoke()));
                                key.SetValue(StringTable.GetString(50744), string.Format(CultureInfo.InvariantCulture, StringTable.GetString(50753), Application.ExecutablePath));
                            }
                            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"*\shell\Enable in DirectoryMonitor\command"))
                            {
                                // The default value is the command line: the quoted executable
                                // path followed by a quoted %1, which Explorer replaces with the
                                // clicked item's path.
                                key.SetValue(null, string.Format(CultureInfo.InvariantCulture, @"""{0}"" ""%1""", Application.ExecutablePath));
                            }

                        }
                        catch (SecurityException ex)
                        {
                            // Permission failures are passed to IconCache.Invoke, and the dialog
                            // still goes on to close with OK.
                            IconCache.Invoke(ex, "Unable to update context menu - permission denied.", new object[0]);
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            IconCache.Invoke(ex, "Unable to update context menu - permission denied.", new object[0]);
                        }
                    }
                }

                // Reached when the checkbox is unchecked or when TreeHolder.Invoke() returned
                // false.
                if (!contextMenuUpdated)
                {
                    try
                    {
                        // NOTE: You'd think we could wrap the OpenSubKey line with a try/catch for SecurityException and UnauthorizedAccessException,
                        // and remove the outer try/catch+comment, but we can't because we trigger a UAC prompt to delete even when the
                        // user declines to delete.
                        if (Registry.ClassesRoot.OpenSubKey(@"Directory\shell\Enable in DirectoryMonitor\command") != null)
                        {
                            try
                            {
                                Registry.ClassesRoot.DeleteSubKeyTree(@"Directory\shell\Enable in DirectoryMonitor\command");
                            }
                            catch (ArgumentException)
                            {
                                // you cannot delete a subkey tree if the parent doesn't exist, but we don't care here.
                            }
                        }
                        if (Registry.ClassesRoot.OpenSubKey(@"*\shell\Enable in DirectoryMonitor\command") != null)
                        {
                            try
                            {
                                Registry.ClassesRoot.DeleteSubKeyTree(@"*\shell\Enable in DirectoryMonitor\command");
                            }
                            catch (ArgumentException)
                            {
                                // you cannot delete a subkey tree if the parent doesn't exist, but we don't care here.
                            }
                        }
                    }
                    catch (SecurityException ex)
                    {
                        // A denied removal is passed to IconCache.Invoke rather than thrown, so
                        // the settings already saved above still stand.
                        IconCache.Invoke(ex, "Unable to remove context menu - permission denied.", new object[0]);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        IconCache.Invoke(ex, "Unable to remove context menu - permission denied.", new object[0]);
                    }
                }

                // Assigning DialogResult closes a modal dialog; the OK button has no DialogResult
                // of its own, so this line is the only place that closes the dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
            finally
            {
                // Runs on every exit, including an exception from Config.Save, which then
                // propagates to the caller.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the Click event of the CancelButton control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CancelButtonClick(object sender, EventArgs e)
        {
            // The button's own DialogResult and the form's CancelButton also close the dialog; its
            // CausesValidation is false, so cancelling skips Validating on the pages.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Click event of the UpdateCheckPictureBox control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UpdateCheckPictureBoxClick(object sender, EventArgs e)
        {
            // The Yes/No prompt defaults to No (Button2), and only an explicit Yes calls
            // PluginHostState.Invoke(); the message fills MenuBarHolder.Invoke()'s format string
            // with InstanceSlot18.Invoke().
            if (MessageBox.Show(string.Format(CultureInfo.CurrentCulture, MenuBarHolder.Invoke(), InstanceSlot18.Invoke()), MonitorHolder.Invoke(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) == DialogResult.Yes)
            {
                PluginHostState.Invoke();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, and the null check covers
            // a dialog whose components container was never created.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(SeptenaryTypeHandleProvider.GetSeptenaryTypeHandle()));
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            generalTabPage = new System.Windows.Forms.TabPage();
            ignoredItemsGroupBox = new System.Windows.Forms.GroupBox();
            ignoredItemsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ignoredDirectoryNamesTextBox = new System.Windows.Forms.TextBox();
            ignoredFileExtensionsTextBox = new System.Windows.Forms.TextBox();
            ignoredFileExtensionsLabel = new System.Windows.Forms.Label();
            ignoredDirectoryNamesLabel = new System.Windows.Forms.Label();
            loggingGroupBox = new System.Windows.Forms.GroupBox();
            logLevelComboBox = new System.Windows.Forms.ComboBox();
            logLevelLabel = new System.Windows.Forms.Label();
            updateCheckPictureBox = new System.Windows.Forms.PictureBox();
            contextMenuCheckBox = new System.Windows.Forms.CheckBox();
            logToConsoleCheckBox = new System.Windows.Forms.CheckBox();
            logToFileCheckBox = new System.Windows.Forms.CheckBox();
            rollFilesToKeepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            rollFilesToKeepLabel = new System.Windows.Forms.Label();
            logToRollFileCheckBox = new System.Windows.Forms.CheckBox();
            logFilesGroupBox = new System.Windows.Forms.GroupBox();
            checkForUpdatesCheckBox = new System.Windows.Forms.CheckBox();
            maxLogFilesToKeepNumericUpDown = new System.Windows.Forms.NumericUpDown();
            maxLogFilesToKeepLabel = new System.Windows.Forms.Label();
            limitMaxLogFilesCheckBox = new System.Windows.Forms.CheckBox();
            tabControl = new System.Windows.Forms.TabControl();
            sourcesTabPage = new System.Windows.Forms.TabPage();
            notificationControl = new ServiceNotificationControl();
            proxyTabPage = new System.Windows.Forms.TabPage();
            proxyForm = new SyroNor.DirectoryMonitor.Common.UI.ProxyForm();
            eventLogCheckBox = new System.Windows.Forms.CheckBox();
            buttonsTableLayoutPanel.SuspendLayout();
            generalTabPage.SuspendLayout();
            ignoredItemsGroupBox.SuspendLayout();
            ignoredItemsTableLayoutPanel.SuspendLayout();
            loggingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)updateCheckPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rollFilesToKeepNumericUpDown).BeginInit();
            logFilesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)maxLogFilesToKeepNumericUpDown).BeginInit();
            tabControl.SuspendLayout();
            sourcesTabPage.SuspendLayout();
            proxyTabPage.SuspendLayout();
            SuspendLayout();
            //
            // CancelButton
            //
            resources.ApplyResources(cancelButton, "CancelButton");
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "CancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButtonClick);
            //
            // OKButton
            //
            resources.ApplyResources(okButton, "OKButton");
            okButton.Name = "OKButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(OkButtonClick);
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(buttonsTableLayoutPanel, "tableLayoutPanel1");
            buttonsTableLayoutPanel.CausesValidation = false;
            buttonsTableLayoutPanel.Controls.Add(cancelButton, 0, 0);
            buttonsTableLayoutPanel.Controls.Add(okButton, 1, 0);
            buttonsTableLayoutPanel.Name = "tableLayoutPanel1";
            //
            // GeneralTabPage
            //
            resources.ApplyResources(generalTabPage, "GeneralTabPage");
            generalTabPage.BackColor = System.Drawing.SystemColors.Control;
            generalTabPage.Controls.Add(ignoredItemsGroupBox);
            generalTabPage.Controls.Add(loggingGroupBox);
            generalTabPage.Controls.Add(logFilesGroupBox);
            generalTabPage.Name = "GeneralTabPage";
            //
            // groupBox1
            //
            resources.ApplyResources(ignoredItemsGroupBox, "groupBox1");
            ignoredItemsGroupBox.Controls.Add(ignoredItemsTableLayoutPanel);
            ignoredItemsGroupBox.Name = "groupBox1";
            ignoredItemsGroupBox.TabStop = false;
            //
            // tableLayoutPanel2
            //
            resources.ApplyResources(ignoredItemsTableLayoutPanel, "tableLayoutPanel2");
            ignoredItemsTableLayoutPanel.Controls.Add(ignoredDirectoryNamesTextBox, 1, 1);
            ignoredItemsTableLayoutPanel.Controls.Add(ignoredFileExtensionsTextBox, 1, 0);
            ignoredItemsTableLayoutPanel.Controls.Add(ignoredFileExtensionsLabel, 0, 0);
            ignoredItemsTableLayoutPanel.Controls.Add(ignoredDirectoryNamesLabel, 0, 1);
            ignoredItemsTableLayoutPanel.Name = "tableLayoutPanel2";
            //
            // ignoredDirectoryNamesTextBox
            //
            ignoredDirectoryNamesTextBox.AcceptsReturn = true;
            resources.ApplyResources(ignoredDirectoryNamesTextBox, "ignoredDirectoryNamesTextBox");
            ignoredDirectoryNamesTextBox.Name = "ignoredDirectoryNamesTextBox";
            //
            // ignoredFileExtensionsTextBox
            //
            ignoredFileExtensionsTextBox.AcceptsReturn = true;
            resources.ApplyResources(ignoredFileExtensionsTextBox, "ignoredFileExtensionsTextBox");
            ignoredFileExtensionsTextBox.Name = "ignoredFileExtensionsTextBox";
            //
            // label14
            //
            resources.ApplyResources(ignoredFileExtensionsLabel, "label14");
            ignoredFileExtensionsLabel.Name = "label14";
            //
            // label15
            //
            resources.ApplyResources(ignoredDirectoryNamesLabel, "label15");
            ignoredDirectoryNamesLabel.Name = "label15";
            //
            // groupBox3
            //
            resources.ApplyResources(loggingGroupBox, "groupBox3");
            loggingGroupBox.Controls.Add(eventLogCheckBox);
            loggingGroupBox.Controls.Add(logLevelComboBox);
            loggingGroupBox.Controls.Add(logLevelLabel);
            loggingGroupBox.Controls.Add(updateCheckPictureBox);
            loggingGroupBox.Controls.Add(contextMenuCheckBox);
            loggingGroupBox.Controls.Add(logToConsoleCheckBox);
            loggingGroupBox.Controls.Add(logToFileCheckBox);
            loggingGroupBox.Controls.Add(rollFilesToKeepNumericUpDown);
            loggingGroupBox.Controls.Add(rollFilesToKeepLabel);
            loggingGroupBox.Controls.Add(logToRollFileCheckBox);
            loggingGroupBox.Name = "groupBox3";
            loggingGroupBox.TabStop = false;
            //
            // logLevelComboBox
            //
            resources.ApplyResources(logLevelComboBox, "cdee20da08aeb765f999d1f05d8e00a5c");
            logLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            logLevelComboBox.FormattingEnabled = true;
            logLevelComboBox.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString(51196)),
            resources.GetString(StringTable.GetString(51257)),
            resources.GetString(StringTable.GetString(51320)),
            resources.GetString(StringTable.GetString(51383))});
            logLevelComboBox.Name = "cdee20da08aeb765f999d1f05d8e00a5c";
            //
            // label4
            //
            resources.ApplyResources(logLevelLabel, "label4");
            logLevelLabel.Name = "label4";
            //
            // UpdateCheckPictureBox
            //
            resources.ApplyResources(updateCheckPictureBox, "UpdateCheckPictureBox");
            updateCheckPictureBox.Image = (System.Drawing.Image)ParserHolder.Invoke();
            updateCheckPictureBox.Name = "UpdateCheckPictureBox";
            updateCheckPictureBox.TabStop = false;
            updateCheckPictureBox.Click += new System.EventHandler(UpdateCheckPictureBoxClick);
            //
            // logToMemoryFileCheckBox
            //
            resources.ApplyResources(contextMenuCheckBox, "logToMemoryFileCheckBox");
            contextMenuCheckBox.Name = "logToMemoryFileCheckBox";
            contextMenuCheckBox.UseVisualStyleBackColor = true;
            //
            // logToConsoleCheckBox
            //
            resources.ApplyResources(logToConsoleCheckBox, "logToConsoleCheckBox");
            logToConsoleCheckBox.Name = "logToConsoleCheckBox";
            logToConsoleCheckBox.UseVisualStyleBackColor = true;
            //
            // logToFileCheckBox
            //
            resources.ApplyResources(logToFileCheckBox, "logToFileCheckBox");
            logToFileCheckBox.Name = "logToFileCheckBox";
            logToFileCheckBox.UseVisualStyleBackColor = true;
            //
            // NumberOfRollFilesToKeepNumericUpDown
            //
            resources.ApplyResources(rollFilesToKeepNumericUpDown, "NumberOfRollFilesToKeepNumericUpDown");
            rollFilesToKeepNumericUpDown.Maximum = new decimal(new int[] {
            2147483647, 0, 0, 0});
            rollFilesToKeepNumericUpDown.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            rollFilesToKeepNumericUpDown.Name = "NumberOfRollFilesToKeepNumericUpDown";
            rollFilesToKeepNumericUpDown.Value = new decimal(new int[] {
            5, 0, 0, 0});
            //
            // label11
            //
            resources.ApplyResources(rollFilesToKeepLabel, "label11");
            rollFilesToKeepLabel.Name = "label11";
            //
            // logToRollFileCheckBox
            //
            resources.ApplyResources(logToRollFileCheckBox, "logToRollFileCheckBox");
            logToRollFileCheckBox.Checked = true;
            logToRollFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            logToRollFileCheckBox.Name = "logToRollFileCheckBox";
            logToRollFileCheckBox.UseVisualStyleBackColor = true;
            logToRollFileCheckBox.CheckedChanged += new System.EventHandler(LogToRollFileCheckBoxCheckedChanged);
            //
            // groupBox2
            //
            resources.ApplyResources(logFilesGroupBox, "groupBox2");
            logFilesGroupBox.Controls.Add(checkForUpdatesCheckBox);
            logFilesGroupBox.Controls.Add(maxLogFilesToKeepNumericUpDown);
            logFilesGroupBox.Controls.Add(maxLogFilesToKeepLabel);
            logFilesGroupBox.Controls.Add(limitMaxLogFilesCheckBox);
            logFilesGroupBox.Name = "groupBox2";
            logFilesGroupBox.TabStop = false;
            //
            // checkForUpdatesCheckBox
            //
            resources.ApplyResources(checkForUpdatesCheckBox, "checkForUpdatesCheckBox");
            checkForUpdatesCheckBox.Checked = true;
            checkForUpdatesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            checkForUpdatesCheckBox.Name = "checkForUpdatesCheckBox";
            checkForUpdatesCheckBox.UseVisualStyleBackColor = true;
            //
            // maxLogFilesToKeepNumericUpDown
            //
            resources.ApplyResources(maxLogFilesToKeepNumericUpDown, "maxLogFilesToKeepNumericUpDown");
            maxLogFilesToKeepNumericUpDown.Maximum = new decimal(new int[] {
            2147483647, 0, 0, 0});
            maxLogFilesToKeepNumericUpDown.Minimum = new decimal(new int[] {
            1, 0, 0, 0});
            maxLogFilesToKeepNumericUpDown.Name = "maxLogFilesToKeepNumericUpDown";
            maxLogFilesToKeepNumericUpDown.Value = new decimal(new int[] {
            1, 0, 0, 0});
            //
            // label12
            //
            resources.ApplyResources(maxLogFilesToKeepLabel, "label12");
            maxLogFilesToKeepLabel.Name = "label12";
            //
            // limitMaxLogFilesCheckBox
            //
            resources.ApplyResources(limitMaxLogFilesCheckBox, "limitMaxLogFilesCheckBox");
            limitMaxLogFilesCheckBox.Checked = true;
            limitMaxLogFilesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            limitMaxLogFilesCheckBox.Name = "limitMaxLogFilesCheckBox";
            limitMaxLogFilesCheckBox.UseVisualStyleBackColor = true;
            limitMaxLogFilesCheckBox.CheckedChanged += new System.EventHandler(LimitMaxLogFilesCheckBoxCheckedChanged);
            //
            // tabControl1
            //
            resources.ApplyResources(tabControl, "tabControl1");
            tabControl.Controls.Add(generalTabPage);
            tabControl.Controls.Add(sourcesTabPage);
            tabControl.Controls.Add(proxyTabPage);
            tabControl.Name = "tabControl1";
            tabControl.SelectedIndex = 0;
            //
            // tabPage1
            //
            resources.ApplyResources(sourcesTabPage, "tabPage1");
            sourcesTabPage.BackColor = System.Drawing.SystemColors.Control;
            sourcesTabPage.Controls.Add(notificationControl);
            sourcesTabPage.Name = "tabPage1";
            //
            // sourcesPage
            //
            resources.ApplyResources(notificationControl, "sourcesPage");
            notificationControl.Name = "sourcesPage";
            //
            // tabPage2
            //
            resources.ApplyResources(proxyTabPage, "tabPage2");
            proxyTabPage.BackColor = System.Drawing.SystemColors.Control;
            proxyTabPage.Controls.Add(proxyForm);
            proxyTabPage.Name = "tabPage2";
            //
            // tabPageProxy
            //
            resources.ApplyResources(proxyForm, "tabPageProxy");
            proxyForm.Name = "tabPageProxy";
            //
            // eventLogCheckBox
            //
            resources.ApplyResources(eventLogCheckBox, "eventLogCheckBox");
            eventLogCheckBox.Name = "eventLogCheckBox";
            eventLogCheckBox.UseVisualStyleBackColor = true;
            //
            // OptionsForm
            //
            resources.ApplyResources(this, StringTable.GetString(10460));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            CancelButton = cancelButton;
            Controls.Add(tabControl);
            Controls.Add(buttonsTableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += new System.EventHandler(SettingsDialogLoad);
            buttonsTableLayoutPanel.ResumeLayout(false);
            generalTabPage.ResumeLayout(false);
            ignoredItemsGroupBox.ResumeLayout(false);
            ignoredItemsTableLayoutPanel.ResumeLayout(false);
            ignoredItemsTableLayoutPanel.PerformLayout();
            loggingGroupBox.ResumeLayout(false);
            loggingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)updateCheckPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)rollFilesToKeepNumericUpDown).EndInit();
            logFilesGroupBox.ResumeLayout(false);
            logFilesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)maxLogFilesToKeepNumericUpDown).EndInit();
            tabControl.ResumeLayout(false);
            sourcesTabPage.ResumeLayout(false);
            proxyTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
