// Stand-in for SyroNor.Core.Monitoring, the maker's monitoring library, which can't be had here.
// Written from its callers: one watched folder, its settings (kept in the monitors file as XML)
// and its state, watching with System.IO.FileSystemWatcher.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;

namespace SyroNor.Core.Monitoring
{
    public class FileSystemMonitor : IDisposable
    {
        private readonly object syncRoot = new object();
        private FileSystemWatcher watcher;
        private bool unavailable;

        public FileSystemMonitor()
        {
            Id = Guid.NewGuid();
            IsMonitoring = true;
            SnapshotInterval = TimeSpan.FromMinutes(10).Ticks;
            EventTypes = MonitoringEventTypes.All;
            IncludeFiles = true;
            IncludeDirectories = true;
            IncludePatterns = new List<string>();
            ExcludePatterns = new List<string>();
        }

        [XmlAttribute]
        public Guid Id { get; set; }

        /// <summary>True when the monitor was watching when it was saved.</summary>
        [XmlAttribute]
        public bool IsMonitoring { get; set; }

        public string PathToMonitor { get; set; }

        public string UserDefinedPath { get; set; }

        public string Description { get; set; }

        public MonitoringEventTypes EventTypes { get; set; }

        public bool IncludeSubdirectories { get; set; }

        public bool IncludeEventUser { get; set; }

        public bool UseSnapshots { get; set; }

        public bool IncludeProperties { get; set; }

        public bool IncludeFiles { get; set; }

        public bool IncludeDirectories { get; set; }

        /// <summary>The snapshot interval, in ticks.</summary>
        public long SnapshotInterval { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public List<string> IncludePatterns { get; set; }

        public List<string> ExcludePatterns { get; set; }

        /// <summary>True while events are dropped until the monitor is started again.</summary>
        public bool Paused { get; set; }

        /// <summary>True while the folder is watched.</summary>
        [XmlIgnore]
        public bool Enabled { get; private set; }

        [XmlIgnore]
        public bool RequiresAdmin
        {
            get { return EventTypes.HasFlag(MonitoringEventTypes.Opened) || IncludeEventUser; }
        }

        [XmlIgnore]
        public bool UserDetectionRunning { get; private set; }

        [XmlIgnore]
        public IEnumerable<IMonitoringPlugin> Plugins
        {
            get { return Enumerable.Empty<IMonitoringPlugin>(); }
        }

        /// <summary>Raised for each event that passes the event types and patterns.</summary>
        public event EventHandler<MonitoringEventArgs> MonitoringEvent;

        /// <summary>Raised when watching fails.</summary>
        public event EventHandler<PluginErrorEventArgs> PluginError;

        /// <summary>The settings that the plug-ins' settings views gave for this monitor, by plug-in name.</summary>
        [XmlIgnore]
        public IDictionary<string, IDictionary<string, object>> PluginSettings { get; } = new Dictionary<string, IDictionary<string, object>>();

        public void LoadExternalPluginSettings(string pluginName, IDictionary<string, object> settings, Action<PluginErrorEventArgs> onError)
        {
            PluginSettings[pluginName] = settings;
        }

        /// <summary>Starts watching and reports to the host's handlers.</summary>
        public void StartMonitoring(IMonitoringPluginHost host)
        {
            if (host != null && MonitoringEvent == null)
            {
                MonitoringEvent += host.HandleMonitoringEvent;
                PluginError += host.HandlePluginError;
            }

            Start();
        }

        /// <summary>Starts watching, or resumes a paused monitor.</summary>
        public bool Start()
        {
            lock (syncRoot)
            {
                Paused = false;
                if (watcher != null)
                    return true;

                if (string.IsNullOrEmpty(PathToMonitor) || !Directory.Exists(PathToMonitor))
                {
                    unavailable = true;
                    return false;
                }

                unavailable = false;
                watcher = new FileSystemWatcher(PathToMonitor)
                {
                    IncludeSubdirectories = IncludeSubdirectories,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.Size |
                                   (IncludeProperties ? NotifyFilters.Attributes | NotifyFilters.Security : 0)
                };
                watcher.Created += (s, e) => Raise(MonitoringEventTypes.Created, e.FullPath, null);
                watcher.Changed += (s, e) => Raise(MonitoringEventTypes.Changed, e.FullPath, null);
                watcher.Deleted += (s, e) => Raise(MonitoringEventTypes.Deleted, e.FullPath, null);
                watcher.Renamed += (s, e) => Raise(MonitoringEventTypes.Renamed, e.FullPath, e.OldFullPath);
                watcher.Error += (s, e) => PluginError?.Invoke(this, new PluginErrorEventArgs(e.GetException()));
                watcher.EnableRaisingEvents = true;
                Enabled = IsMonitoring = true;
                return true;
            }
        }

        /// <summary>Keeps watching but drops the events until started again.</summary>
        public void PauseMonitoring()
        {
            Paused = true;
        }

        public void StopMonitoring()
        {
            IsMonitoring = false;
            Close();
        }

        private void Close()
        {
            lock (syncRoot)
            {
                if (watcher != null)
                {
                    watcher.EnableRaisingEvents = false;
                    watcher.Dispose();
                    watcher = null;
                }

                Enabled = false;
            }
        }

        /// <summary>Stops a monitor whose folder is gone and starts it again when the folder is back.</summary>
        public void CheckAvailability()
        {
            bool exists = !string.IsNullOrEmpty(PathToMonitor) && Directory.Exists(PathToMonitor);
            if (Enabled && !exists)
            {
                Close();
                unavailable = true;
            }
            else if (!Enabled && unavailable && exists)
            {
                bool paused = Paused;
                Start();
                Paused = paused;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void Raise(MonitoringEventTypes type, string fullPath, string oldFullPath)
        {
            if (Paused || (EventTypes & type) == 0)
                return;

            string name = Path.GetFileName(fullPath);
            if (IncludePatterns.Count > 0 && !IncludePatterns.Any(p => Matches(p, name)))
                return;
            if (ExcludePatterns.Any(p => Matches(p, name)))
                return;

            if (!IncludeFiles || !IncludeDirectories)
            {
                bool isDirectory = Directory.Exists(fullPath);
                bool isFile = File.Exists(fullPath);
                if ((isDirectory && !IncludeDirectories) || (isFile && !IncludeFiles))
                    return;
            }

            MonitoringEvent?.Invoke(this, new MonitoringEventArgs
            {
                MonitorId = Id,
                EventType = type,
                DirectoryPath = PathToMonitor,
                FileName = name,
                FullPath = fullPath,
                OldFullPath = oldFullPath,
                OldFileName = oldFullPath == null ? null : Path.GetFileName(oldFullPath),
            });
        }

        private static bool Matches(string pattern, string name)
        {
            if (string.IsNullOrWhiteSpace(pattern))
                return false;

            string regex = "^" + Regex.Escape(pattern.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return Regex.IsMatch(name, regex, RegexOptions.IgnoreCase);
        }
    }
}
