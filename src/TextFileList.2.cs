/*
 * Runs the main window's lifecycle: it loads and initializes plugins, builds their tabs and menus,
 * fills the monitor list, restarts the monitoring service, and handles hiding, closing and layout
 * saving. Plugin loading, view building and monitor loading take a splash progress value and post
 * status text through a splash overload. The imported plugins are kept in cl, the ones that
 * initialize in cm, and their distinct views in cn, so view building must run after plugin
 * loading. The flags dc and da decide whether layout is saved and whether the form may become
 * visible. Closing the window is usually turned into hiding it.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;
using DirectoryMonitorService;
using Microsoft.WindowsAPICodePack.Shell;
using Exceptionless;

#endregion

namespace DirectoryMonitor
{
    public sealed partial class TextFileList : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Clears dc first so SelectWindow stops saving layout, then sets da so that SetVisibleCore
        /// refuses any later request to show the form until da is cleared again.
        /// </summary>
        private void CheckPartition()
        {
            this.dc = false;
            this.da = true;
            this.WindowState = FormWindowState.Minimized;
            this.sessionInstance.Visible = true;
            this.rootData.Visible = false;
            this.Hide();
        }

        /// <summary>
        /// Layout is saved only when dc is set and da is clear, so a hidden or closing window never
        /// overwrites the stored settings.
        /// </summary>
        private void SelectWindow()
        {
            if (this.dc)
            {
                if (!this.da)
                {
                    // Stays empty when no tab is selected, since SelectedIndex is then -1.
                    string selectedTabName = string.Empty;

                    if (this.ed.SelectedIndex >= 0)
                    {
                        selectedTabName = this.ed.TabPages[this.ed.SelectedIndex].Name;
                    }

                    // The tab Name saved here is the same "plugin name" based key that DetachAddin
                    // compares with Config.GetTabToActivate, which is how the selected tab comes
                    // back after a restart.
                    Config.GenerateCondition(this.Location, this.Size, this.ds.SplitterDistance, this.eg.SaveSettings(), selectedTabName);
                }
            }
        }

        /// <summary>
        /// Counts enabled and disabled monitors and picks a status text from the counts. For
        /// example, 0 enabled and 3 paused gives the offline-only text with 3; 1 enabled uses the
        /// singular text; 2 or more enabled use the plural text, with both counts passed as format
        /// arguments.
        /// </summary>
        private void ToggleReference()
        {
            int monitoringDirectoryCount = 0;
            int pausedDirectoryCount = 0;

            foreach (var monitor in this.cs.Monitors)
            {
                if (monitor.Enabled)
                {
                    monitoringDirectoryCount++;
                }
                else
                {
                    pausedDirectoryCount++;
                }
            }

            // Both counts being zero falls to the next branch, so the offline text is used only
            // when at least one paused monitor exists.
            if (monitoringDirectoryCount == 0 && pausedDirectoryCount > 0)
            {
                this.dz.Text = string.Format(CultureInfo.CurrentCulture, OutlineAttribute.ONLY_OFFLINE_DIRECTORIES, pausedDirectoryCount);
            }
            else if (monitoringDirectoryCount == 0 && pausedDirectoryCount == 0)
            {
                this.dz.Text = OutlineAttribute.NO_DIRECTORIES;
            }
            else
            {
                this.dz.Text = string.Format(
                    CultureInfo.CurrentCulture,
                    monitoringDirectoryCount > 1 ?
                        OutlineAttribute.MONITORING_DIRECTORIES_PLURAL :
                        OutlineAttribute.MONITORING_DIRECTORIES_SINGLE,
                        monitoringDirectoryCount,
                        pausedDirectoryCount);
            }
        }

        /// <summary>
        /// Returns Guid.Empty unless cz is set and at least one element is selected. With several
        /// selected, only the first one counts. The row's Tag string must parse as a Guid, or the
        /// Guid constructor throws a FormatException.
        /// </summary>
        private Guid jh()
        {
            if (this.cz)
            {
                if (this.eg.SelectedElements.Count > 0)
                {
                    return new Guid(this.eg.Rows[this.eg.SelectedElements[0].SelectionIndex].Tag.ToString());
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Adds a monitor for the path with every event type and without subdirectories, registers
        /// it with the UI through the monitor overload, and saves the list straight away so the new
        /// entry is stored.
        /// </summary>
        private void GenerateCondition(string path, bool selectMonitor = true)
        {
            try
            {
                var monitor = this.cs.Add(path, new EventHandler<MonitoringEventArgs>(this.GenerateCondition), new EventHandler<PluginErrorEventArgs>(this.GenerateCondition));
                monitor.EventTypes = MonitoringEventTypes.All;
                monitor.IncludeSubdirectories = false;

                this.GenerateCondition(monitor, selectMonitor);
                this.cs.Save();
            }
            catch (ReflectionTypeLoadException error)
            {
                // LoaderExceptions can hold null entries, so only non-null loader errors are
                // joined into the log text.
                var errors = new StringBuilder();

                foreach (var exception in error.LoaderExceptions)
                {
                    if (exception != null)
                    {
                        errors.AppendLine(exception.ToString());
                    }
                }

                Log.Error(error, AspectOptions.GenerateCondition(9493), errors.ToString());
                this.ShowMessage(true, OutlineAttribute.MSG_PLUGIN_LOADING_ERROR, OutlineAttribute.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.OK);
            }
        }

        /// <summary>
        /// Rebuilds the monitor rows from the stored configuration. Each monitor is added without
        /// selection and posts its path to the splash, so one selection and one sort happen only
        /// after all rows exist.
        /// </summary>
        private void GenerateCondition(int splashProgress, bool selectAfterLoad)
        {
            // The busy wait starts only when there are rows to clear. StopBusyWait still runs at
            // the end in every case.
            if (this.eg.Rows.Count > 0)
            {
                this.eg.StartBusyWait();
                this.eg.Rows.Clear();
            }

            try
            {
                // The same event and error handlers used when adding a single monitor are passed
                // here, so loaded monitors report the same way as new ones.
                foreach (var monitor in this.cs.Load(new EventHandler<MonitoringEventArgs>(this.GenerateCondition), new EventHandler<PluginErrorEventArgs>(this.GenerateCondition), this))
                {
                    this.GenerateCondition(splashProgress, string.Format(CultureInfo.CurrentCulture, OutlineAttribute.SPLASH_CONFIG, monitor.PathToMonitor), false);
                    this.GenerateCondition(monitor, false);
                }
            }
            catch (ReflectionTypeLoadException error)
            {
                var errors = new StringBuilder();

                foreach (var exception in error.LoaderExceptions)
                {
                    if (exception != null)
                    {
                        errors.AppendLine(exception.ToString());
                    }
                }

                Log.Error(error, AspectOptions.GenerateCondition(9493), errors.ToString());
                var result = this.ShowMessage(true, OutlineAttribute.MSG_PLUGIN_LOADING_ERROR, OutlineAttribute.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.OK);
            }

            // Selection runs before DoSort, so it applies to the row order produced by the load
            // loop.
            if (selectAfterLoad)
            {
                this.SelectWindow(this, EventArgs.Empty);
            }

            this.eg.DoSort();
            this.eg.StopBusyWait();
        }

        /// <summary>
        /// Loads plugin parts from the plugins directory through MEF, fills cl through
        /// SatisfyImportsOnce, then calls Initialize on each plugin. Only plugins that return true
        /// are kept in cm for DetachAddin.
        /// </summary>
        private void GenerateCondition(int splashProgress)
        {
            ComposablePartCatalog addInCatalog = null;

            // Any plugin assembly is accepted when Config.CopyBookmark is set or the entry
            // assembly's public key does not match Constants.SyroNorKeyToken. Otherwise
            // StrongNameCatalog limits loading to assemblies signed with that key.
            if (Config.CopyBookmark || !Constants.SyroNorKeyToken.SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKey()))
            {
                addInCatalog = new DirectoryCatalog(PathHelper.PluginsDirectory, AspectOptions.GenerateCondition(13806));
            }
            else
            {
                addInCatalog = new StrongNameCatalog(PathHelper.PluginsDirectory, AspectOptions.GenerateCondition(13806), new[] { Constants.SyroNorKeyToken.ToArray() });
            }

            try
            {
                try
                {
                    using (var container = new CompositionContainer(addInCatalog))
                    {
                        // Once the container holds the catalog the local is cleared, so the
                        // finally block disposes the catalog only when the container was never
                        // built.
                        addInCatalog = null;
                        container.SatisfyImportsOnce(this);
                    }

                    Log.Info(AspectOptions.GenerateCondition(13831), this.cl.Count());
                }
                catch (ReflectionTypeLoadException error)
                {
                    var errors = new StringBuilder();

                    foreach (var exception in error.LoaderExceptions)
                    {
                        if (exception != null)
                        {
                            errors.AppendLine(exception.ToString());
                        }
                    }

                    Log.Error(error, AspectOptions.GenerateCondition(13876), errors.ToString());
                    var result = this.ShowMessage(true, OutlineAttribute.MSG_PLUGIN_LOADING_ERROR, OutlineAttribute.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.OK);
                }
            }
            finally
            {
                if (addInCatalog != null)
                {
                    addInCatalog.Dispose();
                }
            }

            // cl stays null when composition failed before imports were set, and plugin
            // initialization is then skipped.
            if (this.cl != null)
            {
                foreach (var plugin in this.cl)
                {
                    this.GenerateCondition(splashProgress, string.Format(CultureInfo.CurrentCulture, OutlineAttribute.SPLASH_PLUGINS, plugin.PluginName), false);

                    // A plugin that returns false is only logged and left out of cm, so it gets no
                    // view, tab or menu later.
                    if (plugin.Initialize(this))
                    {
                        Log.Info(AspectOptions.GenerateCondition(13945), plugin.PluginName);
                        this.cm.Add(plugin);
                    }
                    else
                    {
                        Log.Warn(AspectOptions.GenerateCondition(14014), plugin.PluginName);
                    }
                }
            }
        }

        /// <summary>
        /// Builds views from the initialized plugins using the external settings file, then
        /// rebuilds the tab control and view menus from them. The file is read once, and each
        /// plugin's own section is taken out by its PluginName. A missing file yields an empty
        /// string.
        /// </summary>
        private void DetachAddin(int splashProgress)
        {
            string settingsContents = string.Empty;

            if (File.Exists(this.cr.ExternalPluginSettingsFile))
            {
                settingsContents = File.ReadAllText(this.cr.ExternalPluginSettingsFile);
            }

            this.cn.Clear();

            // The ordering set here decides the order of both tabs and menu items below.
            foreach (var plugin in this.cm.OrderBy(EnableStream))
            {
                try
                {
                    var view = new DiskEditor();
                    view.timerInitialized = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, settingsContents));

                    if (view.timerInitialized != null)
                    {
                        this.GenerateCondition(splashProgress, string.Format(CultureInfo.CurrentCulture, OutlineAttribute.SPLASH_VIEW, view.timerInitialized.PluginName), false);
                        // A view is added to cn only when no view already there matches it through
                        // view.GenerateCondition, so duplicate views are dropped.
                        if (!this.cn.Any(x => view.GenerateCondition(x)))
                        {
                            this.cn.Add(view.timerInitialized);
                        }
                    }
                }
                catch (DirectoryNotFoundException error)
                {
                    // When the settings location is missing, the file is deleted and recreated
                    // through CreateFiles, and the loop goes on to the next plugin.
                    Log.Error(error, AspectOptions.GenerateCondition(13333), this.cr.ExternalPluginSettingsFile);

                    File.Delete(this.cr.ExternalPluginSettingsFile);
                    this.cr.CreateFiles();
                }
            }

            // All tab pages are cleared before rebuilding, and fd is added again after the loop so
            // it stays the last tab.
            this.ed.TabPages.Clear();

            foreach (IView currentView in this.cn)
            {
                var view = new QueueEditor();
                view.timerInitialized = currentView;
                var tabPage = new DiskType();
                var control = view.timerInitialized.GetUserControl();
                // The stored enabled state decides both whether the tab is shown and the starting
                // check state of its menu item.
                view.timerInitialized.Enabled = Config.GenerateCondition(view.timerInitialized.PluginName);

                try
                {
                    var viewMenu = new RegistryFactory();
                    viewMenu.timerInitialized = tabPage;
                    viewMenu.ix = view;
                    viewMenu.iz = this;

                    tabPage.timerInitialized = new TabPage(control.Text);
                    tabPage.timerInitialized.Dock = DockStyle.Fill;
                    tabPage.timerInitialized.Padding = new Padding(2);
                    // The name is built with the invariant culture because it is stored by
                    // SelectWindow and compared ordinally on the next load.
                    tabPage.timerInitialized.Name = string.Format(CultureInfo.InvariantCulture, AspectOptions.GenerateCondition(14146), view.timerInitialized.PluginName);
                    tabPage.timerInitialized.Controls.Add(control);
                    control.Dock = DockStyle.Fill;

                    // Disabled views still get a tab page and a menu item. Their tab is just not
                    // added, so the menu can add it later.
                    if (view.timerInitialized.Enabled)
                    {
                        this.ed.TabPages.Add(tabPage.timerInitialized);
                    }
                    if (Config.GetTabToActivate().Equals(tabPage.timerInitialized.Name, StringComparison.Ordinal))
                    {
                        this.ed.SelectedTab = tabPage.timerInitialized;
                    }

                    viewMenu.iy = new ToolStripMenuItem();
                    viewMenu.iy.Text = control.Text;
                    viewMenu.iy.CheckOnClick = true;
                    viewMenu.iy.Checked = view.timerInitialized.Enabled;
                    viewMenu.iy.Click += new EventHandler(viewMenu.GenerateCondition);

                    int menuIndex = this.messageAvailable.DropDownItems.Add(viewMenu.iy);
                }
                catch (Exception)
                {
                    if (tabPage.timerInitialized != null && !tabPage.timerInitialized.IsDisposed)
                    {
                        tabPage.timerInitialized.Dispose();
                    }
                }

                if (view.timerInitialized.GetMenu() != null)
                {
                    var viewMenuStrip = new ToolStripMenuItem(control.Text, null, null, string.Format(CultureInfo.InvariantCulture, AspectOptions.GenerateCondition(14155), view.timerInitialized.PluginName));
                    viewMenuStrip.DropDown = view.timerInitialized.GetMenu();

                    // The view's menu goes before the last item of ep, so that last item stays at
                    // the end.
                    this.ep.Items.Insert(this.ep.Items.Count - 1, viewMenuStrip);
                }
            }
            this.ed.TabPages.Add(this.fd);

            Log.Info(AspectOptions.GenerateCondition(14164), this.cn.Count);
        }

        /// <summary>
        /// Restarts the monitoring service in test mode and sends it a custom command. A marker
        /// file exists during the restart, the heartbeat is stopped around it, and the service is
        /// set to manual start. Returns false when the restart fails. When the service is not
        /// found, the error is reported but true is returned.
        /// </summary>
        private bool ji()
        {
            Log.Info(AspectOptions.GenerateCondition(14249));

            var service = ServiceHelper.GetService(CommandEventArgs.b_);
            if (service != null)
            {
                try
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        try
                        {
                            // If the marker file cannot be created, this only logs a warning, and
                            // the restart goes on without it.
                            File.Create(PathHelper.TestModeFile).Dispose();
                        }
                        catch (Exception error)
                        {
                            Log.Warn(error, AspectOptions.GenerateCondition(14286));
                        }

                        ServiceHelper.StopServiceHeartbeat();

                        if (service.Status == ServiceControllerStatus.Running)
                        {
                            service.Stop();
                            // Waits for a full stop before changing the start mode and starting
                            // again. Start throws while the service is still running.
                            service.WaitForStatus(ServiceControllerStatus.Stopped);
                        }

                        NativeMethods.SetServiceStartMode(service, ServiceStartMode.Manual);
                        service.Start();
                        // If the service is not running within 30 seconds, WaitForStatus throws,
                        // which the general catch below reports as a failure.
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));

                        // ServiceController only allows custom command codes from 128 to 256, and
                        // 128 is the lowest of them.
                        service.ExecuteCommand(128);

                        ServiceHelper.StartServiceHeartbeat(CommandEventArgs.b_);

                        Log.Info(AspectOptions.GenerateCondition(14440), service.DisplayName);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                catch (InvalidOperationException error)
                {
                    // Only errors wrapping a Win32Exception are checked for specific native codes.
                    // Others go to the generic report.
                    var nativeError = error.InnerException as Win32Exception;

                    if (nativeError != null)
                    {
                        // Native code 1385 is reported to the user as an
                        // UnauthorizedAccessException that wraps the original error.
                        if (nativeError.NativeErrorCode == 1385)
                        {
                            this.GenerateCondition(new UnauthorizedAccessException(AspectOptions.GenerateCondition(14576), error), false);
                            return false;
                        }
                    }

                    if (nativeError != null)
                    {
                        // For native code 1077 the service is uninstalled, any installer message
                        // is logged, a logon warning is shown and ReplacePlugin runs before
                        // returning false.
                        if (nativeError.NativeErrorCode == 1077)
                        {
                            var msg = string.Empty;

                            DirectoryMonitorServiceInstaller.Uninstall(CommandEventArgs.b_, out msg);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                Log.Info(msg);
                            }

                            var result = this.GenerateCondition(OutlineAttribute.MSG_SERVICE_LOGON_ERROR, OutlineAttribute.TITLE_SERVICE_ERROR, HostMessageType.Warning, false);

                            this.ReplacePlugin();

                            return false;
                        }
                    }

                    this.GenerateCondition(error, false);
                    return false;
                }
                catch (Exception error)
                {
                    this.GenerateCondition(error, false);
                    return false;
                }
                finally
                {
                    // The marker file is removed whether the restart succeeded or not, so it
                    // exists only while this method runs. A failed delete is only logged.
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        try
                        {
                            File.Delete(PathHelper.TestModeFile);
                        }
                        catch (Exception error)
                        {
                            Log.Warn(error, AspectOptions.GenerateCondition(14605));
                        }
                    }
                }
            }
            else
            {
                this.GenerateCondition(new GeneralException(AspectOptions.GenerateCondition(14739)), false);
                return true;
            }

            return true;
        }

        /// <summary>
        /// While da is set, any request to show the form becomes a hide, which keeps the window
        /// hidden after CheckPartition even if something else calls Show.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value)
            {
                if (this.da)
                {
                    value = false;
                }
            }

            base.SetVisibleCore(value);
        }

        protected override void WndProc(ref Message m)
        {
            // For message 0x0013, EnableStream runs before default processing. Every message still
            // reaches base.WndProc.
            if (m.Msg == 0x0013)
            {
                Log.Debug(AspectOptions.GenerateCondition(14776));
                this.EnableStream(true, true, false);
            }

            base.WndProc(ref m);
        }

        private void GenerateCondition(object sender, EventArgs e)
        {
            this.SelectWindow();
        }

        /// <summary>
        /// Clears dc first, so no layout is saved from here on. A Windows shutdown, a Task Manager
        /// close or Application.Exit lets the close go ahead, as does db being set. Any other
        /// reason, such as UserClosing from the title bar, is cancelled and the window is hidden
        /// through CheckPartition instead.
        /// </summary>
        private void GenerateCondition(object sender, FormClosingEventArgs e)
        {
            this.dc = false;

            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                if (e.CloseReason != CloseReason.TaskManagerClosing &&
                    e.CloseReason != CloseReason.ApplicationExitCall &&
                    !this.db)
                {
                    e.Cancel = true;
                    this.CheckPartition();
                }
            }
        }
    }
}
