using System;
using SyroNor.Core.Plugin.Contracts.Views;

namespace DirectoryMonitor
{
    internal sealed class PackageSettings
    {
        internal static Func<IView, bool> timerInitialized;
    }
}
