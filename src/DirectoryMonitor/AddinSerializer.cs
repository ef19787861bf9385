namespace DirectoryMonitor
{
    internal enum AddinSerializer
    {
        Online,
        Offline,
        Warning,
        Unknown,
        Pause,
        Disabled,
        Error
    }
}
