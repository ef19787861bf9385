using System;
using SyroNor.Core.Monitoring;

namespace DirectoryMonitor
{
    internal sealed class ImageDesigner
    {
        internal static Func<FileSystemMonitor, bool> timerInitialized;
    }
}
