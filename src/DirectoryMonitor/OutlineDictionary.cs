namespace DirectoryMonitor
{
    internal sealed class OutlineDictionary
    {
        internal static byte[] timerInitialized;
    }
}
