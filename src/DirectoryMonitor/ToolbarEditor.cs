using System;

namespace DirectoryMonitor
{
    internal sealed class ToolbarEditor
    {
        internal static nuint GenerateCondition(byte[] timerInitialized)
        {
            return (nuint)timerInitialized.Length;
        }
    }
}
