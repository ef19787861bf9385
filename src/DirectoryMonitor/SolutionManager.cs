using System;

namespace DirectoryMonitor
{
    internal sealed class SolutionManager
    {
        internal static nuint GenerateCondition(Exception[] timerInitialized)
        {
            return (nuint)timerInitialized.Length;
        }
    }
}
