/*
 * Lets the user edit one file-system monitor in a dialog. The constructor builds the designer
 * controls and appends a tab for each plugin settings view. It then deserializes the supplied
 * monitor from its own XML form into editedMonitor, which ExtractActivator exposes. Changes to the
 * path box run UpdateCredentialFields and UpdateVolumeOptions: the first enables the credential
 * boxes for paths that start with two separators, the second enables the volume options for drive
 * roots. Browse and unlock handlers clear TopMost while their dialogs are open and restore it from
 * Config.DisconnectToolbar. Static helpers check a machine's audit policy through external tools,
 * check and where possible turn on NTFS last-access updates, and prefix bare names as network
 * paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace DirectoryMonitor
{
	public sealed partial class FormSerializer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Maps each plugin tab page to the user control it hosts. It gets one entry per settings
        /// view whose page was added without error in the constructor.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> settingsPages = new Dictionary<TabPage, UserControl>();
        /// <summary>
        /// Set only in the constructor from the deserialized XML. It stays null when no monitor was
        /// passed or serialization produced no text.
        /// </summary>
        private FileSystemMonitor editedMonitor;
        /// <summary>
        /// Read once from Config.CleanResource when the form is built. UpdateVolumeOptions starts
        /// from this value for checkBox6 and checkBox10 before it looks for a drive root.
        /// </summary>
        private readonly bool cleanResourceEnabled = Config.CleanResource;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Holds the monitored path. Its key, leave and browse handlers keep the credential and
		/// volume controls in step with its text.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Label label2;
        private Button button2;
        private Button button3;
        private CheckBox checkBox5;
        private GroupBox groupBox2;
        private Label label7;
        private CheckBox checkBox6;
        private GroupBox groupBox3;
        /// <summary>
        /// textBox2 and the masked textBox3 are enabled only while textBox1 starts with two
        /// directory separators.
        /// </summary>
        private TextBox textBox3;
        private TextBox textBox2;
        private Label label5;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel1;
        private TabPage tabPage2;
        private TabControl tabControl;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox textBox4;
        private Label label4;
        private TextBox textBox5;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox checkBox7;
        private CheckBox checkBox10;
        private Button button4;
        private CheckBox checkBox9;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Button button5;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Label label11;
        private Label label10;
        private NumericUpDown numericUpDown1;

        /// <summary>
        /// InitializeComponent runs first so that tabControl exists before plugin pages are
        /// appended after the designer tab. A null settingsViews adds no pages, and a null monitor
        /// leaves editedMonitor null.
        /// </summary>
        public FormSerializer(FileSystemMonitor monitor, IEnumerable<ISettingsView> settingsViews)
		{
			InitializeComponent();
            if (settingsViews != null)
            {
                foreach (ISettingsView settingsView in settingsViews)
                {
                    ISettingsView view = settingsView;
                    // GetUserControl is called outside the try, so an exception from it is not
                    // caught and aborts construction.
                    UserControl control = view.GetUserControl();
                    TabPage page = null;
                    try
                    {
                        // page is assigned only after the whole initializer succeeds, so a failure
                        // inside it leaves page null. The tab takes the control's Text as title,
                        // the plugin name as Name, and keeps the control in Tag.
                        page = new TabPage(control.Text)
                        {
                            Dock = DockStyle.Fill,
                            Padding = new Padding(6),
                            Name = view.PluginName,
                            Controls = { control },
                            Tag = control
                        };
                        control.Dock = DockStyle.Fill;
                        tabControl.TabPages.Add(page);
                        this.settingsPages.Add(page, control);
                    }
                    catch (Exception)
                    {
                        // A failing view is skipped without logging. A page that was built but not
                        // registered is disposed.
                        if (page != null && !page.IsDisposed)
                        {
                            page.Dispose();
                        }
                    }
                }
            }

            if (monitor != null)
            {
                // Serializes a one-element list and deserializes it again, so editedMonitor comes
                // from the XML rather than from the caller's reference.
                var monitors = new List<FileSystemMonitor>(1) { monitor };
                string xml = XmlSerializerHelper.ToXml<FileSystemMonitor>(monitors);
                if (!string.IsNullOrEmpty(xml))
                {
                    // XDocument.Parse throws XmlException on malformed text, and First() throws
                    // InvalidOperationException if FromXml yields no items.
                    XDocument document = XDocument.Parse(xml);
                    editedMonitor = XmlSerializerHelper.FromXml<FileSystemMonitor>(document.ToString()).First();
                }
            }
		}

        /// <summary>
        /// Returns null when the constructor did not build a monitor.
        /// </summary>
        public FileSystemMonitor ExtractActivator
        {
            get { return editedMonitor; }
        }

        /// <summary>
        /// Returns false for an empty machine name or when the audit-policy tool fails. A remote
        /// machine goes through AuditPolResKit with the supplied credentials. Locally,
        /// AuditPolResKit is used when the OS major version is below 6 and AuditPol otherwise.
        /// Non-empty tool output is logged on success.
        /// </summary>
        private static bool CheckAuditPolicy(string machineName, string userName, string password)
        {
            if (string.IsNullOrEmpty(machineName))
            {
                return false;
            }

            string output = string.Empty;
            if (!DnsHelper.IsLocalMachine(machineName))
            {
                const string checkingMessage = "检测计算机 {0} 的审核策略...";

                Log.Info(checkingMessage, machineName);
                const string failedMessage = "对计算机 {0} 的审核策略检测失败。";
                if (!ExternalProcessHelper.AuditPolResKit(true, machineName, userName, password, out output))
                {
                    Log.Error(failedMessage, machineName, output);
                    output = string.Empty;
                    return false;
                }
            }
            else
            {
                Log.Info("检测本机的审核策略...");
                if (Environment.OSVersion.Version.Major < 6)
                {
                    const string localFailedMessage = "对本机的审核策略检测失败。";
                    if (!ExternalProcessHelper.AuditPolResKit(true, null, userName, password, out output))
                    {
                        Log.Error(localFailedMessage, output);
                        return false;
                    }
                }
                else
                {
                    const string auditPolFailedMessage = "对本机的审核策略检测失败。{0}";
                    if (!ExternalProcessHelper.AuditPol(true, out output))
                    {
                        Log.Error(auditPolFailedMessage, Environment.OSVersion.VersionString, output);
                        return false;
                    }
                }
            }

            if (!string.IsNullOrEmpty(output))
            {
                Log.Info(output);
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the registry key was not opened, the temp-file test saw no
        /// change, and machineName is remote. Every other path returns true, and exceptions from
        /// creating the temp file propagate.
        /// </summary>
        private static bool CheckLastAccessUpdate(string machineName)
        {
            Log.Info("检测本机的操作系统是否支持正确追踪文件访问时间...");
            RegistryKey key = null;
            try
            {
                // Both keys are opened writable because the value may be changed below. The local
                // key is opened through the 64-bit view, the remote one through OpenRemoteBaseKey.
                if (DnsHelper.IsLocalMachine(machineName))
                {
                    key = RegistryKey.OpenBaseKey(
                            RegistryHive.LocalMachine,
                            RegistryView.Registry64).OpenSubKey(
                                @"SYSTEM\CurrentControlSet\Control\FileSystem",
                                true);
                }
                else
                {
                    key = RegistryKey.OpenRemoteBaseKey(
                        RegistryHive.LocalMachine, machineName).OpenSubKey(
                            @"SYSTEM\CurrentControlSet\Control\FileSystem",
                            true);
                }
            }
            catch (SecurityException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }

            // Access errors above are swallowed and OpenSubKey returns null for a missing subkey,
            // so either case leads to the temp-file test.
            if (key != null)
            {
				using (key)
				{
					// Convert.ToInt32 turns a missing value (null) into 0, so an absent setting is
					// left alone. Any non-zero value is overwritten with 0.
					if (Convert.ToInt32(key.GetValue("NtfsDisableLastAccessUpdate"),CultureInfo.InvariantCulture) != 0)
					{
						key.SetValue("NtfsDisableLastAccessUpdate", 0);
						return true;
					}
				}
			}
            else
            {
                Log.Warn("测试失败，尝试通过创建新文件来检测。");
                // The test always uses a local temp file, even for a remote machineName. It reads
                // the last-access ticks, changes the attributes, refreshes, and compares; equal
                // ticks are taken as access times not being updated.
                var tempFile = new FileInfo(Path.GetTempFileName());
                DateTime lastAccess = tempFile.LastAccessTime;
                long ticks = lastAccess.Ticks;
                tempFile.Attributes = FileAttributes.Temporary;
                tempFile.Refresh();
                if (tempFile.LastAccessTime.Ticks == ticks)
                {
                    tempFile.Delete();
                    if (!DnsHelper.IsLocalMachine(machineName))
                    {
                        return false;
                    }
                    Log.Warn("检测到本机的操作系统为 Windows 2000、Windows XP 或禁用了 NTFS 的最后访问磁盘时间更新。尝试更新本机的注册表信息...");
                    string output = string.Empty;
                    // The FSUtil result is not checked: after its output is logged the method
                    // returns true.
                    bool updated = ExternalProcessHelper.FSUtil(out output);
                    if (!string.IsNullOrEmpty(output))
                    {
                        Log.Info(output);
                    }
                    return true;
                }
                tempFile.Delete();
            }
            return true;
        }

		private void BrowseButtonClick(object sender, EventArgs e)
		{
            // Uses the CommonOpenFileDialog folder picker when the platform supports it, otherwise
            // the classic FolderBrowserDialog.
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
                {
                    dialog.EnsurePathExists = true;
                    dialog.EnsureValidNames = true;
                    dialog.IsFolderPicker = true;
                    dialog.Multiselect = false;
                    // TopMost stays off while the picker is open on both branches.
                    TopMost = false;
                    if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        string path = dialog.FileName;
                        // Walks up to the nearest existing ancestor: C:\data\new, where only
                        // C:\data exists, becomes C:\data. The walk stops at a path with no parent
                        // or one GetParent rejects, and that path is used as is.
                        while (!Directory.Exists(path))
                        {
                            try
                            {
                                DirectoryInfo parent = Directory.GetParent(path);
                                if (parent != null)
                                {
                                    path = parent.FullName;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (ArgumentException)
                            {
                                break;
                            }
                        }
                        textBox1.Text = path;
                    }
                    TopMost = Config.DisconnectToolbar;
                }
            }
            else
            {
                TopMost = false;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBox1.Text = folderBrowserDialog1.SelectedPath;
                }
                TopMost = Config.DisconnectToolbar;
            }
            // Runs even when the dialog was cancelled, so the dependent controls always match the
            // current text.
            UpdateCredentialFields();
            this.UpdateVolumeOptions();
        }

        private void PathTextBoxLeave(object sender, EventArgs e)
        {
            UpdateCredentialFields();
            this.UpdateVolumeOptions();
        }

		/// <summary>
		/// Marking these keys handled drops them from typed input. Separators and wildcards then
		/// reach the box only through the browse dialog or autocomplete.
		/// </summary>
		private void PathTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = e.KeyChar == '\\' || e.KeyChar == '/'
			    || e.KeyChar == '*' || e.KeyChar == '?';
        }

        private void PathTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            UpdateCredentialFields();
            this.UpdateVolumeOptions();
        }

        /// <summary>
        /// checkBox7 is usable only while checkBox2 is checked; its checked state is not changed
        /// here.
        /// </summary>
        private void CheckBox2CheckedChanged(object sender, EventArgs e)
        {
            checkBox7.Enabled = this.checkBox2.Checked;
        }

        /// <summary>
        /// Shared by button4 and button5. Owner must be a FormInjector, otherwise the cast throws.
        /// </summary>
        private void UnlockButtonClick(object sender, EventArgs e)
        {
            TopMost = false;
            if (!IsUnlocked())
            {
                ((FormInjector) Owner).ShowUnlockDialog(0, string.Empty, 2);
                IsUnlocked();
            }
            
            TopMost = Config.DisconnectToolbar;
        }

		private void CancelButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Shared by pictureBox1 and pictureBox2. The prompt defaults to the second button, No, and
		/// ContextOptions.ExtractActivator runs only on Yes.
		/// </summary>
		private void UacPictureBoxClick(object sender, EventArgs e)
		{
			if(MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MSG_FEATURE_UAC, ProductInfo.ProductName),
                               Properties.Resources.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
			{
                ContextOptions.ExtractActivator();
			}
		}

        private void UpdateCredentialFields()
        {
            bool isNetworkPath = false;

            // "  \\srv\share" trims to "\\srv\share" and enables both credential boxes. "C:\data",
            // or a path with a single leading separator, disables them.
            if (textBox1.Text.TrimStart().StartsWith(Path.DirectorySeparatorChar.ToString() + Path.DirectorySeparatorChar,
                                            StringComparison.Ordinal))
            {
                isNetworkPath = true;
            }

            textBox2.Enabled = isNetworkPath;

            textBox3.Enabled = isNetworkPath;
        }

        private void UpdateVolumeOptions()
        {
            // Starting from the configured default means that moving away from a drive root
            // returns checkBox6 and checkBox10 to that state.
            checkBox10.Enabled = cleanResourceEnabled;
            checkBox6.Enabled = cleanResourceEnabled;
            label10.Enabled = checkBox10.Enabled;
            if (!string.IsNullOrWhiteSpace(textBox1.Text))
            {
                // GetPathRoot throws ArgumentException for text with invalid path characters. The
                // exception is swallowed and the states set above stay.
                try
                {
                    string path = textBox1.Text;
                    // Both sides drop trailing separators. "C:\" gives "C:" on each side and
                    // counts as a root. "C:\data" is compared against "C:" and does not.
                    bool isRoot = path.TrimEnd(new[] {Path.DirectorySeparatorChar}).Trim().Equals(
                        Path.GetPathRoot(textBox1.Text.Trim()).TrimEnd(new[] {Path.DirectorySeparatorChar}),
                        StringComparison.Ordinal);
                    if (isRoot)
                    {
                        // Requiring the volume separator excludes share roots such as
                        // "\\srv\share", which GetPathRoot also returns whole.
                        if (textBox1.Text.Contains(Path.VolumeSeparatorChar))
                        {
                            numericUpDown1.Enabled = true;
                            label10.Enabled = true;
                            checkBox10.Enabled = true;
                            checkBox6.Enabled = true;
                            // Every call that finds a drive root sets both boxes to checked again,
                            // including each key release and focus loss in the path box.
                            checkBox6.Checked = true;
                            checkBox10.Checked = true;
                        }
                    }
                }
                catch (ArgumentException)
                {
                }
            }
        }

		/// <summary>
		///清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal; base.Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSerializer));
			label1 = new System.Windows.Forms.Label();
			button1 = new System.Windows.Forms.Button();
			textBox1 = new System.Windows.Forms.TextBox();
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			checkBox1 = new System.Windows.Forms.CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            button2 = new Button();
            button3 = new Button();
            checkBox5 = new CheckBox();
            checkBox6 = new CheckBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            label3 = new Label();
            textBox4 = new TextBox();
            label4 = new Label();
            textBox5 = new TextBox();
            checkBox7 = new CheckBox();
            label2 = new Label();
            groupBox2 = new GroupBox();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            groupBox3 = new GroupBox();
            label10 = new Label();
            numericUpDown1 = new NumericUpDown();
            radioButton1 =  new RadioButton();
            radioButton2 = new RadioButton();
            radioButton3 = new RadioButton();
            label11 = new Label();
            button5 = new Button();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            checkBox9 = new CheckBox();
            button4 = new Button();
            checkBox10 = new CheckBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tabPage2 = new TabPage();
            groupBox1 = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tabControl = new TabControl();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)(numericUpDown1)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tabControl.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.BrowseButtonClick);
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            textBox1.AutoCompleteSource = AutoCompleteSource.FileSystem;
            textBox1.Name = "textBox1";
            textBox1.KeyPress += new KeyPressEventHandler(this.PathTextBoxKeyPress);
            textBox1.KeyUp += new KeyEventHandler(this.PathTextBoxKeyUp);
            textBox1.Leave += PathTextBoxLeave;
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(folderBrowserDialog1, "folderBrowserDialog1");
            folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // checkBox1
            // 
            resources.ApplyResources(checkBox1, "checkBox1");
            checkBox1.Checked = true;
            checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox1.Name = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(checkBox2, "checkBox2");
            checkBox2.Name = "checkBox2";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += CheckBox2CheckedChanged;
            // 
            // checkBox3
            // 
            resources.ApplyResources(checkBox3, "checkBox3");
            checkBox3.Name = "checkBox3";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(checkBox4, "checkBox4");
            checkBox4.Name = "checkBox4";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(button2, "button2");
            button2.CausesValidation = false;
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // button3
            // 
            resources.ApplyResources(button3, "button3");
            button3.Name = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // checkBox5
            // 
            resources.ApplyResources(checkBox5, "checkBox5");
            checkBox5.Checked = true;
            checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBox5.Name = "checkBox5";
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            resources.ApplyResources(checkBox6, "checkBox6");
            checkBox6.Name = "checkBox6";
            checkBox6.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.Name = "textBox2";
            // 
            // textBox3
            // 
            resources.ApplyResources(textBox3, "textBox3");
            textBox3.Name = "textBox3";
            textBox3.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // textBox4
            // 
            textBox4.AcceptsReturn = true;
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.Name = "textBox4";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // textBox5
            // 
            textBox5.AcceptsReturn = true;
            resources.ApplyResources(textBox5, "textBox5");
            textBox5.Name = "textBox5";
            // 
            // checkBox7
            // 
            resources.ApplyResources(checkBox7, "checkBox7");
            checkBox7.Name = "checkBox7";
            checkBox7.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(textBox3);
            groupBox2.Controls.Add(textBox2);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(textBox1);
            groupBox2.Controls.Add(button1);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(numericUpDown1);
            groupBox3.Controls.Add(radioButton1);
            groupBox3.Controls.Add(radioButton2);
            groupBox3.Controls.Add(radioButton3);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(button5);
            groupBox3.Controls.Add(pictureBox1);
            groupBox3.Controls.Add(pictureBox2);
            groupBox3.Controls.Add(checkBox9);
            groupBox3.Controls.Add(button4);
            groupBox3.Controls.Add(checkBox10);
            groupBox3.Controls.Add(checkBox7);
            groupBox3.Controls.Add(checkBox6);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(checkBox4);
            groupBox3.Controls.Add(checkBox3);
            groupBox3.Controls.Add(checkBox5);
            groupBox3.Controls.Add(checkBox2);
            groupBox3.Controls.Add(checkBox1);
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(numericUpDown1, "numericUpDown1");
            numericUpDown1.Maximum = new decimal(new int[] {
                            90,
                            0,
                            0,
                            0});
            numericUpDown1.Minimum = new decimal(new int[] {
                            10,
                            0,
                            0,
                            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Value = new decimal(new int[] {
                            10,
                            0,
                            0,
                            0});
            // 
            // radioButton1
            // 
            resources.ApplyResources(radioButton1, "radioButton1");
            radioButton1.Name = "radioButton1";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(radioButton2, "radioButton2");
            radioButton2.Name = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            resources.ApplyResources(radioButton3, "radioButton3");
            radioButton3.Checked = true;
            radioButton3.Name = "radioButton3";
            radioButton3.TabStop = true;
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // button5
            // 
            button5.Image = global::DirectoryMonitor.Properties.Resources.lock_open;
            resources.ApplyResources(button5, "button5");
            button5.Name = "button5";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(this.UnlockButtonClick);
            // 
            // checkBox8
            // 
            pictureBox1.Image = global::DirectoryMonitor.Properties.Resources.uac;
            resources.ApplyResources(pictureBox1, "checkBox8");
            pictureBox1.Name = "checkBox8";
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(this.UacPictureBoxClick);
            // 
            // checkBox6
            // 
            pictureBox2.Image = global::DirectoryMonitor.Properties.Resources.uac;
            resources.ApplyResources(pictureBox2, "checkBox6");
            pictureBox2.Name = "checkBox6";
            pictureBox2.TabStop = false;
            pictureBox2.Click += new EventHandler(UacPictureBoxClick);
            // 
            // checkBox9
            // 
            resources.ApplyResources(checkBox9, "checkBox9");
            checkBox9.Name = "checkBox9";
            checkBox9.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            button4.Image = global::DirectoryMonitor.Properties.Resources.lock_open;
            resources.ApplyResources(button4, "button4");
            button4.Name = "button4";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(this.UnlockButtonClick);
            // 
            // checkBox10
            // 
            resources.ApplyResources(checkBox10, "checkBox10");
            checkBox10.Name = "checkBox10";
            checkBox10.UseVisualStyleBackColor = true;
            checkBox10.CheckedChanged += new EventHandler(CheckBox10CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.CausesValidation = false;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(button3, 1, 0);
            tableLayoutPanel1.Controls.Add(button2, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.SystemColors.Control;
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(groupBox3);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(tableLayoutPanel2);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(textBox4, 1, 3);
            tableLayoutPanel2.Controls.Add(textBox5, 1, 1);
            tableLayoutPanel2.Controls.Add(label3, 0, 3);
            tableLayoutPanel2.Controls.Add(label4, 0, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage2);
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            // 
            // windowsFormTest
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = button2;
            Controls.Add(tabControl);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "windowsFormTest";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += new System.EventHandler(this.FormSerializerLoad);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)(numericUpDown1)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Turns a bare name with no directory separator into a network-style path by prefixing two
        /// separators, so "server" becomes "\\server". Text that starts with or contains a
        /// separator, such as "C:\data", is returned unchanged, and null becomes an empty string.
        /// </summary>
        private static string NormalizePath(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                const string networkPrefix = @"\";
                if (!path.StartsWith(networkPrefix, StringComparison.Ordinal))
                {
                    if (!path.Contains(Path.DirectorySeparatorChar))
                    {
                        const string drivePrefix = @":\";
                        if (!path.StartsWith(drivePrefix, StringComparison.Ordinal))
                        {
                            return string.Concat(networkPrefix, Path.DirectorySeparatorChar, path);
                        }
                    }
                }
            }
            return path ?? string.Empty;
        }
    }
}
