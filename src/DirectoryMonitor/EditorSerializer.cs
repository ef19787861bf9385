/*
 * Casts an object to IPlugin with as, returning null when it does not implement it.
 */
using SyroNor.Core.Plugin.Contracts;

namespace DirectoryMonitor
{
    internal sealed class EditorSerializer
    {
        internal static IPlugin DeployForm(object fontList)
        {
            return fontList as IPlugin;
        }
    }
}
