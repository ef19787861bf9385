using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.UI;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// Keeps the latest events of each monitor, in memory and in the user's events file, so that the views can show them again.
    /// The options decide which events are kept, for how long, and whether and for how long the events file is kept.
    /// </summary>
    public class EventsManager
    {
        private const int LatestEventsPerMonitor = 1000;

        private readonly PathHelper pathHelper;
        private readonly List<MonitoringEventArgs> events = new List<MonitoringEventArgs>();

        public EventsManager(PathHelper pathHelper)
        {
            this.pathHelper = pathHelper;
            DeleteOldEventsFile();
        }

        public bool HasEvents
        {
            get { lock (events) return events.Count > 0; }
        }

        public IEnumerable<MonitoringEventArgs> Events
        {
            get { lock (events) return events.ToList(); }
        }

        /// <summary>Keeps the event, and writes it to the events file when the options ask for it; false when the options never report it or it could not be written.</summary>
        public bool Save(MonitoringEventArgs e)
        {
            if (IsExcluded(e))
                return false;

            lock (events)
            {
                Keep(e);
                if (!Config.WriteSettings)
                    return true;

                try
                {
                    DeleteOldEventsFile();
                    File.AppendAllText(pathHelper.MonitoringEventsFileFast, ToXml(e).ToString(SaveOptions.DisableFormatting) + Environment.NewLine);
                    return true;
                }
                catch (IOException ex)
                {
                    Log.Error(ex, "The event could not be saved to {0}.", pathHelper.MonitoringEventsFileFast);
                    return false;
                }
            }
        }

        /// <summary>Reads the events saved in the events file.</summary>
        public IEnumerable<MonitoringEventArgs> Load()
        {
            lock (events)
            {
                events.Clear();
                if (File.Exists(pathHelper.MonitoringEventsFileFast))
                {
                    foreach (string line in File.ReadAllLines(pathHelper.MonitoringEventsFileFast).Where(l => l.Length > 0))
                        Keep(FromXml(XElement.Parse(line)));
                }

                return events.ToList();
            }
        }

        /// <summary>Forgets the events; with deleteFile, the events file too.</summary>
        public void Clear(bool deleteFile)
        {
            lock (events)
            {
                events.Clear();
                if (deleteFile && File.Exists(pathHelper.MonitoringEventsFileFast))
                    File.Delete(pathHelper.MonitoringEventsFileFast);
            }
        }

        private void Keep(MonitoringEventArgs e)
        {
            events.Add(e);
            if (events.Count(x => x.MonitorId == e.MonitorId) > LatestEventsPerMonitor)
                events.Remove(events.First(x => x.MonitorId == e.MonitorId));
            if (Config.HistoryLimit.HasValue)
                events.RemoveAll(x => x.EventTime < DateTime.Now.AddSeconds(-Config.HistoryLimit.Value));
        }

        /// <summary>The events the options never report: a file with an excluded extension, or in or under an excluded folder.</summary>
        private static bool IsExcluded(MonitoringEventArgs e)
        {
            string path = (e.FullPath ?? string.Empty) + Path.DirectorySeparatorChar;
            return Config.ExcludedExtensions.Contains(Path.GetExtension(e.FullPath ?? string.Empty), StringComparer.OrdinalIgnoreCase) ||
                   Config.ExcludedDirectories.Any(d => path.StartsWith(d.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Deletes the events file when it was last written longer ago than the options keep the logs.</summary>
        private void DeleteOldEventsFile()
        {
            string file = pathHelper.MonitoringEventsFileFast;
            if (Config.LogsDeleteAfter.HasValue && File.Exists(file) && File.GetLastWriteTime(file) < DateTime.Now.AddSeconds(-Config.LogsDeleteAfter.Value))
                File.Delete(file);
        }

        private static XElement ToXml(MonitoringEventArgs e)
        {
            return new XElement("Event",
                new XAttribute("Monitor", e.MonitorId),
                new XAttribute("Type", e.EventType),
                new XAttribute("Time", e.EventTime.ToString("o")),
                new XAttribute("Directory", e.DirectoryPath ?? string.Empty),
                new XAttribute("File", e.FileName ?? string.Empty),
                new XAttribute("FullPath", e.FullPath ?? string.Empty),
                e.OldFullPath == null ? null : new XAttribute("OldFullPath", e.OldFullPath));
        }

        private static MonitoringEventArgs FromXml(XElement x)
        {
            string oldFullPath = (string)x.Attribute("OldFullPath");
            return new MonitoringEventArgs
            {
                MonitorId = (Guid)x.Attribute("Monitor"),
                EventType = (MonitoringEventTypes)Enum.Parse(typeof(MonitoringEventTypes), (string)x.Attribute("Type")),
                EventTime = DateTime.Parse((string)x.Attribute("Time"), null, System.Globalization.DateTimeStyles.RoundtripKind),
                DirectoryPath = (string)x.Attribute("Directory"),
                FileName = (string)x.Attribute("File"),
                FullPath = (string)x.Attribute("FullPath"),
                OldFullPath = oldFullPath,
                OldFileName = oldFullPath == null ? null : Path.GetFileName(oldFullPath)
            };
        }
    }
}
