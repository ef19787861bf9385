// Stand-in for SyroNor.Core.Plugin, the maker's plug-in library, which can't be had here.
// Written from its callers: the event kinds and the event that a monitor raises.
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SyroNor.Core.Plugin
{
    public enum HostMessageType
    {
        Information,
        Info = Information,
        Warning,
        Error,
        Confirmation,
        Question = Confirmation,
        OkCancel,
        EventSuccess
    }

    [Flags]
    public enum MonitoringEventTypes
    {
        None = 0,
        Created = 1,
        Changed = 2,
        Deleted = 4,
        Renamed = 8,
        Opened = 16,
        Error = 32,
        /// <summary>Any change to what is in the folder.</summary>
        SourceDirectoryChanged = Created | Changed | Deleted | Renamed,
        DocumentPrinted = 128,
        DocumentRead = 256,
        DocumentSaved = 512,
        DocumentDeleted = 1024,
        DocumentSecurityDescriptorChanged = 2048,
        All = Created | Changed | Deleted | Renamed
    }

    /// <summary>Who caused an event.</summary>
    public class UserInformation
    {
        public UserInformation(string userName, string domain, string processPath)
        {
            UserName = userName;
            Domain = domain;
            ProcessPath = processPath;
        }

        public string UserName { get; set; }

        public string Domain { get; set; }

        public string ProcessPath { get; set; }
    }

    /// <summary>One file-system event of a monitor.</summary>
    public class MonitoringEventArgs : EventArgs
    {
        public MonitoringEventArgs()
        {
            EventTime = DateTime.Now;
        }

        /// <summary>An event that did not happen, made to show what a command would get.</summary>
        public MonitoringEventArgs(bool simulated) : this()
        {
        }

        public Guid MonitorId { get; set; }

        public MonitoringEventTypes EventType { get; set; }

        public string DirectoryPath { get; set; }

        public string FileName { get; set; }

        public string FullPath { get; set; }

        public string OldFileName { get; set; }

        public string OldFullPath { get; set; }

        public DateTime EventTime { get; set; }

        public UserInformation User { get; set; }

        public bool Cancel { get; set; }
    }

    /// <summary>A catalog of the plug-in assemblies in a folder that are signed with the given public key.</summary>
    public class StrongNameCatalog : AggregateCatalog
    {
        public StrongNameCatalog(string path, string searchPattern, byte[] publicKey)
        {
            foreach (string file in Directory.GetFiles(path, searchPattern))
            {
                byte[] key = AssemblyName.GetAssemblyName(file).GetPublicKey();
                if (key != null && key.SequenceEqual(publicKey))
                    Catalogs.Add(new AssemblyCatalog(file));
            }
        }
    }
}
