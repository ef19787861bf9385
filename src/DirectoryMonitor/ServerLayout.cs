using System;

namespace DirectoryMonitor
{
    internal sealed class ServerLayout
    {
        internal static Exception timerInitialized;
    }
}
