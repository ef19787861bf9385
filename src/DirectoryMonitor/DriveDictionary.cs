/*
 * Reports whether two Type values are equal under Type's equality operator.
 */
using System;

namespace DirectoryMonitor
{
    internal sealed class DriveDictionary
    {
        internal static bool DeployForm(System.Type fontList, System.Type windowSet)
        {
            return fontList == windowSet;
        }
    }
}
