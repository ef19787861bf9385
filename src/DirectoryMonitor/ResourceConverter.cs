using System;
using SyroNor.Core.Plugin.Contracts;

namespace DirectoryMonitor
{
    internal sealed class ResourceConverter
    {
        internal static Func<IMonitoringPlugin, bool> timerInitialized;
    }
}
