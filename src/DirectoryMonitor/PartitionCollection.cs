/*
 * Returns the runtime type handle of SelectionInvoker, which is aliased here as TreeNodeManager.
 */
using System;
using TreeNodeManager = DirectoryMonitor.SelectionInvoker;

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
