using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;

namespace SyroNor.DirectoryMonitor.Common
{
    /// <summary>
    /// Keeps the latest events of each monitor, in memory and in the user's events file, so that the views can show them again.
    /// </summary>
    public class EventsManager
    {
        private const int LatestEventsPerMonitor = 1000;

        private readonly PathHelper pathHelper;
        private readonly List<MonitoringEventArgs> events = new List<MonitoringEventArgs>();

        public EventsManager(PathHelper pathHelper)
        {
            this.pathHelper = pathHelper;
        }

        public bool HasEvents
        {
            get { lock (events) return events.Count > 0; }
        }

        public IEnumerable<MonitoringEventArgs> Events
        {
            get { lock (events) return events.ToList(); }
        }

        /// <summary>Keeps the event; false when it could not be written to the events file.</summary>
        public bool Save(MonitoringEventArgs e)
        {
            lock (events)
            {
                Keep(e);
                try
                {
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
