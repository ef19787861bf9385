using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Alphaleonis.Win32.Filesystem;

namespace SyroNor.Directory.Monitor.Properties
{
    /// <summary>
    ///     The roaming settings provider class.
    /// </summary>
    public sealed class RoamingSettingsProvider : SettingsProvider
    {
        /// <summary>
        /// This one name is used in three places that must agree: the &lt;section&gt; declaration,
        /// the element under userSettings, and the //name lookup in WriteValue.
        /// </summary>
        private readonly string _sectionName = Assembly.GetExecutingAssembly().GetName().Name + @"Settings";
        private XmlDocument _document;

        /// <summary>
        ///     Gets the name of the application using the current provider.
        /// </summary>
        /// <returns>The name of the application using the current provider.</returns>
        public override string ApplicationName
        {
            get { return Assembly.GetExecutingAssembly().GetName().Name; }
            // Assignments are ignored; the name always comes from the executing assembly.
            set { }
        }

        /// <summary>
        ///     Gets the roaming configuration document.
        /// </summary>
        /// <value>The roaming configuration document.</value>
        private XmlDocument RoamingConfig
        {
            get
            {
                // The document is loaded once and cached, so WriteValue changes build up in memory
                // until SetPropertyValues saves them.
                if (_document == null)
                {
                    // Load the file into our XmlDocument
                    _document = new XmlDocument();
                    // With no resolver, Load does not fetch external resources referenced by the
                    // file.
                    _document.XmlResolver = null;

                    // Any load failure, whether a missing file or malformed XML, falls back to a
                    // fresh skeleton, and the next save writes that skeleton over the old file.
                    try
                    {
                        // Load roaming config file
                        _document.Load(Path.Combine(GetFilePath(), ConfigurationFile));
                    }
                    catch (Exception)
                    {
                        // Create new document
                        XmlDeclaration dec = _document.CreateXmlDeclaration(@"1.0", @"utf-8", null);
                        _document.AppendChild(dec);

                        // Create the root element
                        XmlElement root = _document.CreateElement(@"configuration");
                        _document.AppendChild(root);

                        // Add the config section node
                        XmlElement configSections = _document.CreateElement(@"configSections");
                        // System.Configuration requires configSections to be the first child of
                        // configuration.
                        _document.DocumentElement.PrependChild(configSections);

                        // Add the section group node
                        XmlElement sectionGroup = _document.CreateElement(@"sectionGroup");
                        sectionGroup.SetAttribute(@"name", @"userSettings");
                        sectionGroup.SetAttribute(@"type", @"System.Configuration.UserSettingsGroup");
                        configSections.AppendChild(sectionGroup);

                        // Add the settings node
                        XmlElement section = _document.CreateElement(@"section");
                        section.SetAttribute(@"name", _sectionName);
                        section.SetAttribute(@"type", @"System.Configuration.ClientSettingsSection");
                        sectionGroup.AppendChild(section);

                        // Create userSettings element
                        XmlElement sections = _document.CreateElement(@"userSettings");
                        _document.DocumentElement.AppendChild(sections);

                        // Create the settings section element
                        XmlElement newSection = _document.CreateElement(_sectionName);
                        // This empty section element is where WriteValue appends new setting
                        // elements.
                        sections.AppendChild(newSection);
                    }
                }

                return _document;
            }
        }

        /// <summary>
        ///     Initializes the configuration file.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            // Initialize the ApplicationName property.
            base.Initialize(ApplicationName, config);
        }

        /// <summary>
        ///     Gets the full configuration file path with assembly name.
        /// </summary>
        /// <value>The full configuration file path with assembly name.</value>
        public string ConfigurationFile
        {
            get { return ApplicationName + @".config"; }
        }

        /// <summary>
        ///     Gets the configuration file directory.
        /// </summary>
        /// <returns>The configuration file directory.</returns>
        public string GetFilePath()
        {
            // For an assembly named App, this gives LocalApplicationData\App\roamingconfigs, and
            // the file inside it is App.config.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ApplicationName, "roamingconfigs");
        }

