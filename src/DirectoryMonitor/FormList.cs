/*
 * Returns a string array's length as nuint, and a null array throws NullReferenceException.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class FormList
    {
        internal static nuint DeployForm(string[] fontList)
        {
            return (nuint)fontList.Length;
        }
    }
}
