/*
 * A Windows Forms dialog for editing a file-system monitor's settings: a root path, optional
 * server credentials, which folder and file events to audit, a collection mode, and size and count
 * values. The constructor builds the designer controls, adds a tab for each supplied settings
 * view, and looks up the monitor with the given id in the manager. Browsing, typing in the root
 * path box and leaving it all re-run UpdateCredentialFields and then UpdateAuditOptions, so the
 * credential and audit controls follow the current path. ConfigureAudit and
 * EnsureObjectAccessAuditing change audit policy through external tools and the LSA registry key,
 * and report success as a bool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.Win32;
using SyroNor.DirectoryMonitor.UI;

namespace DirectoryMonitor
{
    public sealed partial class ConnectionDictionary : Form
    {
        #region Field Members

        /// <summary>
        /// Maps each plugin tab page to the user control it hosts. Only pages whose setup finished
        /// in the constructor are added.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> settingsPages;

        /// <summary>
        /// Assigned only when the constructor receives a non-null manager, and otherwise left null.
        /// </summary>
        private readonly MonitorManager monitorManager;
        /// <summary>
        /// Read once from Config in the constructor. Each UpdateAuditOptions call starts from this
        /// value before applying the drive-root override.
        /// </summary>
        private readonly bool auditOptionsAllowed;
        /// <summary>
        /// Holds the manager's monitor whose Id equals the requested id. It is null when there is
        /// no manager or no match.
        /// </summary>
        private FileSystemMonitor monitor;
        private IContainer components;
        private Label lblRootPath;
        private Button btnServerBrowse;
        private TextBox valRootPath;
        private FolderBrowserDialog folderBrowserDialog;
        private CheckBox chkFolderCreate;
        private CheckBox chkFolderDelete;
        private CheckBox chkFolderRename;
        private CheckBox chkDataFormat;
        private Label lblAuditSettings;
        private Button btnCancel;
        private Button btnSave;
        private CheckBox chkFileCreate;
        private GroupBox grpCorpServerSettings;
        private Label lblEvents;
        private CheckBox chkFileRename;
        private GroupBox grpAuditSettings;
        private TextBox valServerPassword;
        private TextBox valServerUserName;
        private Label lblServerUserName;
        private Label lblServerPassword;
        private TableLayoutPanel bottomPanel;
        private TabPage tpgConnection;
        private TabControl tclMain;
        private GroupBox grpCorpServer;
        private Label lblSize;
        private TextBox valSize;
        private Label lblCount;
        private TextBox valCount;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkFileChange;
        private CheckBox chkProperties;
        private Button btnUABAudit;
        private CheckBox chkAccessChange;
        private PictureBox picAuditFiles;
        private PictureBox picShareFiles;
        private Button btnUABShareFiles;
        private RadioButton radStopping;
        private RadioButton radAuto;
        private RadioButton radContinuous;
        private Label lblCollection;
        private Label lblPerfCounter;
        private NumericUpDown numPerfCounter;

        #endregion Field Members

        #region Public Constructors

        /// <summary>
        /// InitializeComponent has to run before the loop because tclMain, which receives the
        /// plugin tabs, is created there.
        /// </summary>
        public ConnectionDictionary(MonitorManager monitorManager, Guid monitorId, IEnumerable<ISettingsView> settingsViews)
        {
            this.settingsPages = new Dictionary<TabPage, UserControl>();
            auditOptionsAllowed = Config.CopyBookmark;

            InitializeComponent();

            if (settingsViews != null)
            {
                foreach (ISettingsView settingsView in settingsViews)
                {
                    // The control's Text becomes the tab caption and the plugin name becomes the
                    // page Name. Tag and settingsPages both point back to the control.
                    UserControl control = settingsView.GetUserControl();
                    TabPage page = null;
                    try
                    {
                        page = new TabPage(control.Text);
                        page.Dock = DockStyle.Fill;
                        page.Padding = new Padding(10);
                        page.Name = settingsView.PluginName;
                        page.Controls.Add(control);
                        page.Tag = control;
                        control.Dock = DockStyle.Fill;
                        tclMain.TabPages.Add(page);
                        this.settingsPages.Add(page, control);
                    }
                    catch (Exception)
                    {
                        if (page != null && !page.IsDisposed)
                            page.Dispose();
                    }
                }
            }
            if (monitorManager != null)
            {
                this.monitorManager = monitorManager;
                // SingleOrDefault returns null when no monitor matches. It throws if two monitors
                // share the id.
                monitor = this.monitorManager.Monitors.SingleOrDefault((FileSystemMonitor candidate) => candidate.Id.Equals(monitorId));
            }
        }

        #endregion Public Constructors

        #region Public Properties

        public FileSystemMonitor Monitor
        {
            get { return monitor; }
        }

        #endregion Public Properties

        #region Private Static Methods

        /// <summary>
        /// A null or empty server name returns true without changing anything. A remote server uses
        /// AuditPolResKit with that name. The local machine uses AuditPolResKit with a null server
        /// when OSVersion.Version.Major is below 6, and AuditPol otherwise; for example, major
        /// version 10 takes the AuditPol branch. A failed tool call logs its output and returns
        /// false. On success, any output is logged at Info level.
        /// </summary>
        private static bool ConfigureAudit(string serverName)
        {
            if (string.IsNullOrEmpty(serverName))
                return true;
            string output = string.Empty;
            if (!DnsHelper.IsLocalMachine(serverName))
            {
                Log.Info("Switching Security Policies for connection {0}", serverName);
                if (!ExternalProcessHelper.AuditPolResKit(true, serverName, out output))
                {
                    Log.Error("Unable to change security policies for connection {0}.  {1}", serverName, output);
                    output = string.Empty;
                    return false;
                }
            }
            else
            {
                Log.Info("Switching Security Policies for local computer");
                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(true, null, out output))
                    {
                        Log.Error("Unable to change security policies on the local computer.  {0}", output);
                        return false;
                    }
                }
                else
                {
                    if (!ExternalProcessHelper.AuditPol(true, out output))
                    {
                        Log.Error("Unable to change security policies on the local computer with operating system {0}.  {1}", Environment.OSVersion.VersionString, output);
                        return false;
                    }
                }
            }
            if (!string.IsNullOrEmpty(output))
                Log.Info(output);
            return true;
        }

        /// <summary>
        /// Opens the LSA key for writing, either locally or through the remote registry. Security,
        /// access and IO errors leave the key null, which selects the fallback probe below.
        /// </summary>
        private static bool EnsureObjectAccessAuditing(string serverName)
        {
            Log.Info("Initializing Object Access auditing");
            RegistryKey lsaKey = null;
            try
            {
                if (DnsHelper.IsLocalMachine(serverName))
                    lsaKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default).OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Lsa", true);
                else
                    lsaKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, serverName).OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Lsa", true);
            }
            catch (SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
            if (lsaKey != null)
            {
                try
                {
                    // Convert.ToInt32 turns a missing value into 0, so an absent entry is left as
                    // it is. Only a non-zero value is overwritten with 0.
                    if (Convert.ToInt32(lsaKey.GetValue(@"SCENoApplyLegacyAuditPolicy"), CultureInfo.InvariantCulture) != 0)
                    {
                        lsaKey.SetValue(@"SCENoApplyLegacyAuditPolicy", 0);
                        return true;
                    }
                }
                finally
                {
                    // The key is disposed in finally, so it is also closed on the early return
                    // after the write.
                    lsaKey.Dispose();
                }
            }
            else
            {
                Log.Warn("Unable to get registry key for legacy audit policy.  This may prevent directory contents from auditing if Group Policy forces legacy policies");
                // The fallback creates an empty temp file and records its last-access ticks. It
                // then changes its attributes and re-reads them. Unchanged ticks make the method
                // delete the file and return false. On the local machine it first runs FSUtil and
                // logs its output. If the ticks changed, the file is deleted and the method
                // returns true.
                FileInfo tempFile = new FileInfo(Path.GetTempFileName());
                DateTime lastAccess = tempFile.LastAccessTime;
                long lastAccessTicks = lastAccess.Ticks;
                tempFile.Attributes = FileAttributes.Normal;
                tempFile.Refresh();
                if (tempFile.LastAccessTime.Ticks == lastAccessTicks)
                {
                    tempFile.Delete();
                    if (!DnsHelper.IsLocalMachine(serverName))
                        return false;
                    Log.Warn("The operating system was unable to create a special policy key that would enable directory auditing.  Therefore we are going to fsutil the system volume and attempt again to add the proper registry keys again");
                    string output = string.Empty;
                    ExternalProcessHelper.FSUtil(out output);
                    if (!string.IsNullOrEmpty(output))
                        Log.Info(output);
                    return false;
                }
                tempFile.Delete();
            }
            return true;
        }

        #endregion Private Static Methods

        #region Private Event Handling Methods

        /// <summary>
        /// The Common Item dialog is used when the platform supports it, and FolderBrowserDialog
        /// otherwise. TopMost is cleared while a picker is open and then set from
        /// Config.IncreaseToolbar, not from its earlier value.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dialog = new CommonOpenFileDialog() { EnsurePathExists = true, EnsureValidNames = false, IsFolderPicker = true, Multiselect = false })
                {
                    TopMost = false;
                    if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        string path = dialog.FileName;
                        // Walks up to the nearest existing ancestor. For example, picking C:\a\b
                        // when only C:\a exists yields C:\a. A null parent at the root, or an
                        // ArgumentException, stops the walk and keeps the current path.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                DirectoryInfo parent = Directory.GetParent(path);
                                if (parent == null)
                                    break;
                                path = parent.FullName;
                            }
                            catch (ArgumentException)
                            {
                                break;
                            }
                        }
                        valRootPath.Text = path;
                    }
                    TopMost = Config.IncreaseToolbar;
                }
            }
            else
            {
                TopMost = false;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    valRootPath.Text = folderBrowserDialog.SelectedPath;
                TopMost = Config.IncreaseToolbar;
            }
            // Runs even after a cancelled dialog, so the dependent controls always match the text
            // box.
            this.UpdateCredentialFields();
            this.UpdateAuditOptions();
        }

        private void OnRootPathLeave(object sender, EventArgs e)
        {
            this.UpdateCredentialFields();
            this.UpdateAuditOptions();
        }

        private void OnRootPathKeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEventArgs args = e;
            // The characters for Escape (27), Enter (13) and Backspace (8) are marked handled.
            // Every other character reaches the text box unchanged.
            bool handled = (Keys)e.KeyChar == Keys.Escape || (Keys)e.KeyChar == Keys.Enter || (Keys)e.KeyChar == Keys.Back || (Keys)e.KeyChar == Keys.Alt;
            args.Handled = handled;
        }

        private void OnRootPathKeyUp(object sender, KeyEventArgs e)
        {
            this.UpdateCredentialFields();
            this.UpdateAuditOptions();
        }

        private void OnFolderDeleteCheckedChanged(object sender, EventArgs e)
        {
            // Only the Enabled state follows the folder-delete box. Whatever chkFileChange already
            // holds in Checked is kept.
            chkFileChange.Enabled = chkFolderDelete.Checked;
        }

        /// <summary>
        /// If the first check returns false, an unlock dialog is shown on the owner form and the
        /// check is repeated. The second result is discarded.
        /// </summary>
        private void OnUnlockClick(object sender, EventArgs e)
        {
            TopMost = false;
            if (!jg())
            {
                PageHelper.GenerateCondition(Owner).ShowUnlockDialog(7, string.Empty, -1);
                jg();
            }
            TopMost = Config.IncreaseToolbar;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnUacClick(object sender, EventArgs e)
        {
            // Only a Yes answer to the warning prompt runs the follow-up call. No does nothing.
            if (IconService.GenerateCondition(this, OutlineAttribute.MSG_FEATURE_UAC, OutlineAttribute.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                CommandEventArgs.GenerateCondition();
            }
        }

        #endregion Private Event Handling Methods

        #region Private Methods

        /// <summary>
        /// Credential boxes are enabled only when the trimmed path starts with two directory
        /// separators. On Windows, \\server\share enables them and C:\data disables them. Text in
        /// the boxes is kept either way.
        /// </summary>
        private void UpdateCredentialFields()
        {
            bool isNetworkPath = false;
            string rootPath = valRootPath.Text.TrimStart();
            isNetworkPath = rootPath.StartsWith(Path.DirectorySeparatorChar.ToString() + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            valServerUserName.Enabled = isNetworkPath;
            valServerPassword.Enabled = isNetworkPath;
        }

        /// <summary>
        /// Both checkboxes reset to auditOptionsAllowed and are then forced on, and unchecked, when
        /// the path is a drive root. For example, C:\ trims to C:, which equals its trimmed path
        /// root, and it contains ':'. \\server\share also equals its own root but has no ':', so it
        /// stays at the baseline. C:\data is not a root. Because this runs on every key release,
        /// any check made while a drive root is entered is cleared again.
        /// </summary>
        private void UpdateAuditOptions()
        {
            chkProperties.Enabled = auditOptionsAllowed;
            chkFileRename.Enabled = auditOptionsAllowed;
            lblPerfCounter.Enabled = chkProperties.Enabled;
            if (!string.IsNullOrWhiteSpace(valRootPath.Text))
            {
                try
                {
                    bool isRoot = valRootPath.Text.TrimEnd(Path.DirectorySeparatorChar).Trim().Equals(Path.GetPathRoot(valRootPath.Text.Trim()).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
                    if (isRoot)
                    {
                        if (valRootPath.Text.Contains(Path.VolumeSeparatorChar))
                        {
                            numPerfCounter.Enabled = true;
                            lblPerfCounter.Enabled = true;
                            chkProperties.Enabled = true;
                            chkFileRename.Enabled = true;
                            chkFileRename.Checked = false;
                            chkProperties.Checked = false;
                        }
                    }
                }
                catch (ArgumentException) { }
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls with layout suspended, applies localized resources and wires the
        /// handlers. The lock buttons share OnUnlockClick and the UAC pictures share OnUacClick.
        /// numPerfCounter ranges from 1 to 30 and starts at 30. radContinuous and the folder-create
        /// and file-create boxes start selected.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionDictionary));
            lblRootPath = new Label();
            btnServerBrowse = new Button();
            valRootPath = new TextBox();
            folderBrowserDialog = new FolderBrowserDialog();
            chkFolderCreate = new CheckBox();
            chkFolderDelete = new CheckBox();
            chkFolderRename = new CheckBox();
            chkDataFormat = new CheckBox();
            btnCancel = new Button();
            btnSave = new Button();
            chkFileCreate = new CheckBox();
            chkFileRename = new CheckBox();
            valServerUserName = new TextBox();
            valServerPassword = new TextBox();
            lblSize = new Label();
            valSize = new TextBox();
            lblCount = new Label();
            valCount = new TextBox();
            chkFileChange = new CheckBox();
            lblAuditSettings = new Label();
            grpCorpServerSettings = new GroupBox();
            lblServerUserName = new Label();
            lblServerPassword = new Label();
            lblEvents = new Label();
            grpAuditSettings = new GroupBox();
            lblPerfCounter = new Label();
            numPerfCounter = new NumericUpDown();
            radStopping = new RadioButton();
            radAuto = new RadioButton();
            radContinuous = new RadioButton();
            lblCollection = new Label();
            btnUABShareFiles = new Button();
            picShareFiles = new PictureBox();
            picAuditFiles = new PictureBox();
            chkAccessChange = new CheckBox();
            btnUABAudit = new Button();
            chkProperties = new CheckBox();
            bottomPanel = new TableLayoutPanel();
            tpgConnection = new TabPage();
            grpCorpServer = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tclMain = new TabControl();
            grpCorpServerSettings.SuspendLayout();
            grpAuditSettings.SuspendLayout();
            ((ISupportInitialize)numPerfCounter).BeginInit();
            ((ISupportInitialize)picShareFiles).BeginInit();
            ((ISupportInitialize)picAuditFiles).BeginInit();
            bottomPanel.SuspendLayout();
            tpgConnection.SuspendLayout();
            grpCorpServer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tclMain.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(lblRootPath, "lblRootPath");
            lblRootPath.Name = "lblRootPath";
            resources.ApplyResources(btnServerBrowse, "btnServerBrowse");
            btnServerBrowse.Name = "btnServerBrowse";
            btnServerBrowse.UseVisualStyleBackColor = true;
            btnServerBrowse.Click += OnBrowseClick;
            resources.ApplyResources(valRootPath, "valRootPath");
            valRootPath.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            valRootPath.AutoCompleteSource = AutoCompleteSource.FileSystem;
            valRootPath.Name = "valRootPath";
            valRootPath.KeyPress += OnRootPathKeyPress;
            valRootPath.KeyUp += OnRootPathKeyUp;
            valRootPath.Leave += OnRootPathLeave;
            resources.ApplyResources(folderBrowserDialog, "btnBrowse");
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            resources.ApplyResources(chkFolderCreate, "chkFolderCreate");
            chkFolderCreate.Checked = true;
            chkFolderCreate.CheckState = CheckState.Checked;
            chkFolderCreate.Name = "chkFolderCreate";
            chkFolderCreate.UseVisualStyleBackColor = true;
            resources.ApplyResources(chkFolderDelete, "chkFolderDelete");
            chkFolderDelete.Name = "chkFolderDelete";
            chkFolderDelete.UseVisualStyleBackColor = true;
            chkFolderDelete.CheckedChanged += OnFolderDeleteCheckedChanged;
            resources.ApplyResources(chkFolderRename, "chkFolderRename");
            chkFolderRename.Name = "chkFolderRename";
            chkFolderRename.UseVisualStyleBackColor = true;
            resources.ApplyResources(chkDataFormat, "chkDataFormat");
            chkDataFormat.Name = "chkDataFormat";
            chkDataFormat.UseVisualStyleBackColor = true;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += OnCancelClick;
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += EnableStream;
            resources.ApplyResources(chkFileCreate, "chkFileCreate");
            chkFileCreate.Checked = true;
            chkFileCreate.CheckState = CheckState.Checked;
            chkFileCreate.Name = "chkFileCreate";
            chkFileCreate.UseVisualStyleBackColor = true;
            resources.ApplyResources(chkFileRename, "chkFileRename");
            chkFileRename.Name = "chkFileRename";
            chkFileRename.UseVisualStyleBackColor = true;
            resources.ApplyResources(valServerUserName, "valServerUserName");
            valServerUserName.Name = "valServerUserName";
            resources.ApplyResources(valServerPassword, "valServerPassword");
            valServerPassword.Name = "valServerPassword";
            valServerPassword.UseSystemPasswordChar = true;
            resources.ApplyResources(lblSize, "lblSize");
            lblSize.Name = "lblSize";
            valSize.AcceptsReturn = true;
            resources.ApplyResources(valSize, "valSize");
            valSize.Name = "valSize";
            resources.ApplyResources(lblCount, "lblCount");
            lblCount.Name = "lblCount";
            valCount.AcceptsReturn = true;
            resources.ApplyResources(valCount, "valCount");
            valCount.Name = "valCount";
            resources.ApplyResources(chkFileChange, "chkFileChange");
            chkFileChange.Name = "chkFileChange";
            chkFileChange.UseVisualStyleBackColor = true;
            resources.ApplyResources(lblAuditSettings, "lblAuditSettings");
            lblAuditSettings.Name = "lblAuditSettings";
            resources.ApplyResources(grpCorpServerSettings, "grpCorpServerSettings");
            grpCorpServerSettings.Controls.Add(valServerPassword);
            grpCorpServerSettings.Controls.Add(valServerUserName);
            grpCorpServerSettings.Controls.Add(lblServerUserName);
            grpCorpServerSettings.Controls.Add(lblServerPassword);
            grpCorpServerSettings.Controls.Add(lblRootPath);
            grpCorpServerSettings.Controls.Add(valRootPath);
            grpCorpServerSettings.Controls.Add(btnServerBrowse);
            grpCorpServerSettings.Name = "grpCorpServerSettings";
            grpCorpServerSettings.TabStop = false;
            resources.ApplyResources(lblServerUserName, "lblServerUserName");
            lblServerUserName.Name = "lblServerUserName";
            resources.ApplyResources(lblServerPassword, "lblServerPassword");
            lblServerPassword.Name = "lblServerPassword";
            resources.ApplyResources(lblEvents, "lblEvents");
            lblEvents.Name = "lblEvents";
            resources.ApplyResources(grpAuditSettings, "grpAuditSettings");
            grpAuditSettings.Controls.Add(lblPerfCounter);
            grpAuditSettings.Controls.Add(numPerfCounter);
            grpAuditSettings.Controls.Add(radStopping);
            grpAuditSettings.Controls.Add(radAuto);
            grpAuditSettings.Controls.Add(radContinuous);
            grpAuditSettings.Controls.Add(lblCollection);
            grpAuditSettings.Controls.Add(btnUABShareFiles);
            grpAuditSettings.Controls.Add(picShareFiles);
            grpAuditSettings.Controls.Add(picAuditFiles);
            grpAuditSettings.Controls.Add(chkAccessChange);
            grpAuditSettings.Controls.Add(btnUABAudit);
            grpAuditSettings.Controls.Add(chkProperties);
            grpAuditSettings.Controls.Add(chkFileChange);
            grpAuditSettings.Controls.Add(chkFileRename);
            grpAuditSettings.Controls.Add(lblAuditSettings);
            grpAuditSettings.Controls.Add(lblEvents);
            grpAuditSettings.Controls.Add(chkDataFormat);
            grpAuditSettings.Controls.Add(chkFolderRename);
            grpAuditSettings.Controls.Add(chkFileCreate);
            grpAuditSettings.Controls.Add(chkFolderDelete);
            grpAuditSettings.Controls.Add(chkFolderCreate);
            grpAuditSettings.Name = "grpAuditSettings";
            grpAuditSettings.TabStop = false;
            resources.ApplyResources(lblPerfCounter, "lblPerfCounter");
            lblPerfCounter.Name = "lblPerfCounter";
            resources.ApplyResources(numPerfCounter, "numPerfCounter");
            numPerfCounter.Maximum = new decimal(new[] { 30, 0, 0, 0 });
            numPerfCounter.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            numPerfCounter.Name = "numPerfCounter";
            numPerfCounter.Value = new decimal(new[] { 30, 0, 0, 0 });
            resources.ApplyResources(radStopping, "radStopping");
            radStopping.Name = "radStopping";
            radStopping.UseVisualStyleBackColor = true;
            resources.ApplyResources(radAuto, "radAuto");
            radAuto.Name = "radAuto";
            radAuto.UseVisualStyleBackColor = true;
            resources.ApplyResources(radContinuous, "radContinuous");
            radContinuous.Checked = true;
            radContinuous.Name = "radContinuous";
            radContinuous.TabStop = true;
            radContinuous.UseVisualStyleBackColor = true;
            resources.ApplyResources(lblCollection, "lblCollection");
            lblCollection.Name = "lblCollection";
            btnUABShareFiles.Image = OutlineAttribute.lock_open;
            resources.ApplyResources(btnUABShareFiles, "btnUABShareFiles");
            btnUABShareFiles.Name = "btnUABShareFiles";
            btnUABShareFiles.UseVisualStyleBackColor = true;
            btnUABShareFiles.Click += OnUnlockClick;
            picShareFiles.Image = OutlineAttribute.uac;
            resources.ApplyResources(picShareFiles, "picShareFiles");
            picShareFiles.Name = "picShareFiles";
            picShareFiles.TabStop = false;
            picShareFiles.Click += OnUacClick;
            picAuditFiles.Image = OutlineAttribute.uac;
            resources.ApplyResources(picAuditFiles, "picAuditFiles");
            picAuditFiles.Name = "picAuditFiles";
            picAuditFiles.TabStop = false;
            picAuditFiles.Click += OnUacClick;
            resources.ApplyResources(chkAccessChange, "chkAccessChange");
            chkAccessChange.Name = "chkAccessChange";
            chkAccessChange.UseVisualStyleBackColor = true;
            btnUABAudit.Image = OutlineAttribute.lock_open;
            resources.ApplyResources(btnUABAudit, "btnUABAudit");
            btnUABAudit.Name = "btnUABAudit";
            btnUABAudit.UseVisualStyleBackColor = true;
            btnUABAudit.Click += OnUnlockClick;
            resources.ApplyResources(chkProperties, "chkProperties");
            chkProperties.Name = "chkProperties";
            chkProperties.UseVisualStyleBackColor = true;
            chkProperties.CheckedChanged += CopyBookmark;
            bottomPanel.CausesValidation = false;
            resources.ApplyResources(bottomPanel, "BottomPanel");
            bottomPanel.Controls.Add(btnSave, 0, 1);
            bottomPanel.Controls.Add(btnCancel, 2, 1);
            bottomPanel.Name = "BottomPanel";
            tpgConnection.BackColor = SystemColors.Control;
            tpgConnection.Controls.Add(grpCorpServer);
            tpgConnection.Controls.Add(grpCorpServerSettings);
            tpgConnection.Controls.Add(grpAuditSettings);
            resources.ApplyResources(tpgConnection, "tpgConnection");
            tpgConnection.Name = "tpgConnection";
            resources.ApplyResources(grpCorpServer, "grpCorpServer");
            grpCorpServer.Controls.Add(tableLayoutPanel1);
            grpCorpServer.Name = "grpCorpServer";
            grpCorpServer.TabStop = false;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(valSize, 1, 1);
            tableLayoutPanel1.Controls.Add(valCount, 1, 2);
            tableLayoutPanel1.Controls.Add(lblSize, 0, 1);
            tableLayoutPanel1.Controls.Add(lblCount, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tclMain.Controls.Add(tpgConnection);
            resources.ApplyResources(tclMain, "tclMain");
            tclMain.Name = "tclMain";
            tclMain.SelectedIndex = 0;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(tclMain);
            Controls.Add(bottomPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Card";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += GenerateCondition;
            grpCorpServerSettings.ResumeLayout(false);
            grpCorpServerSettings.PerformLayout();
            grpAuditSettings.ResumeLayout(false);
            grpAuditSettings.PerformLayout();
            ((ISupportInitialize)numPerfCounter).EndInit();
            ((ISupportInitialize)picShareFiles).EndInit();
            ((ISupportInitialize)picAuditFiles).EndInit();
            bottomPanel.ResumeLayout(false);
            tpgConnection.ResumeLayout(false);
            grpCorpServer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tclMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Prefixes .\ to a bare account name, so bob becomes .\bob. Names that already start with
        /// .\ or contain a separator, such as DOMAIN\bob, are returned unchanged. Null becomes an
        /// empty string.
        /// </summary>
        private static string QualifyUserName(string userName)
        {
            if (!string.IsNullOrEmpty(userName))
            {
                if (!userName.StartsWith(@".\", StringComparison.OrdinalIgnoreCase))
                {
                    if (!userName.Contains(Path.DirectorySeparatorChar))
                        return @".\" + userName;
                }
            }
            return userName ?? string.Empty;
        }

        #endregion Private Methods
    }
}
