/*
 * A settings dialog for one file-system monitor. It covers the watched path, credentials that
 * apply only to network paths, exclusion lists, filter check boxes, a priority choice, and one
 * extra tab for each plugin settings view. The constructor builds the designer controls and adds
 * the plugin tabs, then looks up the monitor by id so FindConfig can return it. Switching tabs is
 * cancelled while any plugin tab fails validation. Two static helpers switch on audit policy and
 * last-access-time updates on a local or remote machine through the registry and external tools.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.ServiceProcess;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Core.Monitoring;
using SyroNor.Utility;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace DirectoryMonitor
{
    public sealed partial class ConditionStack : Form
    {
        #region Fields

        /// <summary>
        /// Maps each plugin tab to its user control; an entry exists only for pages that were built
        /// and added without an exception.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> settingsPages = new Dictionary<TabPage, UserControl>();
        private readonly MonitorManager monitorManager;
        /// <summary>
        /// Null when no manager is passed or no monitor has the requested Id; SingleOrDefault
        /// throws if more than one monitor shares that Id.
        /// </summary>
        private FileSystemMonitor monitor;
        private System.ComponentModel.IContainer components;
        private Label label4;
        private Button btnBrowseFileSystem;
        private TextBox textBoxPath;
        private FolderBrowserDialog browseFolderDialog;
        private CheckBox checkBoxExcludeFileNames;
        private CheckBox checkBoxExcludeDirectoryNames;
        private CheckBox checkBoxExcludeHiddenDirectory;
        private CheckBox checkBoxApplyCustomRowColour;
        private Label label10;
        private Button buttonCancel;
        private Button buttonOk;
        private CheckBox checkBoxCaseInsensitiveSearch;
        private GroupBox groupBox1;
        private Label label18;
        private CheckBox checkBoxIncludeDotAndDotDotDirectories;
        private GroupBox groupBox2;
        private TextBox textBoxPassword;
        private TextBox textBoxUsername;
        private Label label16;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel1;
        private TabPage tabGeneral;
        private TabControl tabControl1;
        private GroupBox groupBox3;
        private Label label6;
        private TextBox textBoxExcludeFileNames;
        private Label label7;
        private TextBox textBoxExcludeDirectoryNames;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox checkBoxExcludeHiddenFiles;
        private CheckBox checkBoxEnableRemoteMonitor;
        private Button unlockFeatureButton;
        private CheckBox checkBoxHistory;
        private PictureBox btnFeature1;
        private PictureBox btnFeature2;
        private Button btnFeature1Unlock;
        private RadioButton rbPriorityLow;
        private RadioButton rbPriorityMedium;
        private RadioButton rbPriorityNormal;
        private Label label3;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first because tabControl1 and the other controls are
        /// created there.
        /// </summary>
        public ConditionStack(MonitorManager monitorManager, Guid monitorId, IEnumerable<ISettingsView> settingsViews)
        {
            InitializeComponent();

            #region Add plugin setting forms into tab

            if (settingsViews != null)
            {
                // The validation gate is hooked only when settings views are supplied, so without
                // plugins tab switching is never cancelled.
                tabControl1.Selecting += tabControl1_Selecting;

                foreach (ISettingsView m in settingsViews)
                {
                    // GetUserControl is called outside the try, so an exception from it leaves the
                    // constructor rather than skipping this view.
                    UserControl uc = m.GetUserControl();
                    TabPage page = null;
                    try
                    {
                        page = new TabPage(uc.Text)
                        {
                            Dock = DockStyle.Fill,
                            Padding = new Padding(3),
                            Name = m.PluginName
                        };
                        page.Controls.Add(uc);
                        // The Tag holds the control so IsTabPageInvalid can find it; pages without
                        // a Tag are treated as always valid.
                        page.Tag = uc;
                        uc.Dock = DockStyle.Top;
                        tabControl1.TabPages.Add(page);
                        this.settingsPages.Add(page, uc);
                    }
                    catch (Exception)
                    {
                        // A failure while building one page disposes the partly built page, drops
                        // the exception and moves on to the next view.
                        if (page != null
                            && !page.IsDisposed)
                        {
                            page.Dispose();
                        }
                    }
                } // end foreach
            } // end if

            #endregion

            // A null manager leaves both monitorManager and monitor null.
            if (monitorManager != null)
            {
                this.monitorManager = monitorManager;
                this.monitor = this.monitorManager.Monitors.SingleOrDefault(item => item.Id.Equals(monitorId));
            }
        }

        #endregion

        #region Properties

        public FileSystemMonitor FindConfig
        {
            get
            {
                return monitor;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false for a null or empty name. A remote machine goes through
        /// AuditPolResKit(false, name). On the local machine, an OS major version below 6 uses
        /// AuditPolResKit(true, null) and any later version uses AuditPol(true); for example, major
        /// version 5 takes the first branch and 10 takes the second. Each failure logs the tool
        /// output and returns false.
        /// </summary>
        private static bool EnableAuditPolicy(string machineName)
        {
            if (string.IsNullOrEmpty(machineName))
            {
                return false;
            }

            string output = string.Empty;
            if (!DnsHelper.IsLocalMachine(machineName))
            {
                Log.Info(GroupManager.FindConfig(8040), machineName);
                
                if (!ExternalProcessHelper.AuditPolResKit(false, machineName, out output))
                {
                    Log.Error(GroupManager.FindConfig(8151), machineName, output);

                    output = string.Empty;
                    return false;
                }
            }
            else
            {
                Log.Info(GroupManager.FindConfig(8355));

                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(true, null, out output))
                    {
                        Log.Error(GroupManager.FindConfig(8440), output);

                        return false;
                    }
                }
                else
                {
                    if (!ExternalProcessHelper.AuditPol(true, out output))
                    {
                        Log.Error(GroupManager.FindConfig(8664), Environment.OSVersion.VersionString, output);

                        return false;
                    }
                }
            }

            // On success the tool output is logged only when it has content.
            if (!string.IsNullOrEmpty(output))
            {
                Log.Info(output);
            }

            return true;
        }

        /// <summary>
        /// Opens a subkey under HKLM for writing, locally or through the remote registry. Security,
        /// access and IO exceptions are swallowed and leave rootKey null, as does a missing subkey,
        /// which sends control to the temp-file probe below.
        /// </summary>
        private static bool EnableLastAccessTimeUpdate(string machineName)
        {
            Log.Info(GroupManager.FindConfig(8791));

            RegistryKey rootKey = null;
            try
            {
                if (DnsHelper.IsLocalMachine(machineName))
                {
                    rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default)
                        .OpenSubKey(GroupManager.FindConfig(8866), true);
                }
                else
                {
                    rootKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName)
                        .OpenSubKey(GroupManager.FindConfig(8866), true);
                }
            }
            catch (SecurityException)
            {
                // Catch any exceptions and move on.
            }
            catch (UnauthorizedAccessException)
            {
                // Catch any exceptions and move on.
            }
            catch (IOException)
            {
                // Catch any exceptions and move on.
            }
            if (rootKey != null)
            {
                try
                {
                    // Convert.ToInt32 turns a missing value (null) into 0, so an absent value
                    // counts as already zero and the method returns true. A non-zero value is
                    // rewritten to 0 and the method returns false.
                    if (Convert.ToInt32(
                        rootKey.GetValue(GroupManager.FindConfig(8953)),
                        CultureInfo.InvariantCulture) != 0)
                    {
                        rootKey.SetValue(GroupManager.FindConfig(8953), 0);

                        return false;
                    }
                }
                finally
                {
                    // The key is disposed on both the early return and the normal path.
                    rootKey.Dispose();
                }
            }
            else
            {
                // With no usable key, the setting is probed with a temporary file created on the
                // local machine, even when machineName is remote. The probe reads the last-access
                // ticks, changes an attribute, refreshes and compares the ticks again.
                Log.Warn(GroupManager.FindConfig(9008));

                FileInfo temporaryFileInfo = new FileInfo(Path.GetTempFileName());
                long ticksBeforeSet = temporaryFileInfo.LastAccessTime.Ticks;
                temporaryFileInfo.Attributes = FileAttributes.NotContentIndexed;
                temporaryFileInfo.Refresh();
                // Equal ticks end in false. A remote name returns at once; a local one first runs
                // FSUtil and logs its output. Differing ticks delete the file and fall through to
                // true.
                if (temporaryFileInfo.LastAccessTime.Ticks == ticksBeforeSet) // Not correct.
                {
                    temporaryFileInfo.Delete();

                    if (!DnsHelper.IsLocalMachine(machineName))
                    {
                        return false;
                    }
                    else
                    {
                        Log.Warn(GroupManager.FindConfig(9142));
                        string output = string.Empty;
                        bool flag = ExternalProcessHelper.FSUtil(out output);
                        if (!string.IsNullOrEmpty(output))
                        {
                            Log.Info(output);
                        }

                        return false;
                    }
                }
                else
                {
                    temporaryFileInfo.Delete();
                }
            }

            return true;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Uses the common folder picker where the platform supports it and FolderBrowserDialog
        /// otherwise. During either dialog the form is made topmost, and afterwards TopMost goes
        /// back to Config.ReplaceSymbol. Cancelling leaves the path unchanged, but the credential
        /// fields are still re-evaluated.
        /// </summary>
        private void btnBrowseFileSystem_Click(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dlg = new CommonOpenFileDialog())
                {
                    dlg.EnsurePathExists = true;
                    dlg.EnsureValidNames = true;
                    dlg.IsFolderPicker = true;
                    dlg.Multiselect = false;
                    TopMost = true;

                    if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        string dir = dlg.FileName;
                        // Walks up to the nearest existing ancestor. For example, C:\a\b\c with
                        // only C:\a present becomes C:\a\b and then C:\a. The loop stops at a root
                        // where GetParent returns null and keeps the last value.
                        while (!Directory.Exists(dir))
                        {
                            DirectoryInfo parentDirectory = Directory.GetParent(dir);
                            if (parentDirectory != null)
                            {
                                dir = parentDirectory.FullName;
                            }
                            else
                            {
                                break;
                            }
                        }

                        textBoxPath.Text = dir;
                    }

                    TopMost = Config.ReplaceSymbol;
                }
            }
            else
            {
                TopMost = true;

                if (browseFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxPath.Text = browseFolderDialog.SelectedPath;
                }

                TopMost = Config.ReplaceSymbol;
            }

            UpdateCredentialControls();
        }

        private void textBoxPath_Leave(object sender, EventArgs e)
        {
            UpdateCredentialControls();
        }

        /// <summary>
        /// Only these four characters are swallowed; KeyUp still fires for them, so the credential
        /// state stays current.
        /// </summary>
        private void textBoxPath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppress the "beep".
            if (e.KeyChar == '\r'
                || e.KeyChar == '\n'
                || e.KeyChar == '\t'
                || e.KeyChar == '\a')
            {
                e.Handled = true;
            }
        }

        private void textBoxPath_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateCredentialControls();
        }

        /// <summary>
        /// The hidden-files box follows the directory-exclusion box, but only once that box
        /// changes, because this handler does not run at load.
        /// </summary>
        private void checkBoxExcludeDirectoryNames_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxExcludeHiddenFiles.Enabled = checkBoxExcludeDirectoryNames.Checked;
        }

        /// <summary>
        /// Shared by both unlock buttons. When features are already unlocked, it only refreshes the
        /// controls. Otherwise it shows the unlock dialog for the owner window, then reads the
        /// unlock state again so the controls match the outcome.
        /// </summary>
        private void UnlockFeatureButton_Click(object sender, EventArgs e)
        {
            TopMost = true;

            if (!UpdateFeatureControls())
            {
                ActivatorFactory.FindConfig(Owner)
                    .ShowUnlockDialog((short)ToolboxType.FindConfig(1272), string.Empty, ToolboxType.FindConfig(1276));
                UpdateFeatureControls();
            }
            
            TopMost = Config.ReplaceSymbol;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by both shield images. No is the default button, and VectorResolver.FindConfig
        /// runs for any answer other than No.
        /// </summary>
        private void btnFeature_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                this,
                ActivitySet.MSG_FEATURE_UAC,
                ActivitySet.TITLE_FEATURE_UAC,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2,
                0) != DialogResult.No)
            {
                bool invalid = VectorResolver.FindConfig();
            }
        }

        #endregion

        #region Helper method

        /// <summary>
        /// Called from the browse button, Leave and KeyUp so the fields follow every path edit.
        /// </summary>
        private void UpdateCredentialControls()
        {
            // Credentials can only be entered for network paths.
            bool enabled = false;

            // Check if directory path is a network path.
            string path = textBoxPath.Text.TrimStart('\"');
            // On Windows this tests for two leading backslashes. For example, "\\server\share"
            // enables the fields and "C:\data" disables them; leading quotes are stripped first,
            // so a quoted UNC path also counts.
            enabled = path.StartsWith(Path.DirectorySeparatorChar + @"\", StringComparison.Ordinal);

            textBoxUsername.Enabled = textBoxPassword.Enabled = enabled;
        }

        /// <summary>
        /// Config.BuildSolution drives two check boxes and both unlock buttons, which are shown
        /// only while it is false. The returned flag lets the caller decide whether to offer the
        /// unlock dialog.
        /// </summary>
        private bool UpdateFeatureControls()
        {
            bool unlocked = Config.BuildSolution;

            checkBoxEnableRemoteMonitor.Enabled = unlocked;
            checkBoxIncludeDotAndDotDotDirectories.Enabled = unlocked;

            unlockFeatureButton.Visible = unlocked == false;
            btnFeature1Unlock.Visible = unlocked == false;

            return unlocked;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only the designer container is disposed here; the base disposal takes care of child
        /// controls, including the plugin pages inside tabControl1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Visual forms designer auto-generated code

        /// <summary>
        /// Designer setup: texts and layout come from resources. OK is wired to CopySolution and
        /// Load to FindConfig. Cancel is the form's CancelButton with CausesValidation off, so
        /// closing is not blocked by failing plugin validation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionStack));
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowseFileSystem = new System.Windows.Forms.Button();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.browseFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxExcludeFileNames = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeDirectoryNames = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeHiddenDirectory = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyCustomRowColour = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.checkBoxCaseInsensitiveSearch = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeDotAndDotDotDirectories = new System.Windows.Forms.CheckBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxExcludeFileNames = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxExcludeDirectoryNames = new System.Windows.Forms.TextBox();
            this.checkBoxExcludeHiddenFiles = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPriorityLow = new System.Windows.Forms.RadioButton();
            this.rbPriorityMedium = new System.Windows.Forms.RadioButton();
            this.rbPriorityNormal = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnFeature1Unlock = new System.Windows.Forms.Button();
            this.btnFeature2 = new System.Windows.Forms.PictureBox();
            this.btnFeature1 = new System.Windows.Forms.PictureBox();
            this.checkBoxHistory = new System.Windows.Forms.CheckBox();
            this.unlockFeatureButton = new System.Windows.Forms.Button();
            this.checkBoxEnableRemoteMonitor = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeature2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeature1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnBrowseFileSystem
            // 
            resources.ApplyResources(this.btnBrowseFileSystem, "btnBrowseFileSystem");
            this.btnBrowseFileSystem.Name = "btnBrowseFileSystem";
            this.btnBrowseFileSystem.UseVisualStyleBackColor = true;
            this.btnBrowseFileSystem.Click += new System.EventHandler(this.btnBrowseFileSystem_Click);
            // 
            // textBoxPath
            // 
            resources.ApplyResources(this.textBoxPath, "textBoxPath");
            this.textBoxPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPath_KeyPress);
            this.textBoxPath.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPath_KeyUp);
            this.textBoxPath.Leave += new System.EventHandler(this.textBoxPath_Leave);
            // 
            // browseFolderDialog
            // 
            resources.ApplyResources(this.browseFolderDialog, "browseFolderDialog");
            this.browseFolderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // checkBoxExcludeFileNames
            // 
            resources.ApplyResources(this.checkBoxExcludeFileNames, "checkBoxExcludeFileNames");
            this.checkBoxExcludeFileNames.Checked = true;
            this.checkBoxExcludeFileNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExcludeFileNames.Name = "checkBoxExcludeFileNames";
            this.checkBoxExcludeFileNames.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcludeDirectoryNames
            // 
            resources.ApplyResources(this.checkBoxExcludeDirectoryNames, "checkBoxExcludeDirectoryNames");
            this.checkBoxExcludeDirectoryNames.Name = "checkBoxExcludeDirectoryNames";
            this.checkBoxExcludeDirectoryNames.UseVisualStyleBackColor = true;
            this.checkBoxExcludeDirectoryNames.CheckedChanged += new System.EventHandler(this.checkBoxExcludeDirectoryNames_CheckedChanged);
            // 
            // checkBoxExcludeHiddenDirectory
            // 
            resources.ApplyResources(this.checkBoxExcludeHiddenDirectory, "checkBoxExcludeHiddenDirectory");
            this.checkBoxExcludeHiddenDirectory.Name = "checkBoxExcludeHiddenDirectory";
            this.checkBoxExcludeHiddenDirectory.UseVisualStyleBackColor = true;
            // 
            // checkBoxApplyCustomRowColour
            // 
            resources.ApplyResources(this.checkBoxApplyCustomRowColour, "checkBoxApplyCustomRowColour");
            this.checkBoxApplyCustomRowColour.Name = "checkBoxApplyCustomRowColour";
            this.checkBoxApplyCustomRowColour.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.buttonCancel, "button1");
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "button1";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.buttonOk, "button2");
            this.buttonOk.Name = "button2";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.CopySolution);
            // 
            // checkBoxCaseInsensitiveSearch
            // 
            resources.ApplyResources(this.checkBoxCaseInsensitiveSearch, "checkBoxCaseInsensitiveSearch");
            this.checkBoxCaseInsensitiveSearch.Checked = true;
            this.checkBoxCaseInsensitiveSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCaseInsensitiveSearch.Name = "checkBoxCaseInsensitiveSearch";
            this.checkBoxCaseInsensitiveSearch.UseVisualStyleBackColor = true;
            // 
            // checkBoxIncludeDotAndDotDotDirectories
            // 
            resources.ApplyResources(this.checkBoxIncludeDotAndDotDotDirectories, "checkBoxIncludeDotAndDotDotDirectories");
            this.checkBoxIncludeDotAndDotDotDirectories.Name = "checkBoxIncludeDotAndDotDotDirectories";
            this.checkBoxIncludeDotAndDotDotDirectories.UseVisualStyleBackColor = true;
            // 
            // textBoxUsername
            // 
            resources.ApplyResources(this.textBoxUsername, "textBoxUsername");
            this.textBoxUsername.Name = "textBoxUsername";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxExcludeFileNames
            // 
            this.textBoxExcludeFileNames.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxExcludeFileNames, "textBoxExcludeFileNames");
            this.textBoxExcludeFileNames.Name = "textBoxExcludeFileNames";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxExcludeDirectoryNames
            // 
            this.textBoxExcludeDirectoryNames.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxExcludeDirectoryNames, "textBoxExcludeDirectoryNames");
            this.textBoxExcludeDirectoryNames.Name = "textBoxExcludeDirectoryNames";
            // 
            // checkBoxExcludeHiddenFiles
            // 
            resources.ApplyResources(this.checkBoxExcludeHiddenFiles, "checkBoxExcludeHiddenFiles");
            this.checkBoxExcludeHiddenFiles.Name = "checkBoxExcludeHiddenFiles";
            this.checkBoxExcludeHiddenFiles.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBoxPassword);
            this.groupBox1.Controls.Add(this.textBoxUsername);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxPath);
            this.groupBox1.Controls.Add(this.btnBrowseFileSystem);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rbPriorityLow);
            this.groupBox2.Controls.Add(this.rbPriorityMedium);
            this.groupBox2.Controls.Add(this.rbPriorityNormal);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnFeature1Unlock);
            this.groupBox2.Controls.Add(this.btnFeature2);
            this.groupBox2.Controls.Add(this.btnFeature1);
            this.groupBox2.Controls.Add(this.checkBoxHistory);
            this.groupBox2.Controls.Add(this.unlockFeatureButton);
            this.groupBox2.Controls.Add(this.checkBoxEnableRemoteMonitor);
            this.groupBox2.Controls.Add(this.checkBoxExcludeHiddenFiles);
            this.groupBox2.Controls.Add(this.checkBoxIncludeDotAndDotDotDirectories);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.checkBoxApplyCustomRowColour);
            this.groupBox2.Controls.Add(this.checkBoxExcludeHiddenDirectory);
            this.groupBox2.Controls.Add(this.checkBoxCaseInsensitiveSearch);
            this.groupBox2.Controls.Add(this.checkBoxExcludeDirectoryNames);
            this.groupBox2.Controls.Add(this.checkBoxExcludeFileNames);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbPriorityLow
            // 
            resources.ApplyResources(this.rbPriorityLow, "rbPriorityLow");
            this.rbPriorityLow.Name = "rbPriorityLow";
            this.rbPriorityLow.UseVisualStyleBackColor = true;
            // 
            // rbPriorityMedium
            // 
            resources.ApplyResources(this.rbPriorityMedium, "rbPriorityMedium");
            this.rbPriorityMedium.Name = "rbPriorityMedium";
            this.rbPriorityMedium.UseVisualStyleBackColor = true;
            // 
            // rbPriorityNormal
            // 
            resources.ApplyResources(this.rbPriorityNormal, "rbPriorityNormal");
            this.rbPriorityNormal.Checked = true;
            this.rbPriorityNormal.Name = "rbPriorityNormal";
            this.rbPriorityNormal.TabStop = true;
            this.rbPriorityNormal.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnFeature1Unlock
            // 
            resources.ApplyResources(this.btnFeature1Unlock, "btnFeature1Unlock");
            this.btnFeature1Unlock.Image = ActivitySet.lock_open;
            this.btnFeature1Unlock.Name = "btnFeature1Unlock";
            this.btnFeature1Unlock.UseVisualStyleBackColor = true;
            this.btnFeature1Unlock.Click += new System.EventHandler(this.UnlockFeatureButton_Click);
            // 
            // btnFeature2
            // 
            resources.ApplyResources(this.btnFeature2, "btnFeature2");
            this.btnFeature2.Image = ActivitySet.uac;
            this.btnFeature2.Name = "btnFeature2";
            this.btnFeature2.TabStop = false;
            this.btnFeature2.Click += new System.EventHandler(this.btnFeature_Click);
            // 
            // btnFeature1
            // 
            resources.ApplyResources(this.btnFeature1, "btnFeature1");
            this.btnFeature1.Image = ActivitySet.uac;
            this.btnFeature1.Name = "btnFeature1";
            this.btnFeature1.TabStop = false;
            this.btnFeature1.Click += new System.EventHandler(this.btnFeature_Click);
            // 
            // checkBoxHistory
            // 
            resources.ApplyResources(this.checkBoxHistory, "checkBoxHistory");
            this.checkBoxHistory.Name = "checkBoxHistory";
            this.checkBoxHistory.UseVisualStyleBackColor = true;
            // 
            // UnlockFeatureButton
            // 
            resources.ApplyResources(this.unlockFeatureButton, "UnlockFeatureButton");
            this.unlockFeatureButton.Image = ActivitySet.lock_open;
            this.unlockFeatureButton.Name = "UnlockFeatureButton";
            this.unlockFeatureButton.UseVisualStyleBackColor = true;
            this.unlockFeatureButton.Click += new System.EventHandler(this.UnlockFeatureButton_Click);
            // 
            // checkBoxEnableRemoteMonitor
            // 
            resources.ApplyResources(this.checkBoxEnableRemoteMonitor, "checkBoxEnableRemoteMonitor");
            this.checkBoxEnableRemoteMonitor.Name = "checkBoxEnableRemoteMonitor";
            this.checkBoxEnableRemoteMonitor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.CausesValidation = false;
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Name = "tabGeneral";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.tableLayoutPanel2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.textBoxExcludeFileNames, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxExcludeDirectoryNames, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // ConditionStack
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionStack";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FindConfig);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeature2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeature1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// Every page is checked, not only the one being left, so one invalid plugin tab blocks all
        /// tab switching until it validates.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = tabControl1.TabPages
                .Cast<TabPage>()
                .Any(ConditionStack.IsTabPageInvalid);
        }

        /// <summary>
        /// A page with no Tag, such as the General tab, never fails. Otherwise the Tag is resolved
        /// through VectorHelper.FindConfig, and a false ValidateChildren result marks the page
        /// invalid.
        /// </summary>
        private static bool IsTabPageInvalid(TabPage page)
        {
            if (page.Tag == null)
            {
                return false;
            }
            else
            {
                return VectorHelper.FindConfig(page.Tag).ValidateChildren() == false;
            }
        }
    }

}
