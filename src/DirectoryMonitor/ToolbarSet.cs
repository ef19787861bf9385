namespace DirectoryMonitor
{
    internal sealed class ToolbarSet
    {
        internal static void GenerateCondition(ref int? timerInitialized)
        {
            timerInitialized = default(int?);
        }
    }
}
