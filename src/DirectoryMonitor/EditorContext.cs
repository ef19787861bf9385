namespace DirectoryMonitor
{
    internal sealed class EditorContext
    {
        internal static SyroNor.DirectoryMonitor.UI.Properties.Settings FindConfig(object names) { return (SyroNor.DirectoryMonitor.UI.Properties.Settings)names; }
    }
}
