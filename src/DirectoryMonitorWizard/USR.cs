/*
 * Provides the dialog for editing a directory-monitor definition. The constructor adds one tab per
 * plugin settings view and makes an XML round-trip copy of the source monitor, which W returns;
 * edits go to the copy, not the caller's object. The directory text box and the browse button both
 * run OnToggleOptions and OnToggleMirrorCopy, which enable or disable the account fields and the
 * sub-directory options depending on whether the path is a UNC path or a bare drive root. The
 * static helpers HasPermission and HasStreamSupport query auditing and NTFS stream settings
 * through external tools and the registry, logging each step.
 */
namespace A
{
    using B;
    using D;

    using SyroNor.Core.IO;
    using SyroNor.Core.IO.Permissions;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.Utility;

    using Microsoft.Win32;
    using Microsoft.WindowsAPICodePack.Dialogs;

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using Alphaleonis.Win32.Filesystem;

    public sealed partial class USR : Form
    {
        /// <summary>
        /// Read once when the form is built. OnToggleMirrorCopy uses it to decide whether the
        /// sub-directory check boxes are enabled.
        /// </summary>
        readonly Boolean IsDevelopment = Config.A;

        /// <summary>
        /// Maps each plugin tab page to the user control it hosts. It is filled only in the
        /// constructor, and a view whose tab setup threw is never added.
        /// </summary>
        readonly IDictionary<TabPage, UserControl> views
            = new Dictionary<TabPage, UserControl>();

        /// <summary>
        /// Holds the deep copy of the source monitor. It stays null when no source is given or when
        /// serialization yields an empty string.
        /// </summary>
        FileSystemMonitor monitor;

        public USR(FileSystemMonitor source, IEnumerable<ISettingsView> views)
        {
            InitializeComponent();

            if (views != null)
            {
                foreach (ISettingsView iView in views)
                {
                    UserControl view = iView.GetUserControl();

                    TabPage tab = null;
                    try
                    {
                        // The tab takes its caption from the view's Text and its Name from the
                        // plugin name, so two plugins with the same name give two tabs with the
                        // same Name.
                        tab = new TabPage(view.Text);
                        tab.Dock = DockStyle.Fill;
                        tab.Padding = new Padding(5);
                        tab.Name = iView.PluginName;
                        tab.Controls.Add(view);
                        tab.Tag = view;

                        view.Dock = DockStyle.Fill;

                        tabControl.TabPages.Add(tab);
                        // Dictionary.Add throws on a duplicate key, but each iteration creates a
                        // new TabPage, so keys stay unique.
                        this.views.Add(tab, view);
                    }

                    // cleanup any allocation on this exception
                    catch (System.Exception)
                    {
                        // A failing view is skipped silently and the remaining views are still
                        // processed. Disposing the partly built tab releases what was allocated
                        // for it.
                        if (tab != null)
                        {
                            if (!tab.IsDisposed)
                            {
                                tab.Dispose();
                            }
                        }
                    }
                }
            }

            // create a copy of the source
            if (source != null)
            {
                List<FileSystemMonitor> monitors
                    = new List<FileSystemMonitor>(1);

                monitors.Add(source);

                // The single-item list is serialized because FromXml returns a sequence, and
                // First() takes that one monitor back out. The round trip yields an object
                // independent of the source.
                var xml = XmlSerializerHelper.ToXml(monitors);

                if (!String.IsNullOrEmpty(xml))
                {
                    XDocument doc = XDocument.Parse(xml);

                    monitor = XmlSerializerHelper.FromXml<FileSystemMonitor>(doc.ToString()).First();
                }
            }
        }

        /// <summary>
        /// Returns the edited copy, never the instance passed to the constructor. It is null when
        /// there was no source or the XML was empty.
        /// </summary>
        public FileSystemMonitor W
        {
            get
            {
                return monitor;
            }
        }

