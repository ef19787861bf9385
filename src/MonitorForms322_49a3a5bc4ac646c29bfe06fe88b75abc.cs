/*
 * Converts an object to IPlugin with as, yielding null instead of throwing when incompatible.
 */
namespace MonitorForms
{
    using SyroNor.Core.Plugin.Contracts;

    internal sealed class PluginCast
    {
        internal static IPlugin AsPlugin(object value) => 
            (value as IPlugin);
    }
}
