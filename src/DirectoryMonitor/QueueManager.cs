using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class QueueManager
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(AssemblyCopyrightAttribute).TypeHandle;
        }
    }
}
