/*
 * Casts an object to string, throwing InvalidCastException for non-string values while null passes
 * through.
 */
namespace DirectoryMonitor
{
    internal sealed class EmulatorStream
    {
        internal static string DeployForm(object fontList)
        {
            return (string)fontList;
        }
    }
}
