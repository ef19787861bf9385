using System;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace DirectoryMonitor
{
    internal sealed class PageService
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(AssemblyCompanyAttribute).TypeHandle;
        }
    }
}
