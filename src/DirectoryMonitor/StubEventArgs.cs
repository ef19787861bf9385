using NetSparkle;

namespace DirectoryMonitor
{
    internal sealed class StubEventArgs
    {
        internal static NetSparkleAppCastItem timerInitialized;
    }
}
