namespace DirectoryMonitor
{
    internal sealed class DeviceManager
    {
        internal static object[] FindConfig(int names) { return new object[names]; }
    }
}
