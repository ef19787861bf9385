/*
 * Truncates a decimal toward zero to an int, so 2.9 becomes 2, and out-of-range values throw
 * OverflowException.
 */
namespace DirectoryMonitor
{
    internal sealed class PaneInvoker
    {
        internal static int DeployForm(decimal fontList)
        {
            return (int)fontList;
        }
    }
}
