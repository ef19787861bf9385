using System.IO;

namespace DirectoryMonitor
{
    internal sealed class ComponentResolver
    {
        internal static System.IO.MemoryStream timerInitialized;
    }
}
