/*
 * Returns a byte array's length as nuint, and a null array throws NullReferenceException.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class EditorAttribute
    {
        internal static nuint DeployForm(byte[] fontList)
        {
            return (nuint)fontList.Length;
        }
    }
}
