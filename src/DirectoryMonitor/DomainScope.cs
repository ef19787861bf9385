/*
 * Holds one shared static string-keyed dictionary of objects, null until assigned.
 */
using System.Collections.Generic;

namespace DirectoryMonitor
{
    internal sealed class DomainScope
    {
        internal static IDictionary<string, object> fontList;
    }
}
