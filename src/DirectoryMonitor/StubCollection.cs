namespace DirectoryMonitor
{
    internal sealed class StubCollection
    {
        internal static string GenerateCondition(object timerInitialized, object optionsSet, object cancelPosition)
        {
            return string.Concat(timerInitialized, optionsSet, cancelPosition);
        }
    }
}
