/*
 * Narrows a native-size integer to int by converting it through IntPtr.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class NodeScope
    {
        internal static int DeployForm(nint fontList)
        {
            return (int)(System.IntPtr)fontList;
        }
    }
}
