/*
 * Casts an object to Exception, throwing InvalidCastException for values that are not exceptions.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ToolboxEditor
    {
        internal static Exception DeployForm(object fontList)
        {
            return (Exception)fontList;
        }
    }
}
