using System;
using System.Runtime.CompilerServices;
using OutlineAttribute = SyroNor.DirectoryMonitor.UI.Resources;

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
