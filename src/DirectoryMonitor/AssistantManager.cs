using System.Drawing;

namespace DirectoryMonitor
{
    internal sealed class AssistantManager
    {
        internal static System.Drawing.Image timerInitialized;
    }
}
