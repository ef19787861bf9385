namespace DirectoryMonitor
{
    internal sealed class StoreFactory
    {
        internal static byte[][] GenerateCondition(int timerInitialized)
        {
            return new byte[timerInitialized][];
        }
    }
}
