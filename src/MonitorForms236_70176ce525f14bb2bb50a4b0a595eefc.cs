/*
 * Exposes one static ManualResetEvent field, which stays null until some caller assigns it.
 */
namespace MonitorForms
{
    using System.Threading;

    internal sealed class ZoneClassifier
    {
        internal static ManualResetEvent StopSignal;
    }
}
