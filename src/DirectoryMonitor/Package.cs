using System;

namespace DirectoryMonitor
{
    internal sealed class Package
    {
        internal static UnauthorizedAccessException GenerateCondition(object timerInitialized)
        {
            return timerInitialized as UnauthorizedAccessException;
        }
    }
}
