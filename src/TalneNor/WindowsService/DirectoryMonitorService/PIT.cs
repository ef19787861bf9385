/*
 * Shows a settings dialog with three fixed tabs, followed by one tab for each plugin options view
 * passed to the constructor. Each plugin tab is recorded in pluginTabPages so that OnSave can
 * validate it. OnSave checks the update-settings page first and then each plugin page. Only if
 * every check passes does it write the general values through Config.Save, save proxy and update
 * settings, and add or remove a shell context-menu registry entry. OnCancel closes the dialog
 * without saving, and the UAC icon offers to restart the process elevated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.UI;
using Microsoft.Win32;
using SyroNor.Utility;
namespace SyroNor.DirectoryMonitor.UI
{
	public sealed partial class OptionsForm : Form
	{
		static string helpUrl;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel_okCancels;
		private Button button_cancel;
		private Button button_ok;
		private TabPage tabPage_startUp;
		private GroupBox groupBox_path;
		private TableLayoutPanel tableLayoutPanel_pathinfo;
		private TextBox textBox_wildcardspath;
		private TextBox textBox_extensions;
		private Label label_wildcardspath;
		private Label label_extensions;
		private GroupBox groupBox_logging;
		private ComboBox comboBox_loggingLevel;
		private Label label_loggingLevel;
		private PictureBox pictureBox_logo;
		private CheckBox checkBox_windowsEnvironment;
		private CheckBox checkBox_contextMenu;
		private CheckBox checkBox_contextMenuRecent;
		private CheckBox checkBox_contextMenuAnalyseRequiredDevice;
		private NumericUpDown numericUpDown_minutesBetweenRefresh;
		private Label label_minutesBetweenRefresh;
		private CheckBox checkBox_minutesBetweenRefresh;
		private GroupBox groupBox_updates;
		private CheckBox checkBox_minutesBetweenUpdateChecks;
		private NumericUpDown numericUpDown_minutesBetweenUpdateChecks;
		private Label label_minutesBetweenUpdateChecks;
		private CheckBox checkBox_minutesBetweenUpdateChecksActive;
		private TabControl tabControl_configurationSections;
		/// <summary>
		/// Only pages that were built without an exception are added here. OnSave runs
		/// ValidateChildren on each recorded control before anything is persisted.
		/// </summary>
		private IDictionary<TabPage, UserControl> pluginTabPages = new Dictionary<TabPage, UserControl>();
		private TabPage tabPage_1;
		private ProxyForm proxyForm1;
		private TabPage tabPage_proxy;
		private updateSetttings updateSetttings1;
		/// <summary>
		/// When views is null, only the designer tabs appear. selectedPlugin is matched against tab
		/// names, which are PluginName for plugin tabs. For example, "foo" tries "foo" and then
		/// "manage-foo"; if neither matches, the designer's first tab stays selected.
		/// </summary>
		public OptionsForm(IEnumerable<IOptionsView> views, string selectedPlugin)
		{
			this.InitializeComponent();
			if (views != null)
			{
				foreach (IOptionsView view in views)
				{
					// The call to GetUserControl sits outside the try, so an exception thrown here
					// leaves the constructor.
					UserControl view_control = view.GetUserControl();

					TabPage tabPage = null;

					// If building a view's page fails, that view is skipped with no message, and
					// the half-built page is disposed.
					try
					{
						tabPage = new TabPage(view_control.Text);
						tabPage.Dock = DockStyle.Fill;
						tabPage.Padding = new Padding(10);
						tabPage.Name = view.PluginName;
						tabPage.Controls.Add(view_control);
						tabPage.Tag = view_control;

						view_control.Dock = DockStyle.Fill;

						this.tabControl_configurationSections.TabPages.Add(tabPage);
						this.pluginTabPages.Add(tabPage, view_control);
					}
					catch (Exception)
					{
						if (tabPage != null && !tabPage.IsDisposed)
							tabPage.Dispose();
					}
				}
			}

			if (!string.IsNullOrEmpty(selectedPlugin))
			{
				int index = this.tabControl_configurationSections.TabPages.IndexOfKey(selectedPlugin);

				if (index == -1)
				{
					index = this.tabControl_configurationSections.TabPages.IndexOfKey("manage-" + selectedPlugin);

					if (index != -1)
						this.tabControl_configurationSections.SelectedIndex = index;
				}
				else
					this.tabControl_configurationSections.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Wired to the checkbox's CheckedChanged in InitializeComponent, so the minutes box is
		/// enabled only while the box is ticked.
		/// </summary>
		private void updateCheck_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_minutesBetweenUpdateChecks.Enabled = this.checkBox_minutesBetweenUpdateChecksActive.Checked;
		}

		private void refreshCheck_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown_minutesBetweenRefresh.Enabled = this.checkBox_minutesBetweenRefresh.Checked;
		}

		/// <summary>
		/// Validation comes before any write, so a failed check persists nothing and brings the
		/// offending tab to the front. The finally block restores the cursor even on those early
		/// returns.
		/// </summary>
		private void OnSave(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The update-settings control lives on tabPage_1, so a failure switches to that
				// page by name.
				if (!this.updateSetttings1.Validate())
				{
					this.tabControl_configurationSections.SelectedIndex = this.tabControl_configurationSections.TabPages.IndexOfKey(this.tabPage_1.Name);
					return;
				}

				foreach (KeyValuePair<TabPage, UserControl> pluginTabPage in this.pluginTabPages)
				{
					// The first plugin control that fails validation stops the save, and its tab
					// is selected.
					if (!pluginTabPage.Value.ValidateChildren())
					{
						this.tabControl_configurationSections.SelectedTab = pluginTabPage.Key;
						return;
					}
				}

				// Combo index 0 maps to Info, 1 to Warn, 2 to Debug and 3 to Trace. Any other
				// index, such as -1 when nothing is selected, maps to Off.
				switch (this.comboBox_loggingLevel.SelectedIndex)
				{
					case 0:
						Log.LogEventLevel = LogLevel.Info;
						break;
					case 1:
						Log.LogEventLevel = LogLevel.Warn;
						break;
					case 2:
						Log.LogEventLevel = LogLevel.Debug;
						break;
					case 3:
						Log.LogEventLevel = LogLevel.Trace;
						break;
					default:
						Log.LogEventLevel = LogLevel.Off;
						break;
				}

				bool? isContextMenuEnabled = this.checkBox_contextMenu.Checked;
				bool? isContextMenuRecetsEnabled = this.checkBox_contextMenuRecent.Checked;
				bool? isContextMenuAnalyseRecourceRequiredToGetDeviceEnabled = this.checkBox_contextMenuAnalyseRequiredDevice.Checked;
				bool? isWindowsEnvironmentSynchronise = this.checkBox_minutesBetweenUpdateChecksActive.Checked;
				int? minutesBetweenRefresh = (int)this.numericUpDown_minutesBetweenUpdateChecks.Value;
				bool? isMinutesBetweenRefreshEnabled = this.checkBox_minutesBetweenRefresh.Checked;
				int? minutesBetweenUpdateChecks = (int)this.numericUpDown_minutesBetweenRefresh.Value;
				bool? isMinutesBetweenUpdateChecksEnabled = null;
				bool? isEstimateDiskSpaceRequiredWhenCopyingEnabled = this.checkBox_minutesBetweenUpdateChecks.Checked;
				string registerDomainName = null;
				// Entries are taken one per line, and blank lines are dropped. Trim applies only
				// to the ends of the whole text, so inner lines keep their spaces. Because
				// duplicates ignore case, "txt", "TXT" and "log" give the set {txt, log}.
				var reportingExtensions = new HashSet<string>(this.textBox_extensions.Text.Trim().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
				var ignoredExtensions = new HashSet<string>(this.textBox_wildcardspath.Text.Trim().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
				// The level is read back after the switch, so the saved value is the one just
				// applied.
				var loggingLevel = (int?)SyroNor.Core.Logging.Log.LogEventLevel;
				DateTime? updateCheckDate = null;

				Config.Save(
					isContextMenuEnabled
					, isContextMenuRecetsEnabled
					, isContextMenuAnalyseRecourceRequiredToGetDeviceEnabled
					, isWindowsEnvironmentSynchronise
					, minutesBetweenRefresh
					, isMinutesBetweenRefreshEnabled
					, minutesBetweenUpdateChecks
					, isMinutesBetweenUpdateChecksEnabled
					, isEstimateDiskSpaceRequiredWhenCopyingEnabled
					, registerDomainName
					, reportingExtensions
					, ignoredExtensions
					, loggingLevel
					, updateCheckDate
					, null);


				this.proxyForm1.SaveProxySettings(new PathHelper(Program.ApplicationPath).ProxySettingsFile);
				this.updateSetttings1.Save();

				// The entry is written only if the box is ticked and the process is elevated.
				// Otherwise, including a ticked box without elevation, the else branch tries to
				// delete it.
				if (this.checkBox_windowsEnvironment.Checked && UacHelper.IsProcessElevated())
				{
					try
					{
						// Under the "*" class the verb appears for every file type. The default
						// value is the menu caption, and Icon points at the first icon in the
						// executable.
						using (var key = Registry.ClassesRoot.CreateSubKey("*\\shell\\DirectoryMonitor.LaunchComparer"))
						{
							key.SetValue(null, string.Format(CultureInfo.CurrentCulture, Resources.SHELL_CONTEXT_MENU, ProductInfo.ProductName));
							key.SetValue("Icon", string.Format(CultureInfo.InvariantCulture, "{0},0", Application.ExecutablePath));
						}
						using (var key = Registry.ClassesRoot.CreateSubKey("*\\shell\\DirectoryMonitor.LaunchComparer\\command"))
						{
							// Both the executable path and %1 are quoted, so paths containing
							// spaces arrive whole; Explorer replaces %1 with the clicked file.
							key.SetValue(null, string.Format(CultureInfo.InvariantCulture, @"""{0}"" ""%1""", Application.ExecutablePath));
						}
					}
					catch (SecurityException sx)
					{
						// Permission errors are only logged. The save continues and the dialog
						// still closes with OK.
						Log.Warn(sx, "User doesn't have permission to write to registry");
					}
					catch (UnauthorizedAccessException ux)
					{
						Log.Warn(ux, "User doesn't have permission to write to registry");
					}
				}
				else
				{
					try
					{
						// OpenSubKey returns null when the key is absent, so the delete is
						// attempted only if the key exists.
						var x = Registry.ClassesRoot.OpenSubKey("*\\shell\\DirectoryMonitor.LaunchComparer");
						if (x != null)
						{
							try
							{
								// DeleteSubKeyTree throws ArgumentException when the key is
								// already gone, and that case is ignored.
								Registry.ClassesRoot.DeleteSubKeyTree("*\\shell\\DirectoryMonitor.LaunchComparer");
							}
							catch (ArgumentException)
							{
							}
						}
					}
					catch (SecurityException sx)
					{
						Log.Warn(sx, "User doesn't have permission to delete from the registry");
					}
					catch (UnauthorizedAccessException ux)
					{
						Log.Warn(ux, "User doesn't have permission to delete from the registry");
					}
				}

				// This tells the caller of ShowDialog that the settings were saved.
				this.DialogResult = DialogResult.OK;

				this.Close();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Nothing is persisted here. The Cancel button has CausesValidation turned off, so invalid
		/// fields cannot block closing.
		/// </summary>
		private void OnCancel(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnUacIconClicked(object sender, EventArgs e)
		{
			// The prompt appears on the default desktop, and only OK starts elevation.
			if (DialogResult.OK == MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Resources.MSG_FEATURE_UAC, ProductInfo.ProductName), Resources.TITLE_FEATURE_UAC, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
				Program.ElevateCurrentProcess();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Text, positions and combo items come from the form's resources. The refresh minutes
		/// range from 1 to 4074 and the update-check minutes from 1 to 999999, both starting at 1.
		/// Their checkboxes start ticked, so the boxes start enabled. Escape maps to button_cancel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.tableLayoutPanel_okCancels = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage_startUp = new System.Windows.Forms.TabPage();
            this.label_minutesBetweenRefresh = new System.Windows.Forms.Label();
            this.label_wildcardspath = new System.Windows.Forms.Label();
            this.label_extensions = new System.Windows.Forms.Label();
            this.groupBox_path = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_pathinfo = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_wildcardspath = new System.Windows.Forms.TextBox();
            this.textBox_extensions = new System.Windows.Forms.TextBox();
            this.groupBox_logging = new System.Windows.Forms.GroupBox();
            this.comboBox_loggingLevel = new System.Windows.Forms.ComboBox();
            this.label_loggingLevel = new System.Windows.Forms.Label();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.checkBox_windowsEnvironment = new System.Windows.Forms.CheckBox();
            this.checkBox_contextMenu = new System.Windows.Forms.CheckBox();
            this.checkBox_contextMenuRecent = new System.Windows.Forms.CheckBox();
            this.checkBox_contextMenuAnalyseRequiredDevice = new System.Windows.Forms.CheckBox();
            this.numericUpDown_minutesBetweenRefresh = new System.Windows.Forms.NumericUpDown();
            this.checkBox_minutesBetweenRefresh = new System.Windows.Forms.CheckBox();
            this.groupBox_updates = new System.Windows.Forms.GroupBox();
            this.checkBox_minutesBetweenUpdateChecks = new System.Windows.Forms.CheckBox();
            this.numericUpDown_minutesBetweenUpdateChecks = new System.Windows.Forms.NumericUpDown();
            this.label_minutesBetweenUpdateChecks = new System.Windows.Forms.Label();
            this.checkBox_minutesBetweenUpdateChecksActive = new System.Windows.Forms.CheckBox();
            this.tabControl_configurationSections = new System.Windows.Forms.TabControl();
            this.tabPage_1 = new System.Windows.Forms.TabPage();
            this.updateSetttings1 = new SyroNor.DirectoryMonitor.UI.updateSetttings();
            this.tabPage_proxy = new System.Windows.Forms.TabPage();
            this.proxyForm1 = new SyroNor.DirectoryMonitor.Common.UI.ProxyForm();
            this.tableLayoutPanel_okCancels.SuspendLayout();
            this.tabPage_startUp.SuspendLayout();
            this.groupBox_path.SuspendLayout();
            this.tableLayoutPanel_pathinfo.SuspendLayout();
            this.groupBox_logging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutesBetweenRefresh)).BeginInit();
            this.groupBox_updates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutesBetweenUpdateChecks)).BeginInit();
            this.tabControl_configurationSections.SuspendLayout();
            this.tabPage_1.SuspendLayout();
            this.tabPage_proxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.CausesValidation = false;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.OnSave);
            // 
            // tableLayoutPanel_okCancels
            // 
            resources.ApplyResources(this.tableLayoutPanel_okCancels, "tableLayoutPanel_okCancels");
            this.tableLayoutPanel_okCancels.CausesValidation = false;
            this.tableLayoutPanel_okCancels.Controls.Add(this.button_cancel, 0, 0);
            this.tableLayoutPanel_okCancels.Controls.Add(this.button_ok, 1, 0);
            this.tableLayoutPanel_okCancels.Name = "tableLayoutPanel_okCancels";
            // 
            // tabPage_startUp
            // 
            resources.ApplyResources(this.tabPage_startUp, "tabPage_startUp");
            this.tabPage_startUp.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_startUp.Controls.Add(this.groupBox_path);
            this.tabPage_startUp.Controls.Add(this.groupBox_logging);
            this.tabPage_startUp.Controls.Add(this.groupBox_updates);
            this.tabPage_startUp.Name = "tabPage_startUp";
            // 
            // label_minutesBetweenRefresh
            // 
            resources.ApplyResources(this.label_minutesBetweenRefresh, "label_minutesBetweenRefresh");
            this.label_minutesBetweenRefresh.Name = "label_minutesBetweenRefresh";
            // 
            // label_wildcardspath
            // 
            resources.ApplyResources(this.label_wildcardspath, "label_wildcardspath");
            this.label_wildcardspath.Name = "label_wildcardspath";
            // 
            // label_extensions
            // 
            resources.ApplyResources(this.label_extensions, "label_extensions");
            this.label_extensions.Name = "label_extensions";
            // 
            // groupBox_path
            // 
            resources.ApplyResources(this.groupBox_path, "groupBox_path");
            this.groupBox_path.Controls.Add(this.tableLayoutPanel_pathinfo);
            this.groupBox_path.Name = "groupBox_path";
            this.groupBox_path.TabStop = false;
            // 
            // tableLayoutPanel_pathinfo
            // 
            resources.ApplyResources(this.tableLayoutPanel_pathinfo, "tableLayoutPanel_pathinfo");
            this.tableLayoutPanel_pathinfo.Controls.Add(this.textBox_wildcardspath, 0, 1);
            this.tableLayoutPanel_pathinfo.Controls.Add(this.textBox_extensions, 1, 1);
            this.tableLayoutPanel_pathinfo.Controls.Add(this.label_wildcardspath, 0, 0);
            this.tableLayoutPanel_pathinfo.Controls.Add(this.label_extensions, 1, 0);
            this.tableLayoutPanel_pathinfo.Name = "tableLayoutPanel_pathinfo";
            // 
            // textBox_wildcardspath
            // 
            this.textBox_wildcardspath.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_wildcardspath, "textBox_wildcardspath");
            this.textBox_wildcardspath.Name = "textBox_wildcardspath";
            // 
            // textBox_extensions
            // 
            this.textBox_extensions.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_extensions, "textBox_extensions");
            this.textBox_extensions.Name = "textBox_extensions";
            // 
            // groupBox_logging
            // 
            resources.ApplyResources(this.groupBox_logging, "groupBox_logging");
            this.groupBox_logging.Controls.Add(this.comboBox_loggingLevel);
            this.groupBox_logging.Controls.Add(this.label_loggingLevel);
            this.groupBox_logging.Controls.Add(this.pictureBox_logo);
            this.groupBox_logging.Controls.Add(this.checkBox_windowsEnvironment);
            this.groupBox_logging.Controls.Add(this.checkBox_contextMenu);
            this.groupBox_logging.Controls.Add(this.checkBox_contextMenuRecent);
            this.groupBox_logging.Controls.Add(this.checkBox_contextMenuAnalyseRequiredDevice);
            this.groupBox_logging.Controls.Add(this.numericUpDown_minutesBetweenRefresh);
            this.groupBox_logging.Controls.Add(this.label_minutesBetweenRefresh);
            this.groupBox_logging.Controls.Add(this.checkBox_minutesBetweenRefresh);
            this.groupBox_logging.Name = "groupBox_logging";
            this.groupBox_logging.TabStop = false;
            // 
            // comboBox_loggingLevel
            // 
            this.comboBox_loggingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_loggingLevel.FormattingEnabled = true;
            this.comboBox_loggingLevel.Items.AddRange(new object[] {
            resources.GetString("comboBox_loggingLevel.Items"),
            resources.GetString("comboBox_loggingLevel.Items1"),
            resources.GetString("comboBox_loggingLevel.Items2"),
            resources.GetString("comboBox_loggingLevel.Items3")});
            resources.ApplyResources(this.comboBox_loggingLevel, "comboBox_loggingLevel");
            this.comboBox_loggingLevel.Name = "comboBox_loggingLevel";
            // 
            // label_loggingLevel
            // 
            resources.ApplyResources(this.label_loggingLevel, "label_loggingLevel");
            this.label_loggingLevel.Name = "label_loggingLevel";
            // 
            // pictureBox_logo
            // 
            resources.ApplyResources(this.pictureBox_logo, "pictureBox_logo");
            this.pictureBox_logo.Image = global::SyroNor.DirectoryMonitor.UI.Resources.uac;
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.TabStop = false;
            this.pictureBox_logo.Click += new System.EventHandler(this.OnUacIconClicked);
            // 
            // checkBox_windowsEnvironment
            // 
            resources.ApplyResources(this.checkBox_windowsEnvironment, "checkBox_windowsEnvironment");
            this.checkBox_windowsEnvironment.Name = "checkBox_windowsEnvironment";
            this.checkBox_windowsEnvironment.UseVisualStyleBackColor = true;
            // 
            // checkBox_contextMenu
            // 
            resources.ApplyResources(this.checkBox_contextMenu, "checkBox_contextMenu");
            this.checkBox_contextMenu.Name = "checkBox_contextMenu";
            this.checkBox_contextMenu.UseVisualStyleBackColor = true;
            // 
            // checkBox_contextMenuRecent
            // 
            resources.ApplyResources(this.checkBox_contextMenuRecent, "checkBox_contextMenuRecent");
            this.checkBox_contextMenuRecent.Name = "checkBox_contextMenuRecent";
            this.checkBox_contextMenuRecent.UseVisualStyleBackColor = true;
            // 
            // checkBox_contextMenuAnalyseRequiredDevice
            // 
            resources.ApplyResources(this.checkBox_contextMenuAnalyseRequiredDevice, "checkBox_contextMenuAnalyseRequiredDevice");
            this.checkBox_contextMenuAnalyseRequiredDevice.Name = "checkBox_contextMenuAnalyseRequiredDevice";
            this.checkBox_contextMenuAnalyseRequiredDevice.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_minutesBetweenRefresh
            // 
            resources.ApplyResources(this.numericUpDown_minutesBetweenRefresh, "numericUpDown_minutesBetweenRefresh");
            this.numericUpDown_minutesBetweenRefresh.Maximum = new decimal(new int[] {
            4074,
            0,
            0,
            0});
            this.numericUpDown_minutesBetweenRefresh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_minutesBetweenRefresh.Name = "numericUpDown_minutesBetweenRefresh";
            this.numericUpDown_minutesBetweenRefresh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_minutesBetweenRefresh
            // 
            this.checkBox_minutesBetweenRefresh.Checked = true;
            this.checkBox_minutesBetweenRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBox_minutesBetweenRefresh, "checkBox_minutesBetweenRefresh");
            this.checkBox_minutesBetweenRefresh.Name = "checkBox_minutesBetweenRefresh";
            this.checkBox_minutesBetweenRefresh.UseVisualStyleBackColor = true;
            this.checkBox_minutesBetweenRefresh.CheckedChanged += new System.EventHandler(this.refreshCheck_CheckedChanged);
            // 
            // groupBox_updates
            // 
            resources.ApplyResources(this.groupBox_updates, "groupBox_updates");
            this.groupBox_updates.Controls.Add(this.checkBox_minutesBetweenUpdateChecks);
            this.groupBox_updates.Controls.Add(this.numericUpDown_minutesBetweenUpdateChecks);
            this.groupBox_updates.Controls.Add(this.label_minutesBetweenUpdateChecks);
            this.groupBox_updates.Controls.Add(this.checkBox_minutesBetweenUpdateChecksActive);
            this.groupBox_updates.Name = "groupBox_updates";
            this.groupBox_updates.TabStop = false;
            // 
            // checkBox_minutesBetweenUpdateChecks
            // 
            resources.ApplyResources(this.checkBox_minutesBetweenUpdateChecks, "checkBox_minutesBetweenUpdateChecks");
            this.checkBox_minutesBetweenUpdateChecks.Checked = true;
            this.checkBox_minutesBetweenUpdateChecks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_minutesBetweenUpdateChecks.Name = "checkBox_minutesBetweenUpdateChecks";
            this.checkBox_minutesBetweenUpdateChecks.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_minutesBetweenUpdateChecks
            // 
            resources.ApplyResources(this.numericUpDown_minutesBetweenUpdateChecks, "numericUpDown_minutesBetweenUpdateChecks");
            this.numericUpDown_minutesBetweenUpdateChecks.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown_minutesBetweenUpdateChecks.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_minutesBetweenUpdateChecks.Name = "numericUpDown_minutesBetweenUpdateChecks";
            this.numericUpDown_minutesBetweenUpdateChecks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_minutesBetweenUpdateChecks
            // 
            resources.ApplyResources(this.label_minutesBetweenUpdateChecks, "label_minutesBetweenUpdateChecks");
            this.label_minutesBetweenUpdateChecks.Name = "label_minutesBetweenUpdateChecks";
            // 
            // checkBox_minutesBetweenUpdateChecksActive
            // 
            this.checkBox_minutesBetweenUpdateChecksActive.Checked = true;
            this.checkBox_minutesBetweenUpdateChecksActive.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBox_minutesBetweenUpdateChecksActive, "checkBox_minutesBetweenUpdateChecksActive");
            this.checkBox_minutesBetweenUpdateChecksActive.Name = "checkBox_minutesBetweenUpdateChecksActive";
            this.checkBox_minutesBetweenUpdateChecksActive.UseVisualStyleBackColor = true;
            this.checkBox_minutesBetweenUpdateChecksActive.CheckedChanged += new System.EventHandler(this.updateCheck_CheckedChanged);
            // 
            // tabControl_configurationSections
            // 
            resources.ApplyResources(this.tabControl_configurationSections, "tabControl_configurationSections");
            this.tabControl_configurationSections.Controls.Add(this.tabPage_startUp);
            this.tabControl_configurationSections.Controls.Add(this.tabPage_1);
            this.tabControl_configurationSections.Controls.Add(this.tabPage_proxy);
            this.tabControl_configurationSections.Name = "tabControl_configurationSections";
            this.tabControl_configurationSections.SelectedIndex = 0;
            // 
            // tabPage_1
            // 
            resources.ApplyResources(this.tabPage_1, "tabPage_1");
            this.tabPage_1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_1.Controls.Add(this.updateSetttings1);
            this.tabPage_1.Name = "tabPage_1";
            // 
            // updateSetttings1
            // 
            resources.ApplyResources(this.updateSetttings1, "updateSetttings1");
            this.updateSetttings1.Name = "updateSetttings1";
            // 
            // tabPage_proxy
            // 
            resources.ApplyResources(this.tabPage_proxy, "tabPage_proxy");
            this.tabPage_proxy.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_proxy.Controls.Add(this.proxyForm1);
            this.tabPage_proxy.Name = "tabPage_proxy";
            // 
            // proxyForm1
            // 
            resources.ApplyResources(this.proxyForm1, "proxyForm1");
            this.proxyForm1.Name = "proxyForm1";
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.tabControl_configurationSections);
            this.Controls.Add(this.tableLayoutPanel_okCancels);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.tableLayoutPanel_okCancels.ResumeLayout(false);
            this.tabPage_startUp.ResumeLayout(false);
            this.groupBox_path.ResumeLayout(false);
            this.tableLayoutPanel_pathinfo.ResumeLayout(false);
            this.tableLayoutPanel_pathinfo.PerformLayout();
            this.groupBox_logging.ResumeLayout(false);
            this.groupBox_logging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutesBetweenRefresh)).EndInit();
            this.groupBox_updates.ResumeLayout(false);
            this.groupBox_updates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutesBetweenUpdateChecks)).EndInit();
            this.tabControl_configurationSections.ResumeLayout(false);
            this.tabPage_1.ResumeLayout(false);
            this.tabPage_proxy.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion
	}
}
