using Microsoft.WindowsAPICodePack.Taskbar;

namespace DirectoryMonitor
{
    internal sealed class DeploymentTree
    {
        internal static TaskbarManager timerInitialized;
    }
}
