using System;
using SyroNor.Core.Plugin.Contracts.Views;

namespace DirectoryMonitor
{
    internal sealed class ToolbarLoader
    {
        internal static Func<IOptionsView, bool> timerInitialized;
    }
}
