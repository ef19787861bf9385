using DeploymentList = SyroNor.DirectoryMonitor.Splash;

namespace DirectoryMonitor
{
    internal sealed class AddinResolver
    {
        internal static DeploymentList timerInitialized;
    }
}
