using System;

namespace DirectoryMonitor
{
    internal sealed class FileManager
    {
        internal static RuntimeTypeHandle FindConfig() { return typeof(System.IO.FileLoadException).TypeHandle; }
    }
}
