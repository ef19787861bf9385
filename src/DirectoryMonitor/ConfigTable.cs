/*
 * Holds one shared static TaskbarManager reference from the Windows API Code Pack.
 */
using Microsoft.WindowsAPICodePack.Taskbar;

namespace DirectoryMonitor
{
    internal sealed class ConfigTable
    {
        internal static TaskbarManager fontList;
    }
}
