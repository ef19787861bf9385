/*
 * Returns true only when the two native-size pointer values differ.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class FileAttribute
    {
        internal static bool DeployForm(System.IntPtr fontList, nint windowSet)
        {
            return fontList != windowSet;
        }
    }
}
