namespace DirectoryMonitor
{
    internal sealed class StreamFactory
    {
        internal static bool GenerateCondition(decimal timerInitialized, decimal optionsSet)
        {
            return timerInitialized <= optionsSet;
        }
    }
}
