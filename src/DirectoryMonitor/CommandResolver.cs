/*
 * Holds one shared static MonitoringEventArgs reference, which is null until assigned.
 */
using SyroNor.Core.Plugin;

namespace DirectoryMonitor
{
    internal sealed class CommandResolver
    {
        internal static MonitoringEventArgs fontList;
    }
}
