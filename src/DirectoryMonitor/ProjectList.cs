using TextFileList = SyroNor.DirectoryMonitor.UI.Forms.MainForm;

namespace DirectoryMonitor
{
    internal sealed class ProjectList
    {
        internal static TextFileList timerInitialized;
    }
}
