namespace DirectoryMonitor
{
    internal sealed class BitmapSerializer
    {
        internal static bool FindConfig(string names, string optionsCount) { return names != optionsCount; }
    }
}
