/*
 * Holds one shared static RegistryKey reference, which is null until assigned.
 */
using Microsoft.Win32;

namespace DirectoryMonitor
{
    internal sealed class ControlType
    {
        internal static RegistryKey fontList;
    }
}
