/*
 * Part of the main monitoring form. It turns event-type names into display labels, creates or
 * removes a Start Menu shortcut to match the settings, re-arms the periodic components after
 * settings change, and tears the form down on shutdown, optionally starting or restarting the
 * Windows service. Both options dialogs follow the same pattern: they pause dj and drop TopMost
 * while the dialog is open, then restore both afterwards. The main options dialog saves plugin
 * settings, offers to push changed global include and exclude patterns into every existing
 * monitor, then installs, reconfigures or uninstalls the service and syncs the shortcut. Teardown
 * runs at most once per instance, guarded by the cx flag.
 */
namespace DirectoryMonitor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CG.Controls.Grid.Data;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Service;
    using SyroNor.Utility;
    using Microsoft.Win32;

    public sealed partial class MenuContext : Form, IMonitoringPluginHost
    {
        #region Private static methods

        /// <summary>
        /// Builds a readable label for an event type. It takes the enum's text form and swaps each
        /// member name it contains for the matching Condition label. For example, Modify becomes
        /// Condition.MODIFICATIONS, and Rename becomes Condition.RENAMES.
        /// </summary>
        private static string ReduceOutline(MonitoringEventTypes codeSchemaRule)
        {
            return codeSchemaRule.ToString()
                                 .Replace(MonitoringEventTypes.Create.ToString(), Condition.NEW_FILES)
                                 .Replace(MonitoringEventTypes.Modify.ToString(), Condition.MODIFICATIONS)
                                 .Replace(MonitoringEventTypes.Delete.ToString(), Condition.DELETIONS)
                                 .Replace(MonitoringEventTypes.Rename.ToString(), Condition.RENAMES)
                                 .Replace(MonitoringEventTypes.Read.ToString(), Condition.ACCESS_FILES);
        }

        /// <summary>
        /// Creates or removes the all-users Start Menu shortcut so that it matches
        /// Config.ToggleToolbar. Pass retryOnFailure as true on the first call, so that a locked
        /// shortcut gets one more delete attempt.
        /// </summary>
        private static void ReduceOutline(bool retryOnFailure = true)
        {
            // The shortcut lives in the common Start Menu folder, so it is shared by every user of
            // the machine. Its file name is built by EmulatorInvoker.DeployForm from the
            // application name.
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), EmulatorInvoker.DeployForm(Condition.APP_NAME, SelectionStream.DeployForm(12138)));

            if (SyroNor.DirectoryMonitor.UI.Config.ToggleToolbar)
            {
                try
                {
                    // The Windows Script Host shell is created through COM from a CLSID, because
                    // .NET has no built-in API for writing shortcut files.
                    IWshRuntimeLibrary.WshShell shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(SelectionStream.DeployForm(12147))));
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutPath);
                    shortcut.TargetPath = Application.ExecutablePath;
                    // The extra command-line argument is added only when CommandHelper.DeployForm
                    // reports a match for ViewEventArgs.b_ and Constants.SingleUserName. Otherwise
                    // the shortcut launches with no arguments.
                    shortcut.Arguments = CommandHelper.DeployForm(ViewEventArgs.b_, Constants.SingleUserName) ? SelectionStream.DeployForm(12220) : string.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = ComponentFactory.DeployForm(Condition.LAUNCH, SelectionStream.DeployForm(6426), Condition.APP_NAME);
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, SelectionStream.DeployForm(12243));
                    // Save writes the shortcut file. Any file-system, permission or COM failure
                    // below is logged as a warning and not rethrown, so a missing shortcut never
                    // stops the caller.
                    shortcut.Save();
                    Log.Debug(SelectionStream.DeployForm(12260), new object[] { shortcutPath });
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, SelectionStream.DeployForm(12315), new object[] { shortcutPath });
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, SelectionStream.DeployForm(12315), new object[] { shortcutPath });
                }
                catch (COMException ex)
                {
                    Log.Warn(ex, SelectionStream.DeployForm(12315), new object[] { shortcutPath });
                }
            }
            else if (File.Exists(shortcutPath))
            {
                try
                {
                    File.Delete(shortcutPath);
                    Log.Debug(SelectionStream.DeployForm(12404), new object[] { shortcutPath });
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, SelectionStream.DeployForm(12477), new object[] { shortcutPath });
                    // A locked file gets exactly one retry after a one-second wait. The retry
                    // passes false, so there are at most two attempts, and a second failure is
                    // only logged. Permission errors are never retried.
                    if (retryOnFailure)
                    {
                        Thread.Sleep(1000);
                        ReduceOutline(false);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, SelectionStream.DeployForm(12600), new object[] { shortcutPath });
                }
            }
        }

        #endregion
        #region Timers

        /// <summary>
        /// Re-applies the scheduling settings. It must run after the configuration changes, which
        /// is why the options dialog calls it once settings are saved.
        /// </summary>
        private void GenerateDevice()
        {
            // CopyProject runs first, and only then is dj enabled.
            CopyProject(this, EventArgs.Empty);
            this.dj.Enabled = true;

            // eu runs only when Config.ReduceOutline is set and cg exists. Its interval is in
            // milliseconds, and the log converts it to hours: 7,200,000 ms is logged as 2.
            if (SyroNor.DirectoryMonitor.UI.Config.ReduceOutline && this.cg != null)
            {
                Log.Debug(SelectionStream.DeployForm(12689), new object[] { TimeSpan.FromMilliseconds(SyroNor.DirectoryMonitor.UI.Config.ReduceOutline).TotalHours });
                this.eu.Interval = SyroNor.DirectoryMonitor.UI.Config.ReduceOutline;
                this.eu.Enabled = true;
            }
            else
            {
                this.eu.Enabled = false;
            }

            if (SyroNor.DirectoryMonitor.UI.Config.DeployForm)
            {
                // dx fires every 60,000 ms, which is once a minute, while Config.DeployForm is on.
                // Otherwise it is switched off.
                this.dx.Interval = 60000;
                this.dx.Enabled = true;
            }
            else
            {
                this.dx.Enabled = false;
            }
        }

        #endregion
        #region Private methods

        #region Monitoring

        /// <summary>
        /// Stops the service and its heartbeat, then runs the normal teardown with no restart and
        /// no service start.
        /// </summary>
        private void DetachDeployment()
        {
            ServiceHelper.StopServiceHeartbeat();
            bool wasServiceStopped = ServiceHelper.StopService(ViewEventArgs.b_, false);
            this.ExtractTemplate(false, false, false);
        }

        #endregion

        /// <summary>
        /// Shuts the form down. With shouldRestartService set, it calls ViewEventArgs.DeployForm
        /// and leaves the window open. Otherwise it may hand work to the service and then closes
        /// the window or exits the application. startService and waitForService matter only when
        /// Config.DetachDeployment is on.
        /// </summary>
        private void ExtractTemplate(bool shouldRestartService, bool startService, bool waitForService)
        {
            // cx is set before any teardown work starts, so a second call, from any path, returns
            // immediately and nothing is disposed twice.
            if (!this.cx)
            {
                this.cx = true;
                this.cy = true;
                Log.Info(SelectionStream.DeployForm(12778), new object[] { SelectionStream.DeployForm(11669) });

                // ck is cancelled and cleared before anything is disposed.
                if (this.ck != null)
                {
                    this.ck.Cancel();
                    this.ck = null;
                }

                // Each member is null-checked on its own, so teardown still works if startup never
                // created some of them.
                try
                {
                    if (this.dj != null)
                    {
                        this.dj.Stop();
                    }

                    if (this.co != null)
                    {
                        this.co.Dispose();
                    }

                    if (this.cp != null)
                    {
                        this.cp.Dispose();
                    }

                    if (this.ea != null)
                    {
                        this.ea.Stop();
                    }

                    if (this.fg != null)
                    {
                        this.fg.Stop();
                    }

                    if (this.dx != null)
                    {
                        this.dx.Stop();
                    }

                    if (cr != null)
                    {
                        cr.Dispose();
                    }

                    if (ct != null)
                    {
                        ct.Dispose();
                    }

                    if (cs != null)
                    {
                        cs.Dispose();
                    }

                    if (this.cq != null)
                    {
                        this.cq.Dispose();
                    }

                    if (this.cg != null)
                    {
                        this.cg.Dispose();
                    }

                    this.cm.Clear();
                    CopyProject();
                }
                finally
                {
                    Log.LogEvent -= this.DeployForm;
                    Application.ThreadException -= this.DeployForm;
                    AppDomain.CurrentDomain.UnhandledException -= this.DeployForm;
                    TaskScheduler.UnobservedTaskException -= this.DeployForm;
                    SystemEvents.SessionEnding -= this.DeployForm;
                }

                if (shouldRestartService)
                {
                    ViewEventArgs.DeployForm();
                }
                else
                {
                    // The service takes over monitoring only when Config.DetachDeployment is on.
                    // The test-mode marker file is removed before the service is started.
                    if (SyroNor.DirectoryMonitor.UI.Config.DetachDeployment)
                    {
                        PrintPartition();

                        if (File.Exists(PathHelper.TestModeFile))
                        {
                            File.Delete(PathHelper.TestModeFile);
                        }

                        try
                        {
                            ServiceHelper.StopServiceHeartbeat();

                            if (startService)
                            {
                                // If starting the service fails, a command is sent to the service
                                // instead. Any exception here is logged and passed to
                                // DeployForm(Exception, bool) with false, and the shutdown
                                // continues.
                                if (!ServiceHelper.StartService(ViewEventArgs.b_, waitForService))
                                {
                                    bool restartSent = ServiceHelper.SendServiceCommand(ViewEventArgs.b_, CommandInfo.DeployForm(2248));
                                }
                            }
                        }
                        catch (Exception eventProperty)
                        {
                            Log.Warn(SelectionStream.DeployForm(12831));
                            this.DeployForm(eventProperty, false);
                        }
                    }

                    try
                    {
                        // cw chooses between ending the whole message loop and closing only this
                        // form. If either call throws, the process is ended with exit code -1, so
                        // shutdown always finishes.
                        if (this.cw)
                        {
                            Application.Exit();
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    catch (Exception eventProperty)
                    {
                        Log.Error(eventProperty, SelectionStream.DeployForm(12922), new object[0]);
                        Environment.Exit(-1);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Looks up an image in di's list, using the enum's integer value as the index. An
        /// ExternalException is logged, and null is returned instead of an image.
        /// </summary>
        private Image DeployForm(PcitureLoader icon)
        {
            try
            {
                return this.di.Images[(int)icon];
            }
            catch (ExternalException ex)
            {
                Log.Error(ex, SelectionStream.DeployForm(12999), new object[] { icon.ToString() });
            }

            return null;
        }

        /// <summary>
        /// Sets the tray-icon state. false disables ea and shows cr. true enables ea when
        /// Config.DeleteToolbar is on, and otherwise shows cs. In the enabled case the icon is left
        /// as it is. Icon errors are logged as warnings only.
        /// </summary>
        private void ToggleToolbar(bool clipBoundHighlight)
        {
            try
            {
                if (!clipBoundHighlight)
                {
                    this.ea.Enabled = false;
                    this.dg.Icon = cr;
                }
                else if (SyroNor.DirectoryMonitor.UI.Config.DeleteToolbar)
                {
                    this.ea.Enabled = true;
                }
                else
                {
                    this.dg.Icon = cs;
                }
            }
            catch (ExternalException ex)
            {
                Log.Warn(ex, SelectionStream.DeployForm(13076), new object[0]);
            }
        }

        /// <summary>
        /// Shows the TreeNodeManager dialog. OK saves je() as the eighth configuration argument and
        /// leaves every other argument null. Any other result stops the service and its heartbeat.
        /// </summary>
        private void DeleteToolbar()
        {
            this.dj.Stop();
            // TopMost is cleared so the modal dialog cannot end up behind this window. It is
            // restored from Config.GenerateDevice afterwards.
            this.TopMost = false;

            using (TreeNodeManager options = new TreeNodeManager())
            {
                if (options.ShowDialog(this) == DialogResult.OK)
                {
                    SyroNor.DirectoryMonitor.UI.Config.DeployForm(null, null, null, null, null, null, null, je(), null, null, null, null, null, null, null);
                }
                else
                {
                    bool wasServiceStopped = ServiceHelper.StopService(ViewEventArgs.b_, false);
                    ServiceHelper.StopServiceHeartbeat();
                }
            }

            this.TopMost = SyroNor.DirectoryMonitor.UI.Config.GenerateDevice;
            this.dj.Start();
        }

        /// <summary>
        /// Runs the main options dialog. It collects one options view per plugin, saves the
        /// results, reconciles the filters of existing monitors, then sets up the service and the
        /// shortcut.
        /// </summary>
        private void SelectActivator()
        {
            this.dj.Stop();
            this.TopMost = false;

            List<IOptionsView> optionsViews = new List<IOptionsView>();

            // Plugin option views are built only when the external settings file exists. Without
            // that file, the dialog opens with no plugin pages.
            if (File.Exists(this.cn.ExternalPluginSettingsFile))
            {
                string xmlData = File.ReadAllText(this.cn.ExternalPluginSettingsFile);

                // Plugins are visited in the order given by the DeployForm key. If two plugins
                // report the same PluginName, only the first view is kept.
                foreach (IMonitoringPluginUI mmPlugin in this.ci.OrderBy<IMonitoringPluginUI, int>(DeployForm))
                {
                    try
                    {
                        IOptionsView optionsView = mmPlugin.GetOptionsView(XmlSerializerHelper.SettingsFromXml(mmPlugin.PluginName, xmlData));

                        if (optionsView != null && !optionsViews.Any(existing => existing.PluginName == optionsView.PluginName))
                        {
                            optionsViews.Add(optionsView);
                        }
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        Log.Error(ex, SelectionStream.DeployForm(13139), new object[] { this.cn.ExternalPluginSettingsFile });
                        File.Delete(this.cn.ExternalPluginSettingsFile);
                        File.Delete(this.cn.ExternalPluginSettingsFileFast);

                        this.cn.CreateFiles();
                    }
                }
            }

            using (StreamConverter options = new StreamConverter(optionsViews))
            {
                // The current pattern sets are captured before the dialog opens, so the added and
                // removed patterns can be worked out once it closes.
                ISet<string> previousIncludePatterns = SyroNor.DirectoryMonitor.UI.Config.DeployForm;
                ISet<string> previousExcludePatterns = SyroNor.DirectoryMonitor.UI.Config.ReduceOutline;

                if (options.ShowDialog(this) == DialogResult.OK)
                {
                    StringBuilder tempData = new StringBuilder();

                    // Each view's settings are written as one line of XML and also pushed into any
                    // loaded plugin view whose PluginName matches.
                    foreach (IOptionsView optionsView in optionsViews)
                    {
                        tempData.AppendLine(XmlSerializerHelper.SettingsToXml(optionsView.PluginName, optionsView.GetSettings()));

                        IView hostComponent = this.cj.FirstOrDefault(view => view is IPlugin && ((IPlugin)view).PluginName == optionsView.PluginName);

                        if (hostComponent != null)
                        {
                            hostComponent.LoadSettings(optionsView.GetSettings());
                        }
                    }

                    // The code waits for the file lock with an argument of 5. If the wait fails,
                    // it logs a warning but still writes the file.
                    if (!FileLockHelper.WaitForFileLock(this.cn.ExternalPluginSettingsFileFast, 5))
                    {
                        Log.Warn(SelectionStream.DeployForm(13273), new object[] { this.cn.ExternalPluginSettingsFileFast });
                    }

                    File.WriteAllText(this.cn.ExternalPluginSettingsFileFast, tempData.ToString());

                    // GenerateDevice runs here so the saved settings take effect immediately.
                    GenerateDevice();

                    if (this.co.HasMonitors)
                    {
                        // The differences are compared case-insensitively. For example, if the old
                        // include set is {*.txt} and the new one is {*.TXT, *.log}, the added set
                        // is {*.log} and the removed set is empty.
                        var addedIncludePatterns = SyroNor.DirectoryMonitor.UI.Config.DeployForm.Except(previousIncludePatterns, StringComparer.OrdinalIgnoreCase);
                        var addedExcludePatterns = SyroNor.DirectoryMonitor.UI.Config.ReduceOutline.Except(previousExcludePatterns, StringComparer.OrdinalIgnoreCase);
                        var removedIncludePatterns = previousIncludePatterns.Except(SyroNor.DirectoryMonitor.UI.Config.DeployForm, StringComparer.OrdinalIgnoreCase);
                        var removedExcludePatterns = previousExcludePatterns.Except(SyroNor.DirectoryMonitor.UI.Config.ReduceOutline, StringComparer.OrdinalIgnoreCase);

                        if (addedIncludePatterns.Any() || addedExcludePatterns.Any() || removedIncludePatterns.Any() || removedExcludePatterns.Any())
                        {
                            // Existing monitors change only when the user answers Yes. Removals
                            // are applied before additions for every monitor.
                            if ((int)this.DeployForm(Condition.MSG_GLOBAL_FILTERS, Condition.TITLE_GLOBAL_FILTERS, HostMessageType.Question, false) == (int)DialogResult.Yes)
                            {
                                foreach (FileSystemMonitor monitor in this.co.Monitors)
                                {
                                    foreach (var pattern in removedIncludePatterns)
                                    {
                                        monitor.IncludePatterns.Remove(pattern);
                                    }

                                    foreach (var pattern in removedExcludePatterns)
                                    {
                                        monitor.ExcludePatterns.Remove(pattern);
                                    }

                                    foreach (var pattern in addedIncludePatterns)
                                    {
                                        monitor.IncludePatterns.Add(pattern);
                                    }

                                    foreach (var pattern in addedExcludePatterns)
                                    {
                                        monitor.ExcludePatterns.Add(pattern);
                                    }

                                    // The grid row whose Tag equals the monitor's Id is updated
                                    // with the joined patterns. The search stops at the first
                                    // match.
                                    foreach (TreeListRow transferAsset in this.ec.Rows)
                                    {
                                        if (monitor.Id.Equals(transferAsset.Tag))
                                        {
                                            transferAsset.Cells[this.ej.Name].Value = string.Join(SelectionStream.DeployForm(13473), monitor.IncludePatterns);
                                            transferAsset.Cells[this.ek.Name].Value = string.Join(SelectionStream.DeployForm(13473), monitor.ExcludePatterns);
                                            break;
                                        }
                                    }
                                }

                                this.co.Save();

                                this.ec.Refresh();
                            }
                        }
                    }

                    // If DetachDeployment is on and no service exists yet, the TreeNodeManager
                    // dialog is shown. If the service already exists, only the configuration is
                    // updated.
                    if (SyroNor.DirectoryMonitor.UI.Config.DetachDeployment)
                    {
                        if (ServiceHelper.GetService(ViewEventArgs.b_) == null)
                        {
                            this.DeleteToolbar();
                        }
                        else
                        {
                            SyroNor.DirectoryMonitor.UI.Config.DeployForm(null, null, null, null, null, null, null, je(), null, null, null, null, null, null, null);
                        }
                    }
                    else
                    {
                        // When DetachDeployment is off, the service is uninstalled only if it
                        // stopped. Any text the uninstaller returns is logged.
                        bool wasServiceStopped = ServiceHelper.StopService(ViewEventArgs.b_, false);

                        if (wasServiceStopped)
                        {
                            ServiceHelper.StopServiceHeartbeat();

                            string uninstallResult = string.Empty;

                            DirectoryMonitorServiceInstaller.Uninstall(ViewEventArgs.b_, out uninstallResult);

                            if (!string.IsNullOrEmpty(uninstallResult))
                            {
                                Log.Info(uninstallResult);
                            }
                        }
                    }

                    // The Start Menu shortcut is synced last, with one retry allowed for a locked
                    // file.
                    ReduceOutline(true);
                }
            }

            this.TopMost = SyroNor.DirectoryMonitor.UI.Config.GenerateDevice;
            this.dj.Start();
        }
    }
}
