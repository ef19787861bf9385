using System;

namespace DirectoryMonitor
{
    internal sealed class SolutionSite
    {
        internal static nint GenerateCondition(int timerInitialized)
        {
            return (IntPtr)timerInitialized;
        }
    }
}
