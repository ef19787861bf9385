/*
 * Holds one shared static predicate over IMonitoringPlugin instances, null until assigned.
 */
using System;
using SyroNor.Core.Plugin.Contracts;

namespace DirectoryMonitor
{
    internal sealed class SelectionQueue
    {
        internal static Func<IMonitoringPlugin, bool> fontList;
    }
}
