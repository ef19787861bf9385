namespace DirectoryMonitor
{
    internal sealed class EmulatorLoader
    {
        internal static string FindConfig(string names, string optionsCount) { return names + optionsCount; }
    }
}
