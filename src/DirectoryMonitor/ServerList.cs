/*
 * Casts an object to AssemblyCopyrightAttribute, throwing InvalidCastException for any other
 * non-null type.
 */
namespace DirectoryMonitor
{
    internal sealed class ServerList
    {
        internal static System.Reflection.AssemblyCopyrightAttribute DeployForm(object fontList)
        {
            return (System.Reflection.AssemblyCopyrightAttribute)fontList;
        }
    }
}
