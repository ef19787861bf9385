using System;

namespace DirectoryMonitor
{
    internal sealed class SymbolFactory
    {
        internal static Type timerInitialized;
    }
}
