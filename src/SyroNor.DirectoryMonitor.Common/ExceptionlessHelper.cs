using System;
using Exceptionless;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// Sends an error report with the program's version and the user's licence e-mail.
    /// </summary>
    public static class ExceptionlessHelper
    {
        public static void SubmitError(string version, string email, string message, Exception exception)
        {
            Log.Debug("Submitting an error report of version {0} for {1}.", version, email);
            ExceptionlessClient.Default.Submit(new InvalidOperationException(string.Format("{0} ({1}, {2})", message, version, email), exception));
        }
    }
}
