namespace DirectoryMonitor
{
    internal sealed class StoreDesigner
    {
        internal static string GenerateCondition(string timerInitialized, string optionsSet)
        {
            return timerInitialized + optionsSet;
        }
    }
}
