/*
 * Joins a string array into one string and counts null elements as empty, so {"a", null, "b"}
 * yields "ab".
 */
namespace DirectoryMonitor
{
    internal sealed class RegistrySerializer
    {
        internal static string DeployForm(string[] fontList)
        {
            return string.Concat(fontList);
        }
    }
}
