using System;
using System.Threading.Tasks;

namespace DirectoryMonitor
{
    internal sealed class ComponentInfo
    {
        internal static Action<Task<bool>> timerInitialized;
    }
}
