/*
 * Holds one static RegistryKey reference shared across the program, null until assigned.
 */
namespace MonitorForms
{
    using Microsoft.Win32;

    internal sealed class StartupRegistry
    {
        internal static RegistryKey StartupKey;
    }
}
