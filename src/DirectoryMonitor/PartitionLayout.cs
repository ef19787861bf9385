using System;

namespace DirectoryMonitor
{
    internal sealed class PartitionLayout
    {
        internal static Exception GenerateCondition(object timerInitialized)
        {
            return (Exception)timerInitialized;
        }
    }
}
