using System;

namespace DirectoryMonitor
{
    internal sealed class DiskTree
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(SelectionInvoker).TypeHandle; }
    }
}
