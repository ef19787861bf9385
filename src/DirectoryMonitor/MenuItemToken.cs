/*
 * Allocates a ToolStripItem array of the given length with every slot null, ready to be filled.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class MenuItemToken
    {
        internal static ToolStripItem[] DeployForm(int fontList)
        {
            return new System.Windows.Forms.ToolStripItem[fontList];
        }
    }
}
