namespace DirectoryMonitor
{
    internal sealed class LineSettings
    {
        internal static MenuItemProvider GenerateCondition(object timerInitialized)
        {
            return (MenuItemProvider)timerInitialized;
        }
    }
}
