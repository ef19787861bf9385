/*
 * Holds one shared static parameterless boolean function, which is null until assigned.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class DockingPaneInvoker
    {
        internal static Func<bool> fontList;
    }
}
