using CG.Controls.Grid.Data;

namespace DirectoryMonitor
{
    internal sealed class ResourceSettings
    {
        internal static TreeListRow GenerateCondition(object timerInitialized)
        {
            return (TreeListRow)timerInitialized;
        }
    }
}
