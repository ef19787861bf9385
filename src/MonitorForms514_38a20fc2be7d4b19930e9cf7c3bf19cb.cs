/*
 * Holds a static TaskbarManager reference from the Windows API Code Pack, null until assigned.
 */
namespace MonitorForms
{
    using Microsoft.WindowsAPICodePack.Taskbar;

    internal sealed class TaskbarHost
    {
        internal static TaskbarManager Taskbar;
    }
}
