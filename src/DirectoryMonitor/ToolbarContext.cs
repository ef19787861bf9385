using System.Configuration;

namespace DirectoryMonitor
{
    internal sealed class ToolbarContext
    {
        internal static SettingsProperty GenerateCondition(object timerInitialized)
        {
            return (SettingsProperty)timerInitialized;
        }
    }
}
