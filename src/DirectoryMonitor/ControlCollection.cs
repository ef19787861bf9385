using System.Xml.Linq;

namespace DirectoryMonitor
{
    internal sealed class ControlCollection
    {
        internal static XName FindConfig(string names) { return (XName)names; }
    }
}
