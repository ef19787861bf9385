namespace DirectoryMonitor
{
    internal sealed class ViewCollection
    {
        internal static bool GenerateCondition(string timerInitialized, string optionsSet)
        {
            return timerInitialized != optionsSet;
        }
    }
}
