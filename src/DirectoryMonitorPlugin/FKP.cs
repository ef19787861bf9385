/*
 * Builds a settings dialog for one FileSystemMonitor: the designer-built General tab, plus one
 * extra tab for each plugin settings view that is passed in. The constructor keeps its own
 * deserialized copy of the monitor, which callers read back through the FileSystemMonitor
 * property. Typing in the directory box, leaving it, or choosing a folder with Browse reruns the
 * same two validators. The first validator enables the credential boxes for UNC paths. The second
 * enables the SMB and NTFS options, then disables and unchecks them when the path is a bare drive
 * root. Static helpers run the audit policy tools and adjust the NTFS 8.3 name registry value on a
 * local or remote machine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.Win32;

namespace SyroNor.DirectoryMonitor.UI
{
    public sealed partial class FKP : Form
    {
        /// <summary>
        /// Maps each plugin tab page to the user control it hosts; an entry is added only after the
        /// page has been fully built and added to the tab control.
        /// </summary>
        private readonly IDictionary<TabPage, UserControl> userControlsMap = new Dictionary<TabPage, UserControl>();
        private FileSystemMonitor result;
        /// <summary>
        /// Read once at construction; OnValidateFeatureControls uses it as the starting Enabled
        /// state of the SMB and NTFS checkboxes.
        /// </summary>
        private readonly bool isUiTestable = Config.I;

        public FKP(FileSystemMonitor fileSystemMonitor, IEnumerable<ISettingsView> plugins)
        {
            InitializeComponent();
            // A null plugin sequence adds no tabs. If building or adding a page throws, the
            // half-built page is disposed and the loop moves on to the next plugin.
            if (plugins != null)
            {
                foreach (var plugin in plugins)
                {
                    var hostViewControl = plugin.GetUserControl();
                    TabPage settingsTabPage = null;
                    try
                    {
                        settingsTabPage = new TabPage(hostViewControl.Text);
                        settingsTabPage.Dock = DockStyle.Fill;
                        settingsTabPage.Padding = new Padding(5);
                        settingsTabPage.Name = plugin.PluginName;
                        settingsTabPage.Controls.Add(hostViewControl);
                        settingsTabPage.Tag = hostViewControl;
                        hostViewControl.Dock = DockStyle.Fill;
                        tc_Tabs.TabPages.Add(settingsTabPage);
                        userControlsMap.Add(settingsTabPage, hostViewControl);
                    }
                    catch (Exception)
                    {
                        if (settingsTabPage != null)
                        {
                            if (!settingsTabPage.IsDisposed) settingsTabPage.Dispose();
                        }
                    }
                }
            }

            // The monitor is wrapped in a list, serialized to XML, parsed, and deserialized, and
            // result is the first element of that list rather than the argument itself. If the
            // monitor is null or serialization yields an empty string, result stays null.
            if (fileSystemMonitor != null)
            {
                var serializedList = new List<FileSystemMonitor> { fileSystemMonitor };
                var xmlString = XmlSerializerHelper.ToXml(serializedList);
                if (!string.IsNullOrEmpty(xmlString))
                {
                    var xmlDocument = XDocument.Parse(xmlString);
                    result = XmlSerializerHelper.FromXml<FileSystemMonitor>(xmlDocument.ToString()).First();
                }
            }
        }

        /// <summary>
        /// Returns the deserialized monitor from the constructor, or null when none was produced.
        /// </summary>
        public FileSystemMonitor FileSystemMonitor
        {
            get { return result; }
        }

        /// <summary>
        /// Returns false for an empty machine name or when the chosen tool reports failure, logging
        /// its output. A remote machine always uses the resource kit tool. The local machine uses
        /// it only when the OS major version is below 6; otherwise it calls AuditPol with just the
        /// flag, so auditSetting and auditCategory go unused on that branch.
        /// </summary>
        private static bool TrySetAuditPolicy(string machineName, string auditSetting, string auditCategory)
        {
            if (string.IsNullOrEmpty(machineName)) return false;
            var auditResult = string.Empty;
            if (!DnsHelper.IsLocalMachine(machineName))
            {
                Log.Info(Strings.CALL_AUDITPOL_RESKIT_MISSING, machineName);
                const bool localMachine = false;
                // Use resource Kit
                if (!ExternalProcessHelper.AuditPolResKit(localMachine, machineName, auditSetting, auditCategory, out auditResult))
                {
                    Log.Error(Strings.CALL_AUDITPOL_RESKIT_ERROR_INITIALIZE, machineName, auditResult);
                    return false;
                }
            }
            else
            {
                Log.Info(Strings.CALL_AUDITPOL);
                if (Environment.OSVersion.Version.Major < 6) // Audit policy settings are not part of the built-in clients of earlier versions of Windows
                {
                    // Use resource Kit
                    if (!ExternalProcessHelper.AuditPolResKit(localMachine: true, auditMachineName: null, auditSetting: auditSetting, auditCategory: auditCategory, auditResult: out auditResult))
                    {
                        Log.Error(Strings.CALL_AUDITPOL_RESKIT_ERROR, auditResult);
                        return false;
                    }
                }
                else
                {
                    if (!ExternalProcessHelper.AuditPol(true, out auditResult))
                    {
                        Log.Error(Strings.CALL_AUDITPOL_ERROR_INITIALIZE, Environment.OSVersion.VersionString, auditResult);
                        return false;
                    }
                }
            }
            if (!string.IsNullOrEmpty(auditResult))
            {
                Log.Info(auditResult);
            }
            return true;
        }

        /// <summary>
        /// Every path through this method returns true. It opens the FileSystem key for writing,
        /// locally or through the remote registry, and sets NtfsDisable8dot3NameCreation to 0 when
        /// the current value is nonzero.
        /// </summary>
        private static bool IsNtfsEnabled(string machineName)
        {
            Log.Info(Strings.ENUM_NTFS_START);
            RegistryKey registryKeyFileSystem = null;
            try
            {
                if (DnsHelper.IsLocalMachine(machineName))
                {
                    registryKeyFileSystem = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default)
                                                       .OpenSubKey(@"System\CurrentControlSet\Control\FileSystem", true);
                }
                else
                {
                    registryKeyFileSystem = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, machineName)
                                                       .OpenSubKey(@"System\CurrentControlSet\Control\FileSystem", true);
                }
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }

            if (registryKeyFileSystem != null)
            {
                using (registryKeyFileSystem)
                {
                    // A missing value converts to 0, so nothing is written in that case.
                    var ntfsDisable8DotNumFilesValue = Convert.ToInt32(registryKeyFileSystem.GetValue("NtfsDisable8dot3NameCreation"), System.Globalization.CultureInfo.InvariantCulture);
                    if (ntfsDisable8DotNumFilesValue != 0)
                    {
                        registryKeyFileSystem.SetValue("NtfsDisable8dot3NameCreation", 0);
                        return true;
                    }
                }
            }
            else
            {
                Log.Warn(Strings.ENUM_NTFS_FAILOVER);
                // Fallback: creates a temp file, changes its attributes, refreshes it, and
                // compares the last-access ticks before and after. When they match on the local
                // machine, FSUtil is run and its output logged. The temp file is deleted on both
                // outcomes.
                var tempFile = new FileInfo(Path.GetTempFileName());
                var tempLastAccess = tempFile.LastAccessTime;
                var tempLastAccessDateTime = tempLastAccess.Ticks;
                tempFile.Attributes = FileAttributes.NotContentIndexed;
                tempFile.Refresh();
                if (tempFile.LastAccessTime.Ticks == tempLastAccessDateTime)
                {
                    tempFile.Delete();
                    if (!DnsHelper.IsLocalMachine(machineName)) return true;
                    Log.Warn(Strings.ENUM_NTFS_FAILOVER_FSUTIL);
                    var fsUtilOutput = string.Empty;
                    ExternalProcessHelper.FSUtil(out fsUtilOutput);
                    if (!string.IsNullOrEmpty(fsUtilOutput))
                    {
                        Log.Info(fsUtilOutput);
                    }
                    return true;
                }
                tempFile.Delete();
            }
            return true;
        }

        private void OnBrowseClicked(object Sender, EventArgs e)
        {
            // Uses the common file dialog in folder-picker mode where the platform supports it,
            // and the classic FolderBrowserDialog otherwise. TopMost is forced on while either
            // dialog is open, then reset from Config.V.
            if (CommonOpenFileDialog.IsPlatformSupported)
            {
                using (var fbd = new CommonOpenFileDialog())
                {
                    fbd.EnsurePathExists = true;
                    fbd.EnsureValidNames = true;
                    fbd.IsFolderPicker = true;
                    fbd.Multiselect = false;
                    TopMost = true;
                    if (fbd.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        var filename = fbd.FileName;
                        // Walks up to the nearest existing ancestor. For example, a picked C:\a\b
                        // where b does not exist becomes C:\a. The loop stops at a root, where the
                        // parent is null, or on an ArgumentException, keeping the last name tried.
                        while (!Directory.Exists(filename))
                        {
                            try
                            {
                                var filenameParent = Directory.GetParent(filename);
                                if (filenameParent != null) filename = filenameParent.FullName;
                                else break;
                            }
                            catch (ArgumentException)
                            {
                                break;
                            }
                        }
                        DirectoryPath.Text = filename;
                    }
                    TopMost = Config.V;
                }
            }
            else
            {
                TopMost = true;
                if (DialogResult.OK == FolderBrowserDialog.ShowDialog())
                {
                    DirectoryPath.Text = FolderBrowserDialog.SelectedPath;
                }
                TopMost = Config.V;
            }
            // A chosen path changes what is valid, so both validators run again whether or not the
            // dialog was confirmed.
            OnValidateDependancyServicesControls();
            OnValidateFeatureControls();
        }

        private void OnValidateControls(object Sender, EventArgs e)
        {
            OnValidateDependancyServicesControls();
            OnValidateFeatureControls();
        }

        /// <summary>
        /// Turns a bare host name into a UNC prefix: "server" becomes "\\server". Values that
        /// already start with a separator, contain one anywhere, or start with
        /// ProductInfo.WindowsAnonymousIdentity are returned unchanged. Null becomes an empty
        /// string.
        /// </summary>
        private static string ValidateDirectoryPath(string Value)
        {
            if (!string.IsNullOrEmpty(Value) && !Value.StartsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                if (!Value.Contains(Path.DirectorySeparatorChar))
                {
                    if (!Value.StartsWith(ProductInfo.WindowsAnonymousIdentity, StringComparison.Ordinal))
                    {
                        return string.Concat(Path.DirectorySeparatorChar.ToString(), Path.DirectorySeparatorChar, Value);
                    }
                }
            }
            return Value ?? string.Empty;
        }

        private void OnKeyPressCheckDirectoryPathChar(object Sender, KeyPressEventArgs e)
        {
            // Suppresses wildcard, pipe and both slash keys as they are typed. Separators can
            // still arrive through autocomplete, pasting or the Browse button.
            e.Handled = '*' == e.KeyChar || '?' == e.KeyChar || '/' == e.KeyChar || '\\' == e.KeyChar || '|' == e.KeyChar;
        }

        private void OnKeyUpValidateControls(object Sender, KeyEventArgs e)
        {
            OnValidateDependancyServicesControls();
            OnValidateFeatureControls();
        }

        private void OnCheckedChangedRealtimeAlerts(object Sender, EventArgs e)
        {
            // Incremental search can only be toggled while realtime alerts are checked.
            ChkIncrementalSearch.Enabled = ChkRealtimeAlerts.Checked;
        }

        /// <summary>
        /// Owner must be a MainForm, or the cast throws. TopMost is dropped so the unlock dialog
        /// can appear above this form, then restored from Config.V.
        /// </summary>
        private void OnCheckAdministratorAuditRights(object Sender, EventArgs e)
        {
            TopMost = false;
            if (!IsAdministratorAuditEnabled(false))
            {
                ((MainForm)Owner).ShowUnlockDialog(ViewResourceIds.ChangeAuditConfigMenuItem, string.Empty, 0);
                var result = IsAdministratorAuditEnabled(false);
            }
            TopMost = Config.V;
        }

        private void OnClickCancel(object Sender, EventArgs e)
        {
            Close();
        }

        private void OnMouseClickUac(object Sender, EventArgs e)
        {
            var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
            var message = string.Format(cultureInfo, Strings.MSG_FEATURE_UAC, ProductInfo.ProductName);

            // The Yes/No prompt defaults to No; elevation is requested only when the user
            // explicitly answers Yes.
            if (DialogResult.Yes == MessageBox.Show(message, Strings.TITLE_FEATURE_UAC, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification))
            {
                var result = UacHelper.Elevate();
            }
        }

        private void OnValidateDependancyServicesControls()
        {
            // Leading spaces are ignored. A path that starts with two separators, such as
            // \\host\share, counts as a network path and is the only case that enables the user
            // name and password boxes.
            var folderName = DirectoryPath.Text.TrimStart();
            var isNetworkPath = folderName.StartsWith(string.Concat(Path.DirectorySeparatorChar, Path.DirectorySeparatorChar),
                StringComparison.Ordinal);
            UserNameTextBox.Enabled = isNetworkPath;
            PasswordTextBox.Enabled = isNetworkPath;
        }

        private void OnValidateFeatureControls()
        {
            // Both options start from isUiTestable on every call, so a path that is not a drive
            // root re-enables them, even after an earlier drive-root path disabled them.
            ChkSmbEnable.Enabled = isUiTestable;
            ChkFixNtfsNameCacheEnable.Enabled = isUiTestable;
            SmbGroupNotificationsLabel.Enabled = ChkSmbEnable.Enabled;
            if (!string.IsNullOrWhiteSpace(DirectoryPath.Text))
            {
                // A path made only of separators is skipped, because splitting it leaves no
                // entries and Last would throw.
                if (!DirectoryPath.Text.All(c => c == Path.DirectorySeparatorChar))
                {
                    try
                    {
                        var dirName = DirectoryPath.Text.TrimEnd(new[] { Path.DirectorySeparatorChar }).Trim().Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Last();
                        // The && is evaluated before the ||. For "C:\", dirName is "C:", the path
                        // root trimmed is "C:", and the text contains ':', so the options are
                        // disabled and unchecked. For "D:\logs", dirName is "logs", so they stay
                        // as set above.
                        if (dirName.Equals(Path.GetPathRoot(DirectoryPath.Text.Trim()).TrimEnd(new[] { Path.DirectorySeparatorChar }), StringComparison.Ordinal) &&
                            DirectoryPath.Text.Contains(Path.VolumeSeparatorChar) ||
                            dirName.Length == 2 && dirName.EndsWith(":", StringComparison.Ordinal))
                        {
                            SmbGroupNotificationsInterval.Enabled = false;
                            SmbGroupNotificationsLabel.Enabled = false;
                            ChkSmbEnable.Enabled = false;
                            ChkFixNtfsNameCacheEnable.Enabled = false;
                            ChkFixNtfsNameCacheEnable.Checked = false;
                            ChkSmbEnable.Checked = false;
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
        }
    }
}
