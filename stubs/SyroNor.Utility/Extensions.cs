// Stand-in for SyroNor.Utility, the maker's helper library, which can't be had here: string and XML helpers,
// crash-report zip and mail dialog. Written from their callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SyroNor.Utility
{
    public static class StringExtensions
    {
        /// <summary>Replaces every occurrence of oldValue, compared as asked.</summary>
        public static string Replace2(this string text, string oldValue, string newValue, StringComparison comparison)
        {
            var result = new StringBuilder();
            int start = 0, index;
            while ((index = text.IndexOf(oldValue, start, comparison)) >= 0)
            {
                result.Append(text, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }

            return result.Append(text, start, text.Length - start).ToString();
        }
    }

    public static partial class XmlSerializerHelper
    {
        /// <summary>One plug-in's section of the plug-in settings (a list of Plugin elements).</summary>
        public static IDictionary<string, object> SettingsFromXml(string pluginName, string xml)
        {
            var settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrWhiteSpace(xml))
                return settings;

            XElement section = XElement.Parse("<Plugins>" + xml + "</Plugins>").Elements("Plugin").FirstOrDefault(p => (string)p.Attribute("Name") == pluginName);
            if (section != null)
            {
                foreach (XElement setting in section.Elements("Setting"))
                    settings[(string)setting.Attribute("Key")] = setting.Value;
            }

            return settings;
        }

        public static string SettingsToXml(string pluginName, IDictionary<string, object> settings)
        {
            return new XElement("Plugin", new XAttribute("Name", pluginName),
                settings.Select(s => new XElement("Setting", new XAttribute("Key", s.Key), Convert.ToString(s.Value)))).ToString(SaveOptions.DisableFormatting);
        }
    }

    public static class ZipHelper
    {
        public static void AddFilesToZip(string zipFile, string[] files)
        {
            using (ZipArchive archive = ZipFile.Open(zipFile, File.Exists(zipFile) ? ZipArchiveMode.Update : ZipArchiveMode.Create))
            {
                foreach (string file in files)
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
            }
        }
    }

    /// <summary>Plain stand-in for the crash-report mail dialog: it shows the report, its footer and the files to attach.</summary>
    public sealed class TaskDialog : IDisposable
    {
        private readonly string title;
        private readonly string text;

        public TaskDialog(string title, string text)
        {
            this.title = title;
            this.text = text;
            Attachments = new List<string>();
        }

        public IList<string> Attachments { get; private set; }

        public string FooterText { get; set; }

        public void Show()
        {
            MessageBox.Show(text + Environment.NewLine + Environment.NewLine + FooterText + Environment.NewLine + string.Join(Environment.NewLine, Attachments),
                            title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Dispose()
        {
        }
    }
}
