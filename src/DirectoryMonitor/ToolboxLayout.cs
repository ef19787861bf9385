/*
 * Reports whether two Guid values differ, comparing all sixteen of their bytes.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ToolboxLayout
    {
        internal static bool DeployForm(Guid fontList, Guid windowSet)
        {
            return fontList != windowSet;
        }
    }
}
