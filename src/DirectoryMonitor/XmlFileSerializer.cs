using System;
using System.Runtime.CompilerServices;
using PackageService = A.BPR;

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
