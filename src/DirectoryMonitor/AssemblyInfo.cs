using System;

namespace DirectoryMonitor
{
    internal sealed class AssemblyInfo
    {
        internal static Exception FindConfig(object names) { return names as Exception; }
    }
}
