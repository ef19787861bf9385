/*
 * Casts an object to WshShell, throwing InvalidCastException when it is not one.
 */
using IWshRuntimeLibrary;

namespace DirectoryMonitor
{
    internal sealed class ProjectScope
    {
        internal static WshShell DeployForm(object fontList)
        {
            return (WshShell)fontList;
        }
    }
}
