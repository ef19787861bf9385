using System.ComponentModel.Composition.Hosting;

namespace DirectoryMonitor
{
    internal sealed class AspectType
    {
        internal static ExportProvider[] FindConfig(int names) { return new ExportProvider[names]; }
    }
}
