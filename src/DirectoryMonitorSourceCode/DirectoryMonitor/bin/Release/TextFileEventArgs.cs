namespace DirectoryMonitor
{
    internal sealed class TextFileEventArgs
    {
        internal static MenuContext fontList;
    }
}
