/*
 * Holds one shared static TabPage reference, which is null until assigned.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class ToolboxResolver
    {
        internal static TabPage fontList;
    }
}
