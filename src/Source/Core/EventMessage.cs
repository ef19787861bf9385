namespace SyroNor.Utils.DirectoryMonitor.Core
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents a FileSystemWatcher event message.
    /// </summary>
    [Serializable]
    public sealed class EventMessage : IXmlSerializable
    {
        private string message;
        private DirectoryMonitorTypes _monitorType;
        private string path;
        private string newPath;
        private string executable;

        /// <summary>
        /// Every text field starts as an empty string rather than null, and MonitorType starts as
        /// None, so a message that was never populated can still be formatted and serialized.
        /// </summary>
        public EventMessage()
        {
            this.Message = string.Empty;
            this.MonitorType = DirectoryMonitorTypes.None;
            this.Path = string.Empty;
            this.NewPath = string.Empty;
            this.Executable = string.Empty;
        }

        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public DirectoryMonitorTypes MonitorType
        {
            get { return this._monitorType; }
            set { this._monitorType = value; }
        }

        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }

        /// <summary>
        /// This is the last segment of Path, not its parent: "C:\logs\app" gives "app". It is empty
        /// when Path is null or empty.
        /// </summary>
        public string Directory
        {
            get
            {
                if (string.IsNullOrEmpty(this.Path))
                    return string.Empty;
                else
                    return System.IO.Path.GetFileName(this.Path);
            }
        }

        public string NewPath
        {
            get { return this.newPath; }
            set { this.newPath = value; }
        }

        /// <summary>
        /// This is the last segment of NewPath, and it is empty when NewPath is null or empty.
        /// </summary>
        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(this.NewPath))
                    return string.Empty;
                else
                    return System.IO.Path.GetFileName(this.NewPath);
            }
        }

        public string Executable
        {
            get { return this.executable; }
            set { this.executable = value; }
        }

        /// <summary>
        /// Reports the string format of the event.
        /// </summary>
        /// <returns>Returns the string format of the event.</returns>
        public override string ToString()
        {
            StringBuilder builder;
            string result;

            try
            {
                builder = new StringBuilder();
                builder.Append(this.MonitorType.ToHumanString());
                builder.AppendFormat(CultureInfo.CurrentCulture, " on {0}, {1}: ", new object[] {
                    DateTime.Now.ToShortDateString(),
                    DateTime.Now.ToLongTimeString()
                });
                // The parent is trimmed of trailing separators and then given exactly one, so
                // "C:\logs\app" prints as "C:\logs\" followed by "app". A root path has no parent,
                // so only Directory is printed.
                DirectoryInfo parent = System.IO.Directory.GetParent(this.Path);
                if (parent != null)
                    builder.Append(parent.FullName.TrimEnd(
                      new char[] { System.IO.Path.DirectorySeparatorChar }) + System.IO.Path.DirectorySeparatorChar);
                builder.Append(this.Directory);
                // Executable is stored without an extension, and ".exe" is added only for display.
                if (!string.IsNullOrEmpty(this.Executable))
                    builder.Append(" -> " + this.Executable + ".exe");

                // An empty Path makes GetParent throw ArgumentException, which ends in an empty
                // result string instead of an error.
                result = builder.ToString();
            }
            catch (NotSupportedException)
            {
                // Do not rethrow
                return string.Empty;
            }
            catch (ArgumentException)
            {
                // Do not rethrow
                return string.Empty;
            }

            return result;
        }

        #region IXmlSerializable Members
        /// <summary>
        /// Method required to be defined on IXmlSerializable interface.
        /// Returns a Schema for the File.
        /// </summary>
        /// <returns>This method returns null (Nothing in VB.net) as a valid Schema is not required.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Method required to be defined on IXmlSerializable interface.
        /// This method is used by XmlSerializer to de-serialize the Object.
        /// </summary>
        /// <param name="reader">XmlReader from which the Object is de-serialized.</param>
        public void ReadXml(XmlReader reader)
        {
            if (reader != null)
            {
                this.Message = reader["Message"];
                // The parse ignores case. A missing or unrecognised MonitorType attribute makes
                // Enum.Parse throw, so the element cannot be read.
                this.MonitorType = (DirectoryMonitorTypes)Enum.Parse(typeof(DirectoryMonitorTypes), reader["MonitorType"], true);
                this.Path = reader["Path"];
                // NewPath and Executable are optional attributes. When they are absent, the empty
                // defaults from the constructor stay, which mirrors WriteXml leaving out empty
                // values.
                if (reader["NewPath"] != null)
                    this.NewPath = reader["NewPath"];
                if (reader["Executable"] != null)
                    this.Executable = reader["Executable"];
                // All data is in attributes, so Skip moves the reader past the whole element and
                // leaves it on the next sibling for the caller.
                reader.Skip();
            }
        }

        /// <summary>
        /// Method required to be defined on IXmlSerializable interface.
        /// This method is used by XmlSerializer to Serialize the Object.
        /// </summary>
        /// <param name="writer">XmlWriter to which the Object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {
            if (writer != null)
            {
                writer.WriteAttributeString("Message", this.Message);
                writer.WriteAttributeString("MonitorType", this.MonitorType.ToString());
                writer.WriteAttributeString("Path", this.Path);
                // Empty values are not written, and ReadXml treats a missing attribute as empty,
                // so the round trip keeps them empty.
                if (!string.IsNullOrEmpty(this.NewPath))
                    writer.WriteAttributeString("NewPath", this.NewPath);
                if (!string.IsNullOrEmpty(this.Executable))
                    writer.WriteAttributeString("Executable", this.Executable);
            }
        }

        #endregion
    }
}
