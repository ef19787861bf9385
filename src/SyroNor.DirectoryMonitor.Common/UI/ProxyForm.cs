using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;

namespace SyroNor.DirectoryMonitor.Common.UI
{
    /// <summary>
    /// The proxy page of the Options dialog: the proxy server's address and, if the proxy asks for them, a user name and
    /// password. It shows the user's proxy settings file and saves to it in the format SyroNor.Utility.ProxyConfig.Load
    /// reads at start: one element with the attributes Address, UserName and Password.
    /// </summary>
    public class ProxyForm : UserControl
    {
        private readonly TextBox txtAddress = new TextBox();
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();

        public ProxyForm()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            var note = new Label
            {
                AutoSize = true,
                Margin = new Padding(3, 3, 3, 12),
                Text = "Directory Monitor connects to the Internet to check for updates. If your network needs a proxy server, " +
                       "enter its address; leave it empty to connect directly. Enter a user name and password only if the proxy asks for them."
            };
            layout.Controls.Add(note, 0, 0);
            layout.SetColumnSpan(note, 2);
            AddRow(layout, 1, "Proxy address (host:port or URL):", txtAddress);
            AddRow(layout, 2, "User name:", txtUserName);
            AddRow(layout, 3, "Password:", txtPassword);
            txtPassword.UseSystemPasswordChar = true;

            Controls.Add(layout);
            Resize += (sender, e) => note.MaximumSize = new System.Drawing.Size(Math.Max(ClientSize.Width - 24, 100), 0);

            // Read here, not on Load: the dialog saves the page even when it was never shown.
            LoadProxySettings(new PathHelper(global::SyroNor.DirectoryMonitor.UI.ApplicationHelper.BaseDirectory).ProxySettingsFile);
        }

        /// <summary>Writes the proxy settings to the file (the user's ProxySettingsFile); an empty address means no proxy.</summary>
        public void SaveProxySettings(string file)
        {
            var settings = new XElement("ProxySettings", new XAttribute("Address", txtAddress.Text.Trim()));
            if (txtUserName.Text.Trim().Length > 0)
            {
                settings.Add(new XAttribute("UserName", txtUserName.Text.Trim()));
                settings.Add(new XAttribute("Password", txtPassword.Text));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            settings.Save(file);
        }

        private void LoadProxySettings(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    XElement settings = XElement.Load(file);
                    txtAddress.Text = (string)settings.Attribute("Address") ?? string.Empty;
                    txtUserName.Text = (string)settings.Attribute("UserName") ?? string.Empty;
                    txtPassword.Text = (string)settings.Attribute("Password") ?? string.Empty;
                }
            }
            catch (System.Xml.XmlException ex)
            {
                Log.Warn(ex, "The proxy settings file {0} could not be read.", file);
            }
            catch (IOException ex)
            {
                Log.Warn(ex, "The proxy settings file {0} could not be read.", file);
            }
        }

        private static void AddRow(TableLayoutPanel layout, int row, string caption, TextBox box)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            box.Dock = DockStyle.Fill;
            layout.Controls.Add(box, 1, row);
        }
    }
}
