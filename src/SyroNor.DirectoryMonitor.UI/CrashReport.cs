using System;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// Records the exceptions that nothing handled.
    /// </summary>
    internal static class CrashReport
    {
        internal static void ProcessUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Fatal(e.ExceptionObject as Exception, "Unhandled exception{0}.", e.IsTerminating ? ", the program ends" : string.Empty);
        }
    }
}
