using System.Xml.Linq;

namespace DirectoryMonitor
{
    internal sealed class ServerScope
    {
        internal static XName GenerateCondition(string timerInitialized)
        {
            return (XName)timerInitialized;
        }
    }
}
