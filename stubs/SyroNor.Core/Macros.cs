// Stand-in for the maker's SyroNor.Core.Plugin macros, which can't be had here. Written from its callers
// (the macro editor and the plug-ins' commands): a macro is a token in a command or text that is replaced
// with a value of the file event, e.g. "notepad $(FullFile)".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyroNor.Core.Plugin
{
    public static class Macros
    {
        /// <summary>The monitored directory.</summary>
        public const string MacroDirPath = "$(DirPath)";
        /// <summary>The full path of the file.</summary>
        public const string MacroFullFile = "$(FullFile)";
        /// <summary>The full path of the file's directory.</summary>
        public const string MacroFullDir = "$(FullDir)";
        /// <summary>The file name.</summary>
        public const string MacroFile = "$(File)";
        /// <summary>The name of the file's directory.</summary>
        public const string MacroDir = "$(Dir)";
        /// <summary>The full path the file had before it was renamed.</summary>
        public const string MacroOldFullFile = "$(OldFullFile)";
        /// <summary>The name the file had before it was renamed.</summary>
        public const string MacroOldFile = "$(OldFile)";
        /// <summary>The user who caused the event, DOMAIN\user.</summary>
        public const string MacroUser = "$(User)";
        /// <summary>The user name without the domain.</summary>
        public const string MacroUserName = "$(UserName)";
        /// <summary>The program of the user that caused the event.</summary>
        public const string MacroUserProcess = "$(UserProcess)";
        /// <summary>The date of the event.</summary>
        public const string MacroDate = "$(Date)";
        /// <summary>The time of the event.</summary>
        public const string MacroTime = "$(Time)";
        /// <summary>The kind of event.</summary>
        public const string MacroEvent = "$(Event)";

        private static readonly Regex MacroPattern = new Regex(@"\$\((\w+)\)", RegexOptions.Compiled);

        /// <summary>
        /// Replaces each macro in the text with its value for the event; unknown tokens stay as they are.
        /// With quoteValuesWithSpaces, a value that contains a space is put in double quotes (for command lines).
        /// </summary>
        public static string ReplaceMacros(string text, bool quoteValuesWithSpaces, MonitoringEventArgs e)
        {
            if (string.IsNullOrEmpty(text) || e == null)
                return text;

            return MacroPattern.Replace(text, match =>
            {
                string value;
                if (!TryGetValue("$(" + match.Groups[1].Value + ")", e, out value))
                    return match.Value;

                value = value ?? string.Empty;
                if (quoteValuesWithSpaces && value.Contains(" ") && !(value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\"")))
                    value = "\"" + value + "\"";
                return value;
            });
        }

        private static bool TryGetValue(string macro, MonitoringEventArgs e, out string value)
        {
            string fullPath = e.FullPath ?? (e.DirectoryPath != null && e.FileName != null ? Path.Combine(e.DirectoryPath, e.FileName) : null);
            string fullDir = fullPath != null ? Parent(fullPath) : e.DirectoryPath;
            string user = e.User != null ? e.User.UserName : null;

            switch (macro.ToUpperInvariant())
            {
                case "$(DIRPATH)": value = e.DirectoryPath; return true;
                case "$(FULLFILE)": value = fullPath; return true;
                case "$(FULLDIR)": value = fullDir; return true;
                case "$(FILE)": value = Name(fullPath ?? e.FileName); return true;
                case "$(DIR)": value = Name(fullDir); return true;
                case "$(OLDFULLFILE)": value = e.OldFullPath; return true;
                case "$(OLDFILE)": value = Name(e.OldFileName ?? e.OldFullPath); return true;
                case "$(USER)": value = user; return true;
                case "$(USERNAME)": value = user != null ? user.Substring(user.LastIndexOf('\\') + 1) : null; return true;
                case "$(USERPROCESS)": value = e.User != null ? e.User.ProcessPath : null; return true;
                case "$(DATE)": value = e.EventTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); return true;
                case "$(TIME)": value = e.EventTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture); return true;
                case "$(EVENT)": value = e.EventType.GetDescription(); return true;
                default: value = null; return false;
            }
        }

        // Paths of events are Windows paths; '\\' and '/' both separate their parts.
        private static readonly char[] Separators = { '\\', '/' };

        private static string Name(string path)
        {
            if (path == null) return null;
            path = path.TrimEnd(Separators);
            return path.Substring(path.LastIndexOfAny(Separators) + 1);
        }

        private static string Parent(string path)
        {
            string trimmed = path.TrimEnd(Separators);
            int i = trimmed.LastIndexOfAny(Separators);
            return i < 0 ? string.Empty : trimmed.Substring(0, i == 0 || (i == 2 && trimmed[1] == ':') ? i + 1 : i);
        }
    }

    public static class Extensions
    {
        private static readonly Dictionary<MonitoringEventTypes, string> Descriptions = new Dictionary<MonitoringEventTypes, string>
        {
            { MonitoringEventTypes.None, "None" },
            { MonitoringEventTypes.Created, "Created" },
            { MonitoringEventTypes.Changed, "Changed" },
            { MonitoringEventTypes.Deleted, "Deleted" },
            { MonitoringEventTypes.Renamed, "Renamed" },
            { MonitoringEventTypes.Opened, "Opened" },
            { MonitoringEventTypes.Error, "Error" },
            { MonitoringEventTypes.DocumentPrinted, "Document printed" },
            { MonitoringEventTypes.DocumentRead, "Document read" },
            { MonitoringEventTypes.DocumentSaved, "Document saved" },
            { MonitoringEventTypes.DocumentDeleted, "Document deleted" },
            { MonitoringEventTypes.DocumentSecurityDescriptorChanged, "Security changed" },
            { MonitoringEventTypes.All, "All" }
        };

        /// <summary>The display text of an event kind; a combination lists its kinds, separated by commas.</summary>
        public static string GetDescription(this MonitoringEventTypes eventType)
        {
            string text;
            if (Descriptions.TryGetValue(eventType, out text))
                return text;

            var parts = Enum.GetValues(typeof(MonitoringEventTypes)).Cast<MonitoringEventTypes>()
                            .Where(t => t != MonitoringEventTypes.None && t != MonitoringEventTypes.All && IsSingleFlag(t) && eventType.HasFlag(t))
                            .Select(t => Descriptions.TryGetValue(t, out var d) ? d : t.ToString());
            string joined = string.Join(", ", parts);
            return joined.Length > 0 ? joined : eventType.ToString();
        }

        private static bool IsSingleFlag(MonitoringEventTypes t)
        {
            int v = (int)t;
            return v != 0 && (v & (v - 1)) == 0;
        }
    }
}
