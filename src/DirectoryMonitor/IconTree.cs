/*
 * Casts an object to Exception with as, returning null for anything that is not an exception.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class IconTree
    {
        internal static Exception DeployForm(object fontList)
        {
            return fontList as System.Exception;
        }
    }
}
