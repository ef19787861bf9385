/*
 * Returns the runtime type handle of the UI Resources class, which is aliased here as Condition.
 */
using System;
using Condition = SyroNor.DirectoryMonitor.UI.Resources;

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
