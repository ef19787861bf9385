/*
 * Aliases the Splash type and keeps one static instance of it, null until assigned.
 */
using SplashForm = SyroNor.DirectoryMonitor.Splash;

namespace MonitorForms
{
    internal sealed class WidgetFactory
    {
        internal static SplashForm Pending;
    }
}
