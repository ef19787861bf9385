using System;
using System.Runtime.CompilerServices;
using SyroNor.DirectoryMonitor.UI.Exceptions;

namespace DirectoryMonitor
{
    internal sealed class PcitureSet
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(BugReportException).TypeHandle;
        }
    }
}
