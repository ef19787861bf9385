// The first commit's MainForm.cs members that another part of MainForm builds (README names each): kept unchanged, out of the build.
namespace SyroNor.DirectoryMonitor.UI.Forms
{
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Methods
        /// <summary>
        /// Updates the display of the <see cref="MainForm"/>.
        /// </summary>
        /// <param name="progress">
        /// The progress value reported to the splash screen while the 
        /// plugin views are loaded.
        /// </param>
        /// <remarks>
        /// When updating the <see cref="MainForm"/> the collection of 
        /// <see cref="TabPage"/> and associated settings may become 
        /// out of sync, with <see cref="IView"/> instances being 
        /// disposed of on save, leaving their corresponding 
        /// <see cref="TabPage"/> referring to the disposed 
        /// <see cref="IView"/>.
        /// </remarks>
        private void UpdateView(int progress)
        {
            // Plugins
            var settingsXml = String.Empty;
            if (File.Exists(LocalPathHelper.ExternalPluginSettingsFile))
            {
                settingsXml = File.ReadAllText(LocalPathHelper.ExternalPluginSettingsFile);
            }
            _Views.Clear();

            foreach (var plugin in _Plugins.OrderBy(item => item.Order))
            {
                try
                {
                    IView view = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, settingsXml));    // Include plugin settings
                    if (view != null)
                    {
                        UpdateSplash(progress, String.Format(CultureInfo.CurrentCulture, Resources.SPLASH_VIEW, view.PluginName), true);
                        if (!_Views.Any(existing => String.Equals(existing.PluginName, view.PluginName, StringComparison.Ordinal)))
                        {
                            _Views.Add(view);
                        }
                    }
                }
                catch (DirectoryNotFoundException ex)
                {
                    Log.Error(ex, "Obsolete plugins file. Deleting.", LocalPathHelper.ExternalPluginSettingsFile);
                    File.Delete(LocalPathHelper.ExternalPluginSettingsFile);
                    LocalPathHelper.CreateFiles();
                }
            }

            // Tabs - ensure user settings are respected if and when a plugin comes 
            // online.
            tabControl.TabPages.Clear();

            foreach (var item in _Views)
            {
                // To avoid a messy disposal problem here, declare new variables 
                // for each loop iteration and use them in the anonymous functions. 
                // This way their scope is restricted to the current iteration of 
                // the for loop and the anonymous methods properly isolate their state.

                var view = item;

                TabPage tabPage = null;

                // Create a TabPage to host the UserControl.
                var userControl = view.GetUserControl();
                view.Enabled = Config.GetPluginEnabled(view.PluginName);

                try
                {
                    tabPage = new TabPage(userControl.Text);
                    tabPage.Dock = DockStyle.Fill;
                    tabPage.Padding = new Padding(8);
                    tabPage.Name = String.Concat("View_", view.PluginName);
                    tabPage.Tag = view;
                    tabPage.Controls.Add(userControl);
                    userControl.Dock = DockStyle.Fill;

                    if (view.Enabled)
                    {
                        tabControl.TabPages.Add(tabPage);
                    }

                    if (Config.TabIndexOrNameLastSelected.Equals(tabPage.Name, StringComparison.CurrentCulture))
                    {
                        tabControl.SelectedTab = tabPage;
                        view.Active = true;
                    }
                    
                    // set up view menu item
                    var menuItem = new ToolStripMenuItem();
                    menuItem.Text = userControl.Text;
                    menuItem.CheckOnClick = true;
                    menuItem.Checked = view.Enabled;
                    menuItem.Click += (sender, e) => ToggleView(view, tabPage, menuItem);
                    this.displayViewsToolStripMenuItem.DropDownItems.Add(menuItem);
                }
                catch (Exception)
                {
                    if (tabPage != null)
                    {
                        if (!tabPage.IsDisposed)
                        {
                            tabPage.Dispose();
                        }
                    }
                }

                // Add view menu (if any) to the context menu
                if (view.GetMenu() != null)
                {
                    var pluginMenuItem = new ToolStripMenuItem(userControl.Text, null, (EventHandler)null, String.Concat("_plugin_", view.PluginName));
                    pluginMenuItem.DropDown = view.GetMenu();
                    // Insert items above close menu item
                    this.notifyIconContextMenuStrip.Items.Insert(this.notifyIconContextMenuStrip.Items.Count - 5, pluginMenuItem);
                }
            }

            tabControl.TabPages.Add(logListTabPage);
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;

            Log.Info("Plugin views updated", _Views.Count);
        }

        /// <summary>
        /// Starts up the service.
        /// </summary>
        /// <returns>True if started, otherwise false.</returns>
        private bool PerformStartService()
        {
            if (!Config.TestMode)
            {
                ServiceHelper.StopServiceHeartbeat();

                return false;
            }
            
            Log.Info("Starting service...");

            var service = ServiceHelper.GetService(Constants.SERVICE_NAME);
            if (service != null)
            {
                try
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        try
                        {
                            File.Create(PathHelper.TestModeFile).Dispose();
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(ex, "Couldn't create test mode file");
                        }

                        // stop the service heartbeat before starting the service
                        // to ensure our process isn't running when the service starts
                        ServiceHelper.StopServiceHeartbeat();

                        // stop the service if it is already running
                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            service.Stop();

                            service.WaitForStatus(ServiceControllerStatus.Stopped);
                        }

                        NativeMethods.SetServiceStartMode(service, ServiceStartMode.Manual);
 
                        // (re)start the service
                        service.Start();

                        // wait for it to be running
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));

                        // check for active monitors - this will restart the monitors if needed
                        service.ExecuteCommand((Int32)ServiceCommand.ActiveMonitors);

                        // restart the service heartbeat so that our process will 
                        // restart the service if it fails again
                        ServiceHelper.StartServiceHeartbeat(Constants.SERVICE_NAME);

                        Log.Info("Service started.", service.DisplayName);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
                catch (InvalidOperationException ex)
                {
                    var nativeError = ex.InnerException as Win32Exception;
                    if (nativeError != null && nativeError.NativeErrorCode == 5)
                    {
                        ShowErrorDialog(new UnauthorizedAccessException("Unable to start service, check service permissions.", ex), false);
                    }
                    else if (nativeError != null && nativeError.NativeErrorCode == 1069)  // Logon error from service
                    {
                        var output = String.Empty;
                        DirectoryMonitorServiceInstaller.Uninstall(Constants.SERVICE_NAME, out output);
                        if (!String.IsNullOrEmpty(output))
                        {
                            Log.Info(output);
                        }

                        ShowMessage(Resources.MSG_SERVICE_LOGON_ERROR, Resources.TITLE_SERVICE_ERROR, HostMessageType.Error, false);
                        ShowWarningDialog(Resources.MSG_PENDING_NOTIFICATIONS);
                    }
                    else
                    {
                        ShowErrorDialog(ex, false);
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex, false);

                    return false;
                }
                finally
                {
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        try
                        {
                            File.Delete(PathHelper.TestModeFile);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(ex, "Couldn't delete test mode file");
                        }
                    }
                }
            }
            else
            {
                ShowErrorDialog(new GeneralException("Unable to find the Directory Monitor service. Please check that it is installed."), false);

                return false;
            }

            return true;
        }

        /// <summary>
        /// This method gets called by the runtime. It keeps the form hidden 
        /// while the splash screen still has to be shown.
        /// </summary>
        /// <param name="value">
        /// True to make the control visible; otherwise, False.
        /// </param>
        protected override void SetVisibleCore(bool value)
        {
            if (value)
            {
                if (_MustShowSplashScreen)
                {
                    value = false;
                }
            }

            base.SetVisibleCore(value);
        }

        /// <summary>
        /// The WndProc method let us listen to Messages as they come through.
        /// That is what the base.WndProc() does (parent method).
        /// </summary>
        /// <param name="m">The Message to be processed.</param>
        protected override void WndProc(ref Message m)
        {

            if (m.Msg == Messages.WM_POWERBROADCAST)
            {
                Log.Debug("Power event occurred.");
                this.RestartProcessing(force: true, preWake: false, stopServiceModeIfSet: true);
            }

            base.WndProc(ref m);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Handles Windows/user session ending events so we can ensure status is restored.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            if (e.Reason == Microsoft.Win32.SessionEndReasons.SystemShutdown)
            {
                Log.Debug("Power event occurred.");
                this.RestartProcessing(force: true, preWake: false, stopServiceModeIfSet: true);
            }
        }

        /// <summary>
        /// Handles log events from the Log Engine.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void LogService_NewMessage(object sender, LogEventArgs e)
        {
            if (e.Error != null)
            {
                if (e.Error.GetType() == typeof(TaskCanceledException))
                {
                    // suppress log messages for users editing tables in the UI
                    return;
                }
            }

            if (this.logRichTextBox.InvokeRequired)
            {
                if (logRichTextBox.IsHandleCreated)
                {
                    this.logRichTextBox.Invoke(() => LogService_NewMessage(sender, e));
                }
            }
            else
            {
                try
                {
                    // maintain a limited length 
                    if (logRichTextBox.TextLength > 200000)
                    {
                        var length = logRichTextBox.Text.IndexOf('\n', 200000) + 1;
                        if (length < 1)
                        {
                            length = 200000;
                        }

                        logRichTextBox.Select(0, length);
                        logRichTextBox.SelectionFont = new Font(logRichTextBox.SelectionFont.FontFamily, logRichTextBox.SelectionFont.SizeInPoints, FontStyle.Italic);
                        logRichTextBox.SelectionColor = Color.Orange;
                        logRichTextBox.SelectedText = String.Format(CultureInfo.CurrentCulture, "{0}.\n", Resources.REMOVED);
                    }

                    // text
                    logRichTextBox.SelectionStart = logRichTextBox.TextLength;
                    logRichTextBox.SelectionFont = new Font(logRichTextBox.SelectionFont.FontFamily, logRichTextBox.SelectionFont.SizeInPoints, FontStyle.Bold);
                    switch (e.Level)
                    {
                        case LogLevel.Error:
                            _LogErrorCount++;
                            logRichTextBox.SelectionColor = Color.FromArgb(178, 34, 34);
                            if (Config.UserInteractive)
                            {
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.ERROR, HostMessageType.Error, false);
                            }
                            break;

                        case LogLevel.Warn:
                            _LogWarnCount++;
                            logRichTextBox.SelectionColor = Color.FromArgb(255, 140, 0);
                            if (Config.UserInteractive)
                            {
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.WARNING, HostMessageType.Warning, false);
                            }
                            break;

                        case LogLevel.Info:
                            _LogInfoCount++;
                            logRichTextBox.SelectionColor = Color.FromArgb(70, 130, 180);
                            break;

                        case LogLevel.Fatal:
                            _LogErrorCount++;
                            logRichTextBox.SelectionColor = System.Drawing.Color.Black;
                            if (Config.UserInteractive)
                            {
                                ShowMessage(e.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(), Resources.ERROR, HostMessageType.Error, false);
                            }
                            break;

                        case LogLevel.Debug:
                            logRichTextBox.SelectionColor = Color.FromArgb(128, 0, 128);
                            break;

                        case LogLevel.Trace:
                            logRichTextBox.SelectionColor = Color.FromArgb(72, 209, 204);
                            break;
                    }

                    logRichTextBox.SelectedText = e.Level.ToString();

                    // text - no color on message as it can be selected and copied - text more important
                    logRichTextBox.SelectionFont = new Font(logRichTextBox.SelectionFont.FontFamily, logRichTextBox.SelectionFont.SizeInPoints, FontStyle.Regular);
                    logRichTextBox.SelectionColor = Color.Black;
                    logRichTextBox.SelectedText = String.Format(CultureInfo.CurrentCulture, "{0}[{1}] {2}.{3}", Environment.NewLine, DateTime.Now.ToString(Config.ClockFormat, CultureInfo.CurrentCulture), e.Message, Environment.NewLine);

                    // set the cursor to the end of the log.
                    // we may have scrolled up to look at something, but now we want new stuff to display.
                    // This is the bet we never lose anything since it is all logged.
                    logRichTextBox.SelectionStart = logRichTextBox.TextLength;
                    // scroll to the caret only if the caret is below top of window and we're not scrolling, otherwise
                    //     causes COM error
                    // - if we're on the activity log tab because otherwise we scroll to it while accessing other things
                    // - if we don't have the focus because we scroll when accessing the text area for copying.
                    if (tabControl.SelectedTab == logListTabPage)
                    {
                        if (!logRichTextBox.ContainsFocus)
                        {
                            try
                            {
                                logRichTextBox.ScrollToCaret();
                            }
                            catch (COMException)
                            {
                            }
                        }
                    }
                    errorCountToolStripStatusLabel.Visible = (_LogErrorCount > 0);
                    errorCountToolStripStatusLabel.Text = _LogErrorCount.ToString(CultureInfo.CurrentCulture);

                    warningCountToolStripStatusLabel.Visible = (_LogWarnCount > 0);
                    warningCountToolStripStatusLabel.Text = _LogWarnCount.ToString(CultureInfo.CurrentCulture);

                    infoCountToolStripStatusLabel.Visible = (_LogInfoCount > 0);
                    infoCountToolStripStatusLabel.Text = _LogInfoCount.ToString(CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    // fail silently as there may be times that this cannot display the message.
                    // for example - during shutdown text controls dispose, we don't want this
                    // to show exceptions to the user when they may have closed the app and are 
                    // not expecting anything after that.
                }
            }
        }

        /// <summary>
        /// Handles clicking on a notification tool tip.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The data for the event.</param>
        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (_MonitoringEvents.Count > 0)
            {
                if (Config.UserInteractive)
                {
                    if (!NativeMethods.IsScreensaverRunning())
                    {
                        if (!NativeMethods.IsWorkstationLocked())
                        {
                            lock (_MonitoringEvents.SyncRoot)
                            {
                                var count = 0;
                                var directoryPath = _MonitoringEvents[0].DirectoryPath;
                                var eventType = FormatEventType(_MonitoringEvents[0].EventType);
                                StringBuilder message = new StringBuilder();

                                foreach (var monitoringEvent in _MonitoringEvents)
                                {
                                    if (!monitoringEvent.DirectoryPath.Equals(directoryPath, StringComparison.Ordinal) || !FormatEventType(monitoringEvent.EventType).Equals(eventType, StringComparison.Ordinal))
                                    {
                                        break;
                                    }

                                    if (message.Length == 0)
                                    {
                                        message.AppendLine(FormatMessage(monitoringEvent.EventType, monitoringEvent.DirectoryPath));
                                    }
                                    else
                                    {
                                        message.Append(Environment.NewLine);
                                    }

                                    message.Append("* ");
                                    message.Append(monitoringEvent.FileName);

                                    count++;

                                    if (message.Length > 250)
                                    {
                                        message.Remove(246, message.Length - 248 + 2);
                                        message.Append("...");
                                        break;
                                    }
                                }

                                for (var index = count - 1; index >= 0; index--)
                                {
                                    _MonitoringEvents.RemoveAt(index);
                                }

                                // format next flyout's display time based upon how many events there are
                                if (_MonitoringEvents.Count > 0)
                                {
                                    if (Config.ToastNotificationDuration * 100 > Config.ToastNotificationTimeout)
                                    {
                                        toastNotificationTimer.Interval = Config.ToastNotificationTimeout;
                                    }
                                    else
                                    {
                                        toastNotificationTimer.Interval = Config.ToastNotificationTimeout + (Config.ToastNotificationDuration * 100);
                                    }
                                }
                                else
                                {
                                    toastNotificationTimer.Interval = Config.ToastNotificationTimeout;
                                }
                                
                                // bring-up the UI with no escape
                                if (WindowState == FormWindowState.Minimized || !this.Visible)
                                {
                                    ShowWindow(true);
                                }

                                notifyIcon.ShowBalloonTip(Config.ToastNotificationDuration, eventType, message.ToString(), ToolTipIcon.Info);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles moving the splitter between the views and the log.
        /// </summary>
        /// <param name="sender">
        /// The sender of the event.
        /// </param>
        /// <param name="e">
        /// The data for the event. 
        /// </param>
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UpdateCommandsAndStatus();
        }

        private void noticeMsgtextBox_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(noticeMsgtextBox.Text))
            {
                SendNoticeMessage(noticeMsgtextBox.Text, false);
            }
            else
            {
                noticeMessageLabel.PerformClick();
            }
            noticeMsgtextBox.Text = String.Empty;
        }
        #endregion
    }
}
