using System;

namespace DirectoryMonitor
{
    internal sealed class ControlScope
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(ObjectDisposedException).TypeHandle; }
    }
}
