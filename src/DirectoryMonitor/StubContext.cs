using System;

namespace DirectoryMonitor
{
    internal sealed class StubContext
    {
        internal static nuint GenerateCondition(object[] timerInitialized)
        {
            return (nuint)timerInitialized.Length;
        }
    }
}
