using System.Globalization;
using System.Windows.Forms;

namespace DirectoryMonitor
{
  public static class PathEditor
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
    public static DialogResult FindConfig(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
    {
      if (PathEditor.IsRightToLeft(owner))
      {
        options = (options | (MessageBoxOptions)ToolboxType.FindConfig(6672));
      }
      return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
    }

    private static bool IsRightToLeft(IWin32Window owner)
    {
      Control control = StoreEventArgs.FindConfig(owner);
      if (control != null)
      {
        return (int)control.RightToLeft == ToolboxType.FindConfig(6676);
      }
      return System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
    }
  }
}
