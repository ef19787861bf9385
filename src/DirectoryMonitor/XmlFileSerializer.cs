using System;
using System.Runtime.CompilerServices;

namespace DirectoryMonitor
{
    internal sealed class XmlFileSerializer
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(PackageService).TypeHandle;
        }
    }
}
