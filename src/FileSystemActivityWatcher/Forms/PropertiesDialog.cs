/*
 * Builds a dialog that adds or edits one FileSystemMonitor definition and adds extra settings tabs
 * supplied by plugins. The constructor keeps an XML round-tripped instance of any monitor passed
 * in. Load then adds one tab per ISettingsView, checks audit status and process elevation to
 * enable the opened and user options, and copies either defaults or the monitor's values into the
 * controls. Loading, browsing and each path edit end with UpdateCredentialFields followed by
 * UpdateControls, so the credential boxes follow whether the path is UNC. The two static helpers
 * turn on file system object auditing through the registry, external audit tools or a
 * temporary-file check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;
using Config=SyroNor.DirectoryMonitor.UI.Config;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    using Properties = SyroNor.DirectoryMonitor.UI;
    public sealed partial class PropertiesDialog : Form
    {
        readonly IEnumerable<ISettingsView> settingsViews;
        /// <summary>
        /// Maps each plugin tab page to the user control it hosts. Load fills it, with one entry
        /// per tab that was added without an exception.
        /// </summary>
        readonly IDictionary<TabPage, UserControl> settingsTabs = new Dictionary<TabPage, UserControl>();
        FileSystemMonitor monitor;
        /// <summary>
        /// Both flags are read once, when field initializers run before the constructor body, so
        /// elevation or mode changes made later do not affect this instance.
        /// </summary>
        readonly bool isServiceMode = Config.IsServiceMode;
        readonly bool isElevated = UacHelper.IsProcessElevated();
        
        public PropertiesDialog(FileSystemMonitor monitor, IEnumerable<ISettingsView> settingsViews)
        {
            this.InitializeComponent();
            this.settingsViews = settingsViews;
            if (monitor != null) {
                // Serializes the monitor as a one-element list and reads it back, keeping the
                // first deserialized object. If the XML is empty, the field stays null and Load
                // fills the form as for a new directory.
                string xml = XmlSerializerHelper.ToXml<FileSystemMonitor>(new System.Collections.Generic.List<FileSystemMonitor>(){monitor});
                string monitorXml = xml;
                if (!string.IsNullOrEmpty(monitorXml)) {
                    System.Xml.Linq.XDocument document = System.Xml.Linq.XDocument.Parse(monitorXml);
                    this.monitor = XmlSerializerHelper.FromXml<FileSystemMonitor>(document.ToString()).First();
                }
            }
        }
        
        public FileSystemMonitor Monitor {
            get {
                return this.monitor;
            }
        }
        
        /// <summary>
        /// Returns false for a null or empty machine name without running anything. A remote name
        /// goes to AuditPolResKit. The local machine uses AuditPolResKit with a null machine on
        /// Windows versions below major 6, and AuditPol otherwise. Any non-empty tool output is
        /// logged only on success.
        /// </summary>
        static bool EnableAuditing(string machineName, string userName, string password)
        {
            if (string.IsNullOrEmpty(machineName))
            {
                return false;
            }
            string str = string.Empty;
            if (!DnsHelper.IsLocalMachine(machineName))
            {
                Log.Info("Remote machine, enabling auditing via resource kit. Machine: {0}", new object[] { machineName });
                if (!ExternalProcessHelper.AuditPolResKit(false, machineName, userName, password, out str))
                {
                    Log.Error("Unable to enable file system auditing on machine: {0}.\nError:{1}",new object[] { machineName, str });
                    str = string.Empty;
                    return false;
                }
            }
            else
            {
                Log.Info("Local machine, enabling auditing via AuditPol.");
                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(false, null, userName, password, out str))
                    {
                        Log.Error("Unable to enable file system auditing.\nError:{0}",new object[] { str });
                        return false;
                    }
                }
                else if (!ExternalProcessHelper.AuditPol(false, out str))
                {
                    Log.Error("Unable to set audit file system object audit policy for OS: {0}\nError:\n{1}",new object[] { Environment.OSVersion.VersionString, str });
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(str))
            {
                Log.Info(str);
            }
            return true;
        }

        static bool EnsureObjectAuditing(string machineName)
        {
            Log.Info("Attempting to determine file system object auditing status.");
            Microsoft.Win32.RegistryKey registryKey = null;
            try
            {
                // Opens the LSA key writable, either locally or through the remote registry.
                // Security, access and IO exceptions are swallowed and leave the key null, which
                // selects the temp-file check below.
                if (DnsHelper.IsLocalMachine(machineName))
                {
                    registryKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default)
                                                             .OpenSubKey(@"SYSTEM\CurrentControlSet\Control\LSA", true);
                }
                else
                {
                    registryKey = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, machineName)
                                                             .OpenSubKey(@"SYSTEM\CurrentControlSet\Control\LSA", true);
                }
            }
            catch (System.Security.SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }

            if (registryKey != null)
            {
                try
                {
                    // Convert.ToInt32 turns a missing value (null) into 0, so an absent entry
                    // counts as zero and the method returns false. Any non-zero value is reset to
                    // 0 and the method reports true.
                    if (Convert.ToInt32(registryKey.GetValue("scenoapplylegacyauditpolicy"), System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        registryKey.SetValue("scenoapplylegacyauditpolicy", 0);
                        return true;
                    }
                }
                finally
                {
                    registryKey.Dispose();
                }
            }
            else
            {
                Log.Warn("Unable to determine file system object auditing status via the registry. Determining via first access time change instead.");
                // Creates a temp file, stores its last-access ticks, changes an attribute and
                // re-reads the times. If the ticks are equal, the local machine logs the FSUtil
                // output and returns true, and a remote name returns false. The file is deleted on
                // every path.
                var lockFile = new FileInfo(Path.GetTempFileName());
                var firstAccessTime = lockFile.LastAccessTime.Ticks;

                lockFile.Attributes = FileAttributes.NotContentIndexed;
                lockFile.Refresh();

                if (lockFile.LastAccessTime.Ticks == firstAccessTime)
                {
                    lockFile.Delete();

                    if (DnsHelper.IsLocalMachine(machineName))
                    {
                        Log.Warn("Access time changed since creating the file => file system resource auditing enabled. Check audit settings (auditpol.exe):");
                        var auditPolOutput = string.Empty;
                        var auditPolSuccess = ExternalProcessHelper.FSUtil(out auditPolOutput);
                        if (!string.IsNullOrEmpty(auditPolOutput))
                        {
                            Log.Info(auditPolOutput);
                        }
                        return true;
                    }
                    return false;
                }
                lockFile.Delete();
            }
            return false;
        }
        
        void PropertiesDialog_Load(object sender, EventArgs e)
        {
            try {
                this.Cursor = Cursors.WaitCursor;
                // A null sequence skips plugin tabs. Only failures after GetUserControl returns
                // are caught per view. A page that was already created is removed and emptied, so
                // no half-built tab stays in the control.
                if (this.settingsViews != null) {
                    foreach (ISettingsView view in this.settingsViews) {
                        UserControl control = view.GetUserControl();
                        TabPage tabPage = null;
                        try {
                            tabPage = new TabPage(control.Text);
                            tabPage.Dock = DockStyle.Fill;
                            tabPage.Padding = new Padding(10);
                            tabPage.Name = view.PluginName;
                            tabPage.Controls.Add(control);
                            tabPage.Tag = control;
                            control.Dock = DockStyle.Fill;
                            
                            this.tabs.TabPages.Add(tabPage);
                            this.settingsTabs.Add(tabPage, control);
                        } catch (Exception ex) {
                            if (tabPage != null) {
                                if (!tabPage.IsDisposed) {
                                    Log.Error(ex, "Unable to load settings view `{0}`.", new object[] { tabPage.Text.Trim() });
                                    this.tabs.TabPages.RemoveByKey(tabPage.Name);
                                    tabPage.Controls.Clear();
                                }
                            }
                        }
                    }
                }
                // Capturing opened events needs elevation. Capturing the event user needs
                // elevation and an enabled audit status. Exactly one of the two UAC pictures is
                // visible.
                bool auditingEnabled = this.RefreshAuditStatus(false);

                
                this.chkIncludeOpened.Enabled = this.isElevated;
                this.chkIncludeUser.Enabled = this.isElevated && auditingEnabled;
                this.picGreyUac.Visible = (this.isElevated ? 1 : 0) == 0;
                this.picUac.Visible = (this.isElevated ? 1 : 0) == 1;

                if (this.monitor == null) {
                    this.Text = Properties.Resources.TITLE_ADD_NEW_DIRECTORY;
                    this.txtExclusions.Text = string.Join(Environment.NewLine, Config.DefaultExcludePatterns);
                    this.txtInclusions.Text = string.Join(Environment.NewLine, Config.DefaultIncludePatterns);
                } else {
                    this.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.TITLE_EDIT_DIRECTORY, new object[] { this.monitor.PathToMonitor });
                    
                    this.txtPath.Text = this.monitor.UserDefinedPath;
                    this.txtDescription.Text = this.monitor.Description;
                    this.chkIncludeCreation.Checked = this.monitor.EventTypes.HasFlag(MonitoringEventTypes.Created);
                    this.chkIncludeModifications.Checked = this.monitor.EventTypes.HasFlag(MonitoringEventTypes.Changed);
                    this.chkIncludeDeletions.Checked = this.monitor.EventTypes.HasFlag(MonitoringEventTypes.Deleted);
                    this.chkIncludeRenames.Checked = this.monitor.EventTypes.HasFlag(MonitoringEventTypes.Renamed);
                    this.chkIncludeOpened.Checked = this.monitor.EventTypes.HasFlag(MonitoringEventTypes.Opened);
                    this.chkIncludeSubdirectories.Checked = this.monitor.IncludeSubdirectories;
                    this.chkIncludeProperties.Checked = this.monitor.IncludeProperties;
                    this.chkIncludeUser.Checked = this.monitor.IncludeEventUser;
                    // Both flags select All and a single flag selects its own button. Neither flag
                    // also falls back to All, so some radio button is always checked.
                    if (this.monitor.IncludeFiles && this.monitor.IncludeDirectories) {
                        this.rbIncludeAll.Checked = true;
                    } else if (this.monitor.IncludeFiles) {
                        this.rbIncludeFiles.Checked = true;
                    } else if (this.monitor.IncludeDirectories) {
                        this.rbIncludeDirectories.Checked = true;
                    } else {
                        this.rbIncludeAll.Checked = true;
                    }
                    this.chkIncludeSnapshot.Checked = this.monitor.UseSnapshots;
                    // Treats SnapshotInterval as 100-ns ticks and shows minutes: 6,000,000,000
                    // ticks / 10,000,000 = 600 s, and 600 / 60 = 10. A result outside the
                    // control's 1–9999 range makes NumericUpDown throw.
                    this.nudSnapshotInterval.Value = Convert.ToDecimal(((double)this.monitor.SnapshotInterval) / 60.0 / 10000000.0);
                    this.txtUserName.Text = this.monitor.UserName;
                    this.txtPassword.Text = this.monitor.Password;
                    // Patterns are shown one per line, the same layout used for the defaults
                    // above.
                    this.txtExclusions.Text = string.Join(Environment.NewLine, this.monitor.ExcludePatterns);
                    this.txtInclusions.Text = string.Join(Environment.NewLine, this.monitor.IncludePatterns);
                }

                this.UpdateCredentialFields();
                this.UpdateControls();
                // Setting Checked raises CheckedChanged only when the value actually changes. The
                // handler is therefore called directly so chkIncludeProperties.Enabled matches the
                // loaded state.
                this.chkIncludeModifications_CheckedChanged(this, EventArgs.Empty);
                this.txtPath.Focus();
            } finally {
                // Restores the cursor even if adding a tab, reading audit status or filling a
                // control throws.
                this.Cursor = Cursors.Default;
            }
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            if (Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialog.IsPlatformSupported) {
                using (var commonOpenFileDialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog()) {
                    commonOpenFileDialog.EnsurePathExists = true;
                    commonOpenFileDialog.EnsureValidNames = true;
                    commonOpenFileDialog.IsFolderPicker = true;
                    commonOpenFileDialog.Multiselect = false;
                    // TopMost is cleared while the picker is open. Afterward it is set from
                    // Config.AlwaysOnTop, not back to its earlier value.
                    this.TopMost = false;
                    if (commonOpenFileDialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok) {
                        string path = commonOpenFileDialog.FileName;
                        // Walks up to the nearest existing ancestor. For example, C:\data\new\sub
                        // where only C:\data exists gives C:\data. A null parent at a root, or an
                        // ArgumentException, stops the walk and keeps the current path.
                        while (!Directory.Exists(path)) {
                            try {
                                DirectoryInfo parent = Directory.GetParent(path);
                                if (parent != null) {
                                    path = parent.FullName;
                                } else break;
                            } catch (ArgumentException) {
                                break;
                            }
                        }
                        this.txtPath.Text = path;
                        
                    }
                    this.TopMost = Config.AlwaysOnTop;
                }
            } else {
                this.TopMost = false;
                // Older folder browser, used when the common file dialog is not supported.
                // Cancelling leaves txtPath unchanged.
                if (this.fbdFolderSelect.ShowDialog() == DialogResult.OK) {
                    this.txtPath.Text = this.fbdFolderSelect.SelectedPath;
                }
                this.TopMost = Config.AlwaysOnTop;
            }
            // Runs after either picker, including when the user cancels.
            this.UpdateCredentialFields();
            this.UpdateControls();
        }
        
        void txtPath_Leave(object sender, EventArgs e)
        {
            this.UpdateCredentialFields();
            this.UpdateControls();
        }
        
        void txtPath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled stops *, ?, <, > and | from being typed into the path.
            // All other characters pass through.
            e.Handled = (e.KeyChar == '*') || (e.KeyChar == '?') || (e.KeyChar == '<') || (e.KeyChar == '>') || (e.KeyChar == '|');
        }
        
        void txtPath_KeyUp(object sender, KeyEventArgs e)
        {
            this.UpdateCredentialFields();
            this.UpdateControls();
        }
        
        void chkIncludeModifications_CheckedChanged(object sender, EventArgs e)
        {
            // Capturing property changes is offered only while modifications are checked.
            this.chkIncludeProperties.Enabled = this.chkIncludeModifications.Checked;
        }
        
        void btnStatusLock_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            // When auditing is off, asks the owner to show its unlock dialog, then refreshes the
            // status again with true. The owner must be a MainForm, because any other owner makes
            // the cast throw.
            if (!this.RefreshAuditStatus(false)) {
                ((MainForm)this.Owner).ShowUnlockDialog(36, string.Empty, 1);
                bool enabled = this.RefreshAuditStatus(true);
            }
            this.TopMost = Config.AlwaysOnTop;
        }
        
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        void picUac_Click(object sender, EventArgs e)
        {
            // Both UAC pictures share this handler. Only an OK answer calls UacHelper.ActivateUac.
            if (MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.MSG_FEATURE_UAC, new object[] { ProductInfo.ProductName }), Properties.Resources.TITLE_FEATURE_UAC,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.OK) {
                bool activated = UacHelper.ActivateUac();
            }
        }

        void UpdateCredentialFields()
        {
            bool isUncPath = false;
            // Credentials are editable only when the path, after leading whitespace, starts with
            // two directory separators. On Windows, "  \\server\share" enables the boxes and
            // "C:\data" disables them. Their text is kept either way.
            string str = this.txtPath.Text.TrimStart();
            char separator = System.IO.Path.DirectorySeparatorChar;
            string separatorText = separator.ToString();
            separator = System.IO.Path.DirectorySeparatorChar;
            isUncPath = str.StartsWith(string.Concat(separatorText, separator.ToString()), StringComparison.OrdinalIgnoreCase);
            this.txtUserName.Enabled = isUncPath;
            this.txtPassword.Enabled = isUncPath;
        }
        /// <summary>
        /// Frees the designer component container only on explicit disposal, then lets Form release
        /// the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Creates and lays out the controls from the form's resources and wires the event
        /// handlers. The Accept and snapshot handlers are wired here. Both status-lock buttons
        /// share btnStatusLock_Click. The snapshot interval allows 1 to 9999 and defaults to 10.
        /// ApplyResources looks entries up by the key string given, so those keys must stay
        /// unchanged even where they differ from the field names, such as chkIncludUser.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialog));
            this.lblDirectoryPath = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.fbdFolderSelect = new System.Windows.Forms.FolderBrowserDialog();
            this.chkIncludeCreation = new System.Windows.Forms.CheckBox();
            this.chkIncludeModifications = new System.Windows.Forms.CheckBox();
            this.chkIncludeRenames = new System.Windows.Forms.CheckBox();
            this.chkIncludeDeletions = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.chkIncludeSubdirectories = new System.Windows.Forms.CheckBox();
            this.chkIncludeUser = new System.Windows.Forms.CheckBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblExcludePatterns = new System.Windows.Forms.Label();
            this.txtExclusions = new System.Windows.Forms.TextBox();
            this.lblIncludePatterns = new System.Windows.Forms.Label();
            this.txtInclusions = new System.Windows.Forms.TextBox();
            this.chkIncludeProperties = new System.Windows.Forms.CheckBox();
            this.lblEventTypes = new System.Windows.Forms.Label();
            this.grpPath = new System.Windows.Forms.GroupBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserPermissions = new System.Windows.Forms.Label();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.nudSnapshotInterval = new System.Windows.Forms.NumericUpDown();
            this.lblSnapshotInterval = new System.Windows.Forms.Label();
            this.rbIncludeFiles = new System.Windows.Forms.RadioButton();
            this.rbIncludeDirectories = new System.Windows.Forms.RadioButton();
            this.rbIncludeAll = new System.Windows.Forms.RadioButton();
            this.lblIncludeObjectTypes = new System.Windows.Forms.Label();
            this.btnStatusLock = new System.Windows.Forms.Button();
            this.picUac = new System.Windows.Forms.PictureBox();
            this.picGreyUac = new System.Windows.Forms.PictureBox();
            this.chkIncludeOpened = new System.Windows.Forms.CheckBox();
            this.btnGreyStatusLock = new System.Windows.Forms.Button();
            this.chkIncludeSnapshot = new System.Windows.Forms.CheckBox();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.grpPatterns = new System.Windows.Forms.GroupBox();
            this.tlpPatterns = new System.Windows.Forms.TableLayoutPanel();
            this.tabs = new System.Windows.Forms.TabControl();
            this.grpPath.SuspendLayout();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSnapshotInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreyUac)).BeginInit();
            this.tlpButtons.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.grpPatterns.SuspendLayout();
            this.tlpPatterns.SuspendLayout();
            this.tabs.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.lblDirectoryPath, "lblDirectoryPath");
            this.lblDirectoryPath.Name = "lblDirectoryPath";
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPath.Name = "txtPath";
            this.txtPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPath_KeyPress);
            this.txtPath.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPath_KeyUp);
            this.txtPath.Leave += new System.EventHandler(this.txtPath_Leave);
            resources.ApplyResources(this.fbdFolderSelect, "fbdFolderSelect");
            this.fbdFolderSelect.RootFolder = System.Environment.SpecialFolder.MyComputer;
            resources.ApplyResources(this.chkIncludeCreation, "chkIncludeCreation");
            this.chkIncludeCreation.Checked = true;
            this.chkIncludeCreation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeCreation.Name = "chkIncludeCreation";
            this.chkIncludeCreation.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkIncludeModifications, "chkIncludeModifications");
            this.chkIncludeModifications.Name = "chkIncludeModifications";
            this.chkIncludeModifications.UseVisualStyleBackColor = true;
            this.chkIncludeModifications.CheckedChanged += new System.EventHandler(this.chkIncludeModifications_CheckedChanged);
            resources.ApplyResources(this.chkIncludeRenames, "chkIncludeRenames");
            this.chkIncludeRenames.Name = "chkIncludeRenames";
            this.chkIncludeRenames.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkIncludeDeletions, "chkIncludeDeletions");
            this.chkIncludeDeletions.Name = "chkIncludeDeletions";
            this.chkIncludeDeletions.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.CausesValidation = false;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            resources.ApplyResources(this.chkIncludeSubdirectories, "chkIncludeSubdirectories");
            this.chkIncludeSubdirectories.Checked = true;
            this.chkIncludeSubdirectories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeSubdirectories.Name = "chkIncludeSubdirectories";
            this.chkIncludeSubdirectories.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkIncludeUser, "chkIncludUser");
            this.chkIncludeUser.Name = "chkIncludUser";
            this.chkIncludeUser.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            resources.ApplyResources(this.lblExcludePatterns, "lblExcludePatterns");
            this.lblExcludePatterns.Name = "lblExcludePatterns";
            this.txtExclusions.AcceptsReturn = true;
            resources.ApplyResources(this.txtExclusions, "txtExclusions");
            this.txtExclusions.Name = "txtExclusions";
            resources.ApplyResources(this.lblIncludePatterns, "lblIncludePatterns");
            this.lblIncludePatterns.Name = "lblIncludePatterns";
            this.txtInclusions.AcceptsReturn = true;
            resources.ApplyResources(this.txtInclusions, "txtInclusions");
            this.txtInclusions.Name = "txtInclusions";
            resources.ApplyResources(this.chkIncludeProperties, "chkIncludeProperties");
            this.chkIncludeProperties.Name = "chkIncludeProperties";
            this.chkIncludeProperties.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.lblEventTypes, "lblEventTypes");
            this.lblEventTypes.Name = "lblEventTypes";
            resources.ApplyResources(this.grpPath, "grpPath");
            this.grpPath.Controls.Add(this.txtDescription);
            this.grpPath.Controls.Add(this.lblDescription);
            this.grpPath.Controls.Add(this.txtPassword);
            this.grpPath.Controls.Add(this.txtUserName);
            this.grpPath.Controls.Add(this.lblPassword);
            this.grpPath.Controls.Add(this.lblUserName);
            this.grpPath.Controls.Add(this.lblDirectoryPath);
            this.grpPath.Controls.Add(this.txtPath);
            this.grpPath.Controls.Add(this.btnBrowse);
            this.grpPath.Name = "grpPath";
            this.grpPath.TabStop = false;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            resources.ApplyResources(this.lblUserPermissions, "lblUserPermissions");
            this.lblUserPermissions.Name = "lblUserPermissions";
            resources.ApplyResources(this.grpFilter, "grpFilter");
            this.grpFilter.Controls.Add(this.nudSnapshotInterval);
            this.grpFilter.Controls.Add(this.lblSnapshotInterval);
            this.grpFilter.Controls.Add(this.rbIncludeFiles);
            this.grpFilter.Controls.Add(this.rbIncludeDirectories);
            this.grpFilter.Controls.Add(this.rbIncludeAll);
            this.grpFilter.Controls.Add(this.lblIncludeObjectTypes);
            this.grpFilter.Controls.Add(this.btnStatusLock);
            this.grpFilter.Controls.Add(this.picUac);
            this.grpFilter.Controls.Add(this.picGreyUac);
            this.grpFilter.Controls.Add(this.chkIncludeOpened);
            this.grpFilter.Controls.Add(this.btnGreyStatusLock);
            this.grpFilter.Controls.Add(this.chkIncludeSnapshot);
            this.grpFilter.Controls.Add(this.chkIncludeProperties);
            this.grpFilter.Controls.Add(this.chkIncludeUser);
            this.grpFilter.Controls.Add(this.lblEventTypes);
            this.grpFilter.Controls.Add(this.lblUserPermissions);
            this.grpFilter.Controls.Add(this.chkIncludeDeletions);
            this.grpFilter.Controls.Add(this.chkIncludeRenames);
            this.grpFilter.Controls.Add(this.chkIncludeSubdirectories);
            this.grpFilter.Controls.Add(this.chkIncludeModifications);
            this.grpFilter.Controls.Add(this.chkIncludeCreation);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.TabStop = false;
            resources.ApplyResources(this.nudSnapshotInterval, "nudSnapshotInterval");
            this.nudSnapshotInterval.Maximum = new decimal(new int[] {9999,0,0,0});
            this.nudSnapshotInterval.Minimum = new decimal(new int[] {1,0,0,0});
            this.nudSnapshotInterval.Name = "nudSnapshotInterval";
            this.nudSnapshotInterval.Value = new decimal(new int[] {10,0,0,0});
            resources.ApplyResources(this.lblSnapshotInterval, "lblSnapshotInterval");
            this.lblSnapshotInterval.Name = "lblSnapshotInterval";
            resources.ApplyResources(this.rbIncludeFiles, "rbIncludeFiles");
            this.rbIncludeFiles.Name = "rbIncludeFiles";
            this.rbIncludeFiles.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rbIncludeDirectories, "rbIncludeDirectories");
            this.rbIncludeDirectories.Name = "rbIncludeDirectories";
            this.rbIncludeDirectories.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rbIncludeAll, "rbIncludeAll");
            this.rbIncludeAll.Checked = true;
            this.rbIncludeAll.Name = "rbIncludeAll";
            this.rbIncludeAll.TabStop = true;
            this.rbIncludeAll.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.lblIncludeObjectTypes, "lblIncludeObjectTypess");
            this.lblIncludeObjectTypes.Name = "lblIncludeObjectTypess";
            resources.ApplyResources(this.btnStatusLock, "btnStatusLock");
            this.btnStatusLock.Image = ((System.Drawing.Image)(Properties.Resources.lock_open));
            this.btnStatusLock.Name = "btnStatusLock";
            this.btnStatusLock.UseVisualStyleBackColor = true;
            this.btnStatusLock.Click += new System.EventHandler(this.btnStatusLock_Click);
            resources.ApplyResources(this.picUac, "picUac");
            this.picUac.Image = ((System.Drawing.Image)(Properties.Resources.uac));
            this.picUac.Name = "picUac";
            this.picUac.TabStop = false;
            this.picUac.Click += new System.EventHandler(this.picUac_Click);
            resources.ApplyResources(this.picGreyUac, "picGreyUac");
            this.picGreyUac.Image = ((System.Drawing.Image)(Properties.Resources.uac));
            this.picGreyUac.Name = "picGreyUac";
            this.picGreyUac.TabStop = false;
            this.picGreyUac.Click += new System.EventHandler(this.picUac_Click);
            resources.ApplyResources(this.chkIncludeOpened, "chkIncludeOpened");
            this.chkIncludeOpened.Name = "chkIncludeOpened";
            this.chkIncludeOpened.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.btnGreyStatusLock, "btnGreyStatusLock");
            this.btnGreyStatusLock.Image = ((System.Drawing.Image)(Properties.Resources.lock_open));
            this.btnGreyStatusLock.Name = "btnGreyStatusLock";
            this.btnGreyStatusLock.UseVisualStyleBackColor = true;
            this.btnGreyStatusLock.Click += new System.EventHandler(this.btnStatusLock_Click);
            resources.ApplyResources(this.chkIncludeSnapshot, "chkIncludeSnapshot");
            this.chkIncludeSnapshot.Name = "chkIncludeSnapshot";
            this.chkIncludeSnapshot.UseVisualStyleBackColor = true;
            this.chkIncludeSnapshot.CheckedChanged += new System.EventHandler(this.chkIncludeSnapshot_CheckedChanged);
            resources.ApplyResources(this.tlpButtons, "this.cs");
            this.tlpButtons.CausesValidation = false;
            this.tlpButtons.Controls.Add(this.btnAccept, 1, 0);
            this.tlpButtons.Controls.Add(this.btnCancel, 0, 0);
            this.tlpButtons.Name = "this.cs";
            resources.ApplyResources(this.tabBasic, "tabBasic");
            this.tabBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tabBasic.Controls.Add(this.grpPatterns);
            this.tabBasic.Controls.Add(this.grpPath);
            this.tabBasic.Controls.Add(this.grpFilter);
            this.tabBasic.Name = "tabBasic";
            resources.ApplyResources(this.grpPatterns, "grpPatterns");
            this.grpPatterns.Controls.Add(this.tlpPatterns);
            this.grpPatterns.Name = "grpPatterns";
            this.grpPatterns.TabStop = false;
            resources.ApplyResources(this.tlpPatterns, "tlpPatterns");
            this.tlpPatterns.Controls.Add(this.txtExclusions, 0, 1);
            this.tlpPatterns.Controls.Add(this.txtInclusions, 0, 3);
            this.tlpPatterns.Controls.Add(this.lblExcludePatterns, 0, 0);
            this.tlpPatterns.Controls.Add(this.lblIncludePatterns, 0, 2);
            this.tlpPatterns.Name = "tlpPatterns";
            resources.ApplyResources(this.tabs, "tabs");
            this.tabs.Controls.Add(this.tabBasic);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            resources.ApplyResources(this, "this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.tlpButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PropertiesDialog_Load);
            this.grpPath.ResumeLayout(false);
            this.grpPath.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSnapshotInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreyUac)).EndInit();
            this.tlpButtons.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.grpPatterns.ResumeLayout(false);
            this.tlpPatterns.ResumeLayout(false);
            this.tlpPatterns.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
