using System.Windows.Forms;
using SyroNor.DirectoryMonitor.Common;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// The progress of the start, shown by the splash screen (and on the taskbar, where the splash screen can).
    /// </summary>
    internal static class TaskbarProgressWrapper
    {
        internal static void SetProgress(int percentage, string message)
        {
            Splash.UpdateProgress(percentage, message);
        }

        internal static int GetProgressValue()
        {
            return Splash.ProgressPercentage;
        }

        /// <summary>Ends the progress display: the splash screen closes.</summary>
        internal static void ClearProgress()
        {
            Splash.CloseSplashScreen();
        }
    }

    internal static class GuiHelper
    {
        internal static string GetProductNameAndVersion()
        {
            return ProductInfo.ProductName + " " + Application.ProductVersion;
        }
    }
}
