/*
 * Returns the runtime type handle of BitmapEventArgs, which is aliased here as DeploymentScope.
 */
using System;
using DeploymentScope = DirectoryMonitor.BitmapEventArgs;

namespace DirectoryMonitor
{
    internal sealed class PaneCollection
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(DeploymentScope).TypeHandle;
        }
    }
}
