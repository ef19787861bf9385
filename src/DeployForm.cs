/*
 * Shows a settings dialog that loads the application's options from Config, Log and the registry,
 * and writes them back when OK is pressed. The constructor adds one tab per plugin options view;
 * those plugin controls are validated both when the user switches tabs and before anything is
 * saved. Options_Load fills the controls and enables or disables them depending on whether the
 * process is elevated. buttonOk_Click maps the controls back into a single Config.Save call, then
 * creates or deletes the shell context menu registry keys.
 */
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Core.Plugin.Controls;
using SyroNor.Core.Plugin.Contracts.Views;

namespace DirectoryMonitor
{
	public sealed partial class Options : Form
	{
		/// <summary>
		/// Pairs each plugin tab page with the control it hosts, so buttonOk_Click can validate
		/// every plugin before saving and jump to the first tab that fails.
		/// </summary>
		IDictionary<TabPage, UserControl> tabUserControlMap;

		/// <summary>
		/// A null sequence adds no plugin tabs and leaves the Selecting handler unattached, so tab
		/// switching is never blocked.
		/// </summary>
		public Options(IEnumerable<IOptionsView> pluginOptionsViews)
		{
			tabUserControlMap = new Dictionary<TabPage, UserControl>();

			InitializeComponent();

			if (pluginOptionsViews != null)
			{
				this.tabControl.Selecting += TabControl_Selecting;

				foreach (var pluginOptionsView in pluginOptionsViews)
				{
					var userControl = pluginOptionsView.GetUserControl();

					// Declared outside the try so the catch can dispose a partly built page. If
					// GetUserControl returns null, reading Text throws while tabPage is still
					// null, and that plugin is skipped with nothing to dispose.
					TabPage tabPage = null;
					try
					{
                        tabPage = new TabPage(userControl.Text);
                        tabPage.Dock = DockStyle.Fill;
                        tabPage.Padding = new Padding(2);
                        tabPage.Name = pluginOptionsView.PluginName;
                        tabPage.Controls.Add(userControl);
                        // TabControl_Selecting reads the control back from Tag; the built-in
                        // General page has no Tag and is therefore never validated there.
                        tabPage.Tag = userControl;

                        userControl.Dock = DockStyle.Fill;

						this.tabControl.TabPages.Add(tabPage);
						tabUserControlMap.Add(tabPage, userControl);
					}
                    catch (Exception)
                    {
						// Any failure skips just this plugin and swallows the exception; disposing
						// the page also disposes the user control if it was already added to the
						// page.
						if (tabPage != null)
						{
							if (!tabPage.IsDisposed)
							{
								tabPage.Dispose(); 
							}
						}
                    }
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void Options_Load(object sender, EventArgs e)
		{
			// The returned flag is not read here.
			bool initialInvalidControl = ValidateAllControls();

			if (UacHelper.IsProcessElevated())
			{
				// Hide UAC security shields
				pictureBoxLockIcon1.Visible = false;
				pictureBoxLockIcon2.Visible = false;
			}
			else
			{
				// Setting Checked on a disabled box still works; only the user is prevented from
				// changing these two.
				checkBoxRegistryCreateCurrentUser.Enabled = false;  // You cannot check this if !elevated
				checkBoxRegistryCreateContextMenu.Enabled = false;  // You cannot check this if !elevated
			}

			if (Config.MultiSessions)
			{
				// Both checkboxes start Checked in InitializeComponent, so assigning false fires
				// CheckedChanged, which disables the matching spinner.
				checkBoxMultipleInstances.Checked = true;
				// Shows half the stored thread count, capped at the spinner's Maximum: a stored 10
				// shows 5, and a stored 200 shows 64.
				var threadCount = (decimal)(Config.MaxThreadCount / 2);
				numericUpDownThreadCount.Value = (threadCount <= numericUpDownThreadCount.Maximum) ? threadCount : numericUpDownThreadCount.Maximum;
			}
			else
			{
				checkBoxMultipleInstances.Checked = false;
			}

			if (Config.LowCpu)
			{
				checkBoxLowCpu.Checked = true;
				// Divides the stored delay by 1000 and then by 60, so a stored 120000 shows 2,
				// capped at 60.
				var delay = (decimal)(Config.LowCpuDelay / 1000 / 60);
				numericUpDownLowCpuDelay.Value = (delay <= numericUpDownLowCpuDelay.Maximum) ? delay : numericUpDownLowCpuDelay.Maximum;
			}
			else
			{
				checkBoxLowCpu.Checked = false;
			}

			checkBoxRegistryCreateCurrentUser.Checked = Config.InCurrentUser;
			checkBoxStartMinimized.Checked = Config.StartMinimized;
			checkBoxMinimizeToTray.Checked = Config.MinimizeToTray;
			checkBoxAlwaysOnTop.Checked = Config.AlwaysOnTop;
			checkBoxBackgroundMaintenance.Checked = Config.BackgroundMaintenance;
			// Checked only when the setting is on and ServiceHelper finds a service named
			// Util.ServiceName; this replaces the value assigned a few lines above.
			checkBoxRegistryCreateCurrentUser.Checked = Config.InCurrentUser && ServiceHelper.GetService(Util.ServiceName) != null;

			// List
			textBoxListDeny.Text = string.Join(Environment.NewLine, Config.ListDeny);
			textBoxListAccept.Text = string.Join(Environment.NewLine, Config.ListAccept);

			// Logging
			switch(Log.LogEventLevel)
			{
				// Combo index runs from 0 = Error up to 3 = Verbose, matching the switch in
				// buttonOk_Click. Any other level shows no selection (-1), which is saved back as
				// LogLevel.None.
				case LogLevel.Verbose:
					comboBoxLoggingLevel.SelectedIndex = 3;
					break;
				case LogLevel.Info:
					comboBoxLoggingLevel.SelectedIndex = 2;
					break;
				case LogLevel.Warn:
					comboBoxLoggingLevel.SelectedIndex = 1;
					break;
				case LogLevel.Error:
					comboBoxLoggingLevel.SelectedIndex = 0;
					break;
				default:
					comboBoxLoggingLevel.SelectedIndex = -1;
					break;
			}

			// Registry
			try
			{
				// The context menu box reflects whether the ClassesRoot key exists, not a stored
				// setting.
				checkBoxRegistryCreateContextMenu.Checked = Registry.ClassesRoot.OpenSubKey(Config.RegistryUser) != null;

				RegistryKey key = Registry.CurrentUser.OpenSubKey(Config.RegistryCurrentUser);
				if (key != null)
				{
					object obj = key.GetValue("MainForm");
					if (obj != null)
					{
						int val = 0;
						bool result = int.TryParse(obj.ToString(), out val);
						if (result)
						{
							// A "MainForm" value caps the thread spinner, and n is at least the
							// spinner Minimum of 1. With "4" and the spinner at 8, the spinner
							// becomes 4 of 4 and stays enabled. With "1" the spinner is disabled
							// but the checkbox stays usable. With "0" or a negative value, n is 1
							// and both are disabled.
							decimal n = Math.Max(Convert.ToInt32(obj, CultureInfo.InvariantCulture), numericUpDownThreadCount.Minimum);

							if (numericUpDownThreadCount.Value > n)
							{
								numericUpDownThreadCount.Value = n;
							}

							numericUpDownThreadCount.Maximum = n;
							numericUpDownThreadCount.Enabled = val > 1;
							checkBoxMultipleInstances.Enabled = val > 0;
						}
					}
				}
			}
			catch (SecurityException se)
			{
				Log.Warn(se, "Options, program has insufficient privileges to read/write to Windows Registry.");

				// Prevent these items from being edited, as they will just throw exceptions anyway
                checkBoxRegistryCreateContextMenu.Enabled = false;
			}
            catch (UnauthorizedAccessException uae)
			{
				Log.Warn(uae, "Options, program has insufficient privileges to read/write to Windows Registry.");

				// Prevent these items from being edited, as they will just throw exceptions anyway
                checkBoxRegistryCreateContextMenu.Enabled = false;
            }
		}

		private void checkBoxMultipleInstances_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownThreadCount.Enabled = checkBoxMultipleInstances.Checked;
		}

		private void checkBoxLowCpu_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownLowCpuDelay.Enabled = checkBoxLowCpu.Checked;
		}

		/// <summary>
		/// Plugin validation runs first. The first plugin tab whose ValidateChildren fails is
		/// selected and the method returns, so nothing is saved and the dialog stays open; finally
		/// still resets the cursor.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				foreach (var tabUserControl in tabUserControlMap)
				{
					if (!tabUserControl.Value.ValidateChildren())
					{
						this.tabControl.SelectedTab = tabUserControl.Key;
						return;
					}
				}

				switch (comboBoxLoggingLevel.SelectedIndex)
				{
					case 0:
						Log.LogEventLevel = LogLevel.Error;
						break;
					case 1:
						Log.LogEventLevel = LogLevel.Warn;
						break;
					case 2:
						Log.LogEventLevel = LogLevel.Info;
						break;
					case 3:
						Log.LogEventLevel = LogLevel.Verbose;
						break;
					default:
						Log.LogEventLevel = LogLevel.None;
						break;
				}

				bool? startMinimized = checkBoxStartMinimized.Checked;
				bool? minimizeToTray = checkBoxMinimizeToTray.Checked;
				bool? alwaysOnTop = checkBoxAlwaysOnTop.Checked;
				bool? multiSessions = checkBoxMultipleInstances.Checked;
				int? maxThreadCount = (int)numericUpDownThreadCount.Value;
				bool? lowCpu = checkBoxLowCpu.Checked;
				int? lowCpuDelay = (int)numericUpDownLowCpuDelay.Value;
				bool? inCurrentUser = checkBoxRegistryCreateCurrentUser.Checked;
				bool? backgroundMaintenance = checkBoxBackgroundMaintenance.Checked;

				string listDeny = this.textBoxListDeny.Text.Trim();
				// Only the whole text is trimmed, so lines keep their own inner spaces. Blank
				// lines are dropped, and the case-insensitive set merges entries such as "C:\Temp"
				// and "c:\temp".
				var listDenyItems = new HashSet<string>(listDeny.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
				string listAccept = this.textBoxListAccept.Text.Trim();
				var listAcceptItems = new HashSet<string>(listAccept.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);

				// Read after the switch above, so it carries the level just chosen in the combo.
				int? loggingLevel = (int)Log.LogEventLevel;

			    DateTime? newUpdateCheckDate = null;
				bool? checkForUpdates = null;

			    Config.Save(startMinimized, minimizeToTray, alwaysOnTop, multiSessions, maxThreadCount, lowCpu, lowCpuDelay, inCurrentUser, backgroundMaintenance, null, listDenyItems, listAcceptItems, loggingLevel, newUpdateCheckDate, checkForUpdates);

				// When the box is checked but the process is not elevated, the else branch runs
				// and tries to remove any existing entry.
				if (checkBoxRegistryCreateContextMenu.Checked && UacHelper.IsProcessElevated())
				{
					// Shell Context Menu Entry
					try
					{
						// Create context menu command subkey
						using (RegistryKey subKeyCommand = Registry.ClassesRoot.CreateSubKey(Config.RegistryUser))
						{
							// The default value is the context menu command "friendly" name
							subKeyCommand.SetValue(null, Condition.SHELL_CONTEXT_MENU);

							// The command is the quoted executable path followed by "%1", which
							// the shell replaces with the clicked item's path; both parts are
							// quoted so paths with spaces stay whole.
							subKeyCommand.SetValue(Condition.SHELL_CONTEXT_MENU_COMMAND,
								string.Format(CultureInfo.InvariantCulture,
								@"""{0}"" ""%1""", Application.ExecutablePath));
						}

						// Shell Context Menu Entry Icon (toolbar)
						using (RegistryKey subKeyIcon = Registry.ClassesRoot.CreateSubKey(Config.RegistryParent))
						{
							// The icon value "path",0 points at the first icon resource in the
							// executable.
							subKeyIcon.SetValue(null, string.Format(CultureInfo.InvariantCulture,
							   @"""{0}"",0", Application.ExecutablePath));
						}
					}
					catch (SecurityException se)
					{
						Log.Warn(se, "Options, program does not have permission to create the toolbar context menu entry.");
					}
					catch (UnauthorizedAccessException uae)
					{
						Log.Warn(uae, "Options, program does not have permission to create the toolbar context menu entry.");
					}
				}
				else
				{
					try
					{
						if (Registry.ClassesRoot.OpenSubKey(Config.RegistryUser) != null)
						{
							try
							{
								// The existence check and the delete are separate calls, so the
								// key can vanish in between; DeleteSubKeyTree then throws
								// ArgumentException, which is ignored.
								Registry.ClassesRoot.DeleteSubKeyTree(Config.RegistryUser);
							}
							catch (ArgumentException)
							{
								// Ignore if key no longer exists
							}
						}
					}
					catch (SecurityException se)
					{
						Log.Warn(se, "Options, program does not have permission to remove the toolbar context menu entry.");
					}
					catch (UnauthorizedAccessException uae)
					{
						Log.Warn(uae, "Options, program does not have permission to remove the toolbar context menu entry.");
					}
				}

				// Reached only after a successful save.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The designer sets CausesValidation false on this button and its panel, so Cancel closes
		/// the dialog even while a control holds invalid input.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonLockIcon1_Click(object sender, EventArgs e)
		{
			// Drops TopMost so the elevation dialog shown by the owner can appear above this one;
			// the Config setting is restored afterwards. Owner must be a ViewerMainForm or the
			// cast throws.
			TopMost = false;
		    
			if (!UacHelper.IsProcessElevated())
			{
				var parent = (ViewerMainForm)this.Owner;
                parent.ShowUnlockDialog(Condition.REQUEST_ELEVATION_STARTUP, string.Empty, 0);

			    bool initialInvalidControl= ValidateAllControls();
            }

			TopMost = Config.AlwaysOnTop;
		}

		private void pictureBoxUAC_Click(object sender, EventArgs e)
		{
			// Defaults to the second button (No), so pressing Enter does not start the elevation
			// request.
			DialogResult response = MessageBox.Show(this, Condition.MSG_FEATURE_UAC, Condition.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

			if (response == DialogResult.Yes)
			{
				// Opens a UAC message for the user to confirm
				bool r = Util.StartAsAdmin();
			}
		}
	    
        /// <summary>
        /// Checks every tab with a Tag, not only the one being left, and cancels the switch if any
        /// plugin control fails validation.
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = this.tabControl.TabPages.Cast<TabPage>()
                .Any(tabPage => tabPage.Tag != null && ((Control) tabPage.Tag).ValidateChildren() == false);
        }

		/// <summary>
		/// Control text, positions and the four logging combo items come from the form's resources.
		/// Layout is suspended while controls are configured and resumed at the end. The thread
		/// spinner allows 1 to 64 (starting at 2), and the delay spinner allows 1 to 60.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Options));
			this.checkBoxMultipleInstances = new CheckBox();
			this.numericUpDownThreadCount = new NumericUpDown();
			this.labelThreadCount = new Label();
			this.checkBoxLowCpu = new CheckBox();
			this.numericUpDownLowCpuDelay = new NumericUpDown();
			this.checkBoxStartMinimized = new CheckBox();
			this.checkBoxAlwaysOnTop = new CheckBox();
			this.checkBoxMinimizeToTray = new CheckBox();
			this.checkBoxBackgroundMaintenance = new CheckBox();
			this.buttonLockIcon1 = new Button();
			this.checkBoxRegistryCreateCurrentUser = new CheckBox();
			this.buttonCancel = new Button();
			this.buttonOk = new Button();
			this.labelLowCpuDelay = new Label();
			this.groupBoxGeneral = new GroupBox();
			this.comboBoxLoggingLevel = new ComboBox();
			this.labelLoggingLevel = new Label();
			this.pictureBoxLockIcon2 = new PictureBox();
			this.checkBoxRegistryCreateContextMenu = new CheckBox();
			this.groupBoxBackground = new GroupBox();
			this.pictureBoxLockIcon1 = new PictureBox();
			this.tabControl = new TabControl();
			this.tabPageGeneral = new TabPage();
			this.groupBoxLists = new GroupBox();
			this.tableLayoutPanelLists = new TableLayoutPanel();
			this.textBoxListAccept = new TextBox();
			this.textBoxListDeny = new TextBox();
			this.labelListAccept = new Label();
			this.labelListDeny = new Label();
			this.tableLayoutPanelButtons = new TableLayoutPanel();
			((ISupportInitialize)(this.numericUpDownThreadCount)).BeginInit();
			((ISupportInitialize)(this.numericUpDownLowCpuDelay)).BeginInit();
			this.groupBoxGeneral.SuspendLayout();
			((ISupportInitialize)(this.pictureBoxLockIcon2)).BeginInit();
			this.groupBoxBackground.SuspendLayout();
			((ISupportInitialize)(this.pictureBoxLockIcon1)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxLists.SuspendLayout();
			this.tableLayoutPanelLists.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxMultipleInstances
			// 
			resources.ApplyResources(this.checkBoxMultipleInstances, "checkBoxMultipleInstances");
			this.checkBoxMultipleInstances.Checked = true;
			this.checkBoxMultipleInstances.CheckState = CheckState.Checked;
			this.checkBoxMultipleInstances.Name = "checkBoxMultipleInstances";
			this.checkBoxMultipleInstances.UseVisualStyleBackColor = true;
			this.checkBoxMultipleInstances.CheckedChanged += new EventHandler(this.checkBoxMultipleInstances_CheckedChanged);
			// 
			// numericUpDownThreadCount
			// 
			resources.ApplyResources(this.numericUpDownThreadCount, "numericUpDownThreadCount");
			this.numericUpDownThreadCount.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
			this.numericUpDownThreadCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownThreadCount.Name = "numericUpDownThreadCount";
			this.numericUpDownThreadCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// labelThreadCount
			// 
			resources.ApplyResources(this.labelThreadCount, "labelThreadCount");
			this.labelThreadCount.Name = "labelThreadCount";
			// 
			// checkBoxLowCpu
			// 
			resources.ApplyResources(this.checkBoxLowCpu, "checkBoxLowCpu");
			this.checkBoxLowCpu.Checked = true;
			this.checkBoxLowCpu.CheckState = CheckState.Checked;
			this.checkBoxLowCpu.Name = "checkBoxLowCpu";
			this.checkBoxLowCpu.UseVisualStyleBackColor = true;
			this.checkBoxLowCpu.CheckedChanged += new EventHandler(this.checkBoxLowCpu_CheckedChanged);
			// 
			// numericUpDownLowCpuDelay
			// 
			resources.ApplyResources(this.numericUpDownLowCpuDelay, "numericUpDownLowCpuDelay");
			this.numericUpDownLowCpuDelay.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numericUpDownLowCpuDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLowCpuDelay.Name = "numericUpDownLowCpuDelay";
			this.numericUpDownLowCpuDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// checkBoxStartMinimized
			// 
			resources.ApplyResources(this.checkBoxStartMinimized, "checkBoxStartMinimized");
			this.checkBoxStartMinimized.Name = "checkBoxStartMinimized";
			this.checkBoxStartMinimized.UseVisualStyleBackColor = true;
			// 
			// checkBoxAlwaysOnTop
			// 
			resources.ApplyResources(this.checkBoxAlwaysOnTop, "checkBoxAlwaysOnTop");
			this.checkBoxAlwaysOnTop.Name = "checkBoxAlwaysOnTop";
			this.checkBoxAlwaysOnTop.UseVisualStyleBackColor = true;
			// 
			// checkBoxMinimizeToTray
			// 
			resources.ApplyResources(this.checkBoxMinimizeToTray, "checkBoxMinimizeToTray");
			this.checkBoxMinimizeToTray.Name = "checkBoxMinimizeToTray";
			this.checkBoxMinimizeToTray.UseVisualStyleBackColor = true;
			// 
			// checkBoxBackgroundMaintenance
			// 
			resources.ApplyResources(this.checkBoxBackgroundMaintenance, "checkBoxBackgroundMaintenance");
			this.checkBoxBackgroundMaintenance.Checked = true;
			this.checkBoxBackgroundMaintenance.CheckState = CheckState.Checked;
			this.checkBoxBackgroundMaintenance.Name = "checkBoxBackgroundMaintenance";
			this.checkBoxBackgroundMaintenance.UseVisualStyleBackColor = true;
			// 
			// buttonLockIcon1
			// 
			resources.ApplyResources(this.buttonLockIcon1, "buttonLockIcon1");
			this.buttonLockIcon1.Image = Condition.lock_open;
			this.buttonLockIcon1.Name = "buttonLockIcon1";
			this.buttonLockIcon1.UseVisualStyleBackColor = true;
			this.buttonLockIcon1.Click += new EventHandler(this.buttonLockIcon1_Click);
			// 
			// checkBoxRegistryCreateCurrentUser
			// 
			resources.ApplyResources(this.checkBoxRegistryCreateCurrentUser, "checkBoxRegistryCreateCurrentUser");
			this.checkBoxRegistryCreateCurrentUser.Name = "checkBoxRegistryCreateCurrentUser";
			this.checkBoxRegistryCreateCurrentUser.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
			// 
			// labelLowCpuDelay
			// 
			resources.ApplyResources(this.labelLowCpuDelay, "labelLowCpuDelay");
			this.labelLowCpuDelay.Name = "labelLowCpuDelay";
			// 
			// groupBoxGeneral
			// 
			resources.ApplyResources(this.groupBoxGeneral, "groupBoxGeneral");
			this.groupBoxGeneral.Controls.Add(this.comboBoxLoggingLevel);
			this.groupBoxGeneral.Controls.Add(this.labelLoggingLevel);
			this.groupBoxGeneral.Controls.Add(this.pictureBoxLockIcon2);
			this.groupBoxGeneral.Controls.Add(this.checkBoxRegistryCreateContextMenu);
			this.groupBoxGeneral.Controls.Add(this.checkBoxStartMinimized);
			this.groupBoxGeneral.Controls.Add(this.checkBoxMinimizeToTray);
			this.groupBoxGeneral.Controls.Add(this.checkBoxAlwaysOnTop);
			this.groupBoxGeneral.Controls.Add(this.numericUpDownLowCpuDelay);
			this.groupBoxGeneral.Controls.Add(this.labelLowCpuDelay);
			this.groupBoxGeneral.Controls.Add(this.checkBoxLowCpu);
			this.groupBoxGeneral.Name = "groupBoxGeneral";
			this.groupBoxGeneral.TabStop = false;
			// 
			// comboBoxLoggingLevel
			// 
			resources.ApplyResources(this.comboBoxLoggingLevel, "comboBoxLoggingLevel");
			this.comboBoxLoggingLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxLoggingLevel.FormattingEnabled = true;
			this.comboBoxLoggingLevel.Items.AddRange(new object[] {
				resources.GetString("comboBoxLoggingLevel.Items"),
				resources.GetString("comboBoxLoggingLevel.Items1"),
				resources.GetString("comboBoxLoggingLevel.Items2"),
				resources.GetString("comboBoxLoggingLevel.Items3")});
			this.comboBoxLoggingLevel.Name = "comboBoxLoggingLevel";
			// 
			// labelLoggingLevel
			// 
			resources.ApplyResources(this.labelLoggingLevel, "labelLoggingLevel");
			this.labelLoggingLevel.Name = "labelLoggingLevel";
			// 
			// pictureBoxLockIcon2
			// 
			resources.ApplyResources(this.pictureBoxLockIcon2, "pictureBoxLockIcon2");
			this.pictureBoxLockIcon2.Image = Condition.uac;
			this.pictureBoxLockIcon2.Name = "pictureBoxLockIcon2";
			this.pictureBoxLockIcon2.TabStop = false;
			this.pictureBoxLockIcon2.Click += new EventHandler(this.pictureBoxUAC_Click);
			// 
			// checkBoxRegistryCreateContextMenu
			// 
			resources.ApplyResources(this.checkBoxRegistryCreateContextMenu, "checkBoxRegistryCreateContextMenu");
			this.checkBoxRegistryCreateContextMenu.Name = "checkBoxRegistryCreateContextMenu";
			this.checkBoxRegistryCreateContextMenu.UseVisualStyleBackColor = true;
			// 
			// groupBoxBackground
			// 
			resources.ApplyResources(this.groupBoxBackground, "groupBoxBackground");
			this.groupBoxBackground.Controls.Add(this.pictureBoxLockIcon1);
			this.groupBoxBackground.Controls.Add(this.buttonLockIcon1);
			this.groupBoxBackground.Controls.Add(this.checkBoxRegistryCreateCurrentUser);
			this.groupBoxBackground.Controls.Add(this.checkBoxBackgroundMaintenance);
			this.groupBoxBackground.Controls.Add(this.numericUpDownThreadCount);
			this.groupBoxBackground.Controls.Add(this.labelThreadCount);
			this.groupBoxBackground.Controls.Add(this.checkBoxMultipleInstances);
			this.groupBoxBackground.Name = "groupBoxBackground";
			this.groupBoxBackground.TabStop = false;
			// 
			// pictureBoxLockIcon1
			// 
			resources.ApplyResources(this.pictureBoxLockIcon1, "pictureBoxLockIcon1");
			this.pictureBoxLockIcon1.Image = Condition.uac;
			this.pictureBoxLockIcon1.Name = "pictureBoxLockIcon1";
			this.pictureBoxLockIcon1.TabStop = false;
			this.pictureBoxLockIcon1.Click += new EventHandler(this.pictureBoxUAC_Click);
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPageGeneral
			// 
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.BackColor = SystemColors.Control;
			this.tabPageGeneral.Controls.Add(this.groupBoxLists);
			this.tabPageGeneral.Controls.Add(this.groupBoxGeneral);
			this.tabPageGeneral.Controls.Add(this.groupBoxBackground);
			this.tabPageGeneral.Name = "tabPageGeneral";
			// 
			// groupBoxLists
			// 
			resources.ApplyResources(this.groupBoxLists, "groupBoxLists");
			this.groupBoxLists.Controls.Add(this.tableLayoutPanelLists);
			this.groupBoxLists.Name = "groupBoxLists";
			this.groupBoxLists.TabStop = false;
			// 
			// tableLayoutPanelLists
			// 
			resources.ApplyResources(this.tableLayoutPanelLists, "tableLayoutPanelLists");
			this.tableLayoutPanelLists.Controls.Add(this.textBoxListAccept, 0, 1);
			this.tableLayoutPanelLists.Controls.Add(this.textBoxListDeny, 1, 1);
			this.tableLayoutPanelLists.Controls.Add(this.labelListAccept, 0, 0);
			this.tableLayoutPanelLists.Controls.Add(this.labelListDeny, 1, 0);
			this.tableLayoutPanelLists.Name = "tableLayoutPanelLists";
			// 
			// textBoxListAccept
			// 
			this.textBoxListAccept.AcceptsReturn = true;
			resources.ApplyResources(this.textBoxListAccept, "textBoxListAccept");
			this.textBoxListAccept.Name = "textBoxListAccept";
			// 
			// textBoxListDeny
			// 
			this.textBoxListDeny.AcceptsReturn = true;
			resources.ApplyResources(this.textBoxListDeny, "textBoxListDeny");
			this.textBoxListDeny.Name = "textBoxListDeny";
			// 
			// labelListAccept
			// 
			resources.ApplyResources(this.labelListAccept, "labelListAccept");
			this.labelListAccept.Name = "labelListAccept";
			// 
			// labelListDeny
			// 
			resources.ApplyResources(this.labelListDeny, "labelListDeny");
			this.labelListDeny.Name = "labelListDeny";
			// 
			// tableLayoutPanelButtons
			// 
			resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
			this.tableLayoutPanelButtons.CausesValidation = false;
			this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 1, 0);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonOk, 0, 0);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			// 
			// Options
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.tableLayoutPanelButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.Options_Load);
			((ISupportInitialize)(this.numericUpDownThreadCount)).EndInit();
			((ISupportInitialize)(this.numericUpDownLowCpuDelay)).EndInit();
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxGeneral.PerformLayout();
			((ISupportInitialize)(this.pictureBoxLockIcon2)).EndInit();
			this.groupBoxBackground.ResumeLayout(false);
			this.groupBoxBackground.PerformLayout();
			((ISupportInitialize)(this.pictureBoxLockIcon1)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxLists.ResumeLayout(false);
			this.tableLayoutPanelLists.ResumeLayout(false);
			this.tableLayoutPanelLists.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Never assigned here, so Dispose skips it while it stays null.
		/// </summary>
		private IContainer components = null;
		private CheckBox checkBoxMultipleInstances;
		private NumericUpDown numericUpDownThreadCount;
		private Label labelThreadCount;
		private CheckBox checkBoxLowCpu;
		private Label labelLowCpuDelay;
		private NumericUpDown numericUpDownLowCpuDelay;
		private CheckBox checkBoxStartMinimized;
		private CheckBox checkBoxAlwaysOnTop;
		private CheckBox checkBoxMinimizeToTray;
		private GroupBox groupBoxGeneral;
		private GroupBox groupBoxBackground;
		private CheckBox checkBoxBackgroundMaintenance;
		private Button buttonLockIcon1;
		private CheckBox checkBoxRegistryCreateCurrentUser;
		private TabControl tabControl;
		private TabPage tabPageGeneral;
		private TableLayoutPanel tableLayoutPanelButtons;
		private Button buttonCancel;
		private Button buttonOk;
		private CheckBox checkBoxRegistryCreateContextMenu;
		private PictureBox pictureBoxLockIcon1;
		private PictureBox pictureBoxLockIcon2;
		private GroupBox groupBoxLists;
		private TableLayoutPanel tableLayoutPanelLists;
		private TextBox textBoxListAccept;
		private TextBox textBoxListDeny;
		private Label labelListAccept;
		private Label labelListDeny;
		private ComboBox comboBoxLoggingLevel;
		private Label labelLoggingLevel;
    }
}
