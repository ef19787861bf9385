using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SyroNor.DirectoryMonitor.UI;

namespace MonitorForms
{
    public sealed class AboutForm : Form
    {
        public static string AssemblyVersion
        {
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Only the first description attribute is read, and an empty string is returned when the
        /// entry assembly has none.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] attributes =
                    Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                return attributes.Length == 0
                           ? String.Empty
                           : ((AssemblyDescriptionAttribute) attributes[0]).Description;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes =
                    Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return attributes.Length == 0
                           ? String.Empty
                           : ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Like AssemblyDescription, returns an empty string when no company attribute is present.
        /// </summary>
        public static string AssemblyCompany
        {
            get
            {
                object[] attributes =
                    Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                return attributes.Length == 0
                           ? String.Empty
                           : ((AssemblyCompanyAttribute) attributes[0]).Company;
            }
        }

        /// <summary>
        /// Starts as a StringTable default and is replaced by the startup-folder file when that
        /// file exists.
        /// </summary>
        readonly string _referenceText;
        /// <summary>
        /// Starts as the formatted default and is replaced by the licence file in the startup
        /// folder when that file exists.
        /// </summary>
        readonly string _licenseText;

        IContainer components;
        TableLayoutPanel tableLayoutPanel;
        PictureBox pictureBox;
        Label labelTitle;
        Label labelVersion;
        Label labelCopyright;
        TextBox textBoxDescription;
        Button buttonOk;
        LinkLabel linkLabelWebsite;
        TextBox licenceMemoTextbox;

        public AboutForm()
        {
            _referenceText = StringTable.GetString(10488);

            _licenseText = String.Format(CultureInfo.CurrentCulture,
                                         StringTable.GetString(16784),
                                         InstanceSlot18.Invoke(),
                                         AssemblyVersion);

            // This must run before any control is written to below, because the control fields are
            // only created in InitializeComponent.
            InitializeComponent();

            if (File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16803))))
            {
                // The two Replace calls run in order, so each occurrence of the first string
                // becomes the second string, and every second string then becomes
                // Environment.NewLine.
                _licenseText = File.ReadAllText(Path.Combine(Application.StartupPath, StringTable.GetString(16803)), Encoding.Default)
                    .Replace(StringTable.GetString(16830), StringTable.GetString(16835))
                    .Replace(StringTable.GetString(16835), Environment.NewLine);
            }

