/*
 * Casts an object to a Windows Forms Control with as, returning null on a mismatch.
 */
using System.Windows.Forms;

namespace DirectoryMonitor
{
    internal sealed class FormSettings
    {
        internal static Control DeployForm(object fontList)
        {
            return fontList as System.Windows.Forms.Control;
        }
    }
}
