// Stand-in for the host interface of SyroNor.Core.Plugin, the maker's plug-in library, which can't be had here.
// Written from its callers: the Options dialog's Service tab (A.ServicePanel) asks its owner, the main form, for a
// message box and for the unlock dialog through IHostController.
using System.Windows.Forms;

namespace SyroNor.Core.Plugin
{
    /// <summary>The window that hosts the program's dialogs (the main form).</summary>
    public interface IHostController
    {
        /// <summary>Shows a message; with OkCancel the answer is OK or Cancel.</summary>
        DialogResult ShowMessage(bool modal, string message, string title, HostMessageType type);

        /// <summary>Shows the unlock (licence) dialog for a locked feature.</summary>
        void ShowUnlockDialog(short amount, string pluginName, UnlockOptions_Result result);
    }

    /// <summary>The locked features the unlock dialog is asked for (passed as its amount).</summary>
    public enum UnlockOptions : short
    {
        /// <summary>Running the service under a chosen account (the Service tab's lock button).</summary>
        AdminUser = 1
    }

    /// <summary>Why the unlock dialog is shown.</summary>
    public enum UnlockOptions_Result
    {
        /// <summary>The user met a locked feature.</summary>
        LockConditionMet = 0
    }
}
