using System;

namespace DirectoryMonitor
{
    internal sealed class ControlSettings
    {
        internal static Func<bool> timerInitialized;
    }
}
