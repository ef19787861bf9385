/*
 * Holds one shared static TreeListElementEventArgs reference, which is null until assigned.
 */
using CG.Controls.Grid.Events;

namespace DirectoryMonitor
{
    internal sealed class LineDictionary
    {
        internal static TreeListElementEventArgs fontList;
    }
}
