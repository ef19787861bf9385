namespace DirectoryMonitor
{
    internal sealed class QueueAttribute
    {
        internal static string timerInitialized;
    }
}
