/*
 * Shows a loading splash window on its own thread and lets other code report progress to it
 * through static members. ShowSplash starts a thread that runs the form's message loop and returns
 * once the form has a handle. UpdateProgress stores a percentage and message in static fields and
 * mirrors the value to the taskbar. On each tick, the form's timer copies those fields to its
 * controls and closes the form once CloseSplash has set the close flag.
 */
namespace A
{
    using SyroNor.DirectoryMonitor;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.UI;
    using Microsoft.WindowsAPICodePack.Taskbar;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public sealed class SplashForm : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private ProgressBar progressBar;
        private Label messageLabel;
        private Panel panel;
        private Label titleLabel;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// These fields are written by the calling thread and read by the splash thread's timer.
        /// Only the timer touches the controls, so they change on the thread that created them.
        /// </summary>
        private static string messageText;
        private static int progressPercentage;
        private static SplashForm instance;
        private static Thread splashThread;
        private static bool closeRequested;
        private static TaskbarManager taskbar;

        public SplashForm()
        {
            this.InitializeComponent();
            SplashForm form = this;
            // The window title is built from the product name and the running version, and the
            // title label is then formatted from that title.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            string format = BIT.Y(0xA77A);
            object[] args = new object[RIT.Y(0x1F54)];
            args[RIT.Y(0x1F58)] = ProductInfo.ProductName;
            args[RIT.Y(0x1F5C)] = Application.ProductVersion;
            form.Text = string.Format(currentCulture, format, args);
            Label label = this.titleLabel;
            CultureInfo info2 = CultureInfo.CurrentCulture;
            string splashLoading = VTT.SPLASH_LOADING;
            object[] objArray2 = new object[RIT.Y(0x1F60)];
            objArray2[RIT.Y(0x1F64)] = this.Text;
            label.Text = string.Format(info2, splashLoading, objArray2);
            // When Config.O is set, an image and an icon from a subfolder of the startup path
            // replace the built-in ones, each only if its file exists.
            if (Config.O)
            {
                if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(0x3B64), BIT.Y(0x3B7E))))
                {
                    this.pictureBox.ImageLocation = Path.Combine(Application.StartupPath, BIT.Y(0x3B64), BIT.Y(0x3B7E));
                }
                if (File.Exists(Path.Combine(Application.StartupPath, BIT.Y(0x3B64), BIT.Y(0x6DDE))))
                {
                    this.Icon = new System.Drawing.Icon(Path.Combine(Application.StartupPath, BIT.Y(0x3B64), BIT.Y(0x6DDE)));
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.messageLabel.Text = MessageText;
            this.progressBar.Value = ProgressPercentage;
            // Closing happens here rather than in CloseSplash because the form must be closed on
            // the thread that owns it. The taskbar progress state is reset before the window goes
            // away.
            if (closeRequested)
            {
                this.timer.Stop();
                this.progressBar.Value = RIT.Y(0x1F18);
                this.progressBar.Update();
                if (taskbar != null)
                {
                    taskbar.SetProgressState((TaskbarProgressBarState) RIT.Y(0x1F1C));
                    taskbar = null;
                }
                base.Close();
            }
        }

        public static void ShowSplash()
        {
            if (instance == null)
            {
                // The form is created and run on a new thread with its own message loop, and it
                // copies the caller's cultures so text is formatted the same way.
                splashThread = new Thread(delegate () {
                    instance = new SplashForm();
                    Application.Run(instance);
                }) {
                    CurrentCulture = Thread.CurrentThread.CurrentCulture,
                    CurrentUICulture = Thread.CurrentThread.CurrentUICulture,
                    IsBackground = RIT.Y(0x1EF8) != 0
                };
                // The apartment state can only be set before Start.
                splashThread.SetApartmentState((ApartmentState) RIT.Y(0x1EFC));
                splashThread.Start();
            }
            // instance is assigned on the splash thread, so the caller polls until the form exists
            // and has a handle.
            while ((instance == null) || !instance.IsHandleCreated)
            {
                Thread.Sleep(RIT.Y(0x1F00));
            }
            // If the taskbar cannot be used, taskbar stays null and later updates skip it.
            try
            {
                if (TaskbarManager.IsPlatformSupported)
                {
                    taskbar = TaskbarManager.Instance;
                    taskbar.SetProgressState((TaskbarProgressBarState) RIT.Y(0x1F04));
                }
            }
            catch (InvalidOperationException)
            {
                taskbar = null;
            }
        }

        public static void CloseSplash()
        {
            // This only sets a flag for the next timer tick and drops the static references, so a
            // later ShowSplash starts a new thread and form.
            closeRequested = RIT.Y(0x1F08) != 0;
            splashThread = null;
            instance = null;
        }

        public static void UpdateProgress(int percentage, string message)
        {
            // Values above the first bound are replaced by a fixed value, and lower values pass
            // through unchanged. A null or empty message keeps the previous one.
            ProgressPercentage = (percentage <= RIT.Y(0x1F0C)) ? percentage : RIT.Y(0x1F10);
            if (!string.IsNullOrEmpty(message))
            {
                MessageText = message;
            }
            if (taskbar != null)
            {
                taskbar.SetProgressValue(ProgressPercentage, RIT.Y(0x1F14));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, taking most layout from the form's resources by control name, and
        /// wires the timer that drives Timer_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
            this.pictureBox = new PictureBox();
            this.progressBar = new ProgressBar();
            this.messageLabel = new Label();
            this.panel = new Panel();
            this.titleLabel = new Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize) this.pictureBox).BeginInit();
            this.panel.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.pictureBox, BIT.Y(0x2211));
            this.pictureBox.Image = VTT.folder_view_big;
            this.pictureBox.Name = BIT.Y(0x2211);
            this.pictureBox.TabStop = RIT.Y(0x1F20) != 0;
            resources.ApplyResources(this.progressBar, BIT.Y(0xA6FB));
            this.progressBar.Name = BIT.Y(0xA6FB);
            this.progressBar.Step = RIT.Y(0x1F24);
            this.progressBar.Style = (ProgressBarStyle) RIT.Y(0x1F28);
            this.messageLabel.AutoEllipsis = RIT.Y(0x1F2C) != 0;
            resources.ApplyResources(this.messageLabel, BIT.Y(0xA71E));
            this.messageLabel.Name = BIT.Y(0xA71E);
            this.panel.BorderStyle = (BorderStyle) RIT.Y(0x1F30);
            this.panel.Controls.Add(this.messageLabel);
            this.panel.Controls.Add(this.titleLabel);
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Controls.Add(this.progressBar);
            resources.ApplyResources(this.panel, BIT.Y(0xA735));
            this.panel.Name = BIT.Y(0xA735);
            this.titleLabel.AutoEllipsis = RIT.Y(0x1F34) != 0;
            resources.ApplyResources(this.titleLabel, BIT.Y(0xA74C));
            this.titleLabel.Name = BIT.Y(0xA74C);
            this.timer.Enabled = RIT.Y(0x1F38) != 0;
            this.timer.Interval = RIT.Y(0x1F3C);
            this.timer.Tick += new EventHandler(this.Timer_Tick);
            resources.ApplyResources(this, BIT.Y(0x2338));
            this.AutoScaleMode = (AutoScaleMode) RIT.Y(0x1F40);
            base.ControlBox = RIT.Y(0x1F44) != 0;
            base.Controls.Add(this.panel);
            base.FormBorderStyle = (FormBorderStyle) RIT.Y(0x1F48);
            base.Name = BIT.Y(0xA765);
            ((ISupportInitialize) this.pictureBox).EndInit();
            this.panel.ResumeLayout(RIT.Y(0x1F4C) != 0);
            base.ResumeLayout(RIT.Y(0x1F50) != 0);
        }

        /// <summary>
        /// The setters are private, so only UpdateProgress changes these shared values.
        /// </summary>
        public static string MessageText
        {
            get
            {
                return messageText;
            }
            private set
            {
                messageText = value;
            }
        }

        public static int ProgressPercentage
        {
            get
            {
                return progressPercentage;
            }
            private set
            {
                progressPercentage = value;
            }
        }

    }
}
