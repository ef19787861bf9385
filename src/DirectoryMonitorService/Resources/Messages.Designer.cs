namespace SyroNor.DirectoryMonitor.UI
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyroNor.Applications.DirectoryMonitor.Resources.Messages", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap about
        {
            get
            {
                object obj = ResourceManager.GetObject("about", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ABOUT_BOX_ABOUT
        {
            get
            {
                return ResourceManager.GetString("ABOUT_BOX_ABOUT", resourceCulture);
            }
        }

        internal static string ABOUT_BOX_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("ABOUT_BOX_DESCRIPTION", resourceCulture);
            }
        }

        internal static string ABOUT_BOX_VERSION
        {
            get
            {
                return ResourceManager.GetString("ABOUT_BOX_VERSION", resourceCulture);
            }
        }

        internal static string ABOUT_PROJECT_PAGE
        {
            get
            {
                return ResourceManager.GetString("ABOUT_PROJECT_PAGE", resourceCulture);
            }
        }

        internal static string ACCESS_FILES
        {
            get
            {
                return ResourceManager.GetString("ACCESS_FILES", resourceCulture);
            }
        }

        internal static string AccessDeniedForUser
        {
            get
            {
                return ResourceManager.GetString("AccessDeniedForUser", resourceCulture);
            }
        }

        internal static string ACCESSED_FILES
        {
            get
            {
                return ResourceManager.GetString("ACCESSED_FILES", resourceCulture);
            }
        }

        internal static string ADMIN
        {
            get
            {
                return ResourceManager.GetString("ADMIN", resourceCulture);
            }
        }

        internal static string Administrator
        {
            get
            {
                return ResourceManager.GetString("Administrator", resourceCulture);
            }
        }

        internal static string AnErrorOccurredWhileLoadingTheEncryptionKeys
        {
            get
            {
                return ResourceManager.GetString("AnErrorOccurredWhileLoadingTheEncryptionKeys", resourceCulture);
            }
        }

        internal static string APP_NAME
        {
            get
            {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }

        internal static string ArchivedAsDeleted
        {
            get
            {
                return ResourceManager.GetString("ArchivedAsDeleted", resourceCulture);
            }
        }

        internal static string ArchivedAsPrinted
        {
            get
            {
                return ResourceManager.GetString("ArchivedAsPrinted", resourceCulture);
            }
        }

        internal static string ArchivedAsRead
        {
            get
            {
                return ResourceManager.GetString("ArchivedAsRead", resourceCulture);
            }
        }

        internal static string ArchivedAsSaved
        {
            get
            {
                return ResourceManager.GetString("ArchivedAsSaved", resourceCulture);
            }
        }

        internal static string ArchivedAsSecurityDescriptorChanged
        {
            get
            {
                return ResourceManager.GetString("ArchivedAsSecurityDescriptorChanged", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap arrow_down_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_down_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_up_green
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow_up_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Balloon_MonitorEnabled
        {
            get
            {
                return ResourceManager.GetString("Balloon_MonitorEnabled", resourceCulture);
            }
        }

        internal static string Balloon_Title
        {
            get
            {
                return ResourceManager.GetString("Balloon_Title", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap blank
        {
            get
            {
                object obj = ResourceManager.GetObject("blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bug_mail
        {
            get
            {
                object obj = ResourceManager.GetObject("bug_mail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CHANGED_FILES
        {
            get
            {
                return ResourceManager.GetString("CHANGED_FILES", resourceCulture);
            }
        }

        internal static string CHECKING_DIRECTORIES
        {
            get
            {
                return ResourceManager.GetString("CHECKING_DIRECTORIES", resourceCulture);
            }
        }

        internal static string CheckingForUpdates
        {
            get
            {
                return ResourceManager.GetString("CheckingForUpdates", resourceCulture);
            }
        }

        internal static string CLOSE_SERVICE_CONSOLE
        {
            get
            {
                return ResourceManager.GetString("CLOSE_SERVICE_CONSOLE", resourceCulture);
            }
        }

        internal static string Computer
        {
            get
            {
                return ResourceManager.GetString("Computer", resourceCulture);
            }
        }

        internal static string CONFIGURATION_ERROR
        {
            get
            {
                return ResourceManager.GetString("CONFIGURATION_ERROR", resourceCulture);
            }
        }

        internal static string CONFIRM
        {
            get
            {
                return ResourceManager.GetString("CONFIRM", resourceCulture);
            }
        }

        internal static string ConfirmExportAll
        {
            get
            {
                return ResourceManager.GetString("ConfirmExportAll", resourceCulture);
            }
        }

        internal static string ConfirmRemoveMonitor
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemoveMonitor", resourceCulture);
            }
        }

        internal static string ConfirmRemoveMonitors
        {
            get
            {
                return ResourceManager.GetString("ConfirmRemoveMonitors", resourceCulture);
            }
        }

        internal static string Connecting
        {
            get
            {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }

        internal static string CONTINUE_SERVICE
        {
            get
            {
                return ResourceManager.GetString("CONTINUE_SERVICE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy
        {
            get
            {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut
        {
            get
            {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DATABASE_FILE_KEY_NAME
        {
            get
            {
                return ResourceManager.GetString("DATABASE_FILE_KEY_NAME", resourceCulture);
            }
        }

        internal static string DATABASE_FILE_KEY_PATH
        {
            get
            {
                return ResourceManager.GetString("DATABASE_FILE_KEY_PATH", resourceCulture);
            }
        }

        internal static string DEACTIVATE
        {
            get
            {
                return ResourceManager.GetString("DEACTIVATE", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap debug
        {
            get
            {
                object obj = ResourceManager.GetObject("debug", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DELETED
        {
            get
            {
                return ResourceManager.GetString("DELETED", resourceCulture);
            }
        }

        internal static string DELETED_FILES
        {
            get
            {
                return ResourceManager.GetString("DELETED_FILES", resourceCulture);
            }
        }

        internal static string DeleteEvent
        {
            get
            {
                return ResourceManager.GetString("DeleteEvent", resourceCulture);
            }
        }

        internal static string DeleteEventCaption
        {
            get
            {
                return ResourceManager.GetString("DeleteEventCaption", resourceCulture);
            }
        }

        internal static string DELETIONS
        {
            get
            {
                return ResourceManager.GetString("DELETIONS", resourceCulture);
            }
        }

        internal static string DIRECTORY_AVAILABLE
        {
            get
            {
                return ResourceManager.GetString("DIRECTORY_AVAILABLE", resourceCulture);
            }
        }

        internal static string DIRECTORY_MONITOR_SETTING_FILE_TYPE_KEY
        {
            get
            {
                return ResourceManager.GetString("DIRECTORY_MONITOR_SETTING_FILE_TYPE_KEY", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap disk_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("disk_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DuplicateMonitorFailed
        {
            get
            {
                return ResourceManager.GetString("DuplicateMonitorFailed", resourceCulture);
            }
        }

        internal static string DuplicateMonitorTitle
        {
            get
            {
                return ResourceManager.GetString("DuplicateMonitorTitle", resourceCulture);
            }
        }

        internal static string DuringLastMinute
        {
            get
            {
                return ResourceManager.GetString("DuringLastMinute", resourceCulture);
            }
        }

        internal static string EncryptionKeysError
        {
            get
            {
                return ResourceManager.GetString("EncryptionKeysError", resourceCulture);
            }
        }

        internal static string ERROR
        {
            get
            {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }

        internal static string Error_Caption
        {
            get
            {
                return ResourceManager.GetString("Error_Caption", resourceCulture);
            }
        }

        internal static string ERROR_CLEAR_LOG
        {
            get
            {
                return ResourceManager.GetString("ERROR_CLEAR_LOG", resourceCulture);
            }
        }

        internal static string ERROR_CONFIGURE_SERVICE
        {
            get
            {
                return ResourceManager.GetString("ERROR_CONFIGURE_SERVICE", resourceCulture);
            }
        }

        internal static string ERROR_EMAIL
        {
            get
            {
                return ResourceManager.GetString("ERROR_EMAIL", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap error_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("error_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ERROR_INSUFFICIENT_ACCESS
        {
            get
            {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_ACCESS", resourceCulture);
            }
        }

        internal static string ERROR_INVALID_EMAIL
        {
            get
            {
                return ResourceManager.GetString("ERROR_INVALID_EMAIL", resourceCulture);
            }
        }

        internal static string Error_LoadingMonitors
        {
            get
            {
                return ResourceManager.GetString("Error_LoadingMonitors", resourceCulture);
            }
        }

        internal static string Error_ServiceCaption
        {
            get
            {
                return ResourceManager.GetString("Error_ServiceCaption", resourceCulture);
            }
        }

        internal static string Error_ServiceLogon
        {
            get
            {
                return ResourceManager.GetString("Error_ServiceLogon", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap error_status
        {
            get
            {
                object obj = ResourceManager.GetObject("error_status", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ExceptionCrashEmail_Footer
        {
            get
            {
                return ResourceManager.GetString("ExceptionCrashEmail_Footer", resourceCulture);
            }
        }

        internal static string ExceptionCrashEmail_Title
        {
            get
            {
                return ResourceManager.GetString("ExceptionCrashEmail_Title", resourceCulture);
            }
        }

        internal static string ExceptionCrashReport
        {
            get
            {
                return ResourceManager.GetString("ExceptionCrashReport", resourceCulture);
            }
        }

        internal static string ExceptionMessageFormat
        {
            get
            {
                return ResourceManager.GetString("ExceptionMessageFormat", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap export
        {
            get
            {
                object obj = ResourceManager.GetObject("export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EXPORT_DIRECTORIES
        {
            get
            {
                return ResourceManager.GetString("EXPORT_DIRECTORIES", resourceCulture);
            }
        }

        internal static string ExportDialogTitle
        {
            get
            {
                return ResourceManager.GetString("ExportDialogTitle", resourceCulture);
            }
        }

        internal static string ExportFileNameSuffix
        {
            get
            {
                return ResourceManager.GetString("ExportFileNameSuffix", resourceCulture);
            }
        }

        internal static string ExportTitle
        {
            get
            {
                return ResourceManager.GetString("ExportTitle", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap file_backup
        {
            get
            {
                object obj = ResourceManager.GetObject("file_backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_restore
        {
            get
            {
                object obj = ResourceManager.GetObject("file_restore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string FileAccessErrorTitle
        {
            get
            {
                return ResourceManager.GetString("FileAccessErrorTitle", resourceCulture);
            }
        }

        internal static string Finishing
        {
            get
            {
                return ResourceManager.GetString("Finishing", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folder
        {
            get
            {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_add
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_delete
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_edit
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_refresh
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_view
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_view_big
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_view_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folders
        {
            get
            {
                object obj = ResourceManager.GetObject("folders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_pause
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_run
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_stop
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gear_warning
        {
            get
            {
                object obj = ResourceManager.GetObject("gear_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string GRID_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("GRID_DESCRIPTION", resourceCulture);
            }
        }

        internal static string GRID_DETECT_USERS
        {
            get
            {
                return ResourceManager.GetString("GRID_DETECT_USERS", resourceCulture);
            }
        }

        internal static string Grid_Directories
        {
            get
            {
                return ResourceManager.GetString("Grid_Directories", resourceCulture);
            }
        }

        internal static string GRID_DIRECTORY
        {
            get
            {
                return ResourceManager.GetString("GRID_DIRECTORY", resourceCulture);
            }
        }

        internal static string GRID_EVENTS
        {
            get
            {
                return ResourceManager.GetString("GRID_EVENTS", resourceCulture);
            }
        }

        internal static string GRID_EXCLUDE_PATTERNS
        {
            get
            {
                return ResourceManager.GetString("GRID_EXCLUDE_PATTERNS", resourceCulture);
            }
        }

        internal static string Grid_Files
        {
            get
            {
                return ResourceManager.GetString("Grid_Files", resourceCulture);
            }
        }

        internal static string Grid_FilesAndDirectories
        {
            get
            {
                return ResourceManager.GetString("Grid_FilesAndDirectories", resourceCulture);
            }
        }

        internal static string GRID_INCLUDE_PATTERNS
        {
            get
            {
                return ResourceManager.GetString("GRID_INCLUDE_PATTERNS", resourceCulture);
            }
        }

        internal static string GRID_PROPERTIES
        {
            get
            {
                return ResourceManager.GetString("GRID_PROPERTIES", resourceCulture);
            }
        }

        internal static string GRID_SHARED
        {
            get
            {
                return ResourceManager.GetString("GRID_SHARED", resourceCulture);
            }
        }

        internal static string GRID_SNAPSHOTS
        {
            get
            {
                return ResourceManager.GetString("GRID_SNAPSHOTS", resourceCulture);
            }
        }

        internal static string GRID_SUBDIRECTORIES
        {
            get
            {
                return ResourceManager.GetString("GRID_SUBDIRECTORIES", resourceCulture);
            }
        }

        internal static string GRID_TYPES
        {
            get
            {
                return ResourceManager.GetString("GRID_TYPES", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap help2
        {
            get
            {
                object obj = ResourceManager.GetObject("help2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ICON_CHANGE_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("ICON_CHANGE_EXCEPTION", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap imgAutoStart
        {
            get
            {
                object obj = ResourceManager.GetObject("imgAutoStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgCopy
        {
            get
            {
                object obj = ResourceManager.GetObject("imgCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgDelete
        {
            get
            {
                object obj = ResourceManager.GetObject("imgDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgEdit
        {
            get
            {
                object obj = ResourceManager.GetObject("imgEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgErrorFolder
        {
            get
            {
                object obj = ResourceManager.GetObject("imgErrorFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgErrorFolders
        {
            get
            {
                object obj = ResourceManager.GetObject("imgErrorFolders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgGear
        {
            get
            {
                object obj = ResourceManager.GetObject("imgGear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgImport
        {
            get
            {
                object obj = ResourceManager.GetObject("imgImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgInfo
        {
            get
            {
                object obj = ResourceManager.GetObject("imgInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgOpen
        {
            get
            {
                object obj = ResourceManager.GetObject("imgOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgOptions
        {
            get
            {
                object obj = ResourceManager.GetObject("imgOptions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgRefresh
        {
            get
            {
                object obj = ResourceManager.GetObject("imgRefresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgRemove
        {
            get
            {
                object obj = ResourceManager.GetObject("imgRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgRocket
        {
            get
            {
                object obj = ResourceManager.GetObject("imgRocket", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgRun
        {
            get
            {
                object obj = ResourceManager.GetObject("imgRun", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgStart
        {
            get
            {
                object obj = ResourceManager.GetObject("imgStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgStartup
        {
            get
            {
                object obj = ResourceManager.GetObject("imgStartup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgStop
        {
            get
            {
                object obj = ResourceManager.GetObject("imgStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgTable
        {
            get
            {
                object obj = ResourceManager.GetObject("imgTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgTrayStart
        {
            get
            {
                object obj = ResourceManager.GetObject("imgTrayStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgTrayStop
        {
            get
            {
                object obj = ResourceManager.GetObject("imgTrayStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgVariablesMultiselect
        {
            get
            {
                object obj = ResourceManager.GetObject("imgVariablesMultiselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgWarningTableLarge
        {
            get
            {
                object obj = ResourceManager.GetObject("imgWarningTableLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import
        {
            get
            {
                object obj = ResourceManager.GetObject("import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string INFORMATION
        {
            get
            {
                return ResourceManager.GetString("INFORMATION", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap information_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("information_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Init_CheckingForUpdates
        {
            get
            {
                return ResourceManager.GetString("Init_CheckingForUpdates", resourceCulture);
            }
        }

        internal static string Init_LoadingMonitor
        {
            get
            {
                return ResourceManager.GetString("Init_LoadingMonitor", resourceCulture);
            }
        }

        internal static string Init_LoadingPlugin
        {
            get
            {
                return ResourceManager.GetString("Init_LoadingPlugin", resourceCulture);
            }
        }

        internal static string Init_LoadingPluginUI
        {
            get
            {
                return ResourceManager.GetString("Init_LoadingPluginUI", resourceCulture);
            }
        }

        internal static string Init_MonitorsEnabledN
        {
            get
            {
                return ResourceManager.GetString("Init_MonitorsEnabledN", resourceCulture);
            }
        }

        internal static string Init_NoMonitors
        {
            get
            {
                return ResourceManager.GetString("Init_NoMonitors", resourceCulture);
            }
        }

        internal static string Initializing
        {
            get
            {
                return ResourceManager.GetString("Initializing", resourceCulture);
            }
        }

        internal static string INSTALLING_SERVICE
        {
            get
            {
                return ResourceManager.GetString("INSTALLING_SERVICE", resourceCulture);
            }
        }

        internal static string InternalError
        {
            get
            {
                return ResourceManager.GetString("InternalError", resourceCulture);
            }
        }

        internal static string InternalErrorNeedSupport
        {
            get
            {
                return ResourceManager.GetString("InternalErrorNeedSupport", resourceCulture);
            }
        }

        internal static string INVALID_USERNAME_OR_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("INVALID_USERNAME_OR_PASSWORD", resourceCulture);
            }
        }

        internal static string LatestVersionAlreadyInstalled
        {
            get
            {
                return ResourceManager.GetString("LatestVersionAlreadyInstalled", resourceCulture);
            }
        }

        internal static string LAUNCH
        {
            get
            {
                return ResourceManager.GetString("LAUNCH", resourceCulture);
            }
        }

        internal static string LAUNCHER
        {
            get
            {
                return ResourceManager.GetString("LAUNCHER", resourceCulture);
            }
        }

        internal static string LIC_VALID
        {
            get
            {
                return ResourceManager.GetString("LIC_VALID", resourceCulture);
            }
        }

        internal static string License
        {
            get
            {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }

        internal static string LicenseVerificationErrorFormat
        {
            get
            {
                return ResourceManager.GetString("LicenseVerificationErrorFormat", resourceCulture);
            }
        }

        internal static string LicenseVerificationFailed
        {
            get
            {
                return ResourceManager.GetString("LicenseVerificationFailed", resourceCulture);
            }
        }

        internal static string LOADING
        {
            get
            {
                return ResourceManager.GetString("LOADING", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap lock_delete
        {
            get
            {
                object obj = ResourceManager.GetObject("lock_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lock_open
        {
            get
            {
                object obj = ResourceManager.GetObject("lock_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LOG_LOADING
        {
            get
            {
                return ResourceManager.GetString("LOG_LOADING", resourceCulture);
            }
        }

        internal static string LOG_LOADING_TOO_LONG
        {
            get
            {
                return ResourceManager.GetString("LOG_LOADING_TOO_LONG", resourceCulture);
            }
        }

        internal static string Log_Truncated
        {
            get
            {
                return ResourceManager.GetString("Log_Truncated", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap media_pause
        {
            get
            {
                object obj = ResourceManager.GetObject("media_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap media_play_green
        {
            get
            {
                object obj = ResourceManager.GetObject("media_play_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string MODIFICATIONS
        {
            get
            {
                return ResourceManager.GetString("MODIFICATIONS", resourceCulture);
            }
        }

        internal static string MODIFIED
        {
            get
            {
                return ResourceManager.GetString("MODIFIED", resourceCulture);
            }
        }

        internal static string Monitor
        {
            get
            {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }

        internal static string MonitorErrorMessage
        {
            get
            {
                return ResourceManager.GetString("MonitorErrorMessage", resourceCulture);
            }
        }

        internal static string MonitorErrorTitle
        {
            get
            {
                return ResourceManager.GetString("MonitorErrorTitle", resourceCulture);
            }
        }

        internal static string MONITORING_DIRECTORIES_PLURAL
        {
            get
            {
                return ResourceManager.GetString("MONITORING_DIRECTORIES_PLURAL", resourceCulture);
            }
        }

        internal static string MONITORING_DIRECTORIES_SINGLE
        {
            get
            {
                return ResourceManager.GetString("MONITORING_DIRECTORIES_SINGLE", resourceCulture);
            }
        }

        internal static string MonitorPlural_FormatString
        {
            get
            {
                return ResourceManager.GetString("MonitorPlural_FormatString", resourceCulture);
            }
        }

        internal static string MonitorSingular_FormatString
        {
            get
            {
                return ResourceManager.GetString("MonitorSingular_FormatString", resourceCulture);
            }
        }

        internal static string MSG_ACCESSED_FILES
        {
            get
            {
                return ResourceManager.GetString("MSG_ACCESSED_FILES", resourceCulture);
            }
        }

        internal static string MSG_ACTIVATE_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_ACTIVATE_ERROR", resourceCulture);
            }
        }

        internal static string MSG_ALREADY_RUNNING
        {
            get
            {
                return ResourceManager.GetString("MSG_ALREADY_RUNNING", resourceCulture);
            }
        }

        internal static string MSG_CHANGED_FILES
        {
            get
            {
                return ResourceManager.GetString("MSG_CHANGED_FILES", resourceCulture);
            }
        }

        internal static string MSG_CONFIRM_DEACTIVATE
        {
            get
            {
                return ResourceManager.GetString("MSG_CONFIRM_DEACTIVATE", resourceCulture);
            }
        }

        internal static string MSG_CONFIRM_REMOVE
        {
            get
            {
                return ResourceManager.GetString("MSG_CONFIRM_REMOVE", resourceCulture);
            }
        }

        internal static string MSG_CONFIRM_REMOVE_MULTIPLE
        {
            get
            {
                return ResourceManager.GetString("MSG_CONFIRM_REMOVE_MULTIPLE", resourceCulture);
            }
        }

        internal static string MSG_DELETED_FILES
        {
            get
            {
                return ResourceManager.GetString("MSG_DELETED_FILES", resourceCulture);
            }
        }

        internal static string MSG_DIRECTORY_AVAILABLE
        {
            get
            {
                return ResourceManager.GetString("MSG_DIRECTORY_AVAILABLE", resourceCulture);
            }
        }

        internal static string MSG_EXPORT
        {
            get
            {
                return ResourceManager.GetString("MSG_EXPORT", resourceCulture);
            }
        }

        internal static string MSG_FEATURE_UAC
        {
            get
            {
                return ResourceManager.GetString("MSG_FEATURE_UAC", resourceCulture);
            }
        }

        internal static string MSG_GLOBAL_FILTERS
        {
            get
            {
                return ResourceManager.GetString("MSG_GLOBAL_FILTERS", resourceCulture);
            }
        }

        internal static string MSG_INVALID_CREDENTIALS
        {
            get
            {
                return ResourceManager.GetString("MSG_INVALID_CREDENTIALS", resourceCulture);
            }
        }

        internal static string MSG_LAST_ACCESS_ENABLED
        {
            get
            {
                return ResourceManager.GetString("MSG_LAST_ACCESS_ENABLED", resourceCulture);
            }
        }

        internal static string MSG_LICENSE_ACTIVATION_FAILED
        {
            get
            {
                return ResourceManager.GetString("MSG_LICENSE_ACTIVATION_FAILED", resourceCulture);
            }
        }

        internal static string MSG_LICENSE_DEACTIVATED
        {
            get
            {
                return ResourceManager.GetString("MSG_LICENSE_DEACTIVATED", resourceCulture);
            }
        }

        internal static string MSG_LICENSE_EVALUATION_EXPIRED
        {
            get
            {
                return ResourceManager.GetString("MSG_LICENSE_EVALUATION_EXPIRED", resourceCulture);
            }
        }

        internal static string MSG_LICENSE_GENERAL_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_LICENSE_GENERAL_ERROR", resourceCulture);
            }
        }

        internal static string MSG_LICENSE_INVALID
        {
            get
            {
                return ResourceManager.GetString("MSG_LICENSE_INVALID", resourceCulture);
            }
        }

        internal static string MSG_LOADING_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_LOADING_ERROR", resourceCulture);
            }
        }

        internal static string MSG_LOG_LOADING
        {
            get
            {
                return ResourceManager.GetString("MSG_LOG_LOADING", resourceCulture);
            }
        }

        internal static string MSG_LOG_LOADING_TOO_LONG
        {
            get
            {
                return ResourceManager.GetString("MSG_LOG_LOADING_TOO_LONG", resourceCulture);
            }
        }

        internal static string MSG_MUST_PROVIDE_DIRECTORY
        {
            get
            {
                return ResourceManager.GetString("MSG_MUST_PROVIDE_DIRECTORY", resourceCulture);
            }
        }

        internal static string MSG_NEW_FILES
        {
            get
            {
                return ResourceManager.GetString("MSG_NEW_FILES", resourceCulture);
            }
        }

        internal static string MSG_NO_UPDATES
        {
            get
            {
                return ResourceManager.GetString("MSG_NO_UPDATES", resourceCulture);
            }
        }

        internal static string MSG_PENDING_NOTIFICATIONS
        {
            get
            {
                return ResourceManager.GetString("MSG_PENDING_NOTIFICATIONS", resourceCulture);
            }
        }

        internal static string MSG_PLEASE_UPDATE
        {
            get
            {
                return ResourceManager.GetString("MSG_PLEASE_UPDATE", resourceCulture);
            }
        }

        internal static string MSG_PLUGIN_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_PLUGIN_ERROR", resourceCulture);
            }
        }

        internal static string MSG_PLUGIN_LOADING_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_PLUGIN_LOADING_ERROR", resourceCulture);
            }
        }

        internal static string MSG_RENAMED_FILES
        {
            get
            {
                return ResourceManager.GetString("MSG_RENAMED_FILES", resourceCulture);
            }
        }

        internal static string MSG_REPORT_BUG
        {
            get
            {
                return ResourceManager.GetString("MSG_REPORT_BUG", resourceCulture);
            }
        }

        internal static string MSG_REQUEST_TRIAL_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_REQUEST_TRIAL_ERROR", resourceCulture);
            }
        }

        internal static string MSG_SERVICE_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_SERVICE_ERROR", resourceCulture);
            }
        }

        internal static string MSG_SERVICE_LOGON_ERROR
        {
            get
            {
                return ResourceManager.GetString("MSG_SERVICE_LOGON_ERROR", resourceCulture);
            }
        }

        internal static string MSG_SERVICE_RUNAS_ACCOUNT
        {
            get
            {
                return ResourceManager.GetString("MSG_SERVICE_RUNAS_ACCOUNT", resourceCulture);
            }
        }

        internal static string MSG_SERVICE_USER
        {
            get
            {
                return ResourceManager.GetString("MSG_SERVICE_USER", resourceCulture);
            }
        }

        internal static string MSG_START_TRIAL
        {
            get
            {
                return ResourceManager.GetString("MSG_START_TRIAL", resourceCulture);
            }
        }

        internal static string MSG_TRIAL_DAYS_REMAINING
        {
            get
            {
                return ResourceManager.GetString("MSG_TRIAL_DAYS_REMAINING", resourceCulture);
            }
        }

        internal static string MSG_TRUNCATE_LOG
        {
            get
            {
                return ResourceManager.GetString("MSG_TRUNCATE_LOG", resourceCulture);
            }
        }

        internal static string MSG_USER_DETECTION_ENABLED
        {
            get
            {
                return ResourceManager.GetString("MSG_USER_DETECTION_ENABLED", resourceCulture);
            }
        }

        internal static string MSG_WMI_DIAG
        {
            get
            {
                return ResourceManager.GetString("MSG_WMI_DIAG", resourceCulture);
            }
        }

        internal static string NEW
        {
            get
            {
                return ResourceManager.GetString("NEW", resourceCulture);
            }
        }

        internal static string NEW_FILES
        {
            get
            {
                return ResourceManager.GetString("NEW_FILES", resourceCulture);
            }
        }

        internal static string NEW_VERSION
        {
            get
            {
                return ResourceManager.GetString("NEW_VERSION", resourceCulture);
            }
        }

        internal static string NO_DIRECTORIES
        {
            get
            {
                return ResourceManager.GetString("NO_DIRECTORIES", resourceCulture);
            }
        }

        internal static string NO_UPDATES
        {
            get
            {
                return ResourceManager.GetString("NO_UPDATES", resourceCulture);
            }
        }

        internal static string NONE
        {
            get
            {
                return ResourceManager.GetString("NONE", resourceCulture);
            }
        }

        internal static string NOT_INSTALLED
        {
            get
            {
                return ResourceManager.GetString("NOT_INSTALLED", resourceCulture);
            }
        }

        internal static string ONLY_OFFLINE_DIRECTORIES
        {
            get
            {
                return ResourceManager.GetString("ONLY_OFFLINE_DIRECTORIES", resourceCulture);
            }
        }

        internal static string Path
        {
            get
            {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }

        internal static string PATH_TOO_LONG
        {
            get
            {
                return ResourceManager.GetString("PATH_TOO_LONG", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Paused
        {
            get
            {
                object obj = ResourceManager.GetObject("PausedIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PAUSED
        {
            get
            {
                return ResourceManager.GetString("PAUSED", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap paypal
        {
            get
            {
                object obj = ResourceManager.GetObject("paypal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PLUGIN_ERROR
        {
            get
            {
                return ResourceManager.GetString("PLUGIN_ERROR", resourceCulture);
            }
        }

        internal static string PluginErrorDetailsTitle
        {
            get
            {
                return ResourceManager.GetString("PluginErrorDetailsTitle", resourceCulture);
            }
        }

        internal static string PluginFormattedMessage
        {
            get
            {
                return ResourceManager.GetString("PluginFormattedMessage", resourceCulture);
            }
        }

        internal static string PrintEvent
        {
            get
            {
                return ResourceManager.GetString("PrintEvent", resourceCulture);
            }
        }

        internal static string PrintEventCaption
        {
            get
            {
                return ResourceManager.GetString("PrintEventCaption", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ProductIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ProductIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ProductName
        {
            get
            {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }

        internal static string ReadEvent
        {
            get
            {
                return ResourceManager.GetString("ReadEvent", resourceCulture);
            }
        }

        internal static string REGISTERED_TO
        {
            get
            {
                return ResourceManager.GetString("REGISTERED_TO", resourceCulture);
            }
        }

        internal static string REGISTERED_TO_WITH_EXPIRY
        {
            get
            {
                return ResourceManager.GetString("REGISTERED_TO_WITH_EXPIRY", resourceCulture);
            }
        }

        internal static string RemainingDays
        {
            get
            {
                return ResourceManager.GetString("RemainingDays", resourceCulture);
            }
        }

        internal static string REMOVED
        {
            get
            {
                return ResourceManager.GetString("REMOVED", resourceCulture);
            }
        }

        internal static string RemoveMonitorTitle
        {
            get
            {
                return ResourceManager.GetString("RemoveMonitorTitle", resourceCulture);
            }
        }

        internal static string RENAMED
        {
            get
            {
                return ResourceManager.GetString("RENAMED", resourceCulture);
            }
        }

        internal static string RENAMED_FILES
        {
            get
            {
                return ResourceManager.GetString("RENAMED_FILES", resourceCulture);
            }
        }

        internal static string RENAMES
        {
            get
            {
                return ResourceManager.GetString("RENAMES", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap replace
        {
            get
            {
                object obj = ResourceManager.GetObject("replace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string REQUIRED
        {
            get
            {
                return ResourceManager.GetString("REQUIRED", resourceCulture);
            }
        }

        internal static string RUNNING
        {
            get
            {
                return ResourceManager.GetString("RUNNING", resourceCulture);
            }
        }

        internal static string SAVE_LOG
        {
            get
            {
                return ResourceManager.GetString("SAVE_LOG", resourceCulture);
            }
        }

        internal static string SaveEvent
        {
            get
            {
                return ResourceManager.GetString("SaveEvent", resourceCulture);
            }
        }

        internal static string SaveEventCaption
        {
            get
            {
                return ResourceManager.GetString("SaveEventCaption", resourceCulture);
            }
        }

        internal static string SecurityEvent
        {
            get
            {
                return ResourceManager.GetString("SecurityEvent", resourceCulture);
            }
        }

        internal static string SecurityEventCaption
        {
            get
            {
                return ResourceManager.GetString("SecurityEventCaption", resourceCulture);
            }
        }

        internal static string SettingsChangedCaption
        {
            get
            {
                return ResourceManager.GetString("SettingsChangedCaption", resourceCulture);
            }
        }

        internal static string SettingsChangedText
        {
            get
            {
                return ResourceManager.GetString("SettingsChangedText", resourceCulture);
            }
        }

        internal static string SHELL_COMMAND_KEY_NAME
        {
            get
            {
                return ResourceManager.GetString("SHELL_COMMAND_KEY_NAME", resourceCulture);
            }
        }

        internal static string SHELL_COMMAND_MENU
        {
            get
            {
                return ResourceManager.GetString("SHELL_COMMAND_MENU", resourceCulture);
            }
        }

        internal static string SHELL_CONTEXT_MENU
        {
            get
            {
                return ResourceManager.GetString("SHELL_CONTEXT_MENU", resourceCulture);
            }
        }

        internal static string SHELL_CONTEXT_MENU_KEY_PATH
        {
            get
            {
                return ResourceManager.GetString("SHELL_CONTEXT_MENU_KEY_PATH", resourceCulture);
            }
        }

        internal static string ShortcutDescription
        {
            get
            {
                return ResourceManager.GetString("ShortcutDescription", resourceCulture);
            }
        }

        internal static string Source
        {
            get
            {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }

        internal static string SPLASH_COMPLETE
        {
            get
            {
                return ResourceManager.GetString("SPLASH_COMPLETE", resourceCulture);
            }
        }

        internal static string SPLASH_CONFIG
        {
            get
            {
                return ResourceManager.GetString("SPLASH_CONFIG", resourceCulture);
            }
        }

        internal static string SPLASH_INIT
        {
            get
            {
                return ResourceManager.GetString("SPLASH_INIT", resourceCulture);
            }
        }

        internal static string SPLASH_LOADING
        {
            get
            {
                return ResourceManager.GetString("SPLASH_LOADING", resourceCulture);
            }
        }

        internal static string SPLASH_MONITOR
        {
            get
            {
                return ResourceManager.GetString("SPLASH_MONITOR", resourceCulture);
            }
        }

        internal static string SPLASH_PLUGINS
        {
            get
            {
                return ResourceManager.GetString("SPLASH_PLUGINS", resourceCulture);
            }
        }

        internal static string SPLASH_SERVICE
        {
            get
            {
                return ResourceManager.GetString("SPLASH_SERVICE", resourceCulture);
            }
        }

        internal static string SPLASH_START
        {
            get
            {
                return ResourceManager.GetString("SPLASH_START", resourceCulture);
            }
        }

        internal static string SPLASH_TITLE
        {
            get
            {
                return ResourceManager.GetString("SPLASH_TITLE", resourceCulture);
            }
        }

        internal static string SPLASH_TRIAL
        {
            get
            {
                return ResourceManager.GetString("SPLASH_TRIAL", resourceCulture);
            }
        }

        internal static string SPLASH_UPDATES
        {
            get
            {
                return ResourceManager.GetString("SPLASH_UPDATES", resourceCulture);
            }
        }

        internal static string SPLASH_VIEW
        {
            get
            {
                return ResourceManager.GetString("SPLASH_VIEW", resourceCulture);
            }
        }

        internal static string START_SERVICE
        {
            get
            {
                return ResourceManager.GetString("START_SERVICE", resourceCulture);
            }
        }

        internal static string Starting
        {
            get
            {
                return ResourceManager.GetString("STARTING", resourceCulture);
            }
        }

        internal static string STARTING
        {
            get
            {
                return ResourceManager.GetString("STARTING", resourceCulture);
            }
        }

        internal static string Status_CheckingMonitors
        {
            get
            {
                return ResourceManager.GetString("Status_CheckingMonitors", resourceCulture);
            }
        }

        internal static string STATUS_SERVICE_PAUSED
        {
            get
            {
                return ResourceManager.GetString("STATUS_SERVICE_PAUSED", resourceCulture);
            }
        }

        internal static string STATUS_SERVICE_RUNNING
        {
            get
            {
                return ResourceManager.GetString("STATUS_SERVICE_RUNNING", resourceCulture);
            }
        }

        internal static string STATUS_SERVICE_STOPPED
        {
            get
            {
                return ResourceManager.GetString("STATUS_SERVICE_STOPPED", resourceCulture);
            }
        }

        internal static string STATUS_SERVICE_WARNING
        {
            get
            {
                return ResourceManager.GetString("STATUS_SERVICE_WARNING", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap stop
        {
            get
            {
                object obj = ResourceManager.GetObject("stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("StopIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string STOP_SERVICE
        {
            get
            {
                return ResourceManager.GetString("STOP_SERVICE", resourceCulture);
            }
        }

        internal static string STOPPED
        {
            get
            {
                return ResourceManager.GetString("STOPPED", resourceCulture);
            }
        }

        internal static string SubmitBugMessage
        {
            get
            {
                return ResourceManager.GetString("SubmitBugMessage", resourceCulture);
            }
        }

        internal static string SubmitBugTitle
        {
            get
            {
                return ResourceManager.GetString("SubmitBugTitle", resourceCulture);
            }
        }

        internal static string Success
        {
            get
            {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }

        internal static string SUCCESS
        {
            get
            {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }

        internal static string SystemTrayApp_LogOffMessage
        {
            get
            {
                return ResourceManager.GetString("SystemTrayApp_LogOffMessage", resourceCulture);
            }
        }

        internal static string THREAD_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("THREAD_EXCEPTION", resourceCulture);
            }
        }

        internal static string ThreadExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("ThreadExceptionTitle", resourceCulture);
            }
        }

        internal static string Timestamp
        {
            get
            {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }

        internal static string TITLE_ADD_NEW_DIRECTORY
        {
            get
            {
                return ResourceManager.GetString("TITLE_ADD_NEW_DIRECTORY", resourceCulture);
            }
        }

        internal static string TITLE_EDIT_DIRECTORY
        {
            get
            {
                return ResourceManager.GetString("TITLE_EDIT_DIRECTORY", resourceCulture);
            }
        }

        internal static string TITLE_EXPORT
        {
            get
            {
                return ResourceManager.GetString("TITLE_EXPORT", resourceCulture);
            }
        }

        internal static string TITLE_FEATURE_UAC
        {
            get
            {
                return ResourceManager.GetString("TITLE_FEATURE_UAC", resourceCulture);
            }
        }

        internal static string TITLE_GLOBAL_FILTERS
        {
            get
            {
                return ResourceManager.GetString("TITLE_GLOBAL_FILTERS", resourceCulture);
            }
        }

        internal static string TITLE_LAST_ACCESS_ENABLED
        {
            get
            {
                return ResourceManager.GetString("TITLE_LAST_ACCESS_ENABLED", resourceCulture);
            }
        }

        internal static string TITLE_LOADING_ERROR
        {
            get
            {
                return ResourceManager.GetString("TITLE_LOADING_ERROR", resourceCulture);
            }
        }

        internal static string TITLE_PLEASE_UPDATE
        {
            get
            {
                return ResourceManager.GetString("TITLE_PLEASE_UPDATE", resourceCulture);
            }
        }

        internal static string TITLE_PLUGIN_LOADING_ERROR
        {
            get
            {
                return ResourceManager.GetString("TITLE_PLUGIN_LOADING_ERROR", resourceCulture);
            }
        }

        internal static string TITLE_REPORT_BUG
        {
            get
            {
                return ResourceManager.GetString("TITLE_REPORT_BUG", resourceCulture);
            }
        }

        internal static string TITLE_SERVICE_ERROR
        {
            get
            {
                return ResourceManager.GetString("TITLE_SERVICE_ERROR", resourceCulture);
            }
        }

        internal static string TITLE_USER_DETECTION_ENABLED
        {
            get
            {
                return ResourceManager.GetString("TITLE_USER_DETECTION_ENABLED", resourceCulture);
            }
        }

        internal static string TITLE_WMI_DIAG
        {
            get
            {
                return ResourceManager.GetString("TITLE_WMI_DIAG", resourceCulture);
            }
        }

        internal static string TRIAL
        {
            get
            {
                return ResourceManager.GetString("TRIAL", resourceCulture);
            }
        }

        internal static string TrialDaysRemaining
        {
            get
            {
                return ResourceManager.GetString("TrialDaysRemaining", resourceCulture);
            }
        }

        internal static string TrialSuccessCaption
        {
            get
            {
                return ResourceManager.GetString("TrialSuccessCaption", resourceCulture);
            }
        }

        internal static string TrialSuccessText
        {
            get
            {
                return ResourceManager.GetString("TrialSuccessText", resourceCulture);
            }
        }

        internal static string TRUNCATE_LOG
        {
            get
            {
                return ResourceManager.GetString("TRUNCATE_LOG", resourceCulture);
            }
        }

        internal static string Type
        {
            get
            {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        internal static string TYPES_BOTH
        {
            get
            {
                return ResourceManager.GetString("TYPES_BOTH", resourceCulture);
            }
        }

        internal static string TYPES_DIRECTORIES_ONLY
        {
            get
            {
                return ResourceManager.GetString("TYPES_DIRECTORIES_ONLY", resourceCulture);
            }
        }

        internal static string TYPES_FILES_ONLY
        {
            get
            {
                return ResourceManager.GetString("TYPES_FILES_ONLY", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap uac
        {
            get
            {
                object obj = ResourceManager.GetObject("uac", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string UnauthorizedAccessQuestion
        {
            get
            {
                return ResourceManager.GetString("UnauthorizedAccessQuestion", resourceCulture);
            }
        }

        internal static string UnexpectedErrorMessage
        {
            get
            {
                return ResourceManager.GetString("UnexpectedErrorMessage", resourceCulture);
            }
        }

        internal static string UNHANDLED_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("UNHANDLED_EXCEPTION", resourceCulture);
            }
        }

        internal static string UnhandledExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("UnhandledExceptionTitle", resourceCulture);
            }
        }

        internal static string UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }

        internal static string UnlockSuccessCaption
        {
            get
            {
                return ResourceManager.GetString("UnlockSuccessCaption", resourceCulture);
            }
        }

        internal static string UnlockSuccessText
        {
            get
            {
                return ResourceManager.GetString("UnlockSuccessText", resourceCulture);
            }
        }

        internal static string UNOBSERVED_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("UNOBSERVED_EXCEPTION", resourceCulture);
            }
        }

        internal static string UnobservedTaskExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("UnobservedTaskExceptionTitle", resourceCulture);
            }
        }

        internal static string Update_Caption
        {
            get
            {
                return ResourceManager.GetString("Update_Caption", resourceCulture);
            }
        }

        internal static string Update_CheckPrompt
        {
            get
            {
                return ResourceManager.GetString("Update_CheckPrompt", resourceCulture);
            }
        }

        internal static string UpdateSignature
        {
            get
            {
                return ResourceManager.GetString("UpdateSignature", resourceCulture);
            }
        }

        internal static string User
        {
            get
            {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }

        internal static string VALID
        {
            get
            {
                return ResourceManager.GetString("VALID", resourceCulture);
            }
        }

        internal static string VerifyingLicense
        {
            get
            {
                return ResourceManager.GetString("VerifyingLicense", resourceCulture);
            }
        }

        internal static string VERSION_CHECK
        {
            get
            {
                return ResourceManager.GetString("VERSION_CHECK", resourceCulture);
            }
        }

        internal static string WARNING
        {
            get
            {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap warning_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("warning_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap warning_status
        {
            get
            {
                object obj = ResourceManager.GetObject("warning_status", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string WmiDiagnosticsConsent
        {
            get
            {
                return ResourceManager.GetString("WmiDiagnosticsConsent", resourceCulture);
            }
        }

        internal static string WmiDiagnosticsConsent_Title
        {
            get
            {
                return ResourceManager.GetString("WmiDiagnosticsConsent_Title", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap wrench
        {
            get
            {
                object obj = ResourceManager.GetObject("wrench", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
