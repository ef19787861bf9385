namespace DirectoryMonitor
{
    internal sealed class FormSite
    {
        internal static string[] GenerateCondition(int timerInitialized)
        {
            return new string[timerInitialized];
        }
    }
}
