// Stand-in for SyroNor.Core.Logging, the maker's logging library, which can't be had here.
// Written from its callers: a static logger that writes each entry at or above LogEventLevel
// to the debug log file and raises LogEvent for it.
using System;
using System.Globalization;
using System.IO;

namespace SyroNor.Core.Logging
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }

    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(string message, LogLevel level, Exception error)
        {
            Message = message;
            Level = level;
            Error = error;
        }

        public string Message { get; private set; }

        public LogLevel Level { get; private set; }

        public Exception Error { get; private set; }
    }

    public static class Log
    {
        private static readonly object fileLock = new object();

        static Log()
        {
            LogEventLevel = LogLevel.Info;
        }

        /// <summary>The lowest level that is written and raised.</summary>
        public static LogLevel LogEventLevel { get; set; }

        /// <summary>The file the entries are appended to.</summary>
        public static string LogFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DirectoryMonitor", "DirectoryMonitor.log"); }
        }

        public static event EventHandler<LogEventArgs> LogEvent;

        public static void Trace(string format, params object[] args) { Write(LogLevel.Trace, null, format, args); }
        public static void Trace(Exception ex, string format, params object[] args) { Write(LogLevel.Trace, ex, format, args); }
        public static void Debug(string format, params object[] args) { Write(LogLevel.Debug, null, format, args); }
        public static void Debug(Exception ex, string format, params object[] args) { Write(LogLevel.Debug, ex, format, args); }
        public static void Info(string format, params object[] args) { Write(LogLevel.Info, null, format, args); }
        public static void Info(Exception ex, string format, params object[] args) { Write(LogLevel.Info, ex, format, args); }
        public static void Warn(string format, params object[] args) { Write(LogLevel.Warn, null, format, args); }
        public static void Warn(Exception ex, string format, params object[] args) { Write(LogLevel.Warn, ex, format, args); }
        public static void Error(string format, params object[] args) { Write(LogLevel.Error, null, format, args); }
        public static void Error(Exception ex, string format, params object[] args) { Write(LogLevel.Error, ex, format, args); }
        public static void Fatal(string format, params object[] args) { Write(LogLevel.Fatal, null, format, args); }
        public static void Fatal(Exception ex, string format, params object[] args) { Write(LogLevel.Fatal, ex, format, args); }

        private static void Write(LogLevel level, Exception ex, string format, object[] args)
        {
            if (LogEventLevel == LogLevel.Off || level < LogEventLevel)
                return;

            string message = args == null || args.Length == 0 ? format : string.Format(CultureInfo.CurrentCulture, format, args);

            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1,-5} {2}{3}{4}",
                        DateTime.Now, level.ToString().ToUpperInvariant(), message, ex == null ? string.Empty : Environment.NewLine + ex, Environment.NewLine));
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            LogEvent?.Invoke(null, new LogEventArgs(message, level, ex));
        }
    }
}
