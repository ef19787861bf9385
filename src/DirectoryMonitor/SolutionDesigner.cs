/*
 * Returns the runtime type handle of System.ObjectDisposedException.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class SolutionDesigner
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(System.ObjectDisposedException).TypeHandle;
        }
    }
}
