/*
 * Reports whether two MonitoringEventArgs values compare unequal under that type's inequality
 * operator.
 */
using SyroNor.Core.Plugin;

namespace DirectoryMonitor
{
    internal sealed class QueueHelper
    {
        internal static bool DeployForm(MonitoringEventArgs fontList, MonitoringEventArgs windowSet)
        {
            return fontList != windowSet;
        }
    }
}
