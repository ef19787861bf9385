using System;

namespace DirectoryMonitor
{
    internal sealed class IconConverter
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(StubSettings).TypeHandle;
        }
    }
}
