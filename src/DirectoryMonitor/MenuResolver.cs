namespace DirectoryMonitor
{
    internal sealed class MenuResolver
    {
        internal static decimal GenerateCondition(int timerInitialized)
        {
            return timerInitialized;
        }
    }
}
