/*
 * Holds one shared static StoreFactory reference, which is null until assigned.
 */
namespace DirectoryMonitor
{
    internal sealed class ActionSettings
    {
        internal static StoreFactory fontList;
    }
}
