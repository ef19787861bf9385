namespace DirectoryMonitor
{
    internal sealed class WindowQueue
    {
        internal static int GenerateCondition(decimal timerInitialized)
        {
            return (int)timerInitialized;
        }
    }
}
