using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;

namespace A
{
    public sealed class PXT : Form
    {
        private readonly string AssemblyName;
        private readonly string AssemblyVersionNumber;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private PictureBox pictureBoxLogo;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;
        private LinkLabel linkLabelCompanyName;
        private TextBox textBoxVersionNumber;
        public PXT()
        {
            this.AssemblyName = BIT.Y(9044);
            this.AssemblyVersionNumber = string.Format(CultureInfo.CurrentCulture, BIT.Y(15116), ProductInfo.ProductName, PXT.AssemblyProductVersion);
            this.InitializeComponent();
            // Text files in the startup folder, when present, replace the default version and name
            // strings; this runs before those fields are copied into the controls further down, so
            // the file contents are what the dialog shows.
            if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(15135))))
            {
                this.AssemblyVersionNumber = File.ReadAllText(Path.Combine(Application.StartupPath, BIT.Y(15135)), Encoding.Default);
            }
            if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(15162))))
            {
                this.AssemblyName = File.ReadAllText(Path.Combine(Application.StartupPath, BIT.Y(15162)), Encoding.Default);
            }
            this.Text = string.Format(CultureInfo.CurrentCulture, VTT.ABOUT_BOX_ABOUT, ProductInfo.ProductName);
            this.labelProductName.Text = ProductInfo.ProductName;
            this.labelVersion.Text = string.Format(CultureInfo.CurrentCulture, VTT.ABOUT_BOX_VERSION, PXT.AssemblyProductVersion);
            this.labelCopyright.Text = this.labelCopyright.Text + BIT.Y(790) + DateTime.Today.Year.ToString(CultureInfo.CurrentCulture);
            this.linkLabelCompanyName.Text = ProductInfo.CompanyName;
            // The Tag holds the address the link-click handler starts, replacing the value
            // InitializeComponent put there.
            this.linkLabelCompanyName.Tag = ProductInfo.CompanyUrl;
            this.textBoxDescription.Text = string.Format(CultureInfo.CurrentCulture, BIT.Y(15179), new object[]
			{
				VTT.ABOUT_BOX_DESCRIPTION,
				this.AssemblyName,
				Environment.NewLine
			});
            this.textBoxVersionNumber.Text = this.AssemblyVersionNumber;
            if (Config.W)
            {
                // TimeSpan.MinValue marks the no-expiry case and selects the shorter format; any
                // other span is added to today, so a span of 30 days shown on the first of a month
                // yields the 31st as a short date.
                TimeSpan registeredToLabelExpiresIn = UTY.Y(PathHelper.UnlockKeysFile);
                if (registeredToLabelExpiresIn != TimeSpan.MinValue)
                {
                    this.labelProductName.Text = this.labelProductName.Text + string.Format(CultureInfo.CurrentCulture, VTT.REGISTERED_TO_WITH_EXPIRY, new object[]
					{
						UTY.Y(PathHelper.UnlockKeysFile),
						DateTime.Today.AddDays(registeredToLabelExpiresIn.TotalDays).ToShortDateString()
					});
                }
                else
                {
                    this.labelProductName.Text = this.labelProductName.Text + string.Format(CultureInfo.CurrentCulture, VTT.REGISTERED_TO, new object[]
					{
						UTY.Y(PathHelper.UnlockKeysFile)
					});
                }
            }
            // Files in a subfolder of the startup folder can replace the description and the logo
            // image.
            if (Config.O)
            {
                if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15162))))
                {
                    this.textBoxDescription.Text = File.ReadAllText(Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15162)), Encoding.Default);
                }
                if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15211))))
                {
                    this.pictureBoxLogo.ImageLocation = Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15211));
                    // Returning here gives the first logo file priority, so the second file is
                    // only checked when the first is absent.
                    return;
                }
                if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15230))))
                {
                    this.pictureBoxLogo.ImageLocation = Path.Combine(Application.StartupPath, BIT.Y(15204), BIT.Y(15230));
                }
            }
        }
        public static string AssemblyProductVersion
        {
            get
            {
                Version version = Assembly.GetEntryAssembly().GetName().Version;
                return version.ToString();
            }
        }
        /// <summary>
        /// Like the two properties after it, reads one attribute from the entry assembly, returning
        /// the first match or an empty string when the attribute is absent.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
            }
        }
        public static string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
            }
        }
        public static string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
            }
        }
        /// <summary>
        /// Escape closes the form, and the key is still passed to the base class so normal key
        /// handling continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void LinkLabelCompanyNameLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start can return null, which a using block tolerates by skipping
                // Dispose; a Win32Exception, raised when nothing can open the address, is
                // swallowed so the dialog stays open.
                using (System.Diagnostics.Process.Start(this.linkLabelCompanyName.Tag.ToString()))
                {
                }
            }
            catch (Win32Exception)
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The logo spans all seven rows of column 0 while the text controls stack in column 1 rows
        /// 0 to 6; layout stays suspended until every control is added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PXT));
            this.tableLayoutPanel = new TableLayoutPanel();
            this.pictureBoxLogo = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.linkLabelCompanyName = new LinkLabel();
            this.textBoxVersionNumber = new TextBox();
            this.okButton = new Button();
            this.textBoxDescription = new TextBox();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxLogo).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel, BIT.Y(8688));
            this.tableLayoutPanel.Controls.Add(this.pictureBoxLogo, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.linkLabelCompanyName, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.textBoxVersionNumber, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.okButton, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 5);
            this.tableLayoutPanel.Name = BIT.Y(8688);
            resources.ApplyResources(this.pictureBoxLogo, BIT.Y(8721));
            this.pictureBoxLogo.Image = VTT.folder_view_big;
            this.pictureBoxLogo.Name = BIT.Y(8721);
            this.tableLayoutPanel.SetRowSpan(this.pictureBoxLogo, 7);
            this.pictureBoxLogo.TabStop = false;
            resources.ApplyResources(this.labelProductName, BIT.Y(8750));
            this.labelProductName.AutoEllipsis = true;
            this.labelProductName.Name = BIT.Y(8750);
            resources.ApplyResources(this.labelVersion, BIT.Y(8783));
            this.labelVersion.Name = BIT.Y(8783);
            resources.ApplyResources(this.labelCopyright, BIT.Y(8808));
            this.labelCopyright.Name = BIT.Y(8808);
            resources.ApplyResources(this.linkLabelCompanyName, BIT.Y(8837));
            this.linkLabelCompanyName.Name = BIT.Y(8837);
            this.linkLabelCompanyName.TabStop = true;
            this.linkLabelCompanyName.Tag = BIT.Y(8870);
            this.linkLabelCompanyName.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelCompanyNameLinkClicked);
            resources.ApplyResources(this.textBoxVersionNumber, BIT.Y(8929));
            this.textBoxVersionNumber.Name = BIT.Y(8929);
            this.textBoxVersionNumber.ReadOnly = true;
            resources.ApplyResources(this.okButton, BIT.Y(8962));
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = BIT.Y(8962);
            resources.ApplyResources(this.textBoxDescription, BIT.Y(8979));
            this.textBoxDescription.Name = BIT.Y(8979);
            this.textBoxDescription.ReadOnly = true;
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, BIT.Y(9016));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = BIT.Y(9027);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.pictureBoxLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
