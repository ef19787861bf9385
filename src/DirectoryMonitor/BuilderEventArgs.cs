using System.Configuration;

namespace DirectoryMonitor
{
    internal sealed class BuilderEventArgs
    {
        internal static SettingsProperty FindConfig(object names) { return (SettingsProperty)names; }
    }
}
