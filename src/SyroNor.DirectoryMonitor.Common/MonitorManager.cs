using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// Owns the monitors of one user: loads them from and saves them to the user's monitors file.
    /// </summary>
    public sealed class MonitorManager : IDisposable
    {
        private readonly PathHelper pathHelper;
        private readonly List<FileSystemMonitor> monitors = new List<FileSystemMonitor>();
        private readonly Action startMonitoring;
        private readonly Action reloadEvents;

        public MonitorManager(PathHelper pathHelper, Action startMonitoring, Action reloadEvents)
        {
            this.pathHelper = pathHelper;
            this.startMonitoring = startMonitoring;
            this.reloadEvents = reloadEvents;
        }

        public IEnumerable<FileSystemMonitor> Monitors
        {
            get { lock (monitors) return monitors.ToList(); }
        }

        public bool HasMonitors
        {
            get { lock (monitors) return monitors.Count > 0; }
        }

        /// <summary>Reads the saved monitors, in place of those held.</summary>
        public IEnumerable<FileSystemMonitor> Load()
        {
            lock (monitors)
            {
                monitors.ForEach(m => m.Dispose());
                monitors.Clear();
                if (File.Exists(pathHelper.MonitoringSettingsFile))
                    monitors.AddRange(XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(pathHelper.MonitoringSettingsFile)));
                return monitors.ToList();
            }
        }

        /// <summary>
        /// Reads the saved monitors, keeping those held (by Id) and adding the new ones, and reports their events and errors to the handlers;
        /// a new one saved as running starts with the host.
        /// </summary>
        public IEnumerable<FileSystemMonitor> Load(EventHandler<MonitoringEventArgs> onEvent, EventHandler<PluginErrorEventArgs> onError, IMonitoringPluginHost host)
        {
            lock (monitors)
            {
                if (File.Exists(pathHelper.MonitoringSettingsFile))
                {
                    foreach (FileSystemMonitor saved in XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(pathHelper.MonitoringSettingsFile)))
                    {
                        if (Add(saved, onEvent, onError) != null && saved.IsMonitoring && !saved.Paused)
                            saved.StartMonitoring(host);
                    }
                }

                return monitors.ToList();
            }
        }

        /// <summary>Adds a monitor for the folder, reporting its events and errors to the handlers.</summary>
        public FileSystemMonitor Add(string path, EventHandler<MonitoringEventArgs> onEvent, EventHandler<PluginErrorEventArgs> onError)
        {
            return Add(new FileSystemMonitor { PathToMonitor = path, UserDefinedPath = path }, onEvent, onError);
        }

        /// <summary>Adds a monitor for the folder.</summary>
        public FileSystemMonitor Add(string path)
        {
            return Add(new FileSystemMonitor { PathToMonitor = path, UserDefinedPath = path }, null, null);
        }

        /// <summary>Adds the monitor, reporting its events and errors to the handlers; null when its Id is there already.</summary>
        public FileSystemMonitor Add(FileSystemMonitor monitor, EventHandler<MonitoringEventArgs> onEvent, EventHandler<PluginErrorEventArgs> onError)
        {
            lock (monitors)
            {
                if (monitors.Any(m => m.Id == monitor.Id))
                    return null;

                Connect(monitor, onEvent, onError);
                monitors.Add(monitor);
                return monitor;
            }
        }

        public void Remove(Guid id)
        {
            lock (monitors)
            {
                FileSystemMonitor monitor = monitors.FirstOrDefault(m => m.Id == id);
                if (monitor != null)
                {
                    monitor.StopMonitoring();
                    monitors.Remove(monitor);
                }
            }
        }

        public string GetDirectoryPathFromId(Guid id)
        {
            lock (monitors)
                return monitors.Where(m => m.Id == id).Select(m => m.PathToMonitor).FirstOrDefault();
        }

        /// <summary>Checks that each monitored folder is there: a monitor whose folder is gone stops, and starts again when it is back.</summary>
        public void CheckAvailability(IMonitoringPluginHost host)
        {
            foreach (FileSystemMonitor monitor in Monitors)
                monitor.CheckAvailability();
        }

        /// <summary>Writes the monitors to the user's monitors file.</summary>
        public void Save()
        {
            lock (monitors)
                File.WriteAllText(pathHelper.MonitoringSettingsFile, XmlSerializerHelper.ToXml(monitors));
        }

        /// <summary>Runs a command of the control host: "Refresh" reloads and starts the monitors, "ReloadEvents" reloads the events.</summary>
        internal void Execute(string command)
        {
            Log.Debug("Control command {0}.", command);
            if (command == "Refresh")
                startMonitoring?.Invoke();
            else if (command == "ReloadEvents")
                reloadEvents?.Invoke();
        }

        public void Dispose()
        {
            lock (monitors)
                monitors.ForEach(m => m.Dispose());
        }

        private static void Connect(FileSystemMonitor monitor, EventHandler<MonitoringEventArgs> onEvent, EventHandler<PluginErrorEventArgs> onError)
        {
            if (onEvent != null)
                monitor.MonitoringEvent += onEvent;
            if (onError != null)
                monitor.PluginError += onError;
        }
    }
}
