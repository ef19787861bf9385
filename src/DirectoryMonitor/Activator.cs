/*
 * Holds one shared static predicate over FileSystemMonitor instances, null until assigned.
 */
using System;
using SyroNor.Core.Monitoring;

namespace DirectoryMonitor
{
    internal sealed class Activator
    {
        internal static Func<FileSystemMonitor, bool> fontList;
    }
}
