/*
 * Casts an object to System.ServiceProcess.TimeoutException with as, returning null for any other
 * type.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class TextFileInfo
    {
        internal static System.ServiceProcess.TimeoutException DeployForm(object fontList)
        {
            return fontList as System.ServiceProcess.TimeoutException;
        }
    }
}
