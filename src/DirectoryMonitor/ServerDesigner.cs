/*
 * Returns the runtime type handle of the StoreFactory type.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ServerDesigner
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(StoreFactory).TypeHandle;
        }
    }
}
