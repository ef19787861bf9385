using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace DirectoryMonitor
{
    /// <summary>
    /// Defines a settings provider that is based on Xml files. This class cannot be inherited.
    /// </summary>
    public sealed class ConnectionFactory : SettingsProvider
    { 
        /// <summary>
        /// This is the section and element name, e.g. an assembly named Foo gives
        /// "Foo.Properties.Settings". It must be a valid XML element name, because it is created as
        /// one below.
        /// </summary>
        private readonly string _session = Assembly.GetExecutingAssembly().GetName().Name + ".Properties.Settings";

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionFactory"/> class.
        /// </summary>
        public ConnectionFactory()
        {
        }

        /// <summary>
        /// Gets or sets the name of the currently running application.
        /// </summary>
        /// <returns>A <see cref="String"/> containing the name of the currently running application.</returns>
        public override string ApplicationName
        {
            get { return Assembly.GetExecutingAssembly().GetName().Name; }
            // Assigned values are ignored, so the name always comes from the executing assembly.
            set { }
        }

        /// <summary>
        /// Initializes the settings provider.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            // The provider is registered under ApplicationName, not under the name argument.
            base.Initialize(ApplicationName, config);
        }

        /// <summary>
        /// Gets the name of the settings file.
        /// </summary>
        /// <value>The name of the settings file.</value>
        public string DeployForm
        {
            // For an assembly named Foo, this gives "Foo.config".
            get { return ApplicationName + ".config"; }
        }

        /// <summary>
        /// Gets the settings file directory.
        /// </summary>
        public string ReduceOutline()
        {
            // The path is rebuilt on every call and is not created here. SetPropertyValues creates
            // it before saving.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
                ApplicationName, 
                ViewEventArgs.b_);
        }

        private XmlDocument _settingsXml;

        /// <summary>
        /// Gets the settings document.
        /// </summary>
        private XmlDocument SettingsXml
        {
            get {
                // The document is loaded once and cached for the provider's lifetime, so later
                // changes to the file on disk are not seen.
                if (_settingsXml == null)
                {
                    _settingsXml = new XmlDocument();
                    // With no resolver, external DTDs and entities are not fetched while loading.
                    _settingsXml.XmlResolver = null;

                    try
                    {
                        // Any load failure, such as a missing, unreadable or malformed file, falls
                        // to the catch. A fresh skeleton is built there, and the next save
                        // replaces the file with it.
                        _settingsXml.Load(Path.Combine(ReduceOutline(), DeployForm));
                    }
                    catch (Exception)
                    {
                        // The skeleton is configuration > userSettings > group > section for the
                        // declaration, plus configuration > group element > _session element for
                        // values. It holds no setting elements, so every read falls back to
                        // defaults until something is saved.
                        var xmlDeclaration = _settingsXml.CreateXmlDeclaration("1.0", "UTF-8", null);
                        var xmlDeclaration02 = _settingsXml.AppendChild(xmlDeclaration);
                        var xmlDocument03 = _settingsXml.CreateElement("configuration");
                        var xmlDocument04 = _settingsXml.AppendChild(xmlDocument03);
                        var xmlDocument05 = _settingsXml.CreateElement("userSettings");
                        // PrependChild keeps userSettings as the first child of configuration, and
                        // the value elements are appended after it.
                        var xmlDocument06 = _settingsXml.DocumentElement.PrependChild(xmlDocument05);
                        var xmlDocument07 = _settingsXml.CreateElement("group");
                        xmlDocument07.SetAttribute("name", "SyroNor.DirectoryMonitor.UI.Properties.Settings");
                        xmlDocument07.SetAttribute("type", "System.Configuration.ClientSettingsSection");
                        var xmlDocument08 = xmlDocument05.AppendChild(xmlDocument07);
                        var xmlDocument09 = _settingsXml.CreateElement("section");
                        // The section name must equal the element created at the end, because
                        // SetSetting looks that element up by the same name.
                        xmlDocument09.SetAttribute("name", _session);
                        xmlDocument09.SetAttribute("type", "System.Configuration.ClientSettingsSection");
                        var xmlDocument10 = xmlDocument07.AppendChild(xmlDocument09);
                        var xmlDocument11 = _settingsXml.CreateElement("SyroNor.DirectoryMonitor.UI.Properties.Settings");
                        _settingsXml.DocumentElement.AppendChild(xmlDocument11);
                        var xmlDocument12 = _settingsXml.CreateElement(_session);
                        xmlDocument11.AppendChild(xmlDocument12);
                    }
                }

                return _settingsXml;
            }
        }

        /// <summary>
        /// Returns the collection of settings property values for the specified application instance and settings property group.
        /// </summary>
        /// <param name="context">A <see cref="T:System.Configuration.SettingsContext"/> describing the current application usage.</param>
        /// <param name="collection">A <see cref="T:System.Configuration.SettingsPropertyCollection"/> containing the settings property group whose values are to be retrieved.</param>
        /// <returns>A <see cref="T:System.Configuration.SettingsPropertyValueCollection"/> containing the values for the specified settings property group.</returns>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            //create new collection of values
            var values = new SettingsPropertyValueCollection();

            //iterate through settings to be retrieved
            if (collection != null)
            {
                foreach (var setting in collection) 
                { 
                    var sproperty = (SettingsProperty)setting;
                    // The serialized value is set and IsDirty is false, so the base class
                    // deserializes on first use and does not save the value back unchanged.
                    var value = new SettingsPropertyValue(sproperty) {IsDirty = false, SerializedValue = GetSetting(sproperty)};
                    values.Add(value);
                }
            }

            return values;
        }

        /// <summary>
        /// Sets the group of application settings values provided as the current values for the specified application.
        /// </summary>
        /// <param name="context">A <see cref="T:System.Configuration.SettingsContext"/> describing the current application usage.</param>
        /// <param name="collection">A <see cref="T:System.Configuration.SettingsPropertyValueCollection"/> containing the property group whose values are to be stored.</param>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            if (collection != null)
            {
                foreach (var propertyValue in collection) 
                { 
                    var value = (SettingsPropertyValue)propertyValue;
                    SetSetting(value);
                }
            }

            // The folder must exist before Save. CreateDirectory does nothing if it is already
            // there.
            Directory.CreateDirectory(ReduceOutline());
            // The whole document is written on every call, even when the collection is null or
            // empty.
            SettingsXml.Save(Path.Combine(ReduceOutline(), DeployForm));
        }

        /// <summary>
        /// Gets the setting value.
        /// </summary>
        /// <param name="setting">The setting.</param>
        private object GetSetting(SettingsProperty setting)
        {
            try
            {
                //check to see if value is serialized
                if (setting.SerializeAs.ToString().Equals("String"))
                    return SettingsXml.SelectSingleNode("//setting[@name='" + setting.Name + "']").FirstChild.InnerText;
                else
                {
                    // Non-String settings are always read as string[]. Only StringCollection gets
                    // a value, and any other type gets an empty string.
                    var typeOfObject = setting.PropertyType.ToString();

                    var serializer = new XmlSerializer(Type.GetType("System.String[]"));
                    // When no setting has this name, SelectSingleNode returns null. The resulting
                    // exception falls to the catch, which uses the default value.
                    var xmlData = SettingsXml.SelectSingleNode("//setting[@name='" + setting.Name + "']").FirstChild.InnerXml;
                    // The stored text is the inner XML of the value element, so it is parsed as an
                    // element fragment.
                    using (var reader = new XmlTextReader(xmlData, XmlNodeType.Element, null))
                    {
                        reader.XmlResolver = null;
                        var output = (string[])serializer.Deserialize(reader);
                        switch (typeOfObject)
                        {
                            case "System.Collections.Specialized.StringCollection":
                                var collection = new StringCollection();
                                collection.AddRange(output);
                                return collection;
                            default:
                                return string.Empty;
                        }
                    }
                }
            }
            catch (Exception)
            {
                //check to see if default value exists
                if (setting.DefaultValue != null)
                    //check to see if value is serialized
                    if (setting.SerializeAs.ToString().Equals("String"))
                        return setting.DefaultValue.ToString();
                    else
                    {
                        var typeOfObject = setting.PropertyType.ToString();

                        var serializer = new XmlSerializer(Type.GetType("System.String[]"));
                        var xmlData = setting.DefaultValue.ToString();
                        // A default value is a whole serialized document, so it is parsed as
                        // Document rather than Element.
                        using (var reader = new XmlTextReader(xmlData, XmlNodeType.Document, null))
                        {
                            reader.XmlResolver = null;
                            var output = (string[])serializer.Deserialize(reader);
                            switch (typeOfObject)
                            {
                                case "System.Collections.Specialized.StringCollection":
                                    var collection = new StringCollection();
                                    collection.AddRange(output);
                                    return collection;
                                default:
                                    return string.Empty;
                            }
                        }
                    }
                // With no default value, the setting reads as an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the setting value.
        /// </summary>
        /// <param name="setting">The setting.</param>
        private void SetSetting(SettingsPropertyValue setting)
        {
            XmlNode node = null;
            try
            {
                // A missing setting element throws here, node becomes null, and a new setting
                // element is created below.
                node = SettingsXml.SelectSingleNode("//setting[@name='" + setting.Name + "']").FirstChild;
            }
            catch (Exception)
            {
                node = null;
            }

            if ((node != null))
            {
                //check to see if value to be serialized
                if (setting.Property.SerializeAs.ToString().Equals("String"))
                    node.InnerText = setting.SerializedValue.ToString();
                else
                    //save serialized XML as XmlDoc
                    node.InnerXml = setting.SerializedValue.ToString().Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", String.Empty);
            }
            else
            {
                //retrieve application node
                var newApp = SettingsXml.SelectSingleNode("//" + _session);

                //create new node
                var newSetting = _settingsXml.CreateElement("setting");
                newSetting.SetAttribute("name", setting.Name);

                //check to see if value is to be serialized
                if (setting.Property.SerializeAs.ToString().Equals("String"))
                    newSetting.SetAttribute("serializeAs", "String");
                else
                    newSetting.SetAttribute("serializeAs", "Xml");

                var newSettingNode = newApp.AppendChild(newSetting);

                var newValue = _settingsXml.CreateElement("value");

                if (setting.Property.SerializeAs.ToString().Equals("String"))
                    newValue.InnerText = setting.SerializedValue.ToString();
                else
                    //save serialized objects
                    newValue.InnerXml = setting.SerializedValue.ToString().Replace(
                        " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"",
                        string.Empty);

                newSetting.AppendChild(newValue);
            }
        }
    }
}
