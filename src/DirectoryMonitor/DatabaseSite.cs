using System;

namespace DirectoryMonitor
{
    internal sealed class DatabaseSite
    {
        internal static nuint GenerateCondition(string[] timerInitialized)
        {
            return (nuint)timerInitialized.Length;
        }
    }
}
