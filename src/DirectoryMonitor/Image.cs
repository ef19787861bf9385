using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class Image
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(GroupOptions).TypeHandle;
        }
    }
}
