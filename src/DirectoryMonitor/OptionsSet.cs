using System.ComponentModel;

namespace DirectoryMonitor
{
    internal sealed class OptionsSet
    {
        internal static Win32Exception GenerateCondition(object timerInitialized)
        {
            return timerInitialized as Win32Exception;
        }
    }
}
