/*
 * Returns the runtime type handle of AssemblyCopyrightAttribute from System.Reflection.
 */
using System;
using System.Reflection;

namespace DirectoryMonitor
{
    internal sealed class ToolbarHelper
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(AssemblyCopyrightAttribute).TypeHandle;
        }
    }
}
