using System;
using SyroNor.DirectoryMonitor.UI.Exceptions;

namespace DirectoryMonitor
{
    internal sealed class CommandContext
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(BugReportException).TypeHandle; }
    }
}