        /// <summary>
        ///     Gets the property values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="collection">The collection.</param>
        /// <returns>The loaded property values.</returns>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context,
            SettingsPropertyCollection collection)
        {
            // Create a new collection
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

            // A null collection yields an empty value collection.
            if (collection != null)
            {
                // Iterate over settings to be loaded
                foreach (SettingsProperty property in collection)
                {
                    SettingsPropertyValue value = new SettingsPropertyValue(property);
                    // The value was just loaded, so it starts unchanged.
                    value.IsDirty = false;
                    value.SerializedValue = ReadValue(property);

                    values.Add(value);
                }
            }

            return values;
        }

        /// <summary>
        ///     Sets the property values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="collection">The collection.</param>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // With a null collection nothing is written, but the document is still saved.
            if (collection != null)
            {
                // Iterate through settings to be saved
                foreach (SettingsPropertyValue value in collection)
                {
                    // Update value in the XmlDocument
                    WriteValue(value);
                }
            }

            // Save the document
            Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(GetFilePath());
            // The directory is created first because saving into a missing folder fails; creating
            // an existing directory changes nothing.
            RoamingConfig.Save(Path.Combine(GetFilePath(), ConfigurationFile));
        }

        /// <summary>
        ///     Reads the value.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <returns>The object read from the config file.</returns>
        private object ReadValue(SettingsProperty property)
        {
            string valueStr;

            try
            {
                // SerializeAs is compared by its enum name. String settings are stored as plain
                // inner text of the value element.
                if (property.SerializeAs.ToString().Equals("String"))
                {
                    // Just return the value as it is a string
                    return RoamingConfig.SelectSingleNode("descendant::setting[@name='" + property.Name + "']/value")
                        .InnerText;
                }

                // Get String representation of type name
                string type = property.PropertyType.ToString();

                // Get String representation of serialized value
                valueStr = RoamingConfig.SelectSingleNode("descendant::setting[@name='" + property.Name + "']/value")
                    .FirstChild.OuterXml;

                // Create XmlSerializer with the appropriate type
                XmlSerializer serializer =
                    new XmlSerializer(typeof (string[]));

                // Deserialize from serialized value
                using (XmlTextReader reader = new XmlTextReader(valueStr, XmlNodeType.Element, null))
                {
                    reader.XmlResolver = null;

                    // Get value from serializer
// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AssignNullToNotNullAttribute
                    string[] deserialized = (string[]) serializer.Deserialize(reader);

// ReSharper disable once RedundantAssignment
                    if ((valueStr = type) != null)
                    {
                        // Only a StringCollection becomes a typed value here; any other
                        // Xml-serialized type comes back as an empty string.
                        if (valueStr.Equals("System.Collections.Specialized.StringCollection"))
                        {
                            StringCollection strings = new StringCollection();
                            // The first child of the value element is the serialized string array,
                            // passed to the reader as an element fragment.
                            strings.AddRange(deserialized);
                            return strings;
                        }
                    }

                    return string.Empty;
                }
            }
            catch (Exception)
            {
                // Any failure above, including a NullReferenceException from a setting that is
                // absent from the file, falls back to the property's default value.
                if (property.DefaultValue != null)
                {
                    if (property.SerializeAs.ToString().Equals("String"))
                    {
                        // Just return the value as it is a string
                        return property.DefaultValue.ToString();
                    }

                    // Get String representation of type name
                    string type = property.PropertyType.ToString();

                    // Get String representation of serialized value
                    valueStr = property.DefaultValue.ToString();

                    // Create XmlSerializer with the appropriate type
                    XmlSerializer serializer = new XmlSerializer(typeof (string[]));

                    // Deserialize from serialized value
                    using (XmlTextReader reader = new XmlTextReader(valueStr, XmlNodeType.Document, null))
                    {
                        // The default is read in document mode because it may carry its own XML
                        // declaration, which an element fragment reader rejects.
                        reader.XmlResolver = null;

                        // Get value from serializer
// ReSharper disable once PossibleNullReferenceException
// ReSharper disable once AssignNullToNotNullAttribute
                        string[] deserialized = (string[]) serializer.Deserialize(reader);

// ReSharper disable once RedundantAssignment
                        if ((valueStr = type) != null)
                        {
                            if (valueStr.Equals("System.Collections.Specialized.StringCollection"))
                            {
                                // Create new StringCollection
                                StringCollection strings = new StringCollection();
                                strings.AddRange(deserialized);
                                return strings;
                            }
                        }

                        return string.Empty;
                    }
                }

                // Without a default value, the result is an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        ///     Writes the value.
        /// </summary>
        /// <param name="value">The value.</param>
        private void WriteValue(SettingsPropertyValue value)
        {
            XmlNode node = null;

            try
            {
                // SelectSingleNode returns null when the setting is absent.
                node = RoamingConfig.SelectSingleNode("descendant::setting[@name='" + value.Name + "']/value");
            }
            catch (Exception)
            {
                // An XPath error is handled like a missing setting, so a new setting element is
                // appended below.
                node = null;
            }

            // An existing setting is rewritten in place, so the file keeps one element per name.
            if (node != null)
            {
                // Update the node value with the new serialized value
                if (value.Property.SerializeAs.ToString().Equals("String"))
                {
                    // Just set the value as it is already string
                    node.InnerText = value.SerializedValue.ToString();
                    // Only String settings stop here. Other kinds are written below as XML
                    // content, with the encoding="utf-16" attribute removed from the serialized
                    // text so it does not declare utf-16 inside a utf-8 file.
                    return;
                }

                // Value is not a string
                // Remove XML declaration if saving StringCollection type
                node.InnerXml = value.SerializedValue.ToString().Replace(@" encoding=""utf-16""", string.Empty);
            }
            else
            {
                // Get the settings node
// ReSharper disable once PossibleNullReferenceException
                XmlNode settingsNode = RoamingConfig.SelectSingleNode(@"//" + _sectionName);

                // Create new setting element
                XmlElement mySetting = _document.CreateElement(@"setting");
                // ReadValue and WriteValue find the setting by this name attribute.
                mySetting.SetAttribute(@"name", value.Name);

                // The serializeAs attribute records how the value element is stored, matching the
                // layout of a standard user.config.
                if (value.Property.SerializeAs.ToString().Equals("String"))
                {
                    // Let the serializer know this is a string and not XmlDocument
                    mySetting.SetAttribute(@"serializeAs", @"String");
                }
                else
                {
                    // Default serializer is enough
                    mySetting.SetAttribute(@"serializeAs", @"Xml");
                }

                XmlNode reference = settingsNode.AppendChild(mySetting);

                // Create the value element and add it to the setting element
                XmlElement theValue = _document.CreateElement(@"value");

                if (value.Property.SerializeAs.ToString().Equals("String"))
                {
                    // Just set the value as it is by default
                    theValue.InnerText = value.SerializedValue.ToString();
                }
                else
                {
                    // Value is not string and remove XML declaration if saving StringCollection type
                    theValue.InnerXml = value.SerializedValue.ToString().Replace(@" encoding=""utf-16""", string.Empty);
                }

                XmlNode node1 = mySetting.AppendChild(theValue);
            }
        }
    }
}
