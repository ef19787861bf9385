/*
 * Holds one shared static object reference, which is null until assigned.
 */
namespace DirectoryMonitor
{
    internal sealed class StubResolver
    {
        internal static object fontList;
    }
}
