using TextFileList = SyroNor.DirectoryMonitor.UI.Forms.MainForm;

namespace DirectoryMonitor
{
    internal sealed class PageHelper
    {
        internal static TextFileList GenerateCondition(object timerInitialized)
        {
            return timerInitialized as TextFileList;
        }
    }
}
