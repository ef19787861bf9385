using System.Threading;

namespace DirectoryMonitor
{
    internal sealed class ActionSerializer
    {
        internal static ManualResetEvent timerInitialized;
    }
}
