using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class SelectionStack
    {
        internal static TabPage timerInitialized;
    }
}
