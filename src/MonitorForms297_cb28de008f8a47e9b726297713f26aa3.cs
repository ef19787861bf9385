/*
 * Returns the runtime type handle of Config from the DirectoryMonitor UI namespace.
 */
namespace MonitorForms
{
    using SyroNor.DirectoryMonitor.UI;
    using System;

    internal sealed class ConfigTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => 
            typeof(Config).TypeHandle;
    }
}
