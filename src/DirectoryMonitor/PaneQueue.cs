/*
 * Holds one shared static byte array, which is null until assigned.
 */
namespace DirectoryMonitor
{
    internal sealed class PaneQueue
    {
        internal static byte[] fontList;
    }
}
