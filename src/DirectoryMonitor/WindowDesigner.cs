using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class WindowDesigner
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(SyroNor.DirectoryMonitor.UI.Config).TypeHandle;
        }
    }
}