        /// <summary>
        /// Returns true straight away for a null or empty host, since work then runs locally.
        /// Otherwise it runs an audit-policy tool and returns false on any failure after logging
        /// it. A remote host uses AuditPolResKit with the host name. A local host uses
        /// AuditPolResKit with a null host below OS major version 6, and AuditPol from version 6
        /// on.
        /// </summary>
        static Boolean HasPermission(String hostName, String user, String password)
        {
            // removes user auditing when host is null or empty   
            // because all logic is executed locally    
            if (String.IsNullOrEmpty(hostName))
            {
                return true;
            }

            String arguments = String.Empty;

            // Don't subset users of a remote machine, 
            // do it only when the machine name is localhost
            if (!DnsHelper.IsLocalMachine(hostName))
            {
                Log.Info("Windows Version in {0} does not support auditing of subset users, applying machine-wide auditing rules to {0}",
                    hostName);

                if (!ExternalProcessHelper.AuditPolResKit(false,
                    hostName, user, password, out arguments))
                {
                    Log.Error("WinAPI Display Failed: MACHINE '{0}' | ARGS '{1}'",
                        hostName, arguments);

                    // The failure arguments are cleared once logged, so the success-path log below
                    // never repeats them.
                    arguments = String.Empty;

                    return false;
                }
            }
            else
            {
                Log.Info("Only supporting XP or Later, should support Windows 2000 ...");

                if (Environment.OSVersion.Version.Major < 6)
                {
                    if (!ExternalProcessHelper.AuditPolResKit(false,
                        null, user, password, out arguments))
                    {
                        Log.Error("WinAPI Display Failed: LAST HRESULT, PID '{0}'",
                            arguments);

                        return false;
                    }
                }
                else if (!ExternalProcessHelper.AuditPol(false, out arguments))
                {
                    Log.Error("WinAPI Auditing Failed: VERSION '{0}', PID '{1}'",
                        Environment.OSVersion.VersionString, arguments);

                    return false;
                }
            }

            // Tool output is logged only on success and only when non-empty.
            if (!String.IsNullOrEmpty(arguments))
            {
                Log.Info(arguments);
            }

            return true;
        }

        /// <summary>
        /// Opens the HKLM file-system key with write access: the 64-bit view locally, or the remote
        /// registry for another host. Any of the three caught exceptions, or a missing subkey,
        /// leaves key null and switches to the temp-file path. If the key opens and the stored
        /// value is non-zero, the value is set to 0 and the method returns true. A value of 0 falls
        /// through to false.
        /// </summary>
        static Boolean HasStreamSupport(String hostName)
        {
            Log.Info("Querying if the Target Host has NTFS Streams supported, which is a security feature ...");

            RegistryKey key = null;
            try
            {
                if (DnsHelper.IsLocalMachine(hostName))
                {
                    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                                     .OpenSubKey(RegistryKeyPath.REGISTRY_KEY_FILESYSTEM, true);
                }
                else
                {
                    key = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, hostName)
                                     .OpenSubKey(RegistryKeyPath.REGISTRY_KEY_FILESYSTEM, true);
                }
            }

