/*
 * Casts an object to UserControl, throwing InvalidCastException for other types while null passes
 * through.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class FunctionDesigner
    {
        internal static UserControl DeployForm(object fontList)
        {
            return (UserControl)fontList;
        }
    }
}
