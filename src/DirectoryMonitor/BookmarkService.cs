namespace DirectoryMonitor
{
    internal sealed class BookmarkService
    {
        internal static void FindConfig(ref bool? names) { names = null; }
    }
}