            if (File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16838))))
            {
                _referenceText = File.ReadAllText(Path.Combine(Application.StartupPath, StringTable.GetString(16838)), Encoding.Default);
            }

            Text = String.Format(CultureInfo.CurrentCulture, InstanceSlot69.Invoke(), InstanceSlot18.Invoke());

            labelTitle.Text = InstanceSlot18.Invoke();

            labelVersion.Text = String.Format(CultureInfo.CurrentCulture, AddressHolder.Invoke(), AssemblyVersion);

            labelCopyright.Text = labelCopyright.Text + StringTable.GetString(1531) + DateTime.Today.Year.ToString(CultureInfo.CurrentCulture);
            linkLabelWebsite.Text = ViewportHost.Invoke();
            // This replaces the Tag set in InitializeComponent, so the click handler opens this
            // value.
            linkLabelWebsite.Tag = MessageHolder.Invoke();

            textBoxDescription.Text = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(16855),
                InstanceSlot48.Invoke(),
                _referenceText,
                Environment.NewLine
            );

            licenceMemoTextbox.Text = _licenseText;

            if (Config.IsPatronedVersion)
            {
                // The result controls the title suffix: for example, 30 days gives a date 30 days
                // after today, while TimeSpan.MinValue gives the suffix with no date.
                TimeSpan sub = InstanceSlot41.Invoke(Scheduler.Invoke());
                if (sub > TimeSpan.MinValue)
                {
                    this.labelTitle.Text = labelTitle.Text + String.Format(CultureInfo.CurrentCulture, FilterBank.Invoke(),
                        Emitter.Invoke(Scheduler.Invoke()), DateTime.Today.AddDays(sub.TotalDays).ToShortDateString());
                }
                else
                {
                    this.labelTitle.Text = labelTitle.Text + String.Format(CultureInfo.CurrentCulture, MailRelay.Invoke(),
                        Emitter.Invoke(Scheduler.Invoke()));
                }
            }

            if (Config.IsBrandPresent)
            {
                // For branded installs, a file in the subfolder replaces the description text
                // built above.
                if(File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16838))))
                {
                    textBoxDescription.Text = File.ReadAllText(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16838)), Encoding.Default);
                }
                // The first image file in the subfolder is used if present, otherwise the second
                // one; if neither exists, the picture set in InitializeComponent stays.
                if(File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16887))))
                {
                    pictureBox.ImageLocation = Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16887));
                }
                else
                {
                    if(File.Exists(Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16906))))
                    {
                        pictureBox.ImageLocation = Path.Combine(Application.StartupPath, StringTable.GetString(16880), StringTable.GetString(16906));
                    }
                }
            }
        }

        /// <summary>
        /// Escape closes the form, and the key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Passes the link label's Tag, as text, to InstanceSlot58.
        /// </summary>
        void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var location = linkLabelWebsite.Tag.ToString();
            InstanceSlot58.Invoke(location);
        }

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
        /// Builds the controls in a seven-row table and applies layout and text from resources,
        /// with the picture spanning all seven rows. It also makes the OK button close the dialog
        /// with a Cancel result and marks both text boxes read-only.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.pictureBox = new PictureBox();
            this.labelTitle = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.linkLabelWebsite = new LinkLabel();
            this.licenceMemoTextbox = new TextBox();
            this.buttonOk = new Button();
            this.textBoxDescription = new TextBox();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.tableLayoutPanel, StringTable.GetString(10132));
            this.tableLayoutPanel.Controls.Add(this.pictureBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelTitle, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.linkLabelWebsite, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.licenceMemoTextbox, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.buttonOk, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 4);
            this.tableLayoutPanel.Name = StringTable.GetString(10132);

            resources.ApplyResources(this.pictureBox, StringTable.GetString(10165));
            this.pictureBox.Image = InstanceSlot14.Invoke();
            this.pictureBox.Name = StringTable.GetString(10165);
            this.tableLayoutPanel.SetRowSpan(this.pictureBox, 7);
            this.pictureBox.TabStop = false;

            resources.ApplyResources(this.labelTitle, StringTable.GetString(10194));
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.Name = StringTable.GetString(10194);

            resources.ApplyResources(this.labelVersion, StringTable.GetString(10227));
            this.labelVersion.Name = StringTable.GetString(10227);

            resources.ApplyResources(this.labelCopyright, StringTable.GetString(10252));
            this.labelCopyright.Name = StringTable.GetString(10252);

            resources.ApplyResources(this.linkLabelWebsite, StringTable.GetString(10281));
            this.linkLabelWebsite.Name = StringTable.GetString(10281);
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Tag = StringTable.GetString(10314);
            this.linkLabelWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);

            resources.ApplyResources(this.licenceMemoTextbox, StringTable.GetString(10373));
            this.licenceMemoTextbox.Name = StringTable.GetString(10373);
            this.licenceMemoTextbox.ReadOnly = true;

            resources.ApplyResources(this.buttonOk, StringTable.GetString(10406));
            this.buttonOk.DialogResult = DialogResult.Cancel;
            this.buttonOk.Name = StringTable.GetString(10406);

            resources.ApplyResources(this.textBoxDescription, StringTable.GetString(10423));
            this.textBoxDescription.Name = StringTable.GetString(10423);
            this.textBoxDescription.ReadOnly = true;

            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, StringTable.GetString(10460));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString(10471);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
