using System;

namespace DirectoryMonitor
{
    internal sealed class DiskAttribute
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(ControlToken).TypeHandle; }
    }
}
