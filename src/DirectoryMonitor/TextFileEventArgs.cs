/*
 * Holds one shared static MainForm reference, aliased here as MenuContext, null until assigned.
 */
using MenuContext = SyroNor.DirectoryMonitor.UI.Forms.MainForm;

namespace DirectoryMonitor
{
    internal sealed class TextFileEventArgs
    {
        internal static MenuContext fontList;
    }
}
