using System.Xml;

namespace DirectoryMonitor
{
    internal sealed class StubDictionary
    {
        internal static XmlParserContext timerInitialized;
    }
}
