/*
 * Resets a nullable DateTime passed by reference, so that its HasValue becomes false.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class TreeNodeFactory
    {
        internal static void DeployForm(ref Nullable<System.DateTime> fontList)
        {
            fontList = default(System.DateTime?);
        }
    }
}
