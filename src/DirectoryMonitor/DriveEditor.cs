/*
 * Holds one shared static predicate over IView instances, null until assigned.
 */
using System;
using SyroNor.Core.Plugin.Contracts.Views;

namespace DirectoryMonitor
{
    internal sealed class DriveEditor
    {
        internal static Func<IView, bool> fontList;
    }
}
