using System;

namespace SyroNor.DirectoryMonitor.UI.Exceptions
{
    /// <summary>An error that is shown to the user.</summary>
    [Serializable]
    public class GeneralException : Exception
    {
        public GeneralException(string message) : base(message)
        {
        }
    }

    /// <summary>Marks a bug report that the user started, so that it is not submitted or logged twice.</summary>
    [Serializable]
    public class BugReportException : Exception
    {
        public BugReportException() : base("Bug report")
        {
        }
    }
}
