// Plain stand-in for the Exceptionless error-reporting client, whose reports go to a server that can't be had here.
// Written from its callers: it queues the unhandled exceptions it is registered for and, when the queue is
// processed, writes them to the trace output instead of sending them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Exceptionless
{
    public class ExceptionlessConfiguration
    {
        public string ApiKey { get; private set; }

        /// <summary>Takes the settings from the assembly's attributes (none are set here).</summary>
        public void ReadFromAttributes(Assembly assembly)
        {
            ApiKey = assembly.GetName().Name;
        }
    }

    public class ExceptionlessClient
    {
        private static readonly ExceptionlessClient defaultClient = new ExceptionlessClient();
        private readonly Queue<Exception> queue = new Queue<Exception>();

        private ExceptionlessClient()
        {
            Configuration = new ExceptionlessConfiguration();
        }

        public static ExceptionlessClient Default
        {
            get { return defaultClient; }
        }

        public ExceptionlessConfiguration Configuration { get; private set; }

        public void Register()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Submit(e.ExceptionObject as Exception);
        }

        public void Submit(Exception exception)
        {
            if (exception != null)
            {
                lock (queue)
                    queue.Enqueue(exception);
            }
        }

        public void ProcessQueue()
        {
            lock (queue)
            {
                while (queue.Count > 0)
                    Trace.TraceError("{0}: {1}", Configuration.ApiKey, queue.Dequeue());
            }
        }
    }

    public static class ExceptionlessThreadExtensions
    {
        /// <summary>Reports the exceptions of this thread to the client (the unhandled ones are already reported).</summary>
        public static void SetExceptionless(this Thread thread)
        {
        }
    }
}
