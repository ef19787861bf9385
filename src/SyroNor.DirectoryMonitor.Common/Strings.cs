// Texts read by the main form and dialogs under the name Strings; they are kept in the Messages resources.
namespace SyroNor.DirectoryMonitor.Common
{
    using Resources = SyroNor.DirectoryMonitor.UI.Resources;

    internal static class Strings
    {
        public static string AccessDeniedForUser()
        {
            return Resources.AccessDeniedForUser;
        }

        public static string AnErrorOccurredWhileLoadingTheEncryptionKeys
        {
            get { return Resources.AnErrorOccurredWhileLoadingTheEncryptionKeys; }
        }

        public static string ConfirmExportAll()
        {
            return Resources.ConfirmExportAll;
        }

        public static string ConfirmRemoveMonitor()
        {
            return Resources.ConfirmRemoveMonitor;
        }

        public static string ConfirmRemoveMonitors()
        {
            return Resources.ConfirmRemoveMonitors;
        }

        public static string DuplicateMonitorFailed()
        {
            return Resources.DuplicateMonitorFailed;
        }

        public static string DuplicateMonitorTitle()
        {
            return Resources.DuplicateMonitorTitle;
        }

        public static string EncryptionKeysError
        {
            get { return Resources.EncryptionKeysError; }
        }

        public static string ExceptionCrashEmail_Footer
        {
            get { return Resources.ExceptionCrashEmail_Footer; }
        }

        public static string ExceptionCrashEmail_Title
        {
            get { return Resources.ExceptionCrashEmail_Title; }
        }

        public static string ExceptionCrashReport
        {
            get { return Resources.ExceptionCrashReport; }
        }

        public static string ExceptionMessageFormat()
        {
            return Resources.ExceptionMessageFormat;
        }

        public static string ExportDialogTitle()
        {
            return Resources.ExportDialogTitle;
        }

        public static string ExportFileNameSuffix()
        {
            return Resources.ExportFileNameSuffix;
        }

        public static string ExportTitle()
        {
            return Resources.ExportTitle;
        }

        public static string FileAccessErrorTitle()
        {
            return Resources.FileAccessErrorTitle;
        }

        public static string INSTALLING_SERVICE
        {
            get { return Resources.INSTALLING_SERVICE; }
        }

        public static string MonitorErrorMessage()
        {
            return Resources.MonitorErrorMessage;
        }

        public static string MonitorErrorTitle()
        {
            return Resources.MonitorErrorTitle;
        }

        public static string MSG_SERVICE_RUNAS_ACCOUNT
        {
            get { return Resources.MSG_SERVICE_RUNAS_ACCOUNT; }
        }

        public static string MSG_SERVICE_USER
        {
            get { return Resources.MSG_SERVICE_USER; }
        }

        public static string ProductName
        {
            get { return Resources.ProductName; }
        }

        public static string RemoveMonitorTitle()
        {
            return Resources.RemoveMonitorTitle;
        }

        public static string SettingsChangedCaption
        {
            get { return Resources.SettingsChangedCaption; }
        }

        public static string SettingsChangedText
        {
            get { return Resources.SettingsChangedText; }
        }

        public static string ShortcutDescription
        {
            get { return Resources.ShortcutDescription; }
        }

        public static string SubmitBugMessage()
        {
            return Resources.SubmitBugMessage;
        }

        public static string SubmitBugTitle()
        {
            return Resources.SubmitBugTitle;
        }

        public static string ThreadExceptionTitle()
        {
            return Resources.ThreadExceptionTitle;
        }

        public static string TrialSuccessCaption
        {
            get { return Resources.TrialSuccessCaption; }
        }

        public static string TrialSuccessText
        {
            get { return Resources.TrialSuccessText; }
        }

        public static string UnauthorizedAccessQuestion()
        {
            return Resources.UnauthorizedAccessQuestion;
        }

        public static string UnexpectedErrorMessage()
        {
            return Resources.UnexpectedErrorMessage;
        }

        public static string UnhandledExceptionTitle()
        {
            return Resources.UnhandledExceptionTitle;
        }

        public static string UnlockSuccessCaption
        {
            get { return Resources.UnlockSuccessCaption; }
        }

        public static string UnlockSuccessText
        {
            get { return Resources.UnlockSuccessText; }
        }

        public static string UnobservedTaskExceptionTitle()
        {
            return Resources.UnobservedTaskExceptionTitle;
        }

        public static string WARNING
        {
            get { return Resources.WARNING; }
        }

        public static string WmiDiagnosticsConsent
        {
            get { return Resources.WmiDiagnosticsConsent; }
        }

        public static string WmiDiagnosticsConsent_Title
        {
            get { return Resources.WmiDiagnosticsConsent_Title; }
        }
    }
}
