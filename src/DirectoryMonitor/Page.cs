/*
 * Holds one shared static TabControlCancelEventHandler delegate, which is null until assigned.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class Page
    {
        internal static TabControlCancelEventHandler fontList;
    }
}
