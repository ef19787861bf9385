/*
 * Keeps one static MonitoringEventArgs reference, shared program-wide and null until assigned.
 */
namespace MonitorForms
{
    using SyroNor.Core.Plugin;

    internal sealed class OutlineBuilder
    {
        internal static MonitoringEventArgs LastEvent;
    }
}
