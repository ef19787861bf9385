using System;

namespace DirectoryMonitor
{
    internal sealed class ControlOptions
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(ResourceInfo).TypeHandle; }
    }
}
