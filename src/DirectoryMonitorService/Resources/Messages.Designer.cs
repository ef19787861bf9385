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

        internal static string APP_NAME
        {
            get
            {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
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

        internal static string CLOSE_SERVICE_CONSOLE
        {
            get
            {
                return ResourceManager.GetString("CLOSE_SERVICE_CONSOLE", resourceCulture);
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

        internal static System.Drawing.Bitmap disk_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("disk_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ERROR
        {
            get
            {
                return ResourceManager.GetString("ERROR", resourceCulture);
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

        internal static System.Drawing.Bitmap error_status
        {
            get
            {
                object obj = ResourceManager.GetObject("error_status", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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

        internal static string INSTALLING_SERVICE
        {
            get
            {
                return ResourceManager.GetString("INSTALLING_SERVICE", resourceCulture);
            }
        }

        internal static string INVALID_USERNAME_OR_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("INVALID_USERNAME_OR_PASSWORD", resourceCulture);
            }
        }

        internal static string LAUNCH
        {
            get
            {
                return ResourceManager.GetString("LAUNCH", resourceCulture);
            }
        }

        internal static string LIC_VALID
        {
            get
            {
                return ResourceManager.GetString("LIC_VALID", resourceCulture);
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

        internal static string PATH_TOO_LONG
        {
            get
            {
                return ResourceManager.GetString("PATH_TOO_LONG", resourceCulture);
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

        internal static string REMOVED
        {
            get
            {
                return ResourceManager.GetString("REMOVED", resourceCulture);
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

        internal static string SHELL_CONTEXT_MENU
        {
            get
            {
                return ResourceManager.GetString("SHELL_CONTEXT_MENU", resourceCulture);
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

        internal static string STARTING
        {
            get
            {
                return ResourceManager.GetString("STARTING", resourceCulture);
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

        internal static string SUCCESS
        {
            get
            {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }

        internal static string THREAD_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("THREAD_EXCEPTION", resourceCulture);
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

        internal static string TRUNCATE_LOG
        {
            get
            {
                return ResourceManager.GetString("TRUNCATE_LOG", resourceCulture);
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

        internal static string UNHANDLED_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("UNHANDLED_EXCEPTION", resourceCulture);
            }
        }

        internal static string UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }

        internal static string UNOBSERVED_EXCEPTION
        {
            get
            {
                return ResourceManager.GetString("UNOBSERVED_EXCEPTION", resourceCulture);
            }
        }

        internal static string VALID
        {
            get
            {
                return ResourceManager.GetString("VALID", resourceCulture);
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
