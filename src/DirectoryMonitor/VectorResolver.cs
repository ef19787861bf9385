/*
 * Converts a string to an XName through XName's string conversion, which accepts the
 * "{namespace}local" form.
 */
using System.Xml.Linq;

namespace DirectoryMonitor
{
    internal sealed class VectorResolver
    {
        internal static XName DeployForm(string fontList)
        {
            return (XName)fontList;
        }
    }
}
