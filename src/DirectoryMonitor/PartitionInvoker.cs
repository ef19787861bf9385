/*
 * Holds one shared static Thread reference, which is null until assigned.
 */
using System.Threading;

namespace DirectoryMonitor
{
    internal sealed class PartitionInvoker
    {
        internal static Thread fontList;
    }
}
