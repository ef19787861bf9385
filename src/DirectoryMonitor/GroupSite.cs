/*
 * Holds one shared static XmlNode reference, which is null until assigned.
 */
using System.Xml;

namespace DirectoryMonitor
{
    internal sealed class GroupSite
    {
        internal static XmlNode fontList;
    }
}
