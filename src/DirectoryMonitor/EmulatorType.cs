/*
 * Clears a nullable int passed by reference, so that it is left without a value.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class EmulatorType
    {
        internal static void DeployForm(ref Nullable<System.Int32> fontList)
        {
            fontList = (System.Int32?)null;
        }
    }
}
