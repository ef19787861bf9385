using System.Drawing;

namespace DirectoryMonitor
{
    internal sealed class NetworkCollection
    {
        internal static Bitmap GenerateCondition(object timerInitialized)
        {
            return (Bitmap)timerInitialized;
        }
    }
}
