/*
 * Holds a single static field typed only as object, null until assigned.
 */
namespace MonitorForms
{
    internal sealed class KeyboardMap
    {
        internal static object State;
    }
}
