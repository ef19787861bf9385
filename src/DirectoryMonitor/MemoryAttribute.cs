using System;
using System.ServiceProcess;

namespace DirectoryMonitor
{
    internal sealed class MemoryAttribute
    {
        internal static System.ServiceProcess.TimeoutException GenerateCondition(object timerInitialized)
        {
            return timerInitialized as System.ServiceProcess.TimeoutException;
        }
    }
}
