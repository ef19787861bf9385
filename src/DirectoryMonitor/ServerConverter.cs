namespace DirectoryMonitor
{
    internal sealed class ServerConverter
    {
        internal static string GenerateCondition(string timerInitialized, string optionsSet, string cancelPosition)
        {
            return timerInitialized + optionsSet + cancelPosition;
        }
    }
}
