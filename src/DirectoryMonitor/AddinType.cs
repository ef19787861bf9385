using System;

namespace DirectoryMonitor
{
    internal sealed class AddinType
    {
        internal static System.ArgumentOutOfRangeException FindConfig(object names) { return names as System.ArgumentOutOfRangeException; }
    }
}
