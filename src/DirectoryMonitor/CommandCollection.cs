/*
 * Holds one shared static Exception reference, which is null until assigned.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class CommandCollection
    {
        internal static Exception fontList;
    }
}
