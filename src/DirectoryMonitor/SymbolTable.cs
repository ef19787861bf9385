/*
 * Casts an object to UnauthorizedAccessException with as, returning null for other types.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class SymbolTable
    {
        internal static UnauthorizedAccessException DeployForm(object fontList)
        {
            return fontList as UnauthorizedAccessException;
        }
    }
}
