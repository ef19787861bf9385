/*
 * Allocates an ExportProvider array of the given length with all slots null, and a negative length
 * throws OverflowException.
 */
using System.ComponentModel.Composition.Hosting;

namespace DirectoryMonitor
{
    internal sealed class NodeManager
    {
        internal static ExportProvider[] DeployForm(int fontList)
        {
            return new System.ComponentModel.Composition.Hosting.ExportProvider[fontList];
        }
    }
}
