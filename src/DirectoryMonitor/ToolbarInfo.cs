using System;

namespace DirectoryMonitor
{
    internal sealed class ToolbarInfo
    {
        internal static void GenerateCondition(ref DateTime? timerInitialized)
        {
            timerInitialized = default(DateTime?);
        }
    }
}
