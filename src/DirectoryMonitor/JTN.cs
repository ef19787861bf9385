namespace A {
    using System;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections.Specialized;
    using System.Globalization;
    
    /// <summary>
    /// Configuration file provider that serializes user settings to an XML file.
    /// </summary>
    public sealed class PortableSettingsProvider : SettingsProvider {
        
        readonly string sectionName = Assembly.GetExecutingAssembly().GetName().Name + @".UserSettings";
        
        // Define Name property.
        public override string ApplicationName {
            get {
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
            set {
                // Do nothing.
            }
        }
        
        private XmlDocument settingsDocument;
        private XmlDocument SettingsXml {
            get {
                // If the config file is not loaded, load it.
                if (settingsDocument == null) {
                	// Create a new XmlDocument.
	            	settingsDocument = new XmlDocument();
	            	settingsDocument.XmlResolver = null;
	            	
					try {
						// Load the file into the XmlDocument.
						settingsDocument.Load(Path.Combine(this.GetSettingsDirectory(), SettingsStoragePath));
					} catch (Exception ex) {
						// Create the root element.
						XmlDeclaration xmldecl = settingsDocument.CreateXmlDeclaration(@"1.0", @"utf-8", null);
						settingsDocument.AppendChild(xmldecl);
						
						XmlElement xmlnode = settingsDocument.CreateElement(@"configuration");
						XmlNode root = settingsDocument.AppendChild(xmlnode);
				        
						XmlElement xmlchild = settingsDocument.CreateElement(@"userSettings");
						settingsDocument.DocumentElement.PrependChild(xmlchild);
						
						XmlElement section = settingsDocument.CreateElement(@"section");
						section.SetAttribute("name", "SyroNor.DirectoryMonitor.UserSettings");
						section.SetAttribute("type","System.Configuration.ClientSettingsSection");
				        
						XmlNode child = xmlchild.AppendChild(section);
						
						XmlElement innerSection = settingsDocument.CreateElement(@"section");
						innerSection.SetAttribute("name", sectionName);
						innerSection.SetAttribute("type", "System.Configuration.ClientSettingsSection");
						
						XmlNode innerChild = section.AppendChild(innerSection);
						
						XmlElement settingsNode = settingsDocument.CreateElement(@"SyroNor.DirectoryMonitor.UserSettings");
						XmlNode NodeChild = settingsDocument.DocumentElement.AppendChild(settingsNode);
				        
						XmlElement xmlchildnode1 = settingsDocument.CreateElement(sectionName);
						XmlNode test= settingsNode.AppendChild(xmlchildnode1);
					}
				}
				return settingsDocument;
			}
        }
        
        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config) {
            // Initialize the provider with the application name.
            base.Initialize(ApplicationName, config);
        }
        
        /// <summary>
        /// The filename of the file to store settings in.
        /// </summary>
        public string SettingsStoragePath {
        	get {
        		return ApplicationName + @".config";
        	}
        }
        
        public string GetSettingsDirectory() {
        	return new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName;
        }
    
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection) {
            // Create a collection of property values.
            
            SettingsPropertyValueCollection _values = new SettingsPropertyValueCollection();
            if (collection != null) {
	            // Create a settings property value and component it 
	            // with the XML document.
	            
	            foreach (SettingsProperty _prop in collection) {
	                SettingsPropertyValue _value = new SettingsPropertyValue(_prop);
	                _value.IsDirty = false;
	                _value.SerializedValue = GetValue(_prop);
	            	_values.Add(_value);
	            }
            }
            return _values;
        }
        
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection) {
        	// Iterate through the settings to be stored.
			// Only dirty settings are included in the property values collection.
			
            if (collection != null) {
	            foreach (SettingsPropertyValue _value in collection) {
	            	SetValue(_value);
				}
            }
			
        	SettingsXml.Save(Path.Combine(this.GetSettingsDirectory(), SettingsStoragePath));
        }
        
        private object GetValue(SettingsProperty property) {
            // Check if the value has been set on current user. If the property 
            // has not been set, return its default value.
            try {
            	SettingsSerializeAs serializeAs = property.SerializeAs; 
            	
            	// Check for property type Equals SettingsSerializeAs.String 
            	if(serializeAs.ToString().Equals("String")) {
            		return SettingsXml.SelectSingleNode("//setting[@name='" + property.Name + "']").FirstChild.InnerText;
            	}
            	else {
	            	// Check for type = StringCollection
	            	
            		string data = property.PropertyType.ToString();
            		string propVal = SettingsXml.SelectSingleNode("//setting[@name='" + property.Name + "']").FirstChild.InnerXml;
		        	XmlSerializer xs = new XmlSerializer(typeof(string[]));
					using(XmlTextReader reader = new XmlTextReader(propVal, XmlNodeType.Element, null)) {
						reader.XmlResolver = null;
						string[]value = (string[])xs.Deserialize(reader);
						
						if (data.Equals("System.Collections.Specialized.StringCollection")) {
							StringCollection sColl = new StringCollection();
		                	sColl.AddRange(value);
		                	return sColl;
						}
						else {
							return string.Empty;
						}
					}
            	}
            }
            catch (Exception ex) {
            	if (property.DefaultValue != null) {
            		SettingsSerializeAs serializeAs = property.SerializeAs; 
            		if(serializeAs.ToString().Equals("String")) {
            			return property.DefaultValue.ToString();
            		}
            		else {
            			
            			string data = property.PropertyType.ToString();
            			string propVal = property.DefaultValue.ToString();
			        	XmlSerializer xs = new XmlSerializer(typeof(string[]));
						using(XmlTextReader reader = new XmlTextReader(propVal, XmlNodeType.Element, null)) {
							reader.XmlResolver = null;
							string[]value = (string[])xs.Deserialize(reader);
							
							if (data.Equals("System.Collections.Specialized.StringCollection")) {
								StringCollection sColl = new StringCollection();
			                	sColl.AddRange(value);
			                	return sColl;
							}
							else {
								return string.Empty;
			            	}
						}
            		}
                }
            	else {
            		return string.Empty;
            	}
            }
        }
        
        void SetValue(SettingsPropertyValue propertyValue) {
           
            XmlNode _element = null;
            try {
            	_element = SettingsXml.SelectSingleNode("//setting[@name='" + propertyValue.Name + "']").FirstChild;
            }
            catch (Exception ex) {
            	_element = null;
            }
			if (_element != null) {
				
            	SettingsSerializeAs serializeAs = propertyValue.Property.SerializeAs; 
            	if(serializeAs.ToString().Equals("String")) {
            		_element.InnerText = propertyValue.SerializedValue.ToString();
            	}
            	else {
	            	_element.InnerXml = propertyValue.SerializedValue.ToString();
            	}
            }
            else {
            	
				XmlNode user = SettingsXml.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, @"//configuration/SyroNor.DirectoryMonitor.UserSettings/{0}", sectionName));
				// Create new element
				XmlElement newElement = settingsDocument.CreateElement(@"setting");
				newElement.SetAttribute(@"name", propertyValue.Name);
				
            	SettingsSerializeAs serializeAs = propertyValue.Property.SerializeAs; 
            	if(serializeAs.ToString().Equals("String")) {
            		newElement.SetAttribute(@"serializeAs", "String");
            	}
            	else {
            		newElement.SetAttribute(@"serializeAs", "Xml");
            	}
				XmlNode elem = user.AppendChild(newElement);
				XmlElement valueElement = settingsDocument.CreateElement(@"value");
				
            	serializeAs = propertyValue.Property.SerializeAs; 
            	if(serializeAs.ToString().Equals("String")) {
            		valueElement.InnerText = propertyValue.SerializedValue.ToString();
            	}
            	else {
	            	valueElement.InnerXml = propertyValue.SerializedValue.ToString();
            	}
				XmlNode valueNode = newElement.AppendChild(valueElement);
            }
        }
    }
}
