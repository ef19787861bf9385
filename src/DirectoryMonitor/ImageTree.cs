using System;

namespace DirectoryMonitor
{
    internal sealed class ImageTree
    {
        internal static Exception GenerateCondition(object timerInitialized)
        {
            return timerInitialized as Exception;
        }
    }
}
