using System.Configuration;

namespace DirectoryMonitor
{
    internal sealed class MethodDictionary
    {
        internal static SettingsPropertyValue GenerateCondition(object timerInitialized)
        {
            return (SettingsPropertyValue)timerInitialized;
        }
    }
}
