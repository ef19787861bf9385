namespace DirectoryMonitor
{
    partial class DeploymentList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer spcommand = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.spcommand != null))
            {
                this.spcommand.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spcommand = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                                    new System.ComponentModel.ComponentResourceManager(
                                    typeof(DeploymentList));
            this.pbTaskIcon = new System.Windows.Forms.PictureBox();
            this.pbTaskProgress = new System.Windows.Forms.ProgressBar();
            this.lbTaskMessage = new System.Windows.Forms.Label();
            this.pbTaskStatus = new System.Windows.Forms.Panel();
            this.TrackerOn = new System.Windows.Forms.Label();
            this.taskStatusUpdate = new System.Windows.Forms.Timer(this.spcommand);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskIcon)).BeginInit();
            this.pbTaskStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbTaskIcon
            // 
            resources.ApplyResources(this.pbTaskIcon, "pbTaskIcon");
            this.pbTaskIcon.Image = global::DirectoryMonitor.Properties.Resources.folder_view_big;
            this.pbTaskIcon.Name = "pbTaskIcon";
            this.pbTaskIcon.TabStop = false;
            // 
            // pbTaskProgress
            // 
            resources.ApplyResources(this.pbTaskProgress, "pbTaskProgress");
            this.pbTaskProgress.Name = "pbTaskProgress";
            this.pbTaskProgress.Step = 1;
            this.pbTaskProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lbTaskMessage
            // 
            resources.ApplyResources(this.lbTaskMessage, "lbTaskMessage");
            this.lbTaskMessage.AutoEllipsis = true;
            this.lbTaskMessage.Name = "lbTaskMessage";
            // 
            // pbTaskStatus
            // 
            resources.ApplyResources(this.pbTaskStatus, "pbTaskStatus");
            this.pbTaskStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbTaskStatus.Controls.Add(this.lbTaskMessage);
            this.pbTaskStatus.Controls.Add(this.TrackerOn);
            this.pbTaskStatus.Controls.Add(this.pbTaskIcon);
            this.pbTaskStatus.Controls.Add(this.pbTaskProgress);
            this.pbTaskStatus.Name = "pbTaskStatus";
            // 
            // TrackerOn
            // 
            resources.ApplyResources(this.TrackerOn, "TrackerOn");
            this.TrackerOn.AutoEllipsis = true;
            this.TrackerOn.Name = "TrackerOn";
            // 
            // taskStatusUpdate
            // 
            this.taskStatusUpdate.Enabled = true;
            this.taskStatusUpdate.Interval = 600;
            this.taskStatusUpdate.Tick += new System.EventHandler(this.ReconcileNode);
            // 
            // DeploymentList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pbTaskStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "TroubleshootingTool";
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskIcon)).EndInit();
            this.pbTaskStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbTaskIcon;
        private System.Windows.Forms.ProgressBar pbTaskProgress;
        private System.Windows.Forms.Label lbTaskMessage;
        private System.Windows.Forms.Panel pbTaskStatus;
        private System.Windows.Forms.Label TrackerOn;
        private System.Windows.Forms.Timer taskStatusUpdate;
    }
}
