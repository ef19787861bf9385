/*
 * Reports whether the first decimal is strictly greater than the second.
 */
namespace DirectoryMonitor
{
    internal sealed class PageQueue
    {
        internal static bool DeployForm(decimal fontList, decimal windowSet)
        {
            return fontList > windowSet;
        }
    }
}
