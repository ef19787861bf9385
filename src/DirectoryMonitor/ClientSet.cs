using System;

namespace DirectoryMonitor
{
    internal sealed class ClientSet
    {
        internal static Func<string, bool> timerInitialized;
    }
}
