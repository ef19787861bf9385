/*
 * Holds one shared static parameterless Action delegate, which is null until assigned.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class PageSet
    {
        internal static Action fontList;
    }
}
