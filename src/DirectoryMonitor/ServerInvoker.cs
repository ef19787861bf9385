namespace DirectoryMonitor
{
    internal sealed class ServerInvoker
    {
        internal static void GenerateCondition(ref bool? timerInitialized)
        {
            timerInitialized = default(bool?);
        }
    }
}
