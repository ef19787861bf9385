namespace DirectoryMonitor
{
    internal sealed class DirectoryEventArgs
    {
        internal static SyroNor.Core.Plugin.Contracts.IPlugin FindConfig(object names) { return names as SyroNor.Core.Plugin.Contracts.IPlugin; }
    }
}
