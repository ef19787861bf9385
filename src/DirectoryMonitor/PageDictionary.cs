using System;
using System.Runtime.CompilerServices;
using ConnectionDictionary = SyroNor.DirectoryMonitor.UI.Forms.PropertiesDialog;

namespace DirectoryMonitor
{
    internal sealed class PageDictionary
    {
        internal static RuntimeTypeHandle GenerateCondition()
        {
            return typeof(ConnectionDictionary).TypeHandle;
        }
    }
}
