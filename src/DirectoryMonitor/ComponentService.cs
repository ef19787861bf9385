using System.Xml;

namespace DirectoryMonitor
{
    internal sealed class ComponentService
    {
        internal static XmlNode timerInitialized;
    }
}
