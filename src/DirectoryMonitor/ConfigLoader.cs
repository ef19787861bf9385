using System;

namespace DirectoryMonitor
{
    internal sealed class ConfigLoader
    {
        internal static Uri timerInitialized;
    }
}
