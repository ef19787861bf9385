/*
 * Concatenates two strings and treats a null operand as empty, so "a" plus null gives "a".
 */
namespace DirectoryMonitor
{
    internal sealed class EmulatorInvoker
    {
        internal static string DeployForm(string fontList, string windowSet)
        {
            return fontList + windowSet;
        }
    }
}
