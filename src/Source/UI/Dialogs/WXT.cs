/*
 * Dialog for adding or editing one directory monitor, with extra settings tabs supplied by
 * plug-ins. The constructor builds a plug-in tab for each settings view and copies the given
 * monitor through XML into _newMonitor. OnLoad then fills the controls either with defaults or
 * from that monitor. The text box, browse and checkbox handlers keep the credential fields,
 * file-properties option and snapshot options enabled or disabled to match the typed path,
 * elevation and UAC state. The static helpers check and change audit and last-access settings on a
 * local or remote machine.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.StringResources;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using DNS = SyroNor.Utility.DnsHelper;

namespace A
{
    public sealed partial class WXT : Form
    {
        /// <summary>
        /// Null means the dialog is adding a new location, and OnLoad branches on this; otherwise
        /// it holds the object deserialized in the constructor.
        /// </summary>
        private FileSystemMonitor _newMonitor;
        /// <summary>
        /// Maps each plug-in tab page to the user control it hosts; filled only after the page has
        /// been added to _tabSettings.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> _pluginDict = new Dictionary<TabPage, UserControl>();
        /// <summary>
        /// Read from Config once, at construction, and used by EnableSnapshots as the base state
        /// for the snapshot options.
        /// </summary>
        private readonly bool _snapshotsSupported = Config.SnapshotsSupported;

        /// <summary>
        ///     Initializes a new instance of the <see cref="WXT" /> class.
        /// </summary>
        public WXT(FileSystemMonitor monitor, IEnumerable<ISettingsView> settingsViews)
        {
            // Must run first, because the plug-in loop below adds pages to _tabSettings, which
            // this call creates.
            InitializeComponent();

            #region Plug-in Section

            if (settingsViews != null)
            {
                foreach (var plugin in settingsViews)
                {
                    var userControl = plugin.GetUserControl();
                    TabPage tabPage = null;

                    // Any failure while building or adding a page, including a null user control,
                    // is swallowed so one bad plug-in does not stop the dialog from opening; the
                    // half-built page is disposed.
                    try
                    {
                        tabPage = new TabPage(userControl.Text)
                        {
                            Dock = DockStyle.Fill, Padding = new Padding(3),
                            Name = plugin.PluginName
                        };
                        tabPage.Controls.Add(userControl);
                        // The control is stored both in Tag and in _pluginDict, so either can be
                        // used to find it from the page.
                        tabPage.Tag = userControl;
                        userControl.Dock = DockStyle.Left;

                        _tabSettings.TabPages.Add(tabPage);

                        _pluginDict.Add(tabPage, userControl);
                    }
                    catch (Exception)
                    {
                        if (tabPage != null && !tabPage.IsDisposed)
                        {
                            tabPage.Dispose();
                        }
                    }
                }
            }

            #endregion

            if (monitor != null)
            {
                // Serializes the monitor as a one-element list, re-parses the XML and deserializes
                // the first item, so _newMonitor is the deserialized result rather than the passed
                // instance; an empty XML string leaves _newMonitor null and the dialog opens in
                // add mode.
                string serializedData = XmlSerializerHelper.ToXml(new List<FileSystemMonitor>(1) { monitor });

                if (!string.IsNullOrEmpty(serializedData))
                {
                    XDocument doc = XDocument.Parse(serializedData);
                    _newMonitor = XmlSerializerHelper.FromXml<FileSystemMonitor>(doc.ToString()).First();
                }
            }
        }

        /// <summary>
        /// Exposes the monitor built or edited by this dialog; null when none was passed in and
        /// none has been set since.
        /// </summary>
        public FileSystemMonitor FileSystemMonitorFilter => _newMonitor;

        private static bool IsUacRegistrySettingSet(string machineName, string userName, string password)
        {
            // An empty or null machine name returns false before any audit tool is run.
            if (string.IsNullOrEmpty(machineName))
            {
                return false;
            }

            string resultMessage = string.Empty;
            // Remote machines use AuditPolResKit with the given credentials; the local machine
            // picks a tool by OS version below.
            if (!DNS.IsLocalMachine(machineName))
            {
                const string logMessage1 = LS.INF_10009 + LS.INF_0008;
                Log.Info(logMessage1, machineName);
                if (!ExternalProcessHelper.AuditPolResKit(true, machineName, userName, password, out resultMessage))
                {
                    const string logMessage2 = LS.INF_10009 + LS.ERR_0015 + LS.INF_0008;
                    Log.Error(logMessage2, machineName, resultMessage);
                    // The failure text is already logged here, so it is cleared before returning
                    // false.
                    resultMessage = string.Empty;

                    return false;
                }
            }
            else
            {
                Log.Info(LS.INF_10009);

                // OS major version below 6 (before Windows Vista) uses AuditPolResKit with no
                // machine name; newer systems use AuditPol.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(true, null, userName, password, out resultMessage))
                    {
                        const string logMessage3 = LS.INF_10009 + LS.ERR_0016 + LS.INF_0008;
                        Log.Error(logMessage3, resultMessage);

                        return false;
                    }
                }
                else
                {
                    if (!ExternalProcessHelper.AuditPol(true, out resultMessage))
                    {
                        const string logMessage2 = LS.INF_10009 + LS.INF_10010 + LS.INF_0008;
                        Log.Error(logMessage2, Environment.OSVersion.VersionString, resultMessage);

                        return false;
                    }
                }
            }

            // On success, any output the tool returned is logged at info level.
            if (!string.IsNullOrEmpty(resultMessage))
            {
                Log.Info(resultMessage);
            }

            return true;
        }

        private static bool IsFSUtilConfiguredForDelayedLastAccess(string machineName)
        {
            Log.Info(LS.INF_10047);

            RegistryKey key = null;
            // Opens the FileSystem key under HKLM for writing, using the 64-bit view locally and
            // the remote registry otherwise; security, access and IO errors leave key null and
            // switch to the file probe below.
            try
            {
                if (DNS.IsLocalMachine(machineName))
                {
                    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                        .OpenSubKey(@"SYSTEM\CurrentControlSet\Control\FileSystem", true);
                }
                else
                {
                    key = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName)
                        .OpenSubKey(@"SYSTEM\CurrentControlSet\Control\FileSystem", true);
                }
            }
            catch (System.Security.SecurityException) { /* Do nothing in this case */ }
            catch (UnauthorizedAccessException) { /* Do nothing in this case */ }
            catch (IOException) { /* Do nothing in this case */ }

            if (key != null)
            {
                try
                {
                    // A missing value converts to 0, so only a non-zero DisableLastAccessUpdate is
                    // reset to 0, returning true; a zero or missing value returns false after the
                    // key is disposed.
                    if (Convert.ToInt32(key.GetValue("DisableLastAccessUpdate"), CultureInfo.InvariantCulture) != 0)
                    {
                        key.SetValue("DisableLastAccessUpdate", 0);

                        return true;
                    }
                }
                finally
                {
                    key.Dispose();
                }
            }
            else
            {
                Log.Warn(LS.INF_10048);
                // Fallback probe: creates a temp file in the local temp folder, records its
                // last-access ticks, changes its attributes and refreshes; unchanged ticks are
                // taken to mean last-access updates are off.
                FileInfo temp = new FileInfo(Path.GetTempFileName());
                long sysTime = temp.LastAccessTime.Ticks;
                temp.Attributes = FileAttributes.Temporary;
                temp.Refresh();
                if (temp.LastAccessTime.Ticks == sysTime)
                {
                    temp.Delete();
                    // For a remote machine the method returns true without running FSUtil; locally
                    // FSUtil is run and its output logged.
                    if (!DNS.IsLocalMachine(machineName))
                    {
                        return true;
                    }
                    Log.Warn(LS.INF_10049);
                    string response = string.Empty;
                    ExternalProcessHelper.FSUtil(out response);
                    if (!string.IsNullOrEmpty(response))
                    {
                        Log.Info(response);
                    }

                    return true;
                }

                temp.Delete();
            }

            return false;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Elevation and UAC state decide which options are usable; chkIncludeUserInfo.Enabled
            // set below is recomputed by EnableSnapshots at the end of this method.
            bool isUacRegistrySettingSet = IsUacRegistrySettingSet(false);

            bool isProcessElevated = UacHelper.IsProcessElevated();
            chkEnableSnapshots.Enabled = isProcessElevated;
            chkIncludeUserInfo.Enabled = isProcessElevated & isUacRegistrySettingSet;
            pbUacShieldOverlay.Visible = !isProcessElevated;
            pbUacShieldOverlay2.Visible = !isProcessElevated;

            if (_newMonitor == null)
            {
                //Add new file monitor locations dialog box
                Text = Resources.TITLE_ADD_NEW_DIRECTORY;
                txtExcludedFileTypes.Text =
                    string.Join(Environment.NewLine, Config.ExcludePatternDefaults);
                txtIncludedFileTypes.Text =
                    string.Join(Environment.NewLine, Config.IncludePatternDefaults);
            }
            else
            {
                //Edit an existing file monitor location dialog box
                Text = string.Format(CultureInfo.CurrentCulture, Resources.TITLE_EDIT_DIRECTORY,
                    _newMonitor.PathToMonitor);

                txtDirectoryToWatch.Text = _newMonitor.UserDefinedPath;
                txtDescription.Text = _newMonitor.Description;

                #region Populate Dialog State Based on Existing Monitor

                chkEventTypesCreate.Checked =
                    _newMonitor.EventTypes.HasFlag(MonitoringEventTypes.Created);
                chkEventTypesDelete.Checked =
                    _newMonitor.EventTypes.HasFlag(MonitoringEventTypes.Deleted);
                chkEventTypesRename.Checked =
                    _newMonitor.EventTypes.HasFlag(MonitoringEventTypes.Renamed);
                // The "All" checkbox is driven by the Changed flag, and chkEnableSnapshots by
                // FilePropertiesChanged.
                chkEventTypesAll.Checked =
                    _newMonitor.EventTypes.HasFlag(MonitoringEventTypes.Changed);
                chkEnableSnapshots.Checked =
                    _newMonitor.EventTypes.HasFlag(MonitoringEventTypes.FilePropertiesChanged);

                chkIncludeSubdirectories.Checked = _newMonitor.IncludeSubdirectories;
                chkIncludeFileProperties.Checked = _newMonitor.IncludeProperties;
                chkIncludeUserInfo.Checked = _newMonitor.IncludeEventUser;

                #endregion

                #region Include Files, Include Directories

                bool includeFiles = _newMonitor.IncludeFiles;
                bool includeDirectories = _newMonitor.IncludeDirectories;

                // Both flags set, or neither, selects optAll; only one set selects the matching
                // option.
                if ((includeFiles) && (includeDirectories))
                {
                    optAll.Checked = true;
                }
                else if (includeFiles)
                {
                    optFiles.Checked = true;
                }
                else if (includeDirectories)
                {
                    optDirectories.Checked = true;
                }
                else
                {
                    optAll.Checked = true;
                }

                #endregion

                #region Snapshots & Interval

                chkPeriodicSnapshots.Checked = _newMonitor.UseSnapshots;
                // The stored interval is divided by 60 twice before display, so 7200 shows as 2.
                numInterval.Value =
                    Convert.ToDecimal(_newMonitor.SnapshotInterval / 60 / 60);

                #endregion

                txtUserName.Text = _newMonitor.UserName;
                txtPassword.Text = _newMonitor.Password;

                txtExcludedFileTypes.Text =
                    string.Join(Environment.NewLine, _newMonitor.ExcludePatterns);
                txtIncludedFileTypes.Text =
                    string.Join(Environment.NewLine, _newMonitor.IncludePatterns);
            }

            // These calls bring dependent controls in line with the values just loaded;
            // OnCheckedChanged is called directly because setting Checked to its existing value
            // raises no CheckedChanged event.
            CredentialsCheck();
            EnableSnapshots();
            OnCheckedChanged(this, EventArgs.Empty);
            txtDirectoryToWatch.Focus();
        }

        private void OnBrowseFolderClick(object sender, EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dlg = new CommonOpenFileDialog())
                {
                    dlg.EnsurePathExists =
                        dlg.EnsureValidNames =
                            dlg.IsFolderPicker = true;
                    dlg.Multiselect = false;

                    // TopMost is raised while the picker is open and afterwards set back to
                    // Config.AlwaysOnTop.
                    TopMost = true;
                    if (TaskDialogResult.Ok == dlg.ShowDialog())
                    {
                        string folderPath = dlg.FileName;

                        // Walks up until an existing folder is found: a pick of C:\a\b where b
                        // does not exist yields C:\a. It stops at a root with no parent or on an
                        // invalid path, keeping the last value.
                        while (!Directory.Exists(folderPath))
                        {
                            try
                            {
                                DirectoryInfo parent = Directory.GetParent(folderPath);
                                if (parent != null)
                                {
                                    folderPath = parent.FullName;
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

                        txtDirectoryToWatch.Text = folderPath;
                    }

                    TopMost = Config.AlwaysOnTop;
                }
            }
            else
            {
                TopMost = true;
                if (DialogResult.OK == folderDialog.ShowDialog())
                {
                    txtDirectoryToWatch.Text = folderDialog.SelectedPath;
                }

                TopMost = Config.AlwaysOnTop;
            }

            // The path may have changed, so credential and snapshot controls are recomputed.
            CredentialsCheck();
            EnableSnapshots();
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            CredentialsCheck();
            EnableSnapshots();
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking these characters handled stops them from being typed into the path box.
            switch (e.KeyChar)
            {
                case '?':
                case '<':
                case '>':
                case '*':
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
            CredentialsCheck();
            EnableSnapshots();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // The file-properties option can only be enabled while Create events are checked.
            chkIncludeFileProperties.Enabled = chkEventTypesCreate.Checked;
        }

        private void OnElevatePermissionsClick(object sender, EventArgs e)
        {
            // TopMost is dropped so the unlock dialog can come to the front; it is restored
            // afterwards.
            TopMost = false;
            if (!IsUacRegistrySettingSet(false))
            {
                Owner.ShowUnlockDialog(5, string.Empty, 30);
                bool isUacRegistrySettingSet = IsUacRegistrySettingSet(true);
            }

            TopMost = Config.AlwaysOnTop;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clicking either shield overlay asks whether to restart elevated; only Yes calls
        /// RestartElevated.
        /// </summary>
        private void OnUACShieldOverlayClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Resources.MSG_FEATURE_UAC,
                    ProductInfo.ProductName)
                , Resources.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Stop,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {
                bool result = UacHelper.RestartElevated();
            }
        }

        private void CredentialsCheck()
        {
            //Enable password / username fields if we're trying to watch a network path
            const StringComparison stringComparison = StringComparison.CurrentCulture;
            // A path starting with two separators, after leading spaces are trimmed, enables the
            // credential fields: "  \\srv\share" enables them, "C:\data" disables them.
            bool localNetworkSelected = txtDirectoryToWatch.Text.TrimStart().StartsWith(
                Path.DirectorySeparatorChar.ToString() + Path.DirectorySeparatorChar, stringComparison);
            txtUserName.Enabled = localNetworkSelected;
            txtPassword.Enabled = localNetworkSelected;
        }

        private void EnableSnapshots()
        {
            // Base state first; the checks below can only turn options off.
            chkPeriodicSnapshots.Enabled = _snapshotsSupported;
            chkIncludeUserInfo.Enabled = _snapshotsSupported && UacHelper.IsProcessElevated() && IsUacRegistrySettingSet(false);
            lblInterval.Enabled = chkPeriodicSnapshots.Enabled;

            if (!string.IsNullOrWhiteSpace(txtDirectoryToWatch.Text))
            {
                string text = txtDirectoryToWatch.Text;
                // A path made only of separators, such as "\\", is skipped, since splitting it
                // would leave no parts and Last() would throw.
                if (!text.All(pc => pc == Path.DirectorySeparatorChar))
                {
                    try
                    {
                        string[] parts = txtDirectoryToWatch.Text.TrimEnd(Path.DirectorySeparatorChar).Trim()
                            .Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                        string lastPart = parts.Last();
                        // Detects a drive root. For "C:\" the parts are ["C:"], the trimmed root
                        // is "C:", they match and the text contains ':', so snapshots and user
                        // info are disabled and unchecked. For "C:\Data" the last part "Data" does
                        // not match, and nothing changes.
                        if (lastPart.Equals(Path.GetPathRoot(txtDirectoryToWatch.Text.Trim()).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase) && txtDirectoryToWatch.Text.Contains(Path.VolumeSeparatorChar) || (lastPart.Length == 1 && lastPart.EndsWith(@"\")))
                        {
                            numInterval.Enabled = lblInterval.Enabled = chkPeriodicSnapshots.Enabled = chkIncludeUserInfo.Enabled = false; chkIncludeUserInfo.Checked = chkPeriodicSnapshots.Checked = false;
                        }
                    }
                    catch (PathTooLongException) { }
                    catch (ArgumentException) { }
                }
            }
        }
    }
}
