using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class FormInfo
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(OutlineAttribute).TypeHandle;
        }
    }
}
