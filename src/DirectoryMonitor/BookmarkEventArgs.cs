using SyroNor.Core.Plugin;

namespace DirectoryMonitor
{
    internal sealed class BookmarkEventArgs
    {
        internal static MonitoringEventArgs timerInitialized;
    }
}
