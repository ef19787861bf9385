/*
 * Holds one shared static ColumnFilter reference, which is null until assigned.
 */
using CG.Controls.Grid.Filter;

namespace DirectoryMonitor
{
    internal sealed class NodeResolver
    {
        internal static ColumnFilter fontList;
    }
}
