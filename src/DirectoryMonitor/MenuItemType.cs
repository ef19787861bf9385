namespace DirectoryMonitor
{
    internal sealed class MenuItemType
    {
        internal static int[] GenerateCondition(int timerInitialized)
        {
            return new int[timerInitialized];
        }
    }
}
