/*
 * Holds one shared static string, which is null until assigned.
 */
namespace DirectoryMonitor
{
    internal sealed class NetworkType
    {
        internal static string fontList;
    }
}
