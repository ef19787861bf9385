using ComponentStack = SyroNor.DirectoryMonitor.UI.Forms.MainForm;

namespace DirectoryMonitor
{
    internal sealed class ActivatorFactory
    {
        internal static ComponentStack FindConfig(object names) { return names as ComponentStack; }
    }
}
