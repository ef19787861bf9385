using System;

namespace DirectoryMonitor
{
    internal sealed class DeviceStack
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(Condition).TypeHandle;
        }
    }
}
