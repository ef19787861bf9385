using System;

namespace DirectoryMonitor
{
    internal sealed class BitmapContext
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(LineManager).TypeHandle; }
    }
}
