using System;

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
