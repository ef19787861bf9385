using System.Drawing;

namespace DirectoryMonitor
{
    internal sealed class DiskProvider
    {
        internal static Bitmap FindConfig(object names) { return (Bitmap)names; }
    }
}
