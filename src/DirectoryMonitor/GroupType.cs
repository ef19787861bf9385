/*
 * Allocates a zeroed byte array of the given length, and a negative length throws
 * OverflowException.
 */
namespace DirectoryMonitor
{
    internal sealed class GroupType
    {
        internal static byte[] DeployForm(int fontList)
        {
            return new byte[fontList];
        }
    }
}
