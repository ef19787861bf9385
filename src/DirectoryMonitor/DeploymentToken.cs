/*
 * Holds one shared static predicate over IOptionsView instances, null until assigned.
 */
using System;
using SyroNor.Core.Plugin.Contracts.Views;

namespace DirectoryMonitor
{
    internal sealed class DeploymentToken
    {
        internal static Func<IOptionsView, bool> fontList;
    }
}
