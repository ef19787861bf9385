/*
 * Reports whether the first DateTime is strictly earlier than the second, comparing ticks and
 * ignoring Kind.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class PageInfo
    {
        internal static bool DeployForm(System.DateTime fontList, System.DateTime windowSet)
        {
            return fontList < windowSet;
        }
    }
}
