using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace SyroNor.DirectoryMonitor
{
    /// <summary>
    /// Splash screen class for the application start-up.
    /// </summary>
    public sealed class Splash : Form
    {
        #region Static fields

        private static TaskbarManager taskBar;
        private static Splash sharedSplashScreen;
        private static System.Threading.Thread splashThread;
        private static bool closeSplash;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label lblVersionLoading;
        private System.Windows.Forms.Timer closeTimer;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Splash"/> class.
        /// </summary>
        public Splash()
        {
            InitializeComponent();

            Text = string.Format(CultureInfo.CurrentCulture, Resources.SPLASH_TITLE, ProductInfo.ProductName, Application.ProductVersion);
            lblVersionLoading.Text = string.Format(CultureInfo.CurrentCulture, Resources.SPLASH_LOADING, Text);

            if (UI.Config.ShowProductUI)
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "Resources", "imgSplash.png")))
                {
                    pbxLogo.ImageLocation = Path.Combine(Application.StartupPath, "Resources", "imgSplash.png");
                }

                if (File.Exists(Path.Combine(Application.StartupPath, "Resources", "main.ico")))
                {
                    Icon = new Icon(Path.Combine(Application.StartupPath, "Resources", "main.ico"));
                }
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the message text.
        /// </summary>
        /// <value>The message text.</value>
        public static string MessageText { get; private set; }

        /// <summary>
        /// Gets the progress percentage.
        /// </summary>
        /// <value>The progress percentage.</value>
        public static int ProgressPercentage { get; private set; }

        #endregion

        #region Static methods

        /// <summary>
        /// Shows the splash screen.
        /// </summary>
        public static void ShowSplash()
        {
            if (sharedSplashScreen == null)
            {
                splashThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowSplashScreen));
                splashThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                splashThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                splashThread.IsBackground = false;
                splashThread.SetApartmentState(System.Threading.ApartmentState.STA);
                splashThread.Start();
            }

            while (sharedSplashScreen == null || !sharedSplashScreen.IsHandleCreated)
            {
                System.Threading.Thread.Sleep(10);
            }

            try
            {
                if (TaskbarManager.IsPlatformSupported)
                {
                    taskBar = TaskbarManager.Instance;
                    taskBar.SetProgressState(TaskbarProgressBarState.Normal);
                }
            }
            catch (InvalidOperationException)
            {
                taskBar = null;
            }
        }

        /// <summary>
        /// Closes the splash screen.
        /// </summary>
        public static void CloseSplashScreen()
        {
            closeSplash = true;
            splashThread?.Join();
            splashThread = null;
            sharedSplashScreen = null;
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        /// <param name="message">The message.</param>
        public static void UpdateProgress(int percentage, string message)
        {
            ProgressPercentage = percentage <= 100 ? percentage : 100;

            if (!string.IsNullOrEmpty(message))
            {
                MessageText = message;
            }

            if (taskBar != null)
            {
                taskBar.SetProgressValue(ProgressPercentage, 100);
            }
        }

        /// <summary>
        /// Creates the splash form and runs its message loop on the splash thread.
        /// </summary>
        private static void ShowSplashScreen()
        {
            sharedSplashScreen = new Splash();
            Application.Run(sharedSplashScreen);
        }

        #endregion

        #region Event handling methods

        /// <summary>
        /// Handles the Tick event of the CloseTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CloseTimerTick(object sender, EventArgs e)
        {
            lblProgress.Text = MessageText;
            progressBar.Value = ProgressPercentage;

            if (closeSplash)
            {
                closeTimer.Stop();
                progressBar.Value = 100;
                progressBar.Update();

                if (taskBar != null)
                {
                    taskBar.SetProgressState(TaskbarProgressBarState.NoProgress);
                    taskBar = null;
                }

                // Now we're done, close the splash form
                Close();
            }
        }

        #endregion

        #region Cleanup code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release the components if we have any
                if (components != null)
                    components.Dispose();
            }

            // Do the base cleanup
            base.Dispose(disposing);
        }

        #endregion
        
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not edit this
        /// method's contents with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.lblVersionLoading = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxLogo
            // 
            resources.ApplyResources(this.pbxLogo, "pbxLogo");
            this.pbxLogo.Image = global::SyroNor.DirectoryMonitor.UI.Resources.folder_view_big;
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.TabStop = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoEllipsis = true;
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.lblProgress);
            this.panel.Controls.Add(this.lblVersionLoading);
            this.panel.Controls.Add(this.pbxLogo);
            this.panel.Controls.Add(this.progressBar);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // lblVersionLoading
            // 
            this.lblVersionLoading.AutoEllipsis = true;
            resources.ApplyResources(this.lblVersionLoading, "lblVersionLoading");
            this.lblVersionLoading.Name = "lblVersionLoading";
            // 
            // closeTimer
            // 
            this.closeTimer.Enabled = true;
            this.closeTimer.Interval = 100;
            this.closeTimer.Tick += new System.EventHandler(this.CloseTimerTick);
            // 
            // Splash
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
