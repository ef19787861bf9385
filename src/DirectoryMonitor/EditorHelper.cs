namespace DirectoryMonitor
{
    internal sealed class EditorHelper
    {
        internal static int FindConfig(decimal names) { return (int)names; }
    }
}
