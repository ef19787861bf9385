namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>The custom commands the Directory Monitor service accepts (128 to 255).</summary>
    public enum DirectoryMonitorCommands
    {
        Refresh = 129
    }
}
