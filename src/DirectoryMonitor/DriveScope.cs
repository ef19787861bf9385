using System;

namespace DirectoryMonitor
{
    internal sealed class DriveScope
    {
        internal static ObjectDisposedException FindConfig(object names) { return names as ObjectDisposedException; }
    }
}
