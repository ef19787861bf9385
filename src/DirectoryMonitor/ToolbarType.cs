/*
 * Returns the runtime type handle of AssemblyDescriptionAttribute from System.Reflection.
 */
using System;
using System.Reflection;

namespace DirectoryMonitor
{
    internal sealed class ToolbarType
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(AssemblyDescriptionAttribute).TypeHandle;
        }
    }
}
