/*
 * Reports whether two TimeSpan values differ, so one second against 1000 milliseconds gives false.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class ImageList
    {
        internal static bool DeployForm(TimeSpan fontList, TimeSpan windowSet)
        {
            return fontList != windowSet;
        }
    }
}
