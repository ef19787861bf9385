using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class OptionsManager
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(BitmapEventArgs).TypeHandle;
        }
    }
}
