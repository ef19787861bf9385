using System.Threading;

namespace DirectoryMonitor
{
    internal sealed class CommandFactory
    {
        internal static CancellationTokenSource timerInitialized;
    }
}
