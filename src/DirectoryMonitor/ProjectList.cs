namespace DirectoryMonitor
{
    internal sealed class ProjectList
    {
        internal static TextFileList timerInitialized;
    }
}
