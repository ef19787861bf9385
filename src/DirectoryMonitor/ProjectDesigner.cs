using System.Reflection;

namespace DirectoryMonitor
{
    internal sealed class ProjectDesigner
    {
        internal static AssemblyCopyrightAttribute GenerateCondition(object timerInitialized)
        {
            return (AssemblyCopyrightAttribute)timerInitialized;
        }
    }
}
