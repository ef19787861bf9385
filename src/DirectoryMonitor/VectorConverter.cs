/*
 * Allocates an int array of the given length with every element set to zero.
 */
namespace DirectoryMonitor
{
    internal sealed class VectorConverter
    {
        internal static int[] DeployForm(int fontList)
        {
            return new int[fontList];
        }
    }
}
