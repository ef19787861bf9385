using System;

namespace DirectoryMonitor
{
    internal sealed class TreeNodeSettings
    {
        internal static Action timerInitialized;
    }
}
