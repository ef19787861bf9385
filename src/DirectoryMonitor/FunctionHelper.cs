using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class FunctionHelper
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(DeploymentList).TypeHandle;
        }
    }
}
