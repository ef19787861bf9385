/*
 * Holds one shared static ServiceController reference, which is null until assigned.
 */
using System.ServiceProcess;

namespace DirectoryMonitor
{
    internal sealed class AssemblyDesigner
    {
        internal static ServiceController fontList;
    }
}
