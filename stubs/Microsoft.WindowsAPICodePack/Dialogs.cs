// Stand-in for the Windows API Code Pack's common file dialogs (the Vista COM folder picker), which can't be had here.
// Written from its callers: the Vista dialog is reported as unsupported, so callers fall back to FolderBrowserDialog;
// CommonOpenFileDialog itself shows a FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public abstract class CommonFileDialog : IDisposable
    {
        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public bool EnsurePathExists { get; set; }

        public bool EnsureValidNames { get; set; }

        public string FileName { get; protected set; }

        public abstract CommonFileDialogResult ShowDialog();

        public void Dispose()
        {
        }
    }

    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        public override CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return CommonFileDialogResult.Cancel;

                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
}
