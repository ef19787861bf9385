namespace DirectoryMonitor
{
    internal sealed class StoreDictionary
    {
        internal static decimal GenerateCondition(decimal timerInitialized, decimal optionsSet)
        {
            return timerInitialized * optionsSet;
        }
    }
}
