/*
 * Part of the main window of a directory-monitoring host that also acts as the plugin host. Its
 * methods keep a Start Menu shortcut in line with configuration, apply timer settings, and tear
 * the window down on exit, optionally handing work to a Windows service. They also run modal
 * dialogs for global settings, per-monitor editing and unlocking. Those dialog methods share one
 * sequence: stop the fx timer, set TopMost from a flag, show the form, then restore TopMost from
 * Config.AlwaysOnTop and restart fx. Global settings flow from plugin option views into an XML
 * text file and the open views, and filter changes can be merged into every existing monitor and
 * its grid row.
 */
namespace A
{
    using CG.Controls.Grid.Data;
    using SyroNor.Core.Logging;
    using SyroNor.Core.Monitoring;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.Common;
    using SyroNor.DirectoryMonitor.Common.Communication;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.DirectoryMonitor.UI.Views;
    using SyroNor.Utility;
    using IWshRuntimeLibrary;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using File = System.IO.File;

    public sealed partial class ETI : Form, IMonitoringPluginHost
    {
        /// <summary>
        /// Creates or refreshes the shortcut in the all-users Programs folder when
        /// Config.StartMenuShortcut is set, otherwise deletes any existing one; the retry flag
        /// permits a delayed second attempt when deletion hits an IOException.
        /// </summary>
        private static void UpdateStartMenuShortcut(bool retry = true)
        {
            // The path is computed once and reused for creation, deletion and every log entry, so
            // both branches act on the same file.
            string lnk = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), XCI.D(SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, CSI.D(29093)));
            if (Config.StartMenuShortcut)
            {
                try
                {
                    // The shell object is created through COM from a CLSID, so a failure here
                    // surfaces as COMException, which is caught below together with the file
                    // errors.
                    WshShell wshShell = QQI.D(Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(CSI.D(29102)))));
                    IWshShortcut shortcut = (IWshShortcut)wshShell.CreateShortcut(lnk);
                    shortcut.TargetPath = Application.ExecutablePath;
                    // Arguments are non-empty only when UPI.b_ equals Constants.SingleUserName, so
                    // the shortcut carries an extra argument only in that mode.
                    shortcut.Arguments = ((UPI.b_ == Constants.SingleUserName) ? CSI.D(936) : string.Empty);
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = ASI.D(YPI.LAUNCH, CSI.D(790), SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName);
                    // The default icon comes from the startup folder; it is replaced only when
                    // custom icons are enabled and the file exists in the subfolder, so a missing
                    // custom icon falls back without error.
                    shortcut.IconLocation = Path.Combine(Application.StartupPath, CSI.D(28446));
                    if (Config.UseCustomIcon)
                    {
                        if (File.Exists(Path.Combine(Application.StartupPath, CSI.D(15524), CSI.D(28446))))
                        {
                            shortcut.IconLocation = Path.Combine(Application.StartupPath, CSI.D(15524), CSI.D(28446));
                        }
                    }
                    // Saving at an existing path overwrites the shortcut, so its target and
                    // working directory are refreshed to the current executable location.
                    shortcut.Save();
                    // Each log call builds its argument array through GCI.D and fills one slot
                    // with the shortcut path.
                    object[] args = GCI.D(GSI.D(3224));
                    args[GSI.D(3228)] = lnk;
                    Log.Debug(CSI.D(29175), args);
                }
                catch (IOException ex)
                {
                    object[] args = GCI.D(GSI.D(3232));
                    args[GSI.D(3236)] = lnk;
                    // Creation failures are logged as warnings and swallowed; a missing shortcut
                    // never stops the caller.
                    Log.Warn(ex, CSI.D(29230), args);
                }
                catch (UnauthorizedAccessException ex2)
                {
                    object[] args = GCI.D(GSI.D(3240));
                    args[GSI.D(3244)] = lnk;
                    Log.Warn(ex2, CSI.D(29230), args);
                }
                catch (COMException ex3)
                {
                    object[] args = GCI.D(GSI.D(3248));
                    args[GSI.D(3252)] = lnk;
                    Log.Warn(ex3, CSI.D(29230), args);
                }
            }
            else if (File.Exists(lnk))
            {
                try
                {
                    // Deletion runs only when the file exists, so turning the option off with no
                    // shortcut present does nothing.
                    File.Delete(lnk);
                    object[] args = GCI.D(GSI.D(3256));
                    args[GSI.D(3260)] = lnk;
                    Log.Debug(CSI.D(29319), args);
                }
                catch (IOException ex4)
                {
                    object[] args = GCI.D(GSI.D(3264));
                    args[GSI.D(3268)] = lnk;
                    Log.Warn(ex4, CSI.D(29392), args);
                    // The nested call takes its retry argument from GSI.D rather than passing this
                    // parameter on.
                    if (retry)
                    {
                        // The pause gives whatever holds the file time to release it; it blocks
                        // the calling thread, which is the UI thread when called from
                        // ShowSettings.
                        Thread.Sleep(GSI.D(3272));
                        UpdateStartMenuShortcut(GSI.D(3276) != 0);
                    }
                }
                catch (UnauthorizedAccessException ex5)
                {
                    object[] args = GCI.D(GSI.D(3280));
                    args[GSI.D(3284)] = lnk;
                    // Access-denied errors on delete are logged without any retry.
                    Log.Warn(ex5, CSI.D(29515), args);
                }
            }
        }

        /// <summary>
        /// Pushes current configuration onto the window after settings change: invokes the M and Z
        /// handlers and switches the ik and gy timers according to Config.
        /// </summary>
        private void ApplySettings()
        {
            // M is invoked like an event handler, with this form as sender and empty arguments.
            this.M(this, EventArgs.Empty);
            this.fx.Enabled = GSI.D(3288) != 0;
            // Z and the jm timer are touched only when the service is configured or already
            // installed under UPI.b_; otherwise they keep their current state.
            if (Config.UseService || ServiceHelper.ServiceExists(UPI.b_))
            {
                this.Z(this, EventArgs.Empty);
                this.jm.Enabled = GSI.D(3292) != 0;
            }
            if (Config.TrialExpirationEnabled)
            {
                object[] args = GCI.D(GSI.D(3296));
                // The interval is in milliseconds and is logged converted to hours, e.g. 7200000
                // ms logs as 2.
                args[GSI.D(3300)] = TimeSpan.FromMilliseconds((double)Config.TrialExpirationInterval).TotalHours;
                Log.Debug(CSI.D(29604), args);
                // ik's interval is taken directly from Config.TrialExpirationInterval, the same
                // value logged above.
                this.ik.Interval = Config.TrialExpirationInterval;
                this.ik.Enabled = GSI.D(3304) != 0;
            }
            else
            {
                this.ik.Enabled = GSI.D(3308) != 0;
            }
            if (Config.RefreshEnabled)
            {
                // When refresh is enabled the gy interval is a fixed constant, not a Config value;
                // the return skips the line below that would otherwise set Enabled again.
                this.gy.Interval = GSI.D(3312);
                this.gy.Enabled = GSI.D(3316) != 0;
                return;
            }
            this.gy.Enabled = GSI.D(3320) != 0;
        }

        /// <summary>
        /// Stops the heartbeat and the service named UPI.b_ before the window's own teardown, then
        /// calls Shutdown with flags taken from constants.
        /// </summary>
        private void StopServiceAndShutdown()
        {
            ServiceHelper.StopServiceHeartbeat();
            ServiceHelper.StopService(UPI.b_, GSI.D(3324) != 0);
            Shutdown((GSI.D(3328) != 0), (GSI.D(3332) != 0), (GSI.D(3336) != 0));
        }

        /// <summary>
        /// Performs teardown: cancels pending work, stops timers, disposes helpers and views,
        /// unhooks global handlers, then restarts, or hands off to the service and closes.
        /// </summary>
        private void Shutdown(bool restart, bool startService, bool waitForService)
        {
            // fj gates the whole teardown and is assigned before any resource is released, so a
            // nested call made during cleanup sees the new value.
            if (!this.fj)
            {
                this.fj = (GSI.D(3340) != 0);
                this.fk = (GSI.D(3344) != 0);
                object[] args = GCI.D(GSI.D(3348));
                args[GSI.D(3352)] = CSI.D(28690);
                Log.Info(CSI.D(29693), args);
                // ex is cancelled and disposed, then replaced with WQI.D, so later null checks do
                // not see the disposed object.
                if (this.ex != null)
                {
                    this.ex.Cancel();
                    this.ex.Dispose();
                    this.ex = WQI.D;
                }
                try
                {
                    // Timers are stopped before the objects they may use are disposed further
                    // down, so no tick handler runs against disposed state.
                    if (this.gy != null)
                    {
                        this.gy.Stop();
                    }
                    if (this.jm != null)
                    {
                        this.jm.Stop();
                    }
                    if (this.fx != null)
                    {
                        this.fx.Stop();
                    }
                    if (this.fb != null)
                    {
                        this.fb.Dispose();
                    }
                    if (this.fc != null)
                    {
                        this.fc.Dispose();
                    }
                    if (this.hi != null)
                    {
                        this.hi.Stop();
                    }
                    if (this.jg != null)
                    {
                        this.jg.Stop();
                    }
                    // fe and ff are the icons SetAlertState assigns to the tray, so nothing may
                    // call SetAlertState once they are disposed here.
                    if (fe != null)
                    {
                        fe.Dispose();
                    }
                    if (fg != null)
                    {
                        fg.Dispose();
                    }
                    if (ff != null)
                    {
                        ff.Dispose();
                    }
                    if (this.fd != null)
                    {
                        this.fd.Dispose();
                    }
                    this.ez.Clear();
                    this.W();
                    // The cast requires every view in ew to implement IDisposable; if one throws,
                    // the finally below still unhooks the handlers.
                    foreach (IView current in this.ew)
                    {
                        ((IDisposable)current).Dispose();
                    }
                }
                finally
                {
                    // Unhooking sits in finally so the log, thread-exception, unhandled-exception,
                    // unobserved-task and session-ending sources stop referring to this form even
                    // if disposal above throws.
                    Log.LogEvent -= this.D;
                    Application.ThreadException -= this.D;
                    AppDomain.CurrentDomain.UnhandledException -= this.D;
                    TaskScheduler.UnobservedTaskException -= this.D;
                    SystemEvents.SessionEnding -= this.D;
                }
                if (restart)
                {
                    // A restart calls UPI.D and returns at once, skipping the service handoff and
                    // the window close below.
                    bool flag = UPI.D();
                    return;
                }
                // Service handoff happens only when a service is installed under UPI.b_.
                if (ServiceHelper.ServiceExists(UPI.b_))
                {
                    this.C();
                    // The test-mode marker file is removed before the service may be started.
                    if (File.Exists(PathHelper.TestModeFile))
                    {
                        File.Delete(PathHelper.TestModeFile);
                    }
                    try
                    {
                        ServiceHelper.StopServiceHeartbeat();
                        if (startService)
                        {
                            if (Config.StartServiceOnExit)
                            {
                                // When StartService reports failure, a command from GSI.D is sent
                                // to the service instead.
                                if (!ServiceHelper.StartService(UPI.b_, waitForService))
                                {
                                    bool flag2 = ServiceHelper.SendServiceCommand(UPI.b_, GSI.D(3356));
                                }
                            }
                        }
                    }
                    catch (Exception exception_)
                    {
                        // Handoff errors are logged and passed to the D error handler, and
                        // shutdown still goes on to close the window.
                        Log.Warn(CSI.D(29746));
                        this.D(exception_, (GSI.D(3360) != 0));
                    }
                }
                try
                {
                    // fi chooses between ending the whole application message loop and closing
                    // just this form.
                    if (this.fi)
                    {
                        Application.Exit();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                catch (Exception exception)
                {
                    // If exiting throws, the error is logged and the process is ended through
                    // Environment.Exit with a constant code.
                    Log.Error(exception, CSI.D(29837), GCI.D(GSI.D(3364)));
                    Environment.Exit(GSI.D(3368));
                }
            }
        }

        /// <summary>
        /// Looks up the image by the enum's numeric value; only ExternalException from GDI+ is
        /// caught, logged with the enum name, and turned into null, so callers must accept null. An
        /// index outside the list is not caught.
        /// </summary>
        private Image GetImage(EOI image)
        {
            Image result;
            try
            {
                result = this.fw.Images[(int)image];
            }
            catch (ExternalException ex)
            {
                object[] args = GCI.D(GSI.D(3372));
                args[GSI.D(3376)] = image.ToString();
                Log.Error(ex, CSI.D(29914), args);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// With alert on, either the hi blink timer is switched or the tray icon fu is set to ff,
        /// depending on Config.BlinkTrayIcon; with alert off, hi is switched and the icon reset to
        /// fe.
        /// </summary>
        private void SetAlertState(bool alert)
        {
            try
            {
                if (!alert)
                {
                    this.hi.Enabled = (GSI.D(3380) != 0);
                    this.fu.Icon = fe;
                }
                else if (Config.BlinkTrayIcon)
                {
                    this.hi.Enabled = (GSI.D(3384) != 0);
                }
                else
                {
                    this.fu.Icon = ff;
                }
            }
            catch (ExternalException ex)
            {
                // Icon update failures are only logged as warnings.
                Log.Warn(ex, CSI.D(29991), GCI.D(GSI.D(3388)));
            }
        }

        private void ShowSettings(string page)
        {
            // Cursor, fx and TopMost are restored only at the end of the method, after the dialog
            // returns normally.
            this.Cursor = Cursors.WaitCursor;
            this.fx.Stop();
            this.TopMost = (GSI.D(3392) != 0);
            List<IOptionsView> list = new List<IOptionsView>();
            // Option views are built only when the external plugin settings file exists; otherwise
            // the dialog opens with an empty list.
            if (File.Exists(this.fa.ExternalPluginSettingsFile))
            {
                // The file is read once, and each plugin extracts its own section from the same
                // text by its PluginName.
                string text = File.ReadAllText(this.fa.ExternalPluginSettingsFile);
                // Plugins are visited by DisplayOrder, so the dialog receives their pages in that
                // order.
                using (IEnumerator<IMonitoringPluginUI> enumerator = Enumerable.OrderBy<IMonitoringPluginUI, int>(this.ev, (IMonitoringPluginUI newViewFactory) => newViewFactory.DisplayOrder).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        IMonitoringPluginUI current = enumerator.Current;
                        try
                        {
                            IOptionsView options = current.GetOptionsView(SyroNor.Utility.XmlSerializerHelper.SettingsFromXml(current.PluginName, text));
                            // Only the first view of each concrete type is kept; two plugins
                            // returning the same options view type yield a single page.
                            if (options != null && !Enumerable.Any<IOptionsView>(list, (IOptionsView d) => d.GetType().Equals(options.GetType())))
                            {
                                list.Add(options);
                            }
                        }
                        catch (DirectoryNotFoundException ex)
                        {
                            // A missing directory causes both settings files to be deleted and
                            // regenerated through CreateFiles; the loop then continues with the
                            // next plugin using the text already read.
                            object[] args = GCI.D(GSI.D(3396));
                            args[GSI.D(3400)] = this.fa.ExternalPluginSettingsFile;
                            Log.Error(ex, CSI.D(30054), args);
                            File.Delete(this.fa.ExternalPluginSettingsFile);
                            File.Delete(this.fa.ExternalPluginSettingsFileFast);
                            this.fa.CreateFiles();
                        }
                    }
                }
            }
            using (SettingsForm settingsForm = new SettingsForm(list, page))
            {
                // The include and exclude sets are captured before the dialog so changes can be
                // computed afterwards; this relies on Config yielding different set objects after
                // the dialog rather than mutating these.
                ISet<string> set = Config.IncludePatterns;
                ISet<string> essbase = Config.ExcludePatterns;
                if (settingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Each option view's settings become one line of XML, and the same settings
                    // are pushed to the open view with the matching plugin name, compared
                    // case-insensitively.
                    StringBuilder stringBuilder = new StringBuilder();
                    foreach (IOptionsView current in list)
                    {
                        stringBuilder.AppendLine(XmlSerializerHelper.SettingsToXml(current.PluginName, current.GetSettings()));
                        IView view = Enumerable.FirstOrDefault<IView>(this.ew, (IView v) => v.PluginName.Equals(current.PluginName, StringComparison.OrdinalIgnoreCase));
                        if (view != null)
                        {
                            view.LoadSettings(current.GetSettings());
                        }
                    }
                    // A lock timeout is only logged; the file is written regardless.
                    if (!FileLockHelper.WaitForFileLock(this.fa.ExternalPluginSettingsFileFast, GSI.D(3408)))
                    {
                        object[] args = GCI.D(GSI.D(3412));
                        args[GSI.D(3416)] = this.fa.ExternalPluginSettingsFileFast;
                        Log.Warn(CSI.D(30188), args);
                    }
                    // Only the fast settings file is written here, while the other file is the one
                    // read at the top.
                    File.WriteAllText(this.fa.ExternalPluginSettingsFileFast, stringBuilder.ToString());
                    this.ApplySettings();
                    // Global filter changes are offered for existing monitors only when at least
                    // one monitor exists.
                    if (this.fb.HasMonitors)
                    {
                        // Four case-insensitive set differences: added includes, added excludes,
                        // removed includes, removed excludes. E.g. old {*.txt}, new {*.TXT, *.log}
                        // gives added includes {*.log} and no removals.
                        IEnumerable<string> except = Enumerable.Except<string>(Config.IncludePatterns, set, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> except2 = Enumerable.Except<string>(Config.ExcludePatterns, essbase, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> except3 = Enumerable.Except<string>(set, Config.IncludePatterns, StringComparer.OrdinalIgnoreCase);
                        IEnumerable<string> except4 = Enumerable.Except<string>(essbase, Config.ExcludePatterns, StringComparer.OrdinalIgnoreCase);
                        if (Enumerable.Any<string>(except) || Enumerable.Any<string>(except2) || Enumerable.Any<string>(except3) || Enumerable.Any<string>(except4))
                        {
                            // Monitors are changed only when the user answers Yes; otherwise the
                            // new global filters apply without touching existing monitors.
                            if (this.D(YPI.MSG_GLOBAL_FILTERS, YPI.TITLE_GLOBAL_FILTERS, HostMessageType.Question, GSI.D(3424) != 0) == DialogResult.Yes)
                            {
                                // Patterns are trimmed of spaces, dots, slashes and carets at both
                                // ends before being applied, e.g. "*.log" stays unchanged while "
                                // .tmp\" becomes "tmp".
                                Func<string, string> B = (string it) => it.Trim(' ', '.', '\\', '/', '^');
                                foreach (FileSystemMonitor current2 in this.fb.Monitors)
                                {
                                    // Removals run before additions, so a pattern both removed and
                                    // added after trimming ends up present.
                                    foreach (string current3 in except3)
                                    {
                                        current2.IncludePatterns.Remove(B(current3));
                                    }
                                    foreach (string current4 in except4)
                                    {
                                        bool flag = current2.ExcludePatterns.Remove(B(current4));
                                    }
                                    foreach (string current5 in except)
                                    {
                                        bool flag2 = current2.IncludePatterns.Add(B(current5));
                                    }
                                    foreach (string current6 in except2)
                                    {
                                        bool flag3 = current2.ExcludePatterns.Add(B(current6));
                                    }
                                    // The grid row is matched by its Tag against the monitor id,
                                    // and its filter cells are rewritten from the updated sets;
                                    // the loop stops at the first match.
                                    foreach (TreeListRow current7 in this.hk.Rows)
                                    {
                                        Guid id = current2.Id;
                                        if (id.Equals(current7.Tag))
                                        {
                                            current7.Cells[this.hr.Name].Value = string.Join(CSI.D(1889), current2.IncludePatterns);
                                            current7.Cells[this.hs.Name].Value = string.Join(CSI.D(1889), current2.ExcludePatterns);
                                            break;
                                        }
                                    }
                                }
                                // Monitors are saved before the grid is redrawn so the persisted
                                // state matches what is shown.
                                this.fb.Save();
                                this.hk.Refresh();
                            }
                        }
                    }
                    // With the service enabled qg is called; otherwise only the heartbeat is
                    // stopped, not the service.
                    if (Config.UseService)
                    {
                        this.qg();
                    }
                    else
                    {
                        ServiceHelper.StopServiceHeartbeat();
                    }
                    // The shortcut is brought in line with any changed shortcut or icon setting.
                    UpdateStartMenuShortcut(GSI.D(3432) != 0);
                }
            }
            // Restores the state changed at the top; TopMost follows the possibly changed
            // Config.AlwaysOnTop.
            this.Cursor = Cursors.Default;
            this.TopMost = Config.AlwaysOnTop;
            this.fx.Start();
        }

        /// <summary>
        /// Opens the monitor editor; Guid.Empty means a new monitor, any other id edits the
        /// existing one by replacing it with a new instance that keeps the same id.
        /// </summary>
        private void EditMonitor(Guid id)
        {
            this.Cursor = Cursors.WaitCursor;
            this.fx.Stop();
            this.TopMost = (GSI.D(3436) != 0);
            IEnumerable<IMonitoringPlugin> enumerable = new List<IMonitoringPlugin>();
            if (!id.Equals(Guid.Empty))
            {
                try
                {
                    // Single throws InvalidOperationException when no monitor or several share the
                    // id; that case is logged with the match count and the editor opens without
                    // existing plugin settings.
                    enumerable = Enumerable.Single<FileSystemMonitor>(this.fb.Monitors, (FileSystemMonitor m) => m.Id.Equals(id)).MonitorPlugins;
                }
                catch (InvalidOperationException)
                {
                    object[] args = GCI.D(GSI.D(3440));
                    args[GSI.D(3444)] = Enumerable.Count<FileSystemMonitor>(this.fb.Monitors, (FileSystemMonitor m) => m.Id.Equals(id));
                    args[GSI.D(3448)] = id.ToString();
                    Log.Error(CSI.D(30388), args);
                }
            }
            // The monitored directory is passed to every plugin's settings view.
            string directoryPathFromId = this.fb.GetDirectoryPathFromId(id);
            List<ISettingsView> list = new List<ISettingsView>();
            foreach (IMonitoringPluginUI current in Enumerable.OrderBy<IMonitoringPluginUI, int>(this.ev, (IMonitoringPluginUI newViewFactory) => newViewFactory.DisplayOrder))
            {
                // A plugin with no settings on this monitor gets an empty case-insensitive
                // dictionary.
                IDictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (enumerable != null)
                {
                    IMonitoringPlugin monitoringPlugin = Enumerable.FirstOrDefault<IMonitoringPlugin>(enumerable, (IMonitoringPlugin p) => p.PluginName.Equals(current.PluginName, StringComparison.OrdinalIgnoreCase));
                    if (monitoringPlugin != null)
                    {
                        settings = monitoringPlugin.GetSettings();
                    }
                }
                ISettingsView settingsView = current.GetSettingsView(settings, directoryPathFromId);
                if (settingsView != null)
                {
                    list.Add(settingsView);
                }
            }
            // Returns null for a new monitor; with duplicate ids it throws, unlike the caught
            // Single above.
            FileSystemMonitor old = Enumerable.SingleOrDefault<FileSystemMonitor>(this.fb.Monitors, (FileSystemMonitor mo) => mo.Id.Equals(id));
            using (EditMonitorForm editMonitorForm = new EditMonitorForm(old, list))
            {
                if (editMonitorForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The old monitor is removed from the grid and fb only when the selection
                    // count matches a constant and the id is not empty; the replacement is added
                    // below.
                    if (this.hk.SelectedElements.Count == GSI.D(3456))
                    {
                        if (id.CompareTo(Guid.Empty) != 0)
                        {
                            this.hk.RemoveSelectedRows();
                            this.D(this, DQI.D);
                            this.fb.Remove(id);
                        }
                    }
                    if (id.CompareTo(Guid.Empty) != 0)
                    {
                        // Reusing the old id keeps row tags and stored references pointing at the
                        // replacement.
                        editMonitorForm.D.Id = id;
                    }
                    // Add registers the D handlers for monitoring events and plugin errors and
                    // returns the live monitor that receives plugin settings.
                    FileSystemMonitor monitor = this.fb.Add(editMonitorForm.D, new EventHandler<MonitoringEventArgs>(this.D), new EventHandler<PluginErrorEventArgs>(this.D));
                    foreach (ISettingsView current2 in list)
                    {
                        // Each settings view's values are loaded into the monitor by plugin name.
                        monitor.LoadPluginSettings(current2.PluginName, current2.GetSettings(), GQI.D);
                    }
                    // The old monitor's paused and disabled states carry over to the replacement.
                    if (old != null)
                    {
                        if (old.Paused)
                        {
                            bool flag = monitor.PauseMonitoring();
                        }
                        if (old.Disabled)
                        {
                            monitor.StopMonitoring((GSI.D(3460) != 0));
                        }
                    }
                    // D receives the monitor and whether it is inactive, then the monitor set is
                    // saved.
                    this.D(monitor, (monitor.Paused || monitor.Disabled));
                    this.fb.Save();
                }
            }
            this.Cursor = Cursors.Default;
            this.TopMost = Config.AlwaysOnTop;
            this.fx.Start();
        }

        public void ShowUnlockDialog(short amount, string pluginName, int featureId)
        {
            // Uses SQI.D as the purchase link.
            this.ShowUnlockDialog(amount, pluginName, featureId, SQI.D);
        }

        public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
        {
            this.fx.Stop();
            this.TopMost = (GSI.D(3472) != 0);
            using (ActivationForm activationForm = new ActivationForm(amount, pluginName, buyNowUrl))
            {
                DialogResult dialogResult = activationForm.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // In trial mode the title shows the end date: today plus the TimeSpan from
                    // SPJ.D, e.g. 14.5 days from midnight lands at noon fourteen days later, so
                    // that date is shown.
                    if (Config.IsTrial)
                    {
                        this.Text = string.Format(CultureInfo.CurrentCulture, CSI.D(30485), new object[]
                        {
                            SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, Application.ProductVersion, UPI.b_, YPI.TRIAL, DateTime.Today.AddDays(SPJ.D(PathHelper.UnlockKeysFile).TotalDays).ToShortDateString()
                        });
                        this.ia.Visible = (GSI.D(3504) != 0);
                    }
                    else
                    {
                        // SPJ.D checks the stored unlock keys for this plugin and feature; on
                        // success a confirmation is shown and the title drops the trial text.
                        if (SPJ.D(PathHelper.UnlockKeysFile, pluginName, featureId))
                        {
                            DialogResult dialogResult2 = this.D(YPI.LIC_VALID, YPI.VALID, HostMessageType.Information, GSI.D(3512) != 0);
                            this.Text = string.Format(CultureInfo.CurrentCulture, CSI.D(28419), new object[]
                            {
                                SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, Application.ProductVersion, UPI.b_
                            });
                            this.jh.Visible = (GSI.D(3532) != 0);
                            this.ia.Visible = (GSI.D(3536) != 0);
                        }
                        else
                        {
                            // Otherwise each plugin's FeatureId is tried against the entered
                            // values; the first match is saved under that plugin's name and the
                            // loop stops. No match changes nothing and shows no message.
                            foreach (IMonitoringPluginUI current in this.ev)
                            {
                                if (SPJ.J(activationForm.D, activationForm.J, current.FeatureId))
                                {
                                    SPJ.D(PathHelper.UnlockKeysFile, current.PluginName, activationForm.D, activationForm.J);
                                    DialogResult dialogResult3 = this.D(YPI.LIC_VALID, YPI.VALID, HostMessageType.Information, GSI.D(3544) != 0);
                                    this.Text = string.Format(CultureInfo.CurrentCulture, CSI.D(28419), new object[]
                                    {
                                        SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName, Application.ProductVersion, UPI.b_
                                    });
                                    this.ia.Visible = (GSI.D(3564) != 0);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Abort is logged at info level; any other result does nothing.
                    if (dialogResult == DialogResult.Abort)
                    {
                        Log.Info(CSI.D(30532));
                    }
                }
            }
            // TopMost and the fx timer are restored whatever the dialog result.
            this.TopMost = Config.AlwaysOnTop;
            this.fx.Start();
        }
    }
}
