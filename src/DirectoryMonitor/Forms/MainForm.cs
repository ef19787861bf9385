using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;

namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Methods

        #endregion

        #region Event handlers
        /// <summary>
        /// Handles the opening of the form.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetMainFormSettings();
            UpdateCommandsAndStatus();
        }

        /// <summary>
        /// Handles the closing of the form.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before any decision below, so it stays set even when this close is
            // cancelled.
            _FormsClosing = true;

            // Only a close that isn't from the owner form, Task Manager, Windows shutdown or an
            // app shutdown already in progress is cancelled and handed to CmdOpnCloseForm; every
            // other close reason lets the form close.
            if (e.CloseReason != CloseReason.FormOwnerClosing)
            {
                if (e.CloseReason != CloseReason.TaskManagerClosing)
                {
                    if (e.CloseReason != CloseReason.WindowsShutDown && !_ShuttingDown)
                    {
                        e.Cancel = true;
                        CmdOpnCloseForm();
                    }
                }
            }
        }

        /// <summary>
        /// Handles requests to refresh the commands and status display.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void RefreshCommandsAndStatus(object sender, EventArgs e)
        {
            UpdateCommandsAndStatus();
        }

        /// <summary>
        /// Handles showing more details on a log warning.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void WarningCountToolStripStatusLabel_Click(object sender, EventArgs e)
        {
            // A warning click opens a dialog, while an error click switches to the log tab.
            this.ShowWarningDialog(Resources.MSG_PENDING_NOTIFICATIONS);
        }

        /// <summary>
        /// Handles showing more details on a log error.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void ErrorCountToolStripStatusLabel_Click(object sender, EventArgs e)
        {
            tabControl.SelectTab(logListTabPage);
        }

        /// <summary>
        /// Handles clicking on the open files status.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void openFilesStatusStrip_Click(object sender, EventArgs e)
        {
            ShowOpenFiles();
        }

        /// <summary>
        /// Handles clicking on the open files menu item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void openFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOpenFiles();
        }

        /// <summary>
        /// Handles the timer that alternates the notification area icon.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void notifyIconTimer_Tick(object sender, EventArgs e)
        {
            // The icon toggles between the active and idle icons; if it is currently neither, it
            // becomes the active icon.
            notifyIcon.Icon = (notifyIcon.Icon != _ActiveIcon) ? _ActiveIcon : _IdleIcon;
        }

        /// <summary>
        /// Handles the timer that checks the remaining trial period.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void trialTimer_Tick(object sender, EventArgs e)
        {
            if (Config.TrialMode)
            {
                var remaining = LicenseHelper.GetTrialTimeRemaining(PathHelper.UnlockKeysFile);
                // TimeSpan.MinValue is read as no trial time left; any other value is shown as
                // days remaining and the handler returns.
                if (remaining != TimeSpan.MinValue)
                {
                    // TotalDays is fractional and formatted in the current culture, so 36 hours
                    // shows as 1.5 days.
                    ShowMessage(String.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, remaining.TotalDays), Resources.INFORMATION, HostMessageType.Information, false);
                    return;
                }

                // Expiry runs in this order: the zero-day warning, then Config.Update, then the
                // unlock dialog.
                ShowMessage(String.Format(CultureInfo.CurrentCulture, Resources.MSG_TRIAL_DAYS_REMAINING, 0), Resources.WARNING, HostMessageType.Warning, false);
                Config.Update(null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);
                ShowUnlockDialog(0, String.Empty, 0);
            }
        }

        /// <summary>
        /// Handles clicking on the service exclamation in the UI by 
        /// displaying the job schedule.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void scheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSchedule(false);
        }

        /// <summary>
        /// Handles the timer that updates the service status display.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void serviceStatusTimer_Tick(object sender, EventArgs e)
        {
            var service = ServiceHelper.GetService(Constants.SERVICE_NAME);
            if (service != null)
            {
                // Image indices 0 to 3 must follow the order of serviceStatusImageList.
                switch (service.Status)
                {
                    case ServiceControllerStatus.Running:
                        serviceStatusToolStripStatusLabel.Image = serviceStatusImageList.Images[0];
                        serviceStatusToolStripStatusLabel.Text = Resources.STATUS_SERVICE_RUNNING;
                        return;

                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.Paused:
                        serviceStatusToolStripStatusLabel.Image = serviceStatusImageList.Images[1];
                        serviceStatusToolStripStatusLabel.Text = Resources.STATUS_SERVICE_PAUSED;
                        return;

                    // Start, stop and continue pending states all show as stopped; only
                    // PausePending shares the paused display.
                    case ServiceControllerStatus.Stopped:
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.StopPending:
                    case ServiceControllerStatus.ContinuePending:
                        serviceStatusToolStripStatusLabel.Image = serviceStatusImageList.Images[2];
                        serviceStatusToolStripStatusLabel.Text = Resources.STATUS_SERVICE_STOPPED;
                        return;

                    default:
                        serviceStatusToolStripStatusLabel.Image = null;
                        serviceStatusToolStripStatusLabel.Text = String.Empty;
                        return;
                }
            }

            // With no installed service, the warning appears only when Config.ServiceExpected is
            // set; otherwise the label is cleared.
            if (Config.ServiceExpected)
            {
                serviceStatusToolStripStatusLabel.Image = serviceStatusImageList.Images[3];
                serviceStatusToolStripStatusLabel.Text = Resources.STATUS_SERVICE_WARNING;
                return;
            }

            serviceStatusToolStripStatusLabel.Image = null;
            serviceStatusToolStripStatusLabel.Text = String.Empty;
        }

        /// <summary>
        /// Handles the timer (used during startup) for loading the <see cref="MainForm"/> control.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void loadViewsTimer_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive during shutdown or while a validation chain is running return
            // here, so only one chain is started.
            if (_ShuttingDown)
            {
                return;
            }

            if (_StartingUp)
            {
                return;
            }

            if (_DirectoryService.HasMonitors)
            {
                // set behaviors
                _StartingUp = true;

                // A line break is added only when the label already has text; "" becomes the
                // checking message alone, "X" becomes "X\n" plus the message.
                fileBackupLockToolStripStatusLabel.Text = String.Concat(fileBackupLockToolStripStatusLabel.Text, (fileBackupLockToolStripStatusLabel.Text.Length > 0) ? "\n" : String.Empty, Resources.CHECKING_DIRECTORIES);

                // Captured on the UI thread, where the timer tick runs, so ProcessErrors and
                // UpdateDirectories can touch controls.
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

                // ValidateDirectories runs on the thread pool; once _CancellationToken is
                // cancelled, any continuation that hasn't started yet is skipped.
                Task.Factory.StartNew(ValidateDirectories, _CancellationToken, TaskCreationOptions.None, TaskScheduler.Default)
                    .ContinueWith(ProcessErrors, _CancellationToken, TaskContinuationOptions.ExecuteSynchronously, scheduler)
                    .ContinueWith(UpdateDirectories, _CancellationToken, TaskContinuationOptions.ExecuteSynchronously, scheduler);
            }
            else
            {
                // With no monitors there is nothing to validate, so startup completes at once.
                _StartupComplete = true;
                progressIndicator.StopBusyWait();
                CompleteStartup();
            }
        }

        /// <summary>
        /// Handles selecting a tab, scrolling the log to its end when the 
        /// log tab is shown.
        /// </summary>
        /// <param name="sender">
        /// The sender of the event.
        /// </param>
        /// <param name="e">
        /// The data for the event.
        /// </param>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl.SelectedTab == logListTabPage)
            {
                // A COMException from ScrollToCaret is ignored so that selecting the tab never
                // fails.
                try
                {
                    logRichTextBox.ScrollToCaret();
                }
                catch (COMException)
                {
                }
            }
        }

        /// <summary>
        /// Handles the main menu click event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void addMenuItem_Click(object sender, EventArgs e)
        {
            addButton.PerformClick();
        }

        /// <summary>
        /// Handles key shortcuts.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+L returns here; Ctrl with any other key still reaches the function-key
            // checks below, so Ctrl+F1 acts like F1.
            if (e.Control)
            {
                if (e.KeyCode == Keys.L)
                {
                    showLogToolStripMenuItem.PerformClick();
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                helpLinkLabel.PerformClick();
                return;
            }

            if (e.KeyCode == Keys.F2)
            {
                checkForUpdatesToolStripMenuItem.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                pluginsToolStripMenuItem.PerformClick();
            }
        }

        #endregion
    }
}
