/*
 * Holds one shared static NetSparkleAppCastItem reference, which is null until assigned.
 */
using NetSparkle;

namespace DirectoryMonitor
{
    internal sealed class PartitionQueue
    {
        internal static NetSparkleAppCastItem fontList;
    }
}
