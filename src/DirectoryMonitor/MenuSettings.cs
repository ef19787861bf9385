using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class MenuSettings
    {
        internal static LinkLabel GenerateCondition(object timerInitialized)
        {
            return timerInitialized as LinkLabel;
        }
    }
}
