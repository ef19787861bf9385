/*
 * Casts an object to InvalidOperationException with as, giving null for null input or other types.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class DiskToken
    {
        internal static InvalidOperationException DeployForm(object fontList)
        {
            return fontList as System.InvalidOperationException;
        }
    }
}
