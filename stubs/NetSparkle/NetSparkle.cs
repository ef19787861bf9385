// Stand-in for the NetSparkle auto-update library, which can't be had here.
// Written from its callers: it reads the appcast (an RSS feed with one item per release) at AppcastUrl,
// tells whether it offers a newer version than the running program, and offers that version's download.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SyroNor.Core.Logging;

namespace NetSparkle
{
    public class NetSparkleAppCastItem
    {
        public Version Version { get; set; }

        public string DownloadLink { get; set; }
    }

    public class NetSparkleConfiguration
    {
        public NetSparkleConfiguration(Version installedVersion)
        {
            InstalledVersion = installedVersion;
        }

        public Version InstalledVersion { get; private set; }
    }

    public class Sparkle : IDisposable
    {
        private static readonly XNamespace SparkleNamespace = "http://www.andymatuschak.org/xml-namespaces/sparkle";

        public Sparkle(string appcastUrl, string signature, Icon applicationIcon)
        {
            AppcastUrl = appcastUrl;
        }

        public enum UpdateStatus
        {
            UpdateAvailable,
            UpdateNotAvailable,
            UserSkipped,
            CouldNotDetermine
        }

        public string AppcastUrl { get; set; }

        public bool DoLaunchAfterUpdate { get; set; }

        public string CustomInstallerArguments { get; set; }

        public NetSparkleConfiguration GetApplicationConfig()
        {
            return new NetSparkleConfiguration(Assembly.GetExecutingAssembly().GetName().Version);
        }

        /// <summary>Reads the appcast; UpdateAvailable with its newest item when that is newer than the installed version.</summary>
        public UpdateStatus GetUpdateStatus(NetSparkleConfiguration config, out NetSparkleAppCastItem latestVersion)
        {
            latestVersion = null;
            try
            {
                using (var client = new WebClient())
                {
                    latestVersion = XDocument.Parse(client.DownloadString(AppcastUrl)).Descendants("enclosure")
                        .Select(e => new NetSparkleAppCastItem { Version = new Version((string)e.Attribute(SparkleNamespace + "version")), DownloadLink = (string)e.Attribute("url") })
                        .OrderByDescending(i => i.Version).FirstOrDefault();
                }
            }
            catch (WebException)
            {
                return UpdateStatus.CouldNotDetermine;
            }

            return latestVersion != null && latestVersion.Version > config.InstalledVersion ? UpdateStatus.UpdateAvailable : UpdateStatus.UpdateNotAvailable;
        }

        /// <summary>Offers the new version and opens its download when the user accepts (logs it when no program opens the link).</summary>
        public void ShowUpdateNeededUI(NetSparkleAppCastItem item, bool useNotificationToast)
        {
            if (MessageBox.Show(string.Format("Version {0} is available. Download it now?", item.Version), "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                try
                {
                    using (Process.Start(item.DownloadLink))
                    {
                    }
                }
                catch (Win32Exception ex)
                {
                    Log.Error(ex, "Failed to launch URL {0}", item.DownloadLink);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}

namespace NetSparkle.ObjectModel
{
}

namespace NetSparkle.Common
{
}
