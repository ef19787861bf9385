using System.Threading;

namespace DirectoryMonitor
{
    internal sealed class ToolbarResolver
    {
        internal static Thread timerInitialized;
    }
}
