using CG.Controls.Grid.Filter;

namespace DirectoryMonitor
{
    internal sealed class FormToken
    {
        internal static ColumnFilter timerInitialized;
    }
}
