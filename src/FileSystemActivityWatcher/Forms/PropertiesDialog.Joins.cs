// The members of the monitor properties dialog that PropertiesDialog.cs wires or calls but that no copy of the dialog defines
// (shared/BUILD-MAP.md §4.4): the OK handler, the snapshot check box handler, the state of the pro features behind the lock
// buttons and the controls that depend on the path. Joined from the other copies of the dialog (BUILD-MAP §1.2).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public sealed partial class PropertiesDialog
    {
        // The event types the dialog shows; others the monitor has (e.g. Error) are kept.
        const MonitoringEventTypes ShownEventTypes = MonitoringEventTypes.Created | MonitoringEventTypes.Changed | MonitoringEventTypes.Deleted |
                                                     MonitoringEventTypes.Renamed | MonitoringEventTypes.Opened;

        /// <summary>
        /// OK: checks the path, then writes the fields into <see cref="Monitor"/> (a new monitor when adding), the inverse of
        /// PropertiesDialog_Load, and closes with DialogResult.OK. An empty or invalid path is reported and the dialog stays open.
        /// </summary>
        /// <summary>The monitor the dialog edits, which takes the plug-in settings and reports its events.</summary>
        public FileSystemMonitor GetPluginManager()
        {
            return this.Monitor;
        }

        void btnAccept_Click(object sender, EventArgs e)
        {
            string path = ValidateDirectoryPath(this.txtPath.Text.Trim());
            string error = null;
            if (path.Length == 0) {
                error = Resources.MSG_MUST_PROVIDE_DIRECTORY;
            } else {
                try {
                    Path.GetFullPath(path);
                } catch (PathTooLongException) {
                    error = Resources.PATH_TOO_LONG;
                } catch (ArgumentException ex) {
                    error = ex.Message;
                } catch (NotSupportedException ex) {
                    error = ex.Message;
                }
            }
            if (error != null) {
                MessageBox.Show(this, error, Resources.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtPath.Focus();
                return;
            }

            if (this.monitor == null) {
                this.monitor = new FileSystemMonitor();
            }
            this.monitor.UserDefinedPath = path;
            this.monitor.PathToMonitor = path;
            this.monitor.Description = this.txtDescription.Text;

            MonitoringEventTypes eventTypes = this.monitor.EventTypes & ~ShownEventTypes;
            if (this.chkIncludeCreation.Checked) eventTypes |= MonitoringEventTypes.Created;
            if (this.chkIncludeModifications.Checked) eventTypes |= MonitoringEventTypes.Changed;
            if (this.chkIncludeDeletions.Checked) eventTypes |= MonitoringEventTypes.Deleted;
            if (this.chkIncludeRenames.Checked) eventTypes |= MonitoringEventTypes.Renamed;
            if (this.chkIncludeOpened.Checked) eventTypes |= MonitoringEventTypes.Opened;
            this.monitor.EventTypes = eventTypes;

            this.monitor.IncludeSubdirectories = this.chkIncludeSubdirectories.Checked;
            this.monitor.IncludeProperties = this.chkIncludeProperties.Checked;
            this.monitor.IncludeEventUser = this.chkIncludeUser.Checked;
            this.monitor.IncludeFiles = this.rbIncludeAll.Checked || this.rbIncludeFiles.Checked;
            this.monitor.IncludeDirectories = this.rbIncludeAll.Checked || this.rbIncludeDirectories.Checked;
            this.monitor.UseSnapshots = this.chkIncludeSnapshot.Checked;
            this.monitor.SnapshotInterval = (long)(this.nudSnapshotInterval.Value * TimeSpan.TicksPerMinute);
            this.monitor.UserName = this.txtUserName.Text;
            this.monitor.Password = this.txtPassword.Text;
            SetPatterns(this.monitor.ExcludePatterns, this.txtExclusions.Text);
            SetPatterns(this.monitor.IncludePatterns, this.txtInclusions.Text);

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>The snapshot interval can be set only while snapshots are on.</summary>
        void chkIncludeSnapshot_CheckedChanged(object sender, EventArgs e)
        {
            this.nudSnapshotInterval.Enabled = this.chkIncludeSnapshot.Enabled && this.chkIncludeSnapshot.Checked;
            this.lblSnapshotInterval.Enabled = this.nudSnapshotInterval.Enabled;
        }

        /// <summary>
        /// Whether the pro features (who made the change, snapshots) are unlocked; while they are not, the lock buttons are shown
        /// (src/Desktop_UI/ConditionStack.cs UpdateFeatureControls). With updateControls the controls that depend on it are set again.
        /// </summary>
        bool RefreshAuditStatus(bool updateControls)
        {
            bool unlocked = Config.GetProFeaturesEnabled();
            this.btnStatusLock.Visible = !unlocked;
            this.btnGreyStatusLock.Visible = !unlocked;
            if (updateControls) {
                this.UpdateControls();
            }
            return unlocked;
        }

        /// <summary>
        /// Enables the pro features when unlocked (who made the change also needs administrator rights); a drive root can't have
        /// them (src/Source/UI/Dialogs/WXT.cs EnableSnapshots).
        /// </summary>
        void UpdateControls()
        {
            bool unlocked = this.RefreshAuditStatus(false);
            this.chkIncludeSnapshot.Enabled = unlocked;
            this.chkIncludeUser.Enabled = this.isElevated && unlocked;
            string path = this.txtPath.Text.Trim();
            if (path.Length > 0) {
                try {
                    if (path.TrimEnd(Path.DirectorySeparatorChar).Equals(Path.GetPathRoot(path).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase) &&
                        path.Contains(Path.VolumeSeparatorChar)) {
                        this.chkIncludeSnapshot.Enabled = this.chkIncludeUser.Enabled = false;
                        this.chkIncludeSnapshot.Checked = this.chkIncludeUser.Checked = false;
                    }
                } catch (ArgumentException) {
                }
            }
            this.chkIncludeSnapshot_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>A bare name (no directory separator) is a computer or share: it gets the UNC prefix (src/DirectoryMonitorPlugin/FKP.cs:229).</summary>
        static string ValidateDirectoryPath(string value)
        {
            if (!string.IsNullOrEmpty(value) && !value.StartsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal)) {
                if (!value.Contains(Path.DirectorySeparatorChar)) {
                    return string.Concat(Path.DirectorySeparatorChar.ToString(), Path.DirectorySeparatorChar, value);
                }
            }
            return value ?? string.Empty;
        }

        /// <summary>One pattern a line.</summary>
        static void SetPatterns(ICollection<string> patterns, string lines)
        {
            patterns.Clear();
            foreach (string pattern in lines.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0)) {
                patterns.Add(pattern);
            }
        }
    }
}
