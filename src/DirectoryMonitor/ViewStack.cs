/*
 * Allocates an object array of the given length with every slot null.
 */
namespace DirectoryMonitor
{
    internal sealed class ViewStack
    {
        internal static object[] DeployForm(int fontList)
        {
            return new object[fontList];
        }
    }
}
