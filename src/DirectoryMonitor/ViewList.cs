/*
 * Reports whether two strings differ by ordinal value, so "a" and "A" count as different.
 */
namespace DirectoryMonitor
{
    internal sealed class ViewList
    {
        internal static bool DeployForm(string fontList, string windowSet)
        {
            return fontList != windowSet;
        }
    }
}
