/*
 * Holds one shared static Type reference, which is null until assigned.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ConditionContext
    {
        internal static Type fontList;
    }
}
