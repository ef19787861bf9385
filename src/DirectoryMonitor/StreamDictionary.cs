/*
 * Casts an object to AssemblyDescriptionAttribute, where null passes through and other types throw
 * InvalidCastException.
 */
namespace DirectoryMonitor
{
    internal sealed class StreamDictionary
    {
        internal static System.Reflection.AssemblyDescriptionAttribute DeployForm(object fontList)
        {
            return (System.Reflection.AssemblyDescriptionAttribute)fontList;
        }
    }
}
