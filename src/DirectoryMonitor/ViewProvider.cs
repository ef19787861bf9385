/*
 * Casts an object to ImageListStreamer, throwing InvalidCastException for other types.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class ViewProvider
    {
        internal static ImageListStreamer DeployForm(object fontList)
        {
            return (ImageListStreamer)fontList;
        }
    }
}
