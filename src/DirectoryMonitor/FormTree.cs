namespace DirectoryMonitor
{
    internal sealed class FormTree
    {
        internal static bool GenerateCondition(decimal timerInitialized, decimal optionsSet)
        {
            return timerInitialized > optionsSet;
        }
    }
}
