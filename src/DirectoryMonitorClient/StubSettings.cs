/*
 * Settings dialog for one file-system monitor. The constructor builds the designer layout, adds
 * one tab per settings plugin, and looks up the monitor whose Id matches the given id. Switching
 * tabs is blocked through the tab control's Selecting event while any plugin page fails
 * ValidateChildren. The directory box, the browse handler and the key handlers enable the service
 * username and password boxes only for paths that start with two directory separators. Static
 * helpers run the audit-policy tools and clear the NTFS registry value, either locally or on a
 * named machine, and log each step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;

namespace DirectoryMonitor
{
    public sealed partial class StubSettings : Form
    {
        /// <summary>
        /// Maps each plugin tab to the user control it hosts. It holds only pages that were built
        /// and added without an exception.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> _plugins;
        private readonly MonitorManager _monitorManager;
        /// <summary>
        /// Stays null when no manager is passed or no monitor has a matching Id.
        /// </summary>
        private FileSystemMonitor _fileSystemMonitor;

        private IContainer components;
        private Label directoryLabel;
        private Button browseButton;
        private TextBox directoryInputText;
        private FolderBrowserDialog cachedFolderDialog;
        private CheckBox optionCheck1;
        private CheckBox optionCheck2;
        private CheckBox optionCheck3;
        private CheckBox optionCheck4;
        private Label optionsLabel2;
        private Button cancelButton;
        private Button okButton;
        private CheckBox optionCheck5;
        private GroupBox directoryGroup;
        private Label optionsLabel1;
        private CheckBox lockedOptionCheck1;
        private GroupBox optionsGroup;
        private TextBox servicePasswordText;
        private TextBox serviceUsernameText;
        private Label usernameLabel;
        private Label passwordLabel;
        private TableLayoutPanel buttonsTable;
        private TabPage generalTab;
        private TabControl tabSettings;
        private GroupBox filterGroup;
        private Label filterLabel1;
        private TextBox filterText1;
        private Label filterLabel2;
        private TextBox filterText2;
        private TableLayoutPanel filterTable;
        private CheckBox dependentOptionCheck;
        private CheckBox lockedOptionCheck2;
        private Button unlockButton1;
        private CheckBox optionCheck6;
        private PictureBox elevationPicture1;
        private PictureBox elevationPicture2;
        private Button unlockButton2;
        private RadioButton modeRadio1;
        private RadioButton modeRadio2;
        private RadioButton modeRadio3;
        private Label modeLabel;

        #region Public Interface

        public StubSettings(MonitorManager monitorManager, Guid id, IEnumerable<ISettingsView> plugins)
        {
            _plugins = new Dictionary<TabPage, UserControl>();
            
            // Must run before the plugin loop, because tabSettings is created here.
            InitializeComponent();

            if (plugins != null)
            {
                // The handler is attached only when plugins is non-null, so with null tab changes
                // are never validated.
                tabSettings.Selecting += ValidateSettings;

                foreach (var plugin in plugins)
                {
                    var userControl = plugin.GetUserControl();

                    TabPage tabPage = null;

                    // Any exception while building a page, such as a null user control at
                    // userControl.Text, is swallowed. The half-built page is disposed and that
                    // plugin is skipped, while the remaining plugins are still added.
                    try
                    {
                        tabPage = new TabPage(userControl.Text)
                        {
                            Dock = DockStyle.Fill,
                            Padding = new Padding(10),
                            Name = plugin.PluginName
                        };

                        tabPage.Controls.Add(userControl);
                        // IsPageInvalid reads the control back from Tag to validate it.
                        tabPage.Tag = userControl;
                        userControl.Dock = DockStyle.Fill;

                        tabSettings.TabPages.Add(tabPage);
                        _plugins.Add(tabPage, userControl);
                    }
                    catch(Exception)
                    {
                        if (tabPage != null && !tabPage.IsDisposed)
                            tabPage.Dispose();
                    }
                }
            }

            if(monitorManager != null)
            {
                _monitorManager = monitorManager;
                // SingleOrDefault returns null when no monitor matches and throws
                // InvalidOperationException when two or more share the id.
                _fileSystemMonitor = _monitorManager.Monitors.SingleOrDefault(m => m.Id.Equals(id));
            }
        }

        public FileSystemMonitor FileSystemMonitor { get { return _fileSystemMonitor; } }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns true without doing anything for a null or empty name. A remote machine goes
        /// through the resource-kit helper with the machine name. Locally, an OS major version
        /// below 6 (for example 5.1) uses the resource-kit helper with a null machine, and 6 or
        /// higher uses AuditPol. Each failure is logged with the tool output and returns false.
        /// </summary>
        private static bool AuditPolicyChange(string machineName)
        {
            if (string.IsNullOrEmpty(machineName))
                return true;

            var arguments = string.Empty;

            if (!DnsHelper.IsLocalMachine(machineName))
            {
                Log.Info(DeveloperResources.Audit_EnableAuditPolicyChange, machineName);

                if (!ExternalProcessHelper.AuditPolResKit(true, machineName, out arguments))
                {
                    Log.Error(DeveloperResources.Audit_ErrorEnableAuditPolicyChange, machineName, arguments);
                    arguments = string.Empty;
                    return false;
                }
            }
            else
            {
                Log.Info(DeveloperResources.Audit_EnableAuditPolicyChangeLocal);
                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(true, null, out arguments))
                    {
                        Log.Error(DeveloperResources.Audit_ErrorEnableAuditPolicyChangeLocalXP, arguments);
                        return false;
                    }
                }
                else if (!ExternalProcessHelper.AuditPol(true, out arguments))
                {
                    Log.Error(DeveloperResources.Audit_ErrorEnableAuditPolicyChangeLocalVista, Environment.OSVersion.VersionString, arguments);
                    return false;
                }
            }

            // Tool output is logged only on success and only when it is non-empty.
            if (!string.IsNullOrEmpty(arguments))
                Log.Info(arguments);

            return true;
        }

        /// <summary>
        /// Opens the registry key for writing on the local or the named machine. Security, access
        /// and IO errors leave the key null and fall through to the file probe. If the key opens
        /// and its value is nonzero, the value is set to 0 and the method returns true. A missing
        /// value converts to 0, so nothing is written.
        /// </summary>
        private static bool IsEnhancedNtfsPerformanceSet(string machineName)
        {
            Log.Info(DeveloperResources.Audit_CheckNtfsDisableLastAccessUpdate);

            RegistryKey hkLocalMachine = null;

            try
            {
                if (DnsHelper.IsLocalMachine(machineName))
                {
                    hkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default)
                                                .OpenSubKey(DeveloperResources.Audit_NtfsRegistryFolder, true);
                }
                else
                {
                    hkLocalMachine = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName)
                                                .OpenSubKey(DeveloperResources.Audit_NtfsRegistryFolder, true);
                }
            }
            catch (SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }

            if (hkLocalMachine != null)
            {
                try
                {
                    if (Convert.ToInt32(hkLocalMachine.GetValue(DeveloperResources.Audit_NtfsRegistry),
                                        CultureInfo.InvariantCulture) != 0)
                    {
                        hkLocalMachine.SetValue(DeveloperResources.Audit_NtfsRegistry, 0);
                        return true;
                    }
                }
                finally
                {
                    // The key is disposed on every path out of the try, including the early
                    // return.
                    hkLocalMachine.Dispose();
                }
            }
            else
            {
                // The fallback probe reads the temp file's LastAccessTime ticks, changes its
                // attributes, refreshes, and compares the ticks.
                Log.Warn(DeveloperResources.Audit_NtfsPerformanceRegistryNull);

                var file = new FileInfo(Path.GetTempFileName());

                var ticks = file.LastAccessTime.Ticks;

                file.Attributes = FileAttributes.NotContentIndexed;
                file.Refresh();

                // Equal ticks lead to FSUtil for a local machine (true whatever FSUtil returns)
                // and to false for a remote one. Different ticks fall through to true. The temp
                // file is deleted in both branches.
                if (file.LastAccessTime.Ticks == ticks)
                {
                    file.Delete();

                    if (!DnsHelper.IsLocalMachine(machineName))
                        return false;

                    Log.Warn(DeveloperResources.Audit_NtfsPerformanceFSUtil);

                    var arguments = string.Empty;
                    var result = ExternalProcessHelper.FSUtil(out arguments);
                    if (!string.IsNullOrEmpty(arguments))
                        Log.Info(arguments);

                    return true;
                }
                else
                {
                    file.Delete();
                }
            }

            return true;
        }

        #endregion

        #region Directory selection

        /// <summary>
        /// Uses the common folder picker when the platform supports it and the cached
        /// FolderBrowserDialog otherwise. TopMost is cleared while either dialog is open and then
        /// restored from Config.TopMost.
        /// </summary>
        private void OnBrowseClicked(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (var dialog = new CommonOpenFileDialog())
                {
                    dialog.EnsurePathExists = true;
                    dialog.EnsureValidNames = true;
                    dialog.IsFolderPicker = true;
                    dialog.Multiselect = false;

                    TopMost = false;

                    if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        var path = dialog.FileName;

                        // Walks up to the nearest existing ancestor, so C:\a\b becomes C:\a when
                        // only C:\a exists. If no ancestor exists, GetParent eventually returns
                        // null, the loop stops, and the last path tried is kept.
                        while (!Directory.Exists(path))
                        {
                            var parent = Directory.GetParent(path);
                            if (parent != null)
                                path = parent.FullName;
                            else
                                break;
                        }

                        directoryInputText.Text = path;
                    }

                    TopMost = Config.TopMost;
                }
            }
            else
            {
                TopMost = false;

                if (cachedFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    directoryInputText.Text = cachedFolderDialog.SelectedPath;
                }

                TopMost = Config.TopMost;
            }

            // Runs even when the dialog is cancelled, so the credential boxes always match the
            // current text.
            ValidateUserPassControl();
        }

        private void OnDirectoryLeave(object sender, EventArgs e)
        {
            ValidateUserPassControl();
        }

        /// <summary>
        /// Swallows typed *, ?, &lt;, &gt; and | characters. KeyPress does not fire for pasted
        /// text, so pasted text is not filtered.
        /// </summary>
        private void OnSubdirectoryInputKey(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '*':
                case '?':
                case '<':
                case '>':
                case '|':
                    e.Handled = true;
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ValidateUserPassControl();
        }

        private void OnDependencyToggled(object sender, EventArgs e)
        {
            // Wired to optionCheck2.CheckedChanged, so the dependent option is usable only while
            // optionCheck2 is checked.
            dependentOptionCheck.Enabled = optionCheck2.Checked;
        }

        /// <summary>
        /// If the feature is already unlocked, this only refreshes the controls. Otherwise it shows
        /// the owner's unlock dialog and refreshes again afterwards. Owner must be a MainForm,
        /// because the cast throws for any other type.
        /// </summary>
        private void OnUnlockClicked(object sender, EventArgs e)
        {
            TopMost = false;

            if (!UpdateLockedControls())
            {
                ((MainForm)Owner).ShowUnlockDialog(UnlockFeatureId, string.Empty, UnlockDialogPage);
                UpdateLockedControls();
            }

            TopMost = Config.TopMost;
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Elevation

        private void OnElevationClicked(object sender, EventArgs e)
        {
            // Cancel returns before ElevateProcess is called.
            if (MessageBox.Show(this, Condition.MSG_FEATURE_UAC, Condition.TITLE_FEATURE_UAC,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0)
                == DialogResult.Cancel) 
                return;

            var elevateProcess = ElevateProcess();
        }

        #endregion Elevation

        /// <summary>
        /// Leading whitespace is ignored and the comparison is ordinal. On Windows, \\server\share
        /// enables both boxes, while C:\data disables them.
        /// </summary>
        private void ValidateUserPassControl()
        {
            var validSubdirectory = directoryInputText.Text.TrimStart();
            var enabled = validSubdirectory.StartsWith(new string(Path.DirectorySeparatorChar, 2), StringComparison.Ordinal);
            serviceUsernameText.Enabled = enabled;
            servicePasswordText.Enabled = enabled;
        }

        /// <summary>
        /// Both locked checkboxes follow Config.IsUnlocked, and the two unlock buttons have
        /// opposite visibility, so exactly one of them shows. The returned state tells
        /// OnUnlockClicked whether to open the unlock dialog.
        /// </summary>
        private bool UpdateLockedControls()
        {
            var unlocked = Config.IsUnlocked;
            lockedOptionCheck2.Enabled = unlocked;
            lockedOptionCheck1.Enabled = unlocked;
            unlockButton1.Visible = unlocked == false;
            unlockButton2.Visible = unlocked == true;
            return unlocked;
        }

        #region Plugin validation

        private void ValidateSettings(object sender, TabControlCancelEventArgs e)
        {
            // Checks every page, not only the one being left. Any stops at the first invalid page,
            // so ValidateChildren is not run on the pages after it.
            e.Cancel = tabSettings.TabPages.Cast<TabPage>().Any(IsPageInvalid);
        }

        private static bool IsPageInvalid(TabPage page)
        {
            // Pages without a Tag, such as the general tab, always count as valid.
            if (page.Tag == null)
                return false;

            return !((UserControl)page.Tag).ValidateChildren();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Base disposal also disposes the child controls, including the plugin tab pages and
            // their user controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources and wires the handlers, including
        /// OnOkClicked and OnSettingsLoad. Layout stays suspended until every control is
        /// configured. The defaults are optionCheck1 and optionCheck5 checked and modeRadio3
        /// selected. cancelButton and buttonsTable have CausesValidation off, so cancelling is not
        /// blocked by a failing Validating handler. CancelButton also makes Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(StubSettings));
            directoryLabel = new Label();
            browseButton = new Button();
            directoryInputText = new TextBox();
            cachedFolderDialog = new FolderBrowserDialog();
            optionCheck1 = new CheckBox();
            optionCheck2 = new CheckBox();
            optionCheck3 = new CheckBox();
            optionCheck4 = new CheckBox();
            cancelButton = new Button();
            okButton = new Button();
            optionCheck5 = new CheckBox();
            lockedOptionCheck1 = new CheckBox();
            serviceUsernameText = new TextBox();
            servicePasswordText = new TextBox();
            filterLabel1 = new Label();
            filterText1 = new TextBox();
            filterLabel2 = new Label();
            filterText2 = new TextBox();
            dependentOptionCheck = new CheckBox();
            optionsLabel2 = new Label();
            directoryGroup = new GroupBox();
            usernameLabel = new Label();
            passwordLabel = new Label();
            optionsLabel1 = new Label();
            optionsGroup = new GroupBox();
            modeRadio1 = new RadioButton();
            modeRadio2 = new RadioButton();
            modeRadio3 = new RadioButton();
            modeLabel = new Label();
            unlockButton2 = new Button();
            elevationPicture2 = new PictureBox();
            elevationPicture1 = new PictureBox();
            optionCheck6 = new CheckBox();
            unlockButton1 = new Button();
            lockedOptionCheck2 = new CheckBox();
            buttonsTable = new TableLayoutPanel();
            generalTab = new TabPage();
            filterGroup = new GroupBox();
            filterTable = new TableLayoutPanel();
            tabSettings = new TabControl();
            directoryGroup.SuspendLayout();
            optionsGroup.SuspendLayout();
            ((ISupportInitialize)elevationPicture2).BeginInit();
            ((ISupportInitialize)elevationPicture1).BeginInit();
            buttonsTable.SuspendLayout();
            generalTab.SuspendLayout();
            filterGroup.SuspendLayout();
            filterTable.SuspendLayout();
            tabSettings.SuspendLayout();
            SuspendLayout();
            // 
            // directoryLabel
            // 
            resources.ApplyResources(directoryLabel, "directoryLabel");
            directoryLabel.Name = "directoryLabel";
            // 
            // browseButton
            // 
            resources.ApplyResources(browseButton, "browseButton");
            browseButton.Name = "browseButton";
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += OnBrowseClicked;
            // 
            // directoryInputText
            // 
            resources.ApplyResources(directoryInputText, "directoryInputText");
            directoryInputText.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            directoryInputText.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            directoryInputText.Name = "directoryInputText";
            directoryInputText.KeyPress += OnSubdirectoryInputKey;
            directoryInputText.KeyUp += OnKeyUp;
            directoryInputText.Leave += OnDirectoryLeave;
            // 
            // cachedFolderDialog
            // 
            resources.ApplyResources(cachedFolderDialog, "cachedFolderDialog");
            cachedFolderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // optionCheck1
            // 
            resources.ApplyResources(optionCheck1, "optionCheck1");
            optionCheck1.Checked = true;
            optionCheck1.CheckState = CheckState.Checked;
            optionCheck1.Name = "optionCheck1";
            optionCheck1.UseVisualStyleBackColor = true;
            // 
            // optionCheck2
            // 
            resources.ApplyResources(optionCheck2, "optionCheck2");
            optionCheck2.Name = "optionCheck2";
            optionCheck2.UseVisualStyleBackColor = true;
            optionCheck2.CheckedChanged += OnDependencyToggled;
            // 
            // optionCheck3
            // 
            resources.ApplyResources(optionCheck3, "optionCheck3");
            optionCheck3.Name = "optionCheck3";
            optionCheck3.UseVisualStyleBackColor = true;
            // 
            // optionCheck4
            // 
            resources.ApplyResources(optionCheck4, "optionCheck4");
            optionCheck4.Name = "optionCheck4";
            optionCheck4.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += OnCancelClicked;
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OnOkClicked;
            // 
            // optionCheck5
            // 
            resources.ApplyResources(optionCheck5, "optionCheck5");
            optionCheck5.Checked = true;
            optionCheck5.CheckState = CheckState.Checked;
            optionCheck5.Name = "optionCheck5";
            optionCheck5.UseVisualStyleBackColor = true;
            // 
            // lockedOptionCheck1
            // 
            resources.ApplyResources(lockedOptionCheck1, "lockedOptionCheck1");
            lockedOptionCheck1.Name = "lockedOptionCheck1";
            lockedOptionCheck1.UseVisualStyleBackColor = true;
            // 
            // serviceUsernameText
            // 
            resources.ApplyResources(serviceUsernameText, "serviceUsernameText");
            serviceUsernameText.Name = "serviceUsernameText";
            // 
            // servicePasswordText
            // 
            resources.ApplyResources(servicePasswordText, "servicePasswordText");
            servicePasswordText.Name = "servicePasswordText";
            servicePasswordText.UseSystemPasswordChar = true;
            // 
            // filterLabel1
            // 
            resources.ApplyResources(filterLabel1, "filterLabel1");
            filterLabel1.Name = "filterLabel1";
            // 
            // filterText1
            // 
            filterText1.AcceptsReturn = true;
            resources.ApplyResources(filterText1, "filterText1");
            filterText1.Name = "filterText1";
            // 
            // filterLabel2
            // 
            resources.ApplyResources(filterLabel2, "filterLabel2");
            filterLabel2.Name = "filterLabel2";
            // 
            // filterText2
            // 
            filterText2.AcceptsReturn = true;
            resources.ApplyResources(filterText2, "filterText2");
            filterText2.Name = "filterText2";
            // 
            // dependentOptionCheck
            // 
            resources.ApplyResources(dependentOptionCheck, "dependentOptionCheck");
            dependentOptionCheck.Name = "dependentOptionCheck";
            dependentOptionCheck.UseVisualStyleBackColor = true;
            // 
            // optionsLabel2
            // 
            resources.ApplyResources(optionsLabel2, "optionsLabel2");
            optionsLabel2.Name = "optionsLabel2";
            // 
            // directoryGroup
            // 
            resources.ApplyResources(directoryGroup, "directoryGroup");
            directoryGroup.Controls.Add(servicePasswordText);
            directoryGroup.Controls.Add(serviceUsernameText);
            directoryGroup.Controls.Add(usernameLabel);
            directoryGroup.Controls.Add(passwordLabel);
            directoryGroup.Controls.Add(directoryLabel);
            directoryGroup.Controls.Add(directoryInputText);
            directoryGroup.Controls.Add(browseButton);
            directoryGroup.Name = "directoryGroup";
            directoryGroup.TabStop = false;
            // 
            // usernameLabel
            // 
            resources.ApplyResources(usernameLabel, "usernameLabel");
            usernameLabel.Name = "usernameLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(passwordLabel, "passwordLabel");
            passwordLabel.Name = "passwordLabel";
            // 
            // optionsLabel1
            // 
            resources.ApplyResources(optionsLabel1, "optionsLabel1");
            optionsLabel1.Name = "optionsLabel1";
            // 
            // optionsGroup
            // 
            resources.ApplyResources(optionsGroup, "optionsGroup");
            optionsGroup.Controls.Add(modeRadio1);
            optionsGroup.Controls.Add(modeRadio2);
            optionsGroup.Controls.Add(modeRadio3);
            optionsGroup.Controls.Add(modeLabel);
            optionsGroup.Controls.Add(unlockButton2);
            optionsGroup.Controls.Add(elevationPicture2);
            optionsGroup.Controls.Add(elevationPicture1);
            optionsGroup.Controls.Add(optionCheck6);
            optionsGroup.Controls.Add(unlockButton1);
            optionsGroup.Controls.Add(lockedOptionCheck2);
            optionsGroup.Controls.Add(dependentOptionCheck);
            optionsGroup.Controls.Add(lockedOptionCheck1);
            optionsGroup.Controls.Add(optionsLabel2);
            optionsGroup.Controls.Add(optionsLabel1);
            optionsGroup.Controls.Add(optionCheck4);
            optionsGroup.Controls.Add(optionCheck3);
            optionsGroup.Controls.Add(optionCheck5);
            optionsGroup.Controls.Add(optionCheck2);
            optionsGroup.Controls.Add(optionCheck1);
            optionsGroup.Name = "optionsGroup";
            optionsGroup.TabStop = false;
            // 
            // modeRadio1
            // 
            resources.ApplyResources(modeRadio1, "modeRadio1");
            modeRadio1.Name = "modeRadio1";
            modeRadio1.UseVisualStyleBackColor = true;
            // 
            // modeRadio2
            // 
            resources.ApplyResources(modeRadio2, "modeRadio2");
            modeRadio2.Name = "modeRadio2";
            modeRadio2.UseVisualStyleBackColor = true;
            // 
            // modeRadio3
            // 
            resources.ApplyResources(modeRadio3, "modeRadio3");
            modeRadio3.Checked = true;
            modeRadio3.Name = "modeRadio3";
            modeRadio3.TabStop = true;
            modeRadio3.UseVisualStyleBackColor = true;
            // 
            // modeLabel
            // 
            resources.ApplyResources(modeLabel, "modeLabel");
            modeLabel.Name = "modeLabel";
            // 
            // unlockButton2
            // 
            resources.ApplyResources(unlockButton2, "unlockButton2");
            unlockButton2.Image = Condition.lock_open;
            unlockButton2.Name = "unlockButton2";
            unlockButton2.UseVisualStyleBackColor = true;
            unlockButton2.Click += OnUnlockClicked;
            // 
            // elevationPicture2
            // 
            resources.ApplyResources(elevationPicture2, "elevationPicture2");
            elevationPicture2.Image = Condition.uac;
            elevationPicture2.Name = "elevationPicture2";
            elevationPicture2.TabStop = false;
            elevationPicture2.Click += OnElevationClicked;
            // 
            // elevationPicture1
            // 
            resources.ApplyResources(elevationPicture1, "elevationPicture1");
            elevationPicture1.Image = Condition.uac;
            elevationPicture1.Name = "elevationPicture1";
            elevationPicture1.TabStop = false;
            elevationPicture1.Click += OnElevationClicked;
            // 
            // optionCheck6
            // 
            resources.ApplyResources(optionCheck6, "optionCheck6");
            optionCheck6.Name = "optionCheck6";
            optionCheck6.UseVisualStyleBackColor = true;
            // 
            // unlockButton1
            // 
            resources.ApplyResources(unlockButton1, "unlockButton1");
            unlockButton1.Image = Condition.lock_open;
            unlockButton1.Name = "unlockButton1";
            unlockButton1.UseVisualStyleBackColor = true;
            unlockButton1.Click += OnUnlockClicked;
            // 
            // lockedOptionCheck2
            // 
            resources.ApplyResources(lockedOptionCheck2, "lockedOptionCheck2");
            lockedOptionCheck2.Name = "lockedOptionCheck2";
            lockedOptionCheck2.UseVisualStyleBackColor = true;
            // 
            // buttonsTable
            // 
            resources.ApplyResources(buttonsTable, "buttonsTable");
            buttonsTable.CausesValidation = false;
            buttonsTable.Controls.Add(okButton, 0, 0);
            buttonsTable.Controls.Add(cancelButton, 1, 0);
            buttonsTable.Name = "buttonsTable";
            // 
            // generalTab
            // 
            resources.ApplyResources(generalTab, "generalTab");
            generalTab.BackColor = SystemColors.Control;
            generalTab.Controls.Add(filterGroup);
            generalTab.Controls.Add(directoryGroup);
            generalTab.Controls.Add(optionsGroup);
            generalTab.Name = "generalTab";
            // 
            // filterGroup
            // 
            resources.ApplyResources(filterGroup, "filterGroup");
            filterGroup.Controls.Add(filterTable);
            filterGroup.Name = "filterGroup";
            filterGroup.TabStop = false;
            // 
            // filterTable
            // 
            resources.ApplyResources(filterTable, "filterTable");
            filterTable.Controls.Add(filterText1, 0, 1);
            filterTable.Controls.Add(filterText2, 1, 1);
            filterTable.Controls.Add(filterLabel1, 0, 0);
            filterTable.Controls.Add(filterLabel2, 1, 0);
            filterTable.Name = "filterTable";
            // 
            // tabSettings
            // 
            resources.ApplyResources(tabSettings, "tabSettings");
            tabSettings.Controls.Add(generalTab);
            tabSettings.Name = "tabSettings";
            tabSettings.SelectedIndex = 0;
            // 
            // StubSettings
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(tabSettings);
            Controls.Add(buttonsTable);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StubSettings";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += OnSettingsLoad;
            directoryGroup.ResumeLayout(false);
            directoryGroup.PerformLayout();
            optionsGroup.ResumeLayout(false);
            optionsGroup.PerformLayout();
            ((ISupportInitialize)elevationPicture2).EndInit();
            ((ISupportInitialize)elevationPicture1).EndInit();
            buttonsTable.ResumeLayout(false);
            generalTab.ResumeLayout(false);
            filterGroup.ResumeLayout(false);
            filterTable.ResumeLayout(false);
            filterTable.PerformLayout();
            tabSettings.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
