using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.Common.Communication
{
    /// <summary>
    /// The endpoint through which other processes (the service, the command line) drive the monitors:
    /// a named pipe that takes one command a line, "Refresh" (reload the monitors) or "ReloadEvents".
    /// </summary>
    public class MonitoringControlHost
    {
        private readonly string name;
        private readonly MonitorManager manager;

        public MonitoringControlHost(string name, MonitorManager manager)
        {
            this.name = name;
            this.manager = manager;
        }

        public void StartControlHost()
        {
            new Thread(Listen) { IsBackground = true, Name = name }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                try
                {
                    using (var pipe = new NamedPipeServerStream(name, PipeDirection.In))
                    {
                        pipe.WaitForConnection();
                        using (var reader = new StreamReader(pipe))
                        {
                            string command;
                            while ((command = reader.ReadLine()) != null)
                                manager.Execute(command.Trim());
                        }
                    }
                }
                catch (IOException ex)
                {
                    Log.Error(ex, "The control host {0} failed.", name);
                    return;
                }
            }
        }
    }
}
