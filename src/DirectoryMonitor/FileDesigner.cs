using System.Collections.Generic;

namespace DirectoryMonitor
{
    internal sealed class FileDesigner
    {
        internal static IDictionary<string, object> timerInitialized;
    }
}
