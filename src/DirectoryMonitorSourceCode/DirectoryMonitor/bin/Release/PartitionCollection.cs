using System;

namespace DirectoryMonitor
{
    internal sealed class PartitionCollection
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(TreeNodeManager).TypeHandle;
        }
    }
}
