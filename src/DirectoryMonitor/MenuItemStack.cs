/*
 * Casts an object to string with as, returning null for non-string values.
 */
namespace DirectoryMonitor
{
    internal sealed class MenuItemStack
    {
        internal static string DeployForm(object fontList)
        {
            return fontList as string;
        }
    }
}
