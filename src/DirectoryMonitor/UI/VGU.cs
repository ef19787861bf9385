/*
 * Fills an About dialog from product metadata, optional text files beside the executable and, when
 * Config.N is set, registration details tied to the unlock keys file. The constructor first builds
 * default version and description text and runs InitializeComponent. Files in the startup folder
 * may then replace those defaults before the labels are filled. When Config.S is set, a subfolder
 * may override the description box and the picture. Static properties read the version and
 * attributes of the entry assembly.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;

namespace A
{
    public sealed partial class AboutBox : Form
    {
        private readonly string _descriptionText;

        private readonly string _versionText;

        public AboutBox()
        {
            // Both text fields get defaults first. The file checks below replace them only when
            // the named file exists in Application.StartupPath.
            _descriptionText = SLU.I(9594);
            CultureInfo culture = CultureInfo.CurrentCulture;
            string format = SLU.I(15666);
            object[] args = JKU.I(Constants.GetInt32(688));
            args[Constants.GetInt32(692)] = ProductInfo.ProductName;
            args[Constants.GetInt32(696)] = AssemblyVersion;
            _versionText = string.Format(culture, format, args);
            InitializeComponent();
            if (File.Exists(Path.Combine(Application.StartupPath, SLU.I(15685))))
            {
                // The whole file content, read with Encoding.Default, becomes the version text
                // shown in the read-only box.
                _versionText = File.ReadAllText(Path.Combine(Application.StartupPath, SLU.I(15685)), Encoding.Default);
            }
            if (File.Exists(Path.Combine(Application.StartupPath, SLU.I(15712))))
            {
                _descriptionText = File.ReadAllText(Path.Combine(Application.StartupPath, SLU.I(15712)), Encoding.Default);
            }
            CultureInfo titleCulture = CultureInfo.CurrentCulture;
            string titleFormat = PGU.ABOUT_BOX_ABOUT;
            object[] titleArgs = JKU.I(Constants.GetInt32(700));
            titleArgs[Constants.GetInt32(704)] = ProductInfo.ProductName;
            Text = string.Format(titleCulture, titleFormat, titleArgs);
            _labelProductName.Text = ProductInfo.ProductName;
            object[] versionArgs = JKU.I(Constants.GetInt32(708));
            versionArgs[Constants.GetInt32(712)] = AssemblyVersion;
            _labelVersion.Text = string.Format(CultureInfo.CurrentCulture, PGU.ABOUT_BOX_VERSION, versionArgs);
            _labelCopyright.Text = WKU.I(_labelCopyright.Text, SLU.I(790), DateTime.Today.Year.ToString(CultureInfo.CurrentCulture));
            _labelCompanyName.Text = ProductInfo.CompanyName;
            _labelCompanyName.Tag = ProductInfo.CompanyUrl;
            object[] descriptionArgs = JKU.I(Constants.GetInt32(716));
            descriptionArgs[Constants.GetInt32(720)] = PGU.ABOUT_BOX_DESCRIPTION;
            descriptionArgs[Constants.GetInt32(724)] = _descriptionText;
            descriptionArgs[Constants.GetInt32(728)] = Environment.NewLine;
            // The description box joins the localized heading, the description text and a newline
            // through a format string from SLU.I.
            _textBoxDescription.Text = string.Format(CultureInfo.CurrentCulture, SLU.I(15729), descriptionArgs);
            _labelVersionResourceTextBox.Text = _versionText;
            if (Config.N)
            {
                TimeSpan timeLeft = JPD.I(PathHelper.UnlockKeysFile);
                // CAU.I compares timeLeft with TimeSpan.MinValue, and its result chooses between
                // the expiry text and the plain registration text.
                if (CAU.I(timeLeft, TimeSpan.MinValue))
                {
                    object[] expiryArgs = JKU.I(Constants.GetInt32(732));
                    expiryArgs[Constants.GetInt32(736)] = JPD.I(PathHelper.UnlockKeysFile);
                    // The expiry date is today plus timeLeft.TotalDays, shown as a short date. For
                    // example, 30.5 days left shows the date 30 days from today, since the extra
                    // half day lands at noon.
                    expiryArgs[Constants.GetInt32(740)] = DateTime.Today.AddDays(timeLeft.TotalDays).ToShortDateString();
                    _labelProductName.Text = UKU.I(_labelProductName.Text, string.Format(CultureInfo.CurrentCulture, PGU.REGISTERED_TO_WITH_EXPIRY, expiryArgs));
                }
                else
                {
                    object[] registeredArgs = JKU.I(Constants.GetInt32(744));
                    registeredArgs[Constants.GetInt32(748)] = JPD.I(PathHelper.UnlockKeysFile);
                    _labelProductName.Text = UKU.I(_labelProductName.Text, string.Format(CultureInfo.CurrentCulture, PGU.REGISTERED_TO, registeredArgs));
                }
            }
            if (Config.S)
            {
                // Subfolder files take precedence. The description file here replaces the whole
                // formatted description, heading included, not only _descriptionText.
                if (File.Exists(Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15712))))
                {
                    _textBoxDescription.Text = File.ReadAllText(Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15712)), Encoding.Default);
                }
                // The first image found in this order wins. If neither file exists, the picture
                // box keeps the image the designer set.
                if (File.Exists(Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15761))))
                {
                    _folderViewBigPictureBox.ImageLocation = Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15761));
                }
                else if (File.Exists(Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15780))))
                {
                    _folderViewBigPictureBox.ImageLocation = Path.Combine(Application.StartupPath, SLU.I(15754), SLU.I(15780));
                }
            }
        }

        /// <summary>
        /// Reads the entry assembly, so it reports the running executable's version.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(Type.GetTypeFromHandle(QAU.I()), Constants.GetInt32(540) != 0);
                if (SAU.I(attributes) == 0)
                {
                    return string.Empty;
                }
                return TAU.I(attributes[Constants.GetInt32(544)]).Description;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(Type.GetTypeFromHandle(JAU.I()), Constants.GetInt32(548) != 0);
                if (SAU.I(attributes) == 0)
                {
                    return string.Empty;
                }
                return ZAU.I(attributes[Constants.GetInt32(552)]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(Type.GetTypeFromHandle(XAU.I()), Constants.GetInt32(556) != 0);
                if (SAU.I(attributes) == 0)
                {
                    return string.Empty;
                }
                return EAU.I(attributes[Constants.GetInt32(560)]).Company;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Same key handling as the unlock dialog: a match closes the form, and the key still
            // reaches the base handler.
            if ((int)keyData == Constants.GetInt32(564))
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The target is the Tag value, which the constructor sets from ProductInfo.CompanyUrl. A
        /// Win32Exception from the launch is silently ignored.
        /// </summary>
        private void OnCompanyNameLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (Process process = Process.Start(_labelCompanyName.Tag.ToString()))
                {
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }
    }
}
