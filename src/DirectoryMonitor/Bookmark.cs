using IWshRuntimeLibrary;

namespace DirectoryMonitor
{
    internal sealed class Bookmark
    {
        internal static WshShell FindConfig(object names) { return (WshShell)names; }
    }
}
