using System;

namespace DirectoryMonitor
{
    internal sealed class GroupSet
    {
        internal static IDisposable FindConfig(object names) { return names as IDisposable; }
    }
}
