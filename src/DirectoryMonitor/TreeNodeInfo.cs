/*
 * Holds one shared static XmlParserContext reference, which is null until assigned.
 */
using System.Xml;

namespace DirectoryMonitor
{
    internal sealed class TreeNodeInfo
    {
        internal static XmlParserContext fontList;
    }
}
