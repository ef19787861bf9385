/*
 * Handles the settings dialog, shutdown, icon switching, interval setup and Start Menu shortcut
 * upkeep for the directory monitor form. Settings flow from the plugin XML file into options views
 * and then through the DiskSettings dialog. Accepted settings go back out to the fast settings
 * file and on into plugin views, monitors, grid rows and the Windows service state. After the
 * settings are accepted, ReplaceSymbol re-applies intervals and enabled flags from Config, and the
 * static LoadPlugin(bool) creates or removes the shortcut. The shutdown path is guarded by a flag,
 * so its teardown, handler removal and service restart run at most once per form instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.Common.Entities;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Exceptionless;
using IWshRuntimeLibrary;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;
using NetSparkle;
using File = System.IO.File;
using Timer = System.Windows.Forms.Timer;
namespace DirectoryMonitor
{
    public sealed partial class ComponentStack : Form, IMonitoringPluginHost
    {
        #region Messages
        /// <summary>
        /// Picks the message format resource for one event type and fills in the count using the
        /// current culture. Only the five listed values are accepted; any other value throws
        /// InvalidOperationException, so callers must pass exactly one of them.
        /// </summary>
        static string FindConfig(MonitoringEventTypes eventType, string count)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_NEW_FILES, count);
                case MonitoringEventTypes.Changed:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_CHANGED_FILES, count);
                case MonitoringEventTypes.Deleted:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_DELETED_FILES, count);
                case MonitoringEventTypes.Renamed:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_RENAMED_FILES, count);
                case MonitoringEventTypes.Accessed:
                    return string.Format(CultureInfo.CurrentCulture, Resources.MSG_ACCESSED_FILES, count);
                default:
                    throw new InvalidOperationException();
            } //switch
        } //FindConfig

        /// <summary>
        /// Builds a display label by replacing each enum name in the value's ToString text with its
        /// resource label. If ToString yields a comma-separated list such as "Created, Deleted",
        /// both names are swapped and the separator stays, giving the two labels joined by a comma.
        /// </summary>
        static string LoadPlugin(MonitoringEventTypes eventTypes)
        {
            return eventTypes.ToString()
                .Replace(MonitoringEventTypes.Created.ToString(), Resources.NEW_FILES)
                .Replace(MonitoringEventTypes.Changed.ToString(), Resources.MODIFICATIONS)
                .Replace(MonitoringEventTypes.Deleted.ToString(), Resources.DELETIONS)
                .Replace(MonitoringEventTypes.Renamed.ToString(), Resources.RENAMES)
                .Replace(MonitoringEventTypes.Accessed.ToString(), Resources.ACCESS_FILES);
        } //LoadPlugin
        #endregion

        #region Events
        void BuildSolution()
        {
            // The Stop here is paired with the Start at the end of the method. TopMost is cleared
            // for the dialog's lifetime and restored from Config.AlwaysOnTop afterwards.
            dj.Stop();
            TopMost = false;
            List<IOptionsView> optionsView = new List<IOptionsView>();
            // Options views are built only when the plugin settings file exists. Otherwise the
            // dialog opens with an empty list, and on OK the fast settings file is written with
            // empty content.
            if (File.Exists(cn.ExternalPluginSettingsFile))
            {
                string xmlSettings = File.ReadAllText(cn.ExternalPluginSettingsFile);
                // Plugins are visited in ascending DisplayOrder, and each is handed only the
                // settings section the helper extracts for its PluginName.
                foreach (var plugin in ci.OrderBy(m => m.DisplayOrder))
                {
                    try
                    {
                        var xmlElement = plugin.GetOptionsView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, xmlSettings));
                        if (xmlElement != null)
                        {
                            // Views are keyed by ordinal PluginName. When two plugins return views
                            // with the same name, the first one visited is kept and later ones are
                            // dropped.
                            if (!optionsView.Any(m => m.PluginName.Equals(xmlElement.PluginName, StringComparison.Ordinal)))
                            {
                                optionsView.Add(xmlElement);
                            }
                        } //if
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        // A missing directory resets both settings files and recreates them. The
                        // loop keeps going with the XML text already read, so the remaining
                        // plugins still get their sections from the old content.
                        Log.Error(ex, Resources.ERROR_DIRECTORY_NOT_FOUND, cn.ExternalPluginSettingsFile);
                        File.Delete(cn.ExternalPluginSettingsFile);
                        File.Delete(cn.ExternalPluginSettingsFileFast);
                        cn.CreateFiles();
                    } //catch
                } //foreach
            } //if

            using (var settingsForm = new DiskSettings(optionsView))
            {
                // Captured before the dialog opens so that, after OK, the pattern lists in Config
                // can be compared with these to find what was added or removed.
                var oldIncludePatterns = Config.IncludePatterns;
                var oldExcludePatterns = Config.ExcludePatterns;

                if (settingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    var content = new StringBuilder();
                    foreach (var options in optionsView)
                    {
                        // Each view's settings become one XML line in the combined content. The
                        // same settings are pushed into the plugin view whose PluginName matches
                        // exactly; views with no match are only saved.
                        content.AppendLine(XmlSerializerHelper.SettingsToXml(options.PluginName, options.GetSettings()));
                        var view = cj.FirstOrDefault(v => v.PluginName == options.PluginName);
                        if (view != null)
                        {
                            view.LoadSettings(options.GetSettings());
                        } //if
                    } //foreach
                    // A failed lock wait is only logged. The write below still goes ahead and can
                    // throw an IOException if the file is still held.
                    if (!FileLockHelper.WaitForFileLock(cn.ExternalPluginSettingsFileFast, FileLockHelper.DEFAULT_TRIES))
                    {
                        Log.Warn(Resources.UNABLE_TO_ESTABLISH_A_LOCK_FOR_THIS_PROCESS_ON_THE_FILE_0, cn.ExternalPluginSettingsFileFast);
                    }
                    File.WriteAllText(cn.ExternalPluginSettingsFileFast, content.ToString());

                    // Applies the new Config to the form before monitors and the service are
                    // updated.
                    ReplaceSymbol();

                    if (co.HasMonitors)
                    {
                        // These are set differences compared case-insensitively. Example: old
                        // includes *.txt and *.log, new includes *.TXT and *.csv; addInclude is
                        // *.csv, removeInclude is *.log, and *.txt counts as unchanged. Except is
                        // lazy, so these are re-evaluated each time they are enumerated below.
                        var addInclude = Config.IncludePatterns.Except(oldIncludePatterns, StringComparer.OrdinalIgnoreCase);
                        var addExclude = Config.ExcludePatterns.Except(oldExcludePatterns, StringComparer.OrdinalIgnoreCase);
                        var removeInclude = oldIncludePatterns.Except(Config.IncludePatterns, StringComparer.OrdinalIgnoreCase);
                        var removeExclude = oldExcludePatterns.Except(Config.ExcludePatterns, StringComparer.OrdinalIgnoreCase);

                        if (addInclude.Any() || addExclude.Any() || removeInclude.Any() || removeExclude.Any())
                        {
                            // Monitors are touched only when some pattern changed and the user
                            // answers Yes. Otherwise the global change stays in Config and
                            // existing monitors keep their own patterns.
                            if (FindConfig(Resources.MSG_GLOBAL_FILTERS, Resources.TITLE_GLOBAL_FILTERS, HostMessageType.Question, true) == DialogResult.Yes)
                            {
                                foreach (var monitor in co.Monitors)
                                {
                                    // Removals run before additions for each monitor. A pattern
                                    // moved from include to exclude is therefore taken out of one
                                    // set and put into the other.
                                    foreach (var pattern in removeInclude)
                                    {
                                        bool b = monitor.IncludePatterns.Remove(pattern);
                                    }

                                    foreach (var pattern in removeExclude)
                                    {
                                        bool b = monitor.ExcludePatterns.Remove(pattern);
                                    }

                                    foreach (var pattern in addInclude)
                                    {
                                        bool b = monitor.IncludePatterns.Add(pattern);
                                    }

                                    foreach (var pattern in addExclude)
                                    {
                                        monitor.ExcludePatterns.Add(pattern);
                                    }

                                    // Finds the grid row whose Tag equals the monitor's Id and
                                    // rewrites its include and exclude cells as semicolon-joined
                                    // lists. The loop stops at the first match.
                                    foreach (TreeListRow row in ec.Rows)
                                    {
                                        var id = monitor.Id;
                                        if (id.Equals(row.Tag))
                                        {
                                            row.Cells[ej.Name].Value = string.Join(";", monitor.IncludePatterns);
                                            row.Cells[ek.Name].Value = string.Join(";", monitor.ExcludePatterns);
                                            break;
                                        } //if
                                    } //foreach
                                } //foreach

                                // Saved and refreshed once after all monitors are updated, not
                                // once per monitor.
                                co.Save();
                                ec.Refresh();
                            } //if
                        } //if
                    } //if

                    // Service state follows Config.StartService. When it is on and no service is
                    // found, the selection dialog runs; when a service is found, Config is saved.
                    // When it is off, the service is stopped, and only if stopping succeeds are
                    // its heartbeat stopped and the service uninstalled.
                    if (Config.StartService)
                    {
                        if (ServiceHelper.GetService(VectorResolver.b_) == null)
                        {
                            OpenDockingPane();
                        } //if
                        else
                        {
                            Config.Save(null, null, null, null, null, null, null, ja());
                        } //else
                    } //if
                    else
                    {
                        if (ServiceHelper.StopService(VectorResolver.b_, true))
                        {
                            ServiceHelper.StopServiceHeartbeat();

                            string result = string.Empty;
                            // Uninstall reports through an out string, and only non-empty text is
                            // logged.
                            DirectoryMonitorServiceInstaller.Uninstall(VectorResolver.b_, out result);
                            if (!string.IsNullOrEmpty(result))
                            {
                                Log.Info(result);
                            }
                        } //if
                    } //else
                    // Brings the Start Menu shortcut in line with the new Config.SplitProject
                    // setting, allowing one retry on a locked delete.
                    LoadPlugin(true);
                } //if
            } //using

            TopMost = Config.AlwaysOnTop;
            dj.Start();
        } //BuildSolution

        #endregion

        #region Message

        /// <summary>
        /// Runs the shutdown sequence at most once, because the first call sets cx before anything
        /// else and any later call finds it set. With checkLoad set, teardown ends by calling
        /// VectorResolver.FindConfig instead of restarting the service and closing; isOn is passed
        /// on when the service is started.
        /// </summary>
        void DeleteActivator(bool checkLoad, bool isOn)
        {
            if (!cx)
            {
                cx = true;
                cy = true;

                Log.Info(Resources._0_EventArgs, Resources.FRM_MAIN_CLOSING);

                if (ck != null)
                {
                    ck.Cancel();
                    ck = null;
                }
                // Each member is null-checked, so teardown tolerates members that were never
                // assigned.
                try
                {
                    if (dj != null)
                    {
                        dj.Stop();
                    }

                    if (co != null)
                    {
                        co.Dispose();
                    }

                    if (cp != null)
                    {
                        cp.Dispose();
                    }

                    if (ea != null)
                    {
                        ea.Stop();
                    }

                    if (dx != null)
                    {
                        dx.Stop();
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

                    if (cq != null)
                    {
                        cq.Dispose();
                    }

                    if (cg != null)
                    {
                        cg.Dispose();
                    }

                    cm.Clear();

                    DisableSolution();
                }
                finally
                {
                    // Handlers are detached in finally, so they are removed even when a Dispose or
                    // Stop above throws. That exception still propagates after this block, and the
                    // remaining steps are skipped.
                    Log.LogEvent -= FindConfig;
                    Application.ThreadException -= FindConfig;
                    AppDomain.CurrentDomain.UnhandledException -= FindConfig;
                    TaskScheduler.UnobservedTaskException -= FindConfig;
                    SystemEvents.SessionEnding -= FindConfig;
                }

                // With checkLoad set, the service start and the form close below are skipped
                // entirely.
                if (checkLoad)
                {
                    VectorResolver.FindConfig();

                    return;
                } //if

                // When Config.DeleteActivator is set, the test-mode file is removed and the
                // service is started with isOn; if StartService returns false, command 128 is sent
                // instead. Any failure here is logged and handed to FindConfig(ex, true), so
                // closing still proceeds.
                if (Config.DeleteActivator)
                {
                    ToggleCondition();
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        File.Delete(PathHelper.TestModeFile);
                    } //if
                    try
                    {
                        ServiceHelper.StopServiceHeartbeat();
                        if (!ServiceHelper.StartService(VectorResolver.b_, isOn))
                        {
                            bool sent = ServiceHelper.SendServiceCommand(VectorResolver.b_, 128);
                        } //if
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(Resources.MSG_MANAGED_EXCEPTION);
                        FindConfig(ex, true);
                    } //catch
                } //if

                try
                {
                    if (cw)
                    {
                        Application.Exit();
                        return;
                    } //if

                    Close();
                }
                catch (Exception ex)
                {
                    // If exiting or closing throws, the error is logged and the process ends with
                    // exit code 0.
                    Log.Error(ex, Resources.ERROR_IS_SILENT);
                    Environment.Exit(0);
                } //catch
            } //if
        } //DeleteActivator

        /// <summary>
        /// With checkLoad false, ea is disabled and the icon is set to cr. With true, ea is enabled
        /// when Config.OpenDockingPane is set, in which case the icon is left as it is; otherwise
        /// the icon is set to cs. An ExternalException from these assignments is logged rather than
        /// thrown.
        /// </summary>
        void CopySolution(bool checkLoad)
        {
            try
            {
                if (!checkLoad)
                {
                    ea.Enabled = false;
                    dg.Icon = cr;
                } //if
                else
                {
                    if (Config.OpenDockingPane)
                    {
                        ea.Enabled = true;
                    } //if
                    else
                    {
                        dg.Icon = cs;
                    } //else
                } //else
            } // try
            catch (ExternalException ex)
            {
                Log.Warn(ex, Resources.ERROR_INVALID_GDI_RESOURCE);
            } // catch
        } //CopySolution
        #endregion

        /// <summary>
        /// Shows the SelectionInvoker dialog with the same stop, TopMost and restore wrapping as
        /// BuildSolution. OK saves Config; any other result stops the service and its heartbeat.
        /// </summary>
        void OpenDockingPane()
        {
            dj.Stop();
            TopMost = false;

            using (var dialog = new SelectionInvoker())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Config.Save(null, null, null, null, null, null, null, ja());
                } //if
                else
                {
                    bool success = ServiceHelper.StopService(VectorResolver.b_, true);
                    ServiceHelper.StopServiceHeartbeat();
                } //else
            } //using
            TopMost = Config.AlwaysOnTop;
            dj.Start();
        } //OpenDockingPane

        /// <summary>
        /// Re-applies Config after a settings change: runs ToggleCondition, enables dj, then sets
        /// the interval and enabled state of eu and dx from Config.
        /// </summary>
        void ReplaceSymbol()
        {
            ToggleCondition(this, EventArgs.Empty);
            dj.Enabled = true;

            // Config.LoadPlugin is read as milliseconds; a value of 0 or below, or a null cg,
            // disables eu. Example: 21600000 is logged as 6 hours and becomes eu's interval.
            if (Config.LoadPlugin > 0)
            {
                if (cg != null)
                {
                    Log.Debug(Resources.CHECKING_FOR_UPDATES_WITH_SOFTWARE_UPDATE_INTERVAL_OF_1_MINUTES, TimeSpan.FromMilliseconds(Config.LoadPlugin).TotalHours);
                    eu.Interval = Config.LoadPlugin;
                    eu.Enabled = true;
                } //if
                else
                {
                    eu.Enabled = false;
                } //else
            } //if
            else
            {
                eu.Enabled = false;
            } //else

            // With Config.CheckVersion set, dx runs at the MILLISECONDS_TO_MINUTES interval, and
            // the early return skips the disable below.
            if (Config.CheckVersion)
            {
                dx.Interval = MILLISECONDS_TO_MINUTES;
                dx.Enabled = true;
                return;
            } //if

            dx.Enabled = false;
        } //ReplaceSymbol

        /// <summary>
        /// Creates or deletes the Start Menu shortcut to match Config.SplitProject. IO, access and
        /// COM failures are logged as warnings instead of thrown. The checkLoad flag allows one
        /// retry: a locked delete waits 500 ms and calls again with false, so at most two delete
        /// attempts are made.
        /// </summary>
        static void LoadPlugin(bool checkLoad = true)
        {
            // The path sits in the all-users Start Menu folder and is built from the app name plus
            // a fixed suffix.
            string linkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), Resources.APP_NAME + "a3pGTD0EIS1VE/o8Toj9ZQ");

            if (Config.SplitProject)
            {
                try
                {
                    // CreateShortcut returns a shortcut object for the path whether or not the
                    // file exists, and Save writes it. An existing shortcut is therefore
                    // overwritten with the current values.
                    WshShell shell = new WshShell();
                    IWshShortcut shortcut = shell.CreateShortcut(linkPath);
                    shortcut.TargetPath = Application.ExecutablePath;
                    // The argument is set to a resource string only when VectorResolver.b_ equals
                    // Constants.SingleUserName; otherwise the shortcut has no arguments.
                    shortcut.Arguments = VectorResolver.b_ == Constants.SingleUserName ? Resources.PASSWORD : string.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = string.Format(Resources.TOOLTIP_0_ICON_TO_1, Resources.LAUNCH, Resources.APP_NAME);
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, Resources.ICONLOCATION);
                    shortcut.Save();
                    Log.Debug(Resources.CREATED_SHORTCUT_AT_0, linkPath);
                } //try
                catch (IOException ex)
                {
                    Log.Warn(ex, Resources.UNABLE_TO_CREATE_DESKTOP_SHORTCUT_SET_AT_LOCATION_0, linkPath);
                } //catch
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, Resources.UNABLE_TO_CREATE_DESKTOP_SHORTCUT_SET_AT_LOCATION_0, linkPath);
                } //catch
                catch (COMException ex)
                {
                    Log.Warn(ex, Resources.UNABLE_TO_CREATE_DESKTOP_SHORTCUT_SET_AT_LOCATION_0, linkPath);
                } //catch
            } //if
            else if (File.Exists(linkPath))
            {
                try
                {
                    File.Delete(linkPath);
                    Log.Debug(Resources.DELETED_APPLICATION_SHORTCUT_LOCATED_AT_0, linkPath);
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, Resources.UNABLE_TO_DELETE_DESKTOP_SHORTCUT_LOCATED_AT_0_THE_FILE_LIKELY_REMAINS_IN_USE, linkPath);
                    if (checkLoad)
                    {
                        Thread.Sleep(500);
                        // The retry re-reads Config.SplitProject and rechecks File.Exists. Because
                        // it passes false, a second IOException is only logged.
                        LoadPlugin(false);
                    } //if
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, Resources.UNABLE_TO_DELETE_DESKTOP_SHORTCUT_LOCATED_AT_0_THE_CURRENT_USER_LIKELY_LACKS_THE_NECESSARY_PERMISSIONS, linkPath);
                } //catch
            } //else if
        } //LoadPlugin
    } //ComponentStack
} //DirectoryMonitor
