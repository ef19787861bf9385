/*
 * Returns the runtime type handle of the StreamConverter type.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class TreeNodeContext
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(StreamConverter).TypeHandle;
        }
    }
}
