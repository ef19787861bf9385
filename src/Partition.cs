using System;
using SyroNor.Core.Plugin;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DirectoryMonitor
{
    /// <summary>
    /// This class cannot be inherited.
    /// </summary>
    public sealed partial class Partition : Form
    {
        /// <summary>
        /// The release notes.
        /// </summary>
        readonly string _releaseNotes;

        /// <summary>
        /// The disclaimer.
        /// </summary>
        readonly string _disclaimer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Partition"/> class.
        /// </summary>
        public Partition()
        {
            // These defaults remain when the text files are not beside the executable.
            _releaseNotes = "Release Notes";
            _disclaimer = string.Format(CultureInfo.CurrentCulture, "About {0} {1}", Condition.APP_NAME, DeployForm);
            // InitializeComponent creates the controls, so it must run before any text is set on
            // them.
            InitializeComponent();

            //set release notes and disclaimer from files
            if (File.Exists(Path.Combine(Application.StartupPath, @"disclaimer.txt")))
                _disclaimer = File.ReadAllText(Path.Combine(Application.StartupPath, @"disclaimer.txt"), Encoding.Default);

            // The files are read with Encoding.Default, the system code page on .NET Framework.
            // Text saved in another encoding may show wrong characters.
            if (File.Exists(Path.Combine(Application.StartupPath, @"release_notes.txt")))
                _releaseNotes = File.ReadAllText(Path.Combine(Application.StartupPath, @"release_notes.txt"), Encoding.Default);

            this.Text = string.Format(CultureInfo.CurrentCulture, Condition.ABOUT_BOX_ABOUT, Condition.APP_NAME);
            _applicationNameLabel.Text = Condition.APP_NAME;
            _versionLabel.Text = string.Format(CultureInfo.CurrentCulture, Condition.ABOUT_BOX_VERSION, DeployForm);
            // The year appended is the one current when the dialog opens.
            _copyrightLabel.Text = _copyrightLabel.Text + @" " + DateTime.Today.Year.ToString(CultureInfo.CurrentCulture);
            _companyLlbl.Text = ToggleToolbar;
            _descriptionTextBox.Text = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2}", Condition.ABOUT_BOX_DESCRIPTION, _releaseNotes, Environment.NewLine);
            _disclaimerTextBox.Text = _disclaimer;

            // The registration line is appended only when SelectActivator is true and
            // SaveSelection is false.
            if (Config.SelectActivator)
            {
                if (!Config.SaveSelection)
                {
                    _applicationNameLabel.Text = _applicationNameLabel.Text + string.Format(CultureInfo.CurrentCulture, Condition.REGISTERED_TO, LineSite.DeployForm(PathHelper.UnlockKeysFile));
                }
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public static string DeployForm
        {
            get
            {
                Version version = Assembly.GetEntryAssembly().GetName().Version;
                return version.ToString();
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public static string ReduceOutline
        {
            get
            {
                var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

                // If the attribute is absent this returns an empty string. Only the first
                // attribute is used.
                return (attributes.Length == 0) ? string.Empty : ((AssemblyDescriptionAttribute)(attributes[0])).Description;
            }
        }

        /// <summary>
        /// Gets the copyright.
        /// </summary>
        /// <value>The copyright.</value>
        public static string ExtractTemplate
        {
            get
            {
                var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

                return (attributes.Length == 0) ? string.Empty : ((AssemblyCopyrightAttribute)(attributes[0])).Copyright;
            }
        }

        /// <summary>
        /// Gets the company.
        /// </summary>
        /// <value>The company.</value>
        public static string ToggleToolbar
        {
            get
            {
                var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                return (attributes.Length == 0) ? string.Empty : ((AssemblyCompanyAttribute)(attributes[0])).Company;
            }
        }

        /// <summary>
        /// Processes the dialog box key.
        /// </summary>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"/> values that represents the key to process.</param>
        /// <returns>
        /// true if the character was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+Enter closes the box, and the key still passes to the base handler.
            if (keyData == (Keys.Alt | Keys.Return))
                this.Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnlinePresenceLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The Tag holds the url set in the designer. If no program handles it, the
                // Win32Exception is ignored and nothing opens.
                using (Process.Start(this._companyLlbl.Tag.ToString())) { }
            }
            catch (Win32Exception)
            {
                // user hasn't defined a handler for the link
            }
        }
    }
}
