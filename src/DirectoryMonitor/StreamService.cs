/*
 * Holds one shared static MemoryStream reference, which is null until assigned.
 */
using System.IO;

namespace DirectoryMonitor
{
    internal sealed class StreamService
    {
        internal static MemoryStream fontList;
    }
}
