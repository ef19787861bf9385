using System;
using SyroNor.Core.Monitoring;

namespace DirectoryMonitor
{
    internal sealed class ActivityDictionary
    {
        internal static Action<FileSystemMonitor> timerInitialized;
    }
}
