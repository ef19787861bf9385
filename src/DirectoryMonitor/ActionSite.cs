/*
 * Holds one shared static callback that takes a FileSystemMonitor, null until assigned.
 */
using System;
using SyroNor.Core.Monitoring;

namespace DirectoryMonitor
{
    internal sealed class ActionSite
    {
        internal static Action<FileSystemMonitor> fontList;
    }
}
