using System.Globalization;
using System.Windows.Forms;

namespace SyroNor.DirectoryMonitor.UI.Helpers
{
  public static class MessageBoxHelper
  {
    /// <summary>
    /// Displays a message box with specified text, caption, buttons, icon,
    /// default button, and options in the specified owner window.
    /// </summary>
    /// <param name="owner">An implementation of System.Windows.Forms.IWin32Window 
    /// that will own the modal dialog box.</param>
    /// <param name="text"> A System.String that specifies the text to display.</param>
    /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
    /// <param name="buttons">One of the System.Windows.Forms.MessageBoxButtons values that specifies 
    /// which buttons to display.</param>
    /// <param name="icon">One of the System.Windows.Forms.MessageBoxIcon values that specifies 
    /// which icon to display.</param>
    /// <param name="defaultButton">One of the System.Windows.Forms.MessageBoxDefaultButton values that specifies 
    /// the default button for the message box.</param>
    /// <param name="options">One of the System.Windows.Forms.MessageBoxOptions values 
    /// that specifies which display and association options will be used for the message 
    /// box. You may pass in System.Windows.Forms.MessageBoxOptions.RightAlign and System.Windows.Forms.MessageBoxOptions.RtlReading 
    /// to alter Right-To-Left display.</param>
    /// <returns>One of the System.Windows.Forms.DialogResult values.</returns>
    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
    {
      if (MessageBoxHelper.IsRightToLeft(owner))
      {
        options = (options | MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
      }
      return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
    }

    private static bool IsRightToLeft(IWin32Window owner)
    {
      Control control = owner as Control;
      if (control != null)
      {
        return control.RightToLeft == RightToLeft.Yes;
      }
      return System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
    }
  }
}
