using System.ServiceProcess;

namespace DirectoryMonitor
{
    internal sealed class ResourceInfo
    {
        internal static ServiceController timerInitialized;
    }
}
