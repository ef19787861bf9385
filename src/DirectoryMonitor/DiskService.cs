using System;
using System.Threading.Tasks;

namespace DirectoryMonitor
{
    internal sealed class DiskService
    {
        internal static Action<Task> timerInitialized;
    }
}
