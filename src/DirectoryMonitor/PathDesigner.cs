using Microsoft.Win32;

namespace DirectoryMonitor
{
    internal sealed class PathDesigner
    {
        internal static RegistryKey timerInitialized;
    }
}
