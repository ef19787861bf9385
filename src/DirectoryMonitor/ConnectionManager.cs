namespace DirectoryMonitor
{
    internal sealed class ConnectionManager
    {
        internal static void FindConfig(ref int? names) { names = null; }
    }
}
