using System;

namespace DirectoryMonitor
{
    internal sealed class BitmapScope
    {
        internal static bool FindConfig(System.TimeSpan names, System.TimeSpan optionsCount) { return names != optionsCount; }
    }
}
