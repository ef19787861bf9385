namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class PropertiesDialog
    {

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblDirectoryPath;

        private System.Windows.Forms.Button btnBrowse;

        private System.Windows.Forms.TextBox txtPath;

        private System.Windows.Forms.FolderBrowserDialog fbdFolderSelect;

        private System.Windows.Forms.CheckBox chkIncludeCreation;

        private System.Windows.Forms.CheckBox chkIncludeModifications;

        private System.Windows.Forms.CheckBox chkIncludeRenames;

        private System.Windows.Forms.CheckBox chkIncludeDeletions;

        private System.Windows.Forms.Label lblEventTypes;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Button btnAccept;

        private System.Windows.Forms.CheckBox chkIncludeSubdirectories;

        private System.Windows.Forms.GroupBox grpPath;

        private System.Windows.Forms.Label lblUserPermissions;

        private System.Windows.Forms.CheckBox chkIncludeUser;

        private System.Windows.Forms.GroupBox grpFilter;

        private System.Windows.Forms.TextBox txtPassword;

        private System.Windows.Forms.TextBox txtUserName;

        private System.Windows.Forms.Label lblPassword;

        private System.Windows.Forms.Label lblUserName;

        private System.Windows.Forms.TableLayoutPanel tlpButtons;

        private System.Windows.Forms.TabPage tabBasic;

        private System.Windows.Forms.TabControl tabs;

        private System.Windows.Forms.GroupBox grpPatterns;

        private System.Windows.Forms.Label lblExcludePatterns;

        private System.Windows.Forms.TextBox txtExclusions;

        private System.Windows.Forms.Label lblIncludePatterns;

        private System.Windows.Forms.TextBox txtInclusions;

        private System.Windows.Forms.TableLayoutPanel tlpPatterns;

        private System.Windows.Forms.CheckBox chkIncludeProperties;

        private System.Windows.Forms.CheckBox chkIncludeSnapshot;

        private System.Windows.Forms.Button btnGreyStatusLock;

        private System.Windows.Forms.CheckBox chkIncludeOpened;

        private System.Windows.Forms.PictureBox picGreyUac;

        private System.Windows.Forms.PictureBox picUac;

        private System.Windows.Forms.Button btnStatusLock;

        private System.Windows.Forms.RadioButton rbIncludeFiles;

        private System.Windows.Forms.RadioButton rbIncludeDirectories;

        private System.Windows.Forms.RadioButton rbIncludeAll;

        private System.Windows.Forms.Label lblIncludeObjectTypes;

        private System.Windows.Forms.Label lblSnapshotInterval;

        private System.Windows.Forms.NumericUpDown nudSnapshotInterval;

        private System.Windows.Forms.TextBox txtDescription;

        private System.Windows.Forms.Label lblDescription;
    }
}
