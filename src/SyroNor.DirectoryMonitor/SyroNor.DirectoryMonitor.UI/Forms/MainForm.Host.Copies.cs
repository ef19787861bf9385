// The first commit's MainForm.cs fields that MainForm.Joins.cs defines (README): kept unchanged, out of the build.
namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public partial class MainForm : Form, IMonitoringPluginHost
    {
        private NotifyIcon _notifyIcon;
        private SplitContainer _statusSplitContainer;
        private ToolStripMenuItem _enableMonitoringToolStripMenuItem;
        private ToolStripMenuItem _toggleMonitoringToolStripMenuItem;
        private ToolStripMenuItem _monitorToolStripMenuItem;
        private ToolStripMenuItem _stopToolStripMenuItem;
        private ToolStripMenuItem _pauseToolStripMenuItem;
        private ToolStripMenuItem _trayStopToolStripMenuItem;
        private ToolStripMenuItem _trayPauseToolStripMenuItem;
        private ToolStripStatusLabel _infoLabel;
        private ToolStripMenuItem _toolStripUpdateNow;
        private ToolStripMenuItem _toolStripUpdateNotifications;
        private System.Windows.Forms.Timer _latestEventsLimiterTimer;
        private TreeListView _eventsTreeListView;
        private System.Windows.Forms.Timer _updateTimer;
        private ToolStripMenuItem _clearEventsToolStripMenuItem;
    }
}
