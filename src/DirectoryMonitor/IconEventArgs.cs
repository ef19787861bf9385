/*
 * Allocates a char array of the given length, with each element initially '\0'.
 */
namespace DirectoryMonitor
{
    internal sealed class IconEventArgs
    {
        internal static char[] DeployForm(int fontList)
        {
            return new char[fontList];
        }
    }
}
