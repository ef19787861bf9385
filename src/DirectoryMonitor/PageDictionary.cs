using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class PageDictionary
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(ConnectionDictionary).TypeHandle;
        }
    }
}
