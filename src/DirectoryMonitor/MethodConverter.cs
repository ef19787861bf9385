namespace DirectoryMonitor
{
    internal sealed class MethodConverter
    {
        internal static string GenerateCondition(object timerInitialized)
        {
            return timerInitialized as string;
        }
    }
}
