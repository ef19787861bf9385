namespace DirectoryMonitor
{
    internal sealed class DiskHelper
    {
        internal static string FindConfig(object names, object optionsCount, object optionsPosition) { return string.Concat(names, optionsCount, optionsPosition); }
    }
}
