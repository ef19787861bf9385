/*
 * A progress window runs its own message loop on a separate STA thread, while static methods
 * called from another thread start it, publish a percentage and message into static properties,
 * and request closing through a static flag. The form's timer, ticking every 600 ms, copies those
 * static values into its label and progress bar. When the flag is set, the tick stops the timer,
 * clears taskbar progress and closes the form. Taskbar progress mirrors the percentage only after
 * the show method has found the platform supported.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace DirectoryMonitor
{
    /// <summary>
    /// Progress status window
    /// </summary>
    public sealed partial class DeploymentList : Form
    {
        /// <summary>
        /// Assigned the taskbar manager only when the platform supports it; every taskbar call
        /// below checks it for null first.
        /// </summary>
        private static TaskbarManager renderTimer;
        private static DeploymentList baseUI;
        private static Thread thnd;
        /// <summary>
        /// Set by DetachAddin on the caller's thread and read by the timer tick on the window's
        /// thread.
        /// </summary>
        private static Boolean runDataTimer;
        private static ThreadStart dcRecord;
        /// <summary>
        /// Creates a new instance of the progress status window
        /// </summary>
        public DeploymentList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the tools progress message
        /// </summary>
        public static String MessageText { get; private set; }

        /// <summary>
        /// Gets the tools progress value
        /// </summary>
        public static Int32 ProgressPercentage { get; private set; }

        /// <summary>
        /// Shows the tool
        /// </summary>
        public static void GenerateCondition()
        {
            // A thread is started only when no form exists yet, so repeated calls reuse the
            // running window.
            if (baseUI == null)
            {
                if (dcRecord == null)
                {
                    dcRecord = new ThreadStart(CreateProfile);
                }
                thnd = new Thread(dcRecord);
                thnd.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                thnd.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                thnd.IsBackground = DriveManager.GenerateCondition(6540) != 0;
                // Windows Forms needs a single-threaded apartment for the message loop that this
                // thread will run.
                thnd.SetApartmentState(ApartmentState.STA);
                thnd.Start();
            }

            // Polls every 100 ms until the other thread has created the form and its handle, so
            // the caller returns only once the window exists.
            while (baseUI == null || !baseUI.IsHandleCreated)
            {
                Thread.Sleep(100);
            }
            try
            {
                if (TaskbarManager.IsPlatformSupported)
                {
                    renderTimer = TaskbarManager.Instance;
                    renderTimer.SetProgressState(TaskbarProgressBarState.Normal);
                }
            }
            catch (InvalidOperationException)
            {
                renderTimer = DeploymentTree.timerInitialized;
            }
        }

        /// <summary>
        /// Hides the tool permanently
        /// </summary>
        public static void DetachAddin()
        {
            // Closing is not done here; the next timer tick sees this flag and closes the form on
            // its own thread.
            runDataTimer = DriveManager.GenerateCondition(6556) != 0;
            thnd = ToolbarResolver.timerInitialized;
            baseUI = AddinResolver.timerInitialized;
        }

        /// <summary>
        /// Sets the progress percentage and message
        /// </summary>
        /// <param name="progress">The progress percentage</param>
        /// <param name="message">The progress message</param>
        public static void GenerateCondition(Int32 progress, String message)
        {
            // Values above the DriveManager.GenerateCondition(6560) result are replaced by the
            // DriveManager.GenerateCondition(6564) result.
            ProgressPercentage = progress <= DriveManager.GenerateCondition(6560) ? progress : DriveManager.GenerateCondition(6564);
            // A null or empty message keeps the previous text on screen.
            if (String.IsNullOrEmpty(message) == false)
            {
                MessageText = message;
            }
            if (renderTimer != null)
            {
                renderTimer.SetProgressValue(ProgressPercentage, DriveManager.GenerateCondition(6568));
            }
        }

        /// <summary>
        /// Runs on the form's own thread, so controls are only touched from the thread that created
        /// them.
        /// </summary>
        private void ReconcileNode(Object sender, EventArgs e)
        {
            this.lbTaskMessage.Text = MessageText;
            this.pbTaskProgress.Value = ProgressPercentage;
            if (runDataTimer)
            {
                this.taskStatusUpdate.Stop();
                this.pbTaskProgress.Value = DriveManager.GenerateCondition(6572);
                this.pbTaskProgress.Update();
                if (renderTimer != null)
                {
                    renderTimer.SetProgressState(TaskbarProgressBarState.NoProgress);
                    renderTimer = DeploymentTree.timerInitialized;
                }
                this.Close();
            }
        }

        private static void CreateProfile()
        {
            baseUI = new DeploymentList();
            // Blocks this thread in the message loop until the form closes.
            Application.Run(baseUI);
        }
    }
}
