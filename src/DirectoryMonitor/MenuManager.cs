/*
 * Returns an exception array's length as nuint, and a null array throws NullReferenceException.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class MenuManager
    {
        internal static nuint DeployForm(Exception[] fontList)
        {
            return (nuint)fontList.Length;
        }
    }
}
