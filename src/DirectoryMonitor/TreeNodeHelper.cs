namespace DirectoryMonitor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.Utility;
    using ActivitySet = SyroNor.DirectoryMonitor.UI.Resources;

    /// <summary>
    /// 关于
    /// </summary>
    public sealed class TreeNodeHelper : Form
    {
        /// <summary>
        /// The additional description text
        /// </summary>
        private readonly string description;
        /// <summary>
        /// The release notes text
        /// </summary>
        private readonly string releaseNotes;
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeHelper"/> class.
        /// </summary>
        public TreeNodeHelper()
        {
            // Placeholder kept when AboutBoxDescription.txt is absent; the field is readonly, so
            // it can only be replaced here in the constructor.
            this.description = "No additional details";
            // Built-in release notes made from the application name and the entry assembly's
            // version; used only when Release_Note.txt is missing, because the file's text
            // overwrites it below.
            this.releaseNotes = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                              "{0} {1} watches folders and reports the files and folders that are created, changed, renamed or deleted there, and by whom. It runs in the system tray or as a Windows service and hands each event to its plug-ins.",
                                              ActivitySet.APP_NAME, ProgramVersion);
            // Must run before any of the control assignments below, since it creates the labels
            // and text boxes those lines write to.
            this.InitializeComponent();
            //Read release notes
            if (File.Exists(Path.Combine(Application.StartupPath,"Release_Note.txt")))
            {
                // Read with the platform's default encoding rather than UTF-8, so the file is
                // expected in the system's code page.
                this.releaseNotes = File.ReadAllText(Path.Combine(Application.StartupPath, "Release_Note.txt"), Encoding.Default);
            }
            //Read About_Box_Description
            if (File.Exists(Path.Combine(Application.StartupPath, "AboutBoxDescription.txt")))
            {
                this.description = File.ReadAllText(Path.Combine(Application.StartupPath, "AboutBoxDescription.txt"), Encoding.Default);
            }
            this.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, ActivitySet.ABOUT_BOX_ABOUT, ActivitySet.APP_NAME);
            _programName.Text = ActivitySet.APP_NAME;
            // The version resource string is a format pattern whose {0} receives the four-part
            // version, for example 1.2.0.0.
            this._labelVersion.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, ActivitySet.ABOUT_BOX_VERSION, ProgramVersion);
            _copyrightLabel.Text = AssemblyCopyright;
            // The link label shows the company attribute as its text, while the address it opens
            // comes from its Tag, not from this text.
            _labelHomePage.Text = CompanyName;
            // Joins the description heading and the loaded description with line breaks, e.g.
            // "Heading", "Details" gives "Heading\r\n\r\nDetails\r\n" on Windows.
            this.richTextBoxDescription.Text = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                             "{0}{2}{2}{1}{2}",
                                                             ActivitySet.ABOUT_BOX_DESCRIPTION,
                                                             this.description,
                                                             Environment.NewLine);
            textBoxRelease.Text = this.releaseNotes;
            // The registered-to text is appended only when Config reports the features enabled and
            // the copy is not a trial; otherwise the label shows just the application name.
            if (Config.GetProFeaturesEnabled())
            {
                if (!Config.IsTrialVersion)                                 
                    this._programName.Text += string.Format(System.Globalization.CultureInfo.CurrentCulture, ActivitySet.REGISTERED_TO, LicenseChecker.GetLicenseEmail(PathHelper.UnlockKeysFile));
            } 
        }
        #region Public Properties

        /// <summary>
        /// Gets the program version.
        /// </summary>
        public static string ProgramVersion
        {
            // Version.ToString() with no argument yields all four components,
            // major.minor.build.revision.
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Gets the assembly description.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                // Only attributes declared directly on the entry assembly are searched; the first
                // one found is used and an empty string is returned when there is none.
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof (AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0) return string.Empty;
                return ((AssemblyDescriptionAttribute) (attributes[0])).Description;
            }
        }

        /// <summary>
        /// Gets the assembly copyright.
        /// </summary>
        public static string AssemblyCopyright
        {
            get
            {
                // Same lookup pattern as AssemblyDescription: first attribute wins, empty string
                // when absent.
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof (AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) return string.Empty;
                return ((AssemblyCopyrightAttribute) (attributes[0])).Copyright;
            }
        }

        /// <summary>
        /// Gets the company name.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                // Same lookup pattern, reading the company attribute that becomes the home-page
                // label's text.
                object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof (AssemblyCompanyAttribute), false);
                if (attributes.Length == 0) return string.Empty;
                return ((AssemblyCompanyAttribute) (attributes[0])).Company;
            }
        }

        #endregion

        /// <summary>
        /// Processes the cmd key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, but the key is still passed on to the base handler, so the
            // return value reflects the base processing.
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles the LinkClicked event of the _linkLabelHomePage control.
        /// </summary>
        ///<param name="sender">The source of the event.</param>
        ///<param name="linkLabelLinkClickedEventArgs">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void LinkLabelHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            try
            {
                // Opens the address held in the label's Tag with the shell's default handler; the
                // using block only disposes the returned Process object and does not wait for it.
                using (Process.Start(_labelHomePage.Tag.ToString()))
                {}
            }
            catch (Win32Exception)
            {
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the form controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeNodeHelper));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProgramIcon = new System.Windows.Forms.PictureBox();
            this._programName = new System.Windows.Forms.Label();
            this._labelVersion = new System.Windows.Forms.Label();
            this._copyrightLabel = new System.Windows.Forms.Label();
            this._labelHomePage = new System.Windows.Forms.LinkLabel();
            this.textBoxRelease = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.richTextBoxDescription = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgramIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pictureBoxProgramIcon, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._programName, 0, 1);
            this.tableLayoutPanel.Controls.Add(this._labelVersion, 0, 2);
            this.tableLayoutPanel.Controls.Add(this._copyrightLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this._labelHomePage, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.textBoxRelease, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.buttonOK, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.richTextBoxDescription, 0, 7);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // pictureBoxProgramIcon
            // 
            resources.ApplyResources(this.pictureBoxProgramIcon, "pictureBoxProgramIcon");
            this.pictureBoxProgramIcon.Image = ActivitySet.folder_view_big;
            this.pictureBoxProgramIcon.Name = "pictureBoxProgramIcon";
            this.tableLayoutPanel.SetRowSpan(this.pictureBoxProgramIcon, 2);
            this.pictureBoxProgramIcon.TabStop = false;
            // 
            // _programName
            // 
            resources.ApplyResources(this._programName, "_programName");
            this._programName.AutoEllipsis = true;
            this._programName.Name = "_programName";
            // 
            // _labelVersion
            // 
            resources.ApplyResources(this._labelVersion, "_labelVersion");
            this._labelVersion.Name = "_labelVersion";
            // 
            // _copyrightLabel
            // 
            resources.ApplyResources(this._copyrightLabel, "_copyrightLabel");
            this._copyrightLabel.Name = "_copyrightLabel";
            // 
            // _linkLabelHomePage
            // 
            resources.ApplyResources(this._labelHomePage, "_linkLabelHomePage");
            this._labelHomePage.Name = "_linkLabelHomePage";
            this._labelHomePage.TabStop = true;
            this._labelHomePage.Tag = "http://directory-monitoring.example/";
            this._labelHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelHomePage_LinkClicked);
            // 
            // textBoxRelease
            // 
            resources.ApplyResources(this.textBoxRelease, "textBoxRelease");
            this.textBoxRelease.Name = "textBoxRelease";
            this.textBoxRelease.ReadOnly = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Name = "buttonOK";
            // 
            // richTextBoxDescription
            // 
            resources.ApplyResources(this.richTextBoxDescription, "richTextBoxDescription");
            this.richTextBoxDescription.Name = "richTextBoxDescription";
            this.richTextBoxDescription.ReadOnly = true;
            // 
            // TreeNodeHelper
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TreeNodeHelper";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgramIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #region Forms Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private PictureBox pictureBoxProgramIcon;
        private Label _programName;
        private Label _labelVersion;
        private Label _copyrightLabel;
        private LinkLabel _labelHomePage;
        private TextBox  textBoxRelease;
        private Button buttonOK;
        /// <summary>
        /// A read-only plain TextBox despite its name; it holds the heading and description text
        /// assembled in the constructor.
        /// </summary>
        private TextBox richTextBoxDescription;
        #endregion Forms Controls

    }
}
