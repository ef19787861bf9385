using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        /// <summary>Writes the monitors to the user's monitors file.</summary>
        public void Save()
        {
            lock (monitors)
                File.WriteAllText(pathHelper.MonitoringSettingsFile, XmlSerializerHelper.ToXml(monitors));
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
                monitor.MonitoringError += onError;
        }
    }
}
