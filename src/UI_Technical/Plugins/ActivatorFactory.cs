namespace DirectoryMonitor
{
    internal sealed class ActivatorFactory
    {
        internal static ComponentStack FindConfig(object names) { return names as ComponentStack; }
    }
}
