namespace DirectoryMonitor
{
    internal sealed class BuilderSet
    {
        internal static char[] FindConfig(int names) { return new char[names]; }
    }
}
