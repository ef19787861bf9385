/*
 * Returns the runtime type handle of the DeviceInvoker type.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ResourceEditor
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(DeviceInvoker).TypeHandle;
        }
    }
}
