using System;

namespace DirectoryMonitor
{
    internal sealed class DatabaseSerializer
    {
        internal static Exception FindConfig(object names) { return (Exception)names; }
    }
}
