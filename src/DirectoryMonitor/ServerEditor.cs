/*
 * Returns the runtime type handle of BugReportException from the UI exceptions namespace.
 */
using System;
using SyroNor.DirectoryMonitor.UI.Exceptions;

namespace DirectoryMonitor
{
    internal sealed class ServerEditor
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(BugReportException).TypeHandle;
        }
    }
}