            // this user does not have persmission to read a registry key
            catch (System.Security.SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (System.IO.IOException) { }

            if (key != null)
            {
                using (key)
                {
                    if (Convert.ToInt32(key.GetValue(RegistryKeyPath.REGISTRY_VALUE_DISABLE_NTFS_STREAMS_SUPPORT),
                        System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        key.SetValue(RegistryKeyPath.REGISTRY_VALUE_DISABLE_NTFS_STREAMS_SUPPORT, 0);

                        return true;
                    }
                }
            }
            else
            {
                Log.Warn("Open key failed, using backup instead ...");

                // GetTempFileName creates the file on disk, so every branch below deletes it. The
                // check records the last-access ticks, sets an attribute, refreshes, and compares.
                // Unchanged ticks return true, running FSUtil first when the host is local.
                // Changed ticks return false.
                FileInfo info = new FileInfo(Path.GetTempFileName());
                Int64 lastAccessTime = info.LastAccessTime.Ticks;

                info.Attributes = System.IO.FileAttributes.NotContentIndexed;

                info.Refresh();

                if (info.LastAccessTime.Ticks == lastAccessTime)
                {
                    info.Delete();

                    if (!DnsHelper.IsLocalMachine(hostName))
                    {
                        return true;
                    }

                    Log.Warn("User denied persmission to read the Target Host's Registry, calling fsutil ...");

                    String arguments = String.Empty;

                    ExternalProcessHelper.FSUtil(out arguments);

                    if (!String.IsNullOrEmpty(arguments))
                    {
                        Log.Info(arguments);
                    }

                    return true;
                }

                info.Delete();
            }

            return false;
        }

        /// <summary>
        /// Uses the common folder picker where the platform supports it, and falls back to
        /// FolderBrowserDialog otherwise. TopMost is forced on while a dialog is open and then
        /// restored from Config.I.
        /// </summary>
        void BrowseButton_Click(System.Object sender, System.EventArgs e)
        {
            if (CommonFileDialog.IsPlatformSupported)
            {
                using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
                {
                    dialog.EnsurePathExists = true;
                    dialog.EnsureValidNames = true;
                    dialog.IsFolderPicker = true;
                    dialog.Multiselect = false;

                    TopMost = true;

                    if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                    {
                        String name = dialog.FileName;

                        // Walks up to the nearest existing ancestor, so a picked C:\a\b that is
                        // missing becomes C:\a, or C:\ if that is missing too. The walk stops at a
                        // root where GetParent returns null, or on an invalid path.
                        while (!Directory.Exists(name))
                        {
                            try
                            {
                                DirectoryInfo parent
                                    = Directory.GetParent(name);

                                if (parent != null)
                                {
                                    name = parent.FullName;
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

                        directoryTextBox.Text = name;
                    }

                    TopMost = Config.I;
                }
            }
            else
            {
                TopMost = true;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    directoryTextBox.Text = folderBrowserDialog.SelectedPath;
                }

                TopMost = Config.I;
            }

            // Both toggles run again after browsing because assigning Text programmatically raises
            // neither KeyUp nor Leave.
            OnToggleOptions();
            OnToggleMirrorCopy();
        }

        void DirectoryTextBox_Leave(Object sender, System.EventArgs e)
        {
            OnToggleOptions();
            OnToggleMirrorCopy();
        }

        void DirectoryTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Marks typed '\', '/', ':' and space as handled, so those keystrokes never reach the
            // box. The dialog and auto-complete still supply full paths.
            e.Handled = (e.KeyChar == Path.DirectorySeparatorChar)
                     || (e.KeyChar == Path.AltDirectorySeparatorChar)
                     || (e.KeyChar == Path.VolumeSeparatorChar)
                     || (e.KeyChar == '\x20');
        }

        void DirectoryTextBox_KeyUp(Object sender, KeyEventArgs e)
        {
            OnToggleOptions();
            OnToggleMirrorCopy();
        }

        void RecursiveCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            // Mirroring copy can be used only while recursion is on. The designer starts with the
            // recursive box unchecked, so mirroring starts disabled only once this handler has
            // run.
            mirroringCopyCheckBox.Enabled = recursiveCheckBox.Checked;
        }

        /// <summary>
        /// Shared by both unlock buttons. If CheckStreamSupport(false) reports false, it opens the
        /// owner's unlock dialog and checks again, ignoring the second result. The form must be
        /// shown with a ManagerFormMain owner, or the cast throws.
        /// </summary>
        void UnlockButton_Click(Object sender, System.EventArgs e)
        {
            TopMost = true;

            if (!CheckStreamSupport(false))
            {
#pragma warning disable 0612, 0618
                ((ManagerFormMain)Owner).ShowUnlockDialog((Int16)PIDFlags.User,
                    String.Empty, SiteFlags.User_Manage_Filesystem);

                CheckStreamSupport(false);
#pragma warning restore 0612, 0618
            }

            TopMost = Config.I;
        }

        void CancelButton_Click(Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by both UAC picture boxes. STR.W runs only when the message box returns OK.
        /// </summary>
        void UacPictureBox_Click(Object sender, System.EventArgs e)
        {
            if (MessageBox.Show(
                String.Format(CultureInfo.CurrentCulture,
                              PTR.MSG_FEATURE_UAC,
                              ProductInfo.ProductName),
                PTR.TITLE_FEATURE_UAC,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.ServiceNotification) == DialogResult.OK)
            {
                STR.W();
            }
        }

        /// <summary>
        /// Enables the account and password boxes only for a path starting with two separators
        /// after leading spaces are trimmed. For example, "\\server\share" enables them and
        /// "C:\data" disables them.
        /// </summary>
        void OnToggleOptions()
        {
            Boolean enabled = false;
            String directory = directoryTextBox.Text.TrimStart();

            enabled = directory.StartsWith(Path.DirectorySeparatorChar + Path.DirectorySeparatorChar.ToString(),
                                StringComparison.OrdinalIgnoreCase);

            accountTextBox.Enabled = enabled; passwordTextBox.Enabled = enabled;
        }

        /// <summary>
        /// First resets the two sub-directory check boxes from IsDevelopment. It then disables
        /// them, the trailing-count box and the label, and unchecks both boxes, when the path is a
        /// bare drive root. trailingCountUpDown is only ever disabled here, never re-enabled.
        /// </summary>
        void OnToggleMirrorCopy()
        {
            monitorSubDirCheckBox.Enabled = IsDevelopment;

            includeSubOfSubCheckBox.Enabled = IsDevelopment;
            label14.Enabled = monitorSubDirCheckBox.Enabled;

            if (!String.IsNullOrWhiteSpace(directoryTextBox.Text))
            {
                try
                {
                    // Compares the trimmed path with its root, both without a trailing separator.
                    // "C:\" gives "C:" on both sides, which counts as a root, while "C:\data" does
                    // not. "\\server\share" equals its own root, but the volume-separator test
                    // below keeps it enabled.
                    Boolean rootDrive = directoryTextBox.Text.Trim().TrimEnd(Path.DirectorySeparatorChar).Trim().
                                        Equals(Path.GetPathRoot(directoryTextBox.Text.Trim()).TrimEnd(Path.DirectorySeparatorChar),
                                               StringComparison.OrdinalIgnoreCase);

                    if (rootDrive && directoryTextBox.Text.Contains(Path.VolumeSeparatorChar))
                    {
                        trailingCountUpDown.Enabled = includeSubOfSubCheckBox.Enabled = monitorSubDirCheckBox.Enabled = label14.Enabled = false;
                        includeSubOfSubCheckBox.Checked = monitorSubDirCheckBox.Checked = false;
                    }
                }

                // Checked directory uses an invalid character.
                catch (ArgumentException) { return; }
            }
        }

        /// <summary>
        /// Prefixes SYSTEM_ROOT_NOTATION and a separator only to a value that has no separator and
        /// starts with neither notation. For example, "data" becomes SYSTEM_ROOT_NOTATION +
        /// "\data". Empty input stays empty, and null yields String.Empty.
        /// </summary>
        static String FixPath(String path)
        {
            String directory = path;

            if (!String.IsNullOrEmpty(directory))
            {
                if (!directory.StartsWith(UNCPathHelper.SYSTEM_ROOT_NOTATION, StringComparison.OrdinalIgnoreCase))
                {
                    if (!directory.Contains(Path.DirectorySeparatorChar))
                    {
                        if (!directory.StartsWith(UNCPathHelper.SHARE_NOTATION, StringComparison.OrdinalIgnoreCase))
                        {
                            directory = UNCPathHelper.SYSTEM_ROOT_NOTATION + Path.DirectorySeparatorChar + directory;
                        }
                    }
                }
            }

            return directory ?? String.Empty;
        }
    }
}
