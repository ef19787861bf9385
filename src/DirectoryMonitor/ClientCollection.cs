namespace DirectoryMonitor
{
    internal sealed class ClientCollection
    {
        internal static string FindConfig(object names) { return (string)names; }
    }
}
