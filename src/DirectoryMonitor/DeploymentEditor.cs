namespace DirectoryMonitor
{
    internal sealed class DeploymentEditor
    {
        internal static int[] FindConfig(int names) { return new int[names]; }
    }
}
