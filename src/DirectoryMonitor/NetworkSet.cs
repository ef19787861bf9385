using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class NetworkSet
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(ObjectDisposedException).TypeHandle;
        }
    }
}
