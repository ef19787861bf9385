namespace DirectoryMonitor
{
    internal sealed class ProjectOptions
    {
        internal static string[] GenerateCondition(object timerInitialized)
        {
            return (string[])timerInitialized;
        }
    }
}
