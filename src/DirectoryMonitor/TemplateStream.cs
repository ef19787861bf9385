using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class TemplateStream
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(PcitureTable).TypeHandle;
        }
    }
}
