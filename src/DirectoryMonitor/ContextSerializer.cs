using CG.Controls.Grid.Events;

namespace DirectoryMonitor
{
    internal sealed class ContextSerializer
    {
        internal static TreeListElementEventArgs timerInitialized;
    }
}
