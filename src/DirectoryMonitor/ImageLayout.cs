/*
 * Reports whether the first decimal is less than or equal to the second.
 */
namespace DirectoryMonitor
{
    internal sealed class ImageLayout
    {
        internal static bool DeployForm(decimal fontList, decimal windowSet)
        {
            return fontList <= windowSet;
        }
    }
}
