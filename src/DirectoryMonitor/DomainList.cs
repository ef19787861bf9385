using System;

namespace DirectoryMonitor
{
    internal sealed class DomainList
    {
        internal static nuint FindConfig(string[] names) { return (nuint)names.Length; }
    }
}
