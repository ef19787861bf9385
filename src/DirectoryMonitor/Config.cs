/*
 * Persists .NET application settings as XML in a per-user file at CommonApplicationData\<assembly
 * name>\<Program.DefaultUser>\<assembly name>.config. The settings system calls GetPropertyValues,
 * which reads each property through GetValue. It calls SetPropertyValues to write each property
 * through SetValue and then save the whole document. Both paths share one XmlDocument, loaded
 * lazily on first use or built as an empty skeleton when loading throws. Values live in Setting
 * elements keyed by a name attribute, each holding a child read either as text or as a serialized
 * string array.
 */
using System.Xml;
using System;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.IO;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// Reads and writes go through the same cached document, so a value set but not yet saved is
    /// what a later read from this instance returns.
    /// </summary>
    public sealed class ConfigSettingsProvider : SettingsProvider
    {
        #region SettingsProvider implementation

        /// <summary>
        /// Null until the XmlDoc property first runs; it is never reset afterwards, so the file is
        /// loaded at most once per provider instance.
        /// </summary>
        XmlDocument xmlDoc = null;

        /// <summary>
        /// Container element under Settings that holds every Setting entry; for an assembly named
        /// App it is App.Properties.Settings, and the skeleton document also writes it into
        /// configSections.
        /// </summary>
        readonly string rootElementName = Assembly.GetExecutingAssembly().GetName().Name + ".Properties.Settings";

        /// <summary>
        /// Must override this, this is the bit that matches up the designer properties to the dictionary values
        /// </summary>
        /// <param name="context"></param>
        /// <param name="collection"></param>
        /// <returns></returns>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            //Create new collection of values
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

            //Itterate through the settings to be retrieved
            if (collection != null)
            {
                // Every requested property gets an entry even when nothing is stored, because
                // GetValue falls back to a default or an empty string instead of throwing.
                foreach (SettingsProperty setting in collection)
                {
                    SettingsPropertyValue value = new SettingsPropertyValue(setting);

                    // Marked clean because the value comes from storage or a default, not from a
                    // change made by the caller.
                    value.IsDirty = false;
                    value.SerializedValue = GetValue(setting);
                    values.Add(value);
                }
            }
            return values;
        }

        /// <summary>
        /// Must override this, this is the bit that does the saving to file.  Called when Settings.Save() is called
        /// </summary>
        /// <param name="context"></param>
        /// <param name="collection"></param>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // A null collection skips the per-setting writes, but the current document is still
            // written out, including a freshly built skeleton when the file could not be loaded.
            if (collection != null)
            {
                //Itterate through the settings to be set
                foreach (SettingsPropertyValue setting in collection)
                    SetValue(setting);
            }
            //Commit change to dictionary and then save to file
            this.XmlDoc.Save(Path.Combine(GetConfigDirectory(), FileName));
        }

        /// <summary>
        /// Callers go through this accessor rather than the field, so the load or skeleton build
        /// happens before the first read or write.
        /// </summary>
        XmlDocument XmlDoc
        {
            get
            {
                if (this.xmlDoc == null)
                {
                    this.xmlDoc = new XmlDocument();
                    try
                    {
                        // Any exception from the load is handled below by building a default
                        // document in the same instance.
                        this.xmlDoc.Load(Path.Combine(GetConfigDirectory(), FileName));
                    }
                    catch (System.Exception ex)
                    {
                        // The skeleton is configuration > configSections > section > Setting,
                        // followed by Settings > rootElementName. The empty rootElementName
                        // element is where SetValue appends new Setting entries, and every XPath
                        // query here expects exactly that Settings/rootElementName nesting.
                        XmlDeclaration xmldecl = this.xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                        XmlNode rootNode = this.xmlDoc.AppendChild(xmldecl);
                        XmlElement rootElement = this.xmlDoc.CreateElement("configuration");
                        XmlNode documentNode = this.xmlDoc.AppendChild(rootElement);

                        XmlElement configSections = this.xmlDoc.CreateElement("configSections");
                        // PrependChild keeps configSections as the first child of configuration,
                        // ahead of the Settings element appended afterwards.
                        this.xmlDoc.DocumentElement.PrependChild(configSections);

                        XmlElement sectionEle = this.xmlDoc.CreateElement("section");
                        sectionEle.SetAttribute("name", "Settings");
                        sectionEle.SetAttribute("type", "SyroNor.DirectoryMonitor.UI.Config, " + ApplicationName);

                        XmlNode rootSettingNode = configSections.AppendChild(sectionEle);

                        XmlElement settingEle = this.xmlDoc.CreateElement("Setting");
                        settingEle.SetAttribute("name", rootElementName);
                        settingEle.SetAttribute("type", "String");

                        XmlNode nameNode = sectionEle.AppendChild(settingEle);

                        XmlElement configurationNode = this.xmlDoc.CreateElement("Settings");
                        XmlNode documentSettingAppendNode = this.xmlDoc.DocumentElement.AppendChild(configurationNode);

                        XmlElement rootSettingEle = this.xmlDoc.CreateElement(rootElementName);
                        XmlNode appSettingNode = configurationNode.AppendChild(rootSettingEle);
                    }
                }

                return this.xmlDoc;
            }
        }

        /// <summary>
        /// Must override this, common initialisation method, calls base with the application name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="config"></param>
        public override void Initialize(string name, NameValueCollection config)
        {
            // The passed name is ignored; the provider always initialises with the assembly name,
            // which also drives the file and directory names.
            base.Initialize(this.ApplicationName, config);
        }

        public string FileName
        {
            // For an assembly named App this yields App.config.
            get { return this.ApplicationName + ".config"; }
        }

        public string GetConfigDirectory()
        {
            // Computed on every call, so a later change to Program.DefaultUser redirects saves,
            // while the cached document keeps whatever was loaded first.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), this.ApplicationName, Program.DefaultUser);
        }

        /// <summary>
        /// Gets a common name for the provider
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                // Always the executing assembly's name, whatever the settings system assigns.
                return Assembly.GetExecutingAssembly().GetName().Name;
            }

            // Assignments are discarded, keeping the name tied to the assembly and therefore to
            // the file path.
            set
            {
                //Do nothing
            }
        }

        /// <summary>
        /// This is the bit that matches up the designer properties to the dictionary values
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        private object GetValue(SettingsProperty setting)
        {
            // Any failure in the lookup falls through to the default-value branch below; a missing
            // Setting makes SelectSingleNode return null, so FirstChild throws.
            try
            {
                // SerializeAs is compared by its enum name; String is read as plain text, and
                // every other mode is read as XML holding a string array.
                switch (setting.SerializeAs.ToString())
                {
                    case "String":
                        // Returns the text of the matching Setting's first child, normally its
                        // value element.
                        return XmlDoc.SelectSingleNode("//Settings/" + rootElementName + "/Setting[@name='" + setting.Name + "']").FirstChild.InnerText;
                    default:
                        string configString = setting.PropertyType.ToString();
                        // The InnerXml is expected to be the ArrayOfString element that
                        // XmlSerializer produces for a string[].
                        string xmlData = XmlDoc.SelectSingleNode("//Settings/" + rootElementName + "/Setting[@name='" + setting.Name + "']").FirstChild.InnerXml;

                        XmlSerializer serializer = new XmlSerializer(typeof(string[]));
                        // With XmlNodeType.Element the reader parses the string as element content
                        // rather than as a full document.
                        using (XmlTextReader reader = new XmlTextReader(xmlData, XmlNodeType.Element, null))
                        {
                            string[] sarray = (string[])serializer.Deserialize(reader);
                            // Only StringCollection properties get a typed result; any other
                            // non-string property type yields an empty string.
                            switch (configString)
                            {
                                case "System.Collections.Specialized.StringCollection":
                                    StringCollection stringcoll = new StringCollection();
                                    stringcoll.AddRange(sarray);
                                    return stringcoll;
                                default:
                                    return string.Empty;
                            }
                        }
                }
            }
            catch (System.Exception ex)
            {
                // With no usable stored value, DefaultValue is used: as plain text for String
                // properties, otherwise through the same string-array parse; an exception thrown
                // while parsing it is not caught here and reaches the caller.
                if (setting.DefaultValue != null)
                {
                    switch (setting.SerializeAs.ToString())
                    {
                        case "String":
                            return setting.DefaultValue.ToString();
                        default:
                            string configString = setting.PropertyType.ToString();
                            string xmlData = setting.DefaultValue.ToString();

                            XmlSerializer serializer = new XmlSerializer(typeof(string[]));
                            using (XmlTextReader reader = new XmlTextReader(xmlData, XmlNodeType.Element, null))
                            {
                                string[] sarray = (string[])serializer.Deserialize(reader);

                                switch (configString)
                                {
                                    case "System.Collections.Specialized.StringCollection":
                                        StringCollection stringcoll = new StringCollection();
                                        stringcoll.AddRange(sarray);
                                        return stringcoll;
                                    default:
                                        return string.Empty;
                                }
                            }
                    }
                }
                // A property with no default at all yields an empty string rather than null.
                return string.Empty;
            }
        }

        /// <summary>
        /// This is the bit that does the work of putting the data into the document before it's then saved to disk (note the document
        /// is only persisted to disk when SetPropertyValues is called)
        /// </summary>
        /// <param name="setting"></param>
        private void SetValue(SettingsPropertyValue setting)
        {
            XmlNode node = null;
            try
            {
                // No matching Setting makes FirstChild throw, and the catch sets node to null; a
                // Setting with no children also yields null, and both cases lead to creating a new
                // entry.
                node = XmlDoc.SelectSingleNode("//Settings/" + rootElementName + "/Setting[@name='" + setting.Name + "']").FirstChild;
            }
            catch (System.Exception ex)
            {
                node = null;
            }

            if (node != null)
            {
                switch (setting.Property.SerializeAs.ToString())
                {
                    case "String":
                        // InnerText escapes XML special characters, so any string form of
                        // SerializedValue is stored as literal text.
                        node.InnerText = setting.SerializedValue.ToString();
                        break;
                    default:
                        // Strips the xsd and xsi namespace declarations, matched literally
                        // including the leading space, so the stored XML is a bare ArrayOfString
                        // element like the ones GetValue parses.
                        node.InnerXml = setting.SerializedValue.ToString().Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", string.Empty);
                        break;
                }
            }
            else
            {
                // New entries go under the Settings/rootElementName container, which must come
                // from the loaded file or the skeleton.
                XmlNode rootNode = XmlDoc.SelectSingleNode("//Settings/" + rootElementName);
                XmlElement settingElement = XmlDoc.CreateElement("Setting");

                settingElement.SetAttribute("name", setting.Name);

                switch (setting.Property.SerializeAs.ToString())
                {
                    case "String":
                        // This attribute only records the mode; GetValue decides how to read from
                        // the property's own SerializeAs, not from this attribute.
                        settingElement.SetAttribute("serializeAs", "String");
                        break;
                    default:
                        settingElement.SetAttribute("serializeAs", "Xml");
                        break;
                }
                XmlNode junk = rootNode.AppendChild(settingElement);

                XmlElement valueElement = XmlDoc.CreateElement("value");

                switch (setting.Property.SerializeAs.ToString())
                {
                    case "String":
                        valueElement.InnerText = setting.SerializedValue.ToString();
                        break;
                    default:
                        valueElement.InnerXml = setting.SerializedValue.ToString().Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", string.Empty);
                        break;
                }
                // The value becomes the Setting's only child, so later FirstChild lookups in
                // GetValue and SetValue find it.
                settingElement.AppendChild(valueElement);
            }
        }

        #endregion
    }
}
