/*
 * Casts an object to the UI Settings class, throwing InvalidCastException when the type does not
 * match.
 */
using SyroNor.DirectoryMonitor.UI.Properties;

namespace DirectoryMonitor
{
    internal sealed class PartitionSettings
    {
        internal static Settings DeployForm(object fontList)
        {
            return (Settings)fontList;
        }
    }
}
