using System.Reflection;

namespace DirectoryMonitor
{
    internal sealed class OptionsScope
    {
        internal static AssemblyCompanyAttribute GenerateCondition(object timerInitialized)
        {
            return (AssemblyCompanyAttribute)timerInitialized;
        }
    }
}
