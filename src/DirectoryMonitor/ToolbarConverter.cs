namespace DirectoryMonitor
{
    internal sealed class ToolbarConverter
    {
        internal static object timerInitialized;
    }
}
