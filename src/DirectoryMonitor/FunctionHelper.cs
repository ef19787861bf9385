using System;
using System.Runtime.CompilerServices;
using DeploymentList = SyroNor.DirectoryMonitor.Splash;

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
