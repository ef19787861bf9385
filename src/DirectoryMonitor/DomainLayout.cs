namespace DirectoryMonitor
{
    internal sealed class DomainLayout
    {
        internal static string FindConfig(object names) { return names as string; }
    }
}
