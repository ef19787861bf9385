namespace DirectoryMonitor
{
    internal sealed class MemoryStream
    {
        internal static byte[] GenerateCondition(int timerInitialized)
        {
            return new byte[timerInitialized];
        }
    }
}
