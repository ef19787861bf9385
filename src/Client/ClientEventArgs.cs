/*
 * Sets up and tears down the main monitoring window. At startup it restores the window size,
 * position, splitter and saved column layout, then puts localized text on the grid columns. Helper
 * methods turn event types into localized labels and messages, report progress with a small lead
 * over the current percentage, and add or remove a Start Menu shortcut depending on a config flag.
 * The timers and tray icons that the startup methods start are the same ones the quit sequence
 * stops and disposes, and the dj flag makes that sequence run at most once per instance.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using File = System.IO.File;

#endregion

namespace DirectoryMonitor
{
    public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
    {
        #region PRIVATE METHODS

        /// <summary>
        /// Prepares the form.
        /// </summary>
        private void TestProcess()
        {
            //Set topmost
            this.TopMost = Config.DisconnectToolbar;
            //Default Window Size & Position
            this.Size = Config.ExtractActivator(this.Size);
            this.Location = Config.ExtractActivator();

            //Set the splitter distance if the user was able to set a position
            try
            {
                // Stored distances of 50 or less are ignored and the designer default stays;
                // setting SplitterDistance can throw InvalidOperationException when it does not
                // fit the current size.
                if (Config.TestProcess > 50)
                    this.dz.SplitterDistance = Config.TestProcess;
            }
            catch (InvalidOperationException)
            {
                // Recovery shrinks the form to its minimum size and uses a fixed splitter distance
                // of 200 instead of the stored value.
                this.Size = new Size(this.MinimumSize.Width, this.MinimumSize.Height);
                this.dz.SplitterDistance = 200;
            }

            this.OrderStore();
            // The customize menu on en is turned on only when ToolbarInvoker.ExtractActivator
            // returns a nonzero value for the given argument.
            this.en.CustomizeMenuEnabled = ToolbarInvoker.ExtractActivator(2412) != 0;
            
            // load the previously persisted column layout from the config
            if (!String.IsNullOrEmpty(Config.DetachIcon))
            {
                // Column layout comes back as a string from Config.DetachIcon; a failed load is
                // logged as a warning and startup carries on with the current columns.
                try
                {
                    this.en.LoadSettings(Config.DetachIcon);
                    // Sorting runs only after LoadSettings succeeds, so it uses the restored sort
                    // settings.
                    this.en.DoSort();
                }
                catch (ArgumentException ex)
                {
                    // this can happen when the saved column index no longer exists
                    Log.Warn(ex, ContextLoader.APPLICATION_ERROR_APPLICATION_COULD_NOT_LOAD_SETTINGS);
                }
                catch (System.Xml.XmlException xmlEx)
                {
                    // the saved settings are corrupt
                    Log.Warn(xmlEx, ContextLoader.APPLICATION_ERROR_APPLICATION_COULD_NOT_LOAD_CORRUPT_SETTINGS);
                }
            }
        }

        private void OrderStore()
        {
            // Fills in the localized texts for the busy message and each grid column; TestProcess
            // calls it before restoring the saved layout.
            en.BusyWaitText = ContextLoader.LOADING;

            ep.Text = ContextLoader.GRID_DIRECTORY;
            eq.Text = ContextLoader.GRID_EVENTS;
            er.Text = ContextLoader.GRID_SUBDIRECTORIES;
            es.Text = ContextLoader.GRID_PROPERTIES;
            et.Text = ContextLoader.GRID_DETECT_USERS;
            fd.Text = ContextLoader.GRID_SNAPSHOTS;
            eu.Text = ContextLoader.GRID_INCLUDE_PATTERNS;
            ev.Text = ContextLoader.GRID_EXCLUDE_PATTERNS;
            fp.Text = ContextLoader.GRID_TYPES;
        }

        /// <summary>
        /// Moves the reported progress ahead of TextFileFactory.ProgressPercentage toward the
        /// target rather than jumping to it. For example, with current 20 and progress 50, current
        /// becomes 30 and, since 50 minus 30 is 20, then 35, so 35 is reported.
        /// </summary>
        private static void ExtractActivator(Int32 progress, String text, Boolean showExact)
        {
            // A target of zero reports nothing at all.
            if (progress == 0) return;
            var current = TextFileFactory.ProgressPercentage;
            if (current < progress)
                current += 10;

            // This second step is added only while the remaining gap is still 10 points or more
            // after the first step.
            if (progress - current >= 10)
                current += 5;

            TextFileFactory.ExtractActivator(current, text);
            // With showExact set, the exact target is reported right after the stepped value and
            // overwrites it.
            if (showExact) TextFileFactory.ExtractActivator(progress, text);
		}

        /// <summary>
        /// Maps one event type to its localized label; any value other than the five listed members
        /// throws InvalidOperationException instead of returning a fallback.
        /// </summary>
        private static String ExtractActivator(MonitoringEventTypes eventType)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return ContextLoader.NEW_FILES;
                case MonitoringEventTypes.Changed:
                    return ContextLoader.CHANGED_FILES;
                case MonitoringEventTypes.Renamed:
                    return ContextLoader.RENAMED_FILES;
                case MonitoringEventTypes.Deleted:
                    return ContextLoader.DELETED_FILES;
                case MonitoringEventTypes.Accessed:
                    return ContextLoader.ACCESSED_FILES;

                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Like the label mapping, but it formats the matching localized message with the directory
        /// in the current culture and throws for any other value.
        /// </summary>
        private static String ExtractActivator(MonitoringEventTypes eventType, String directory)
        {
            switch (eventType)
            {
                case MonitoringEventTypes.Created:
                    return String.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_NEW_FILES, new Object[] { directory });
                case MonitoringEventTypes.Changed:
                    return String.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_CHANGED_FILES, new Object[] { directory });
                case MonitoringEventTypes.Renamed:
                    return String.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_RENAMED_FILES, new Object[] { directory });
                case MonitoringEventTypes.Deleted:
                    return String.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_DELETED_FILES, new Object[] { directory });
                case MonitoringEventTypes.Accessed:
                    return String.Format(CultureInfo.CurrentCulture, ContextLoader.MSG_ACCESSED_FILES, new Object[] { directory });

                default:
                    throw new InvalidOperationException();
            }
        }

        private static String DetachIcon(MonitoringEventTypes eventTypes)
        {
            // Takes the enum's ToString text and replaces each member name it contains with a
            // localized word, so any separators in that text stay as they are.
            return (eventTypes).ToString()
                                           .Replace(MonitoringEventTypes.Created.ToString(),ContextLoader.NEW_FILES)
                                           .Replace(MonitoringEventTypes.Changed.ToString(), ContextLoader.MODIFICATIONS)
                                           .Replace(MonitoringEventTypes.Deleted.ToString(), ContextLoader.DELETIONS)
                                           .Replace(MonitoringEventTypes.Renamed.ToString(), ContextLoader.RENAMES)
                                           .Replace(MonitoringEventTypes.Accessed.ToString(), ContextLoader.ACCESS_FILES);
        }

        /// <summary>
        /// Keeps the Start Menu shortcut in line with Config.OrderStore: it is created or
        /// overwritten when the flag is set and deleted when it is not. The retry parameter allows
        /// exactly one more delete attempt after an IOException.
        /// </summary>
        private static void DetachIcon(Boolean retry = true)
        {
            // The shortcut path is built fresh on each call, recursive calls included, from the
            // Start Menu folder and a name that FileService.ExtractActivator derives from the
            // product name.
            var shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), FileService.ExtractActivator(ProductInfo.ProductName, "\u2102\u2092\u2098"));
            if (Config.OrderStore)
            {
                try
                {
                    // A COM object is created from the CLSID and passed through
                    // ConditionStackFileType.ExtractActivator; its CreateShortcut result is cast
                    // to IWshShortcut, and the COMException handler below catches failures in this
                    // call.
                    var windowsScriptShell = ConditionStackFileType.ExtractActivator(Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("F935DC22-1CF0-11D0-ADB9-00C04FD58A0B"))));
                    var lnk = (IWshShortcut)windowsScriptShell.CreateShortcut(shortcutPath);

                    lnk.TargetPath = Application.ExecutablePath;
                    // The shortcut gets the -m argument only when ViewTable.ExtractActivator
                    // returns true for the service name and user name constant; otherwise it has
                    // no arguments.
                    lnk.Arguments = ViewTable.ExtractActivator(ContextOptions.b_, Constants.SingleUserName) ? "-m" : String.Empty;
                    lnk.WorkingDirectory = Application.StartupPath;
                    lnk.Description = Client.ExtractActivator(ContextLoader.LAUNCH, "-m", ProductInfo.ProductName);
                    lnk.IconLocation = Path.Combine(Application.StartupPath, "green.ico");
                    // The icon in the red subfolder replaces the default one only when
                    // Config.InsertQueue is set and that file exists; otherwise green.ico from the
                    // startup folder is used.
                    if (Config.InsertQueue)
                    {
                        if (File.Exists(Path.Combine(Application.StartupPath, "red", "green.ico")))
                            lnk.IconLocation = Path.Combine(Application.StartupPath, "red", "green.ico");
                    }
                    // Nothing is written to disk until Save, so an exception on any earlier line
                    // leaves any existing shortcut file unchanged.
                    lnk.Save();

                    Log.Debug("Created StartMenu shortcut: trace.axd", new object[] { shortcutPath });
                }
                catch (IOException ex)
                {
                    Log.Warn(ex, "Unable to setup quicklaunch folder. Error: <{0}>", new object[] { shortcutPath });
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn(ex, "Unable to setup quicklaunch folder. Error: <{0}>", new object[] { shortcutPath });
                }
                catch (COMException ex)
                {
                    Log.Warn(ex, "Unable to setup quicklaunch folder. Error: <{0}>", new object[] { shortcutPath });
                }
            }
            else
            {
                // When the flag is off and there is no shortcut file, nothing is done.
                if (File.Exists(shortcutPath))
                {
                    try
                    {
                        File.Delete(shortcutPath);
                        Log.Debug("StartMenu shortcut removed. <{0}> (trace.axd).", new object[] { shortcutPath });
                    }
                    catch (IOException ex)
                    {
                        Log.Warn(ex, "StartMenu shortcut couldn't be removed, trying to clear read only attribute on <{0}> (trace.axd).", new object[] { shortcutPath });
                        // The retry waits 50 ms and runs the whole method again with retry false,
                        // so a second IOException is only logged and the recursion stops after one
                        // extra attempt.
                        if (retry)
                        {
                            Thread.Sleep(50);
                            DetachIcon(false);
                        }
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Log.Warn(ex, "StartMenu shortcut couldn't be removed, : <{0}> (trace.axd).", new object[] { shortcutPath });
                    }
                }
            }
        }

        /// <summary>
        /// Starts the periodic work: it runs the RegisterDrive handler once before enabling timer
        /// dv, and then sets up ft, ff and ei from the config.
        /// </summary>
        private void DisconnectToolbar()
        {
            RegisterDrive(this, EventArgs.Empty);
            this.dv.Enabled = true;

            // The SelectEditor handler and timer ft run only when Config.DeployProject is set or
            // the Windows service is installed.
            if (Config.DeployProject || ServiceHelper.ServiceExists(ContextOptions.b_))
            {
                SelectEditor(this, EventArgs.Empty);
                this.ft.Enabled = true;
            }

            // Timer ff is given Config.DetachIcon as its interval in milliseconds, the same value
            // the log line converts to hours, and it stays off when cs is null.
            if (Config.DetachIcon && this.cs != null)
            {
                // check for a new version of Directory monitor
                Log.Debug("Checking for updates every %hh.", new object[] { TimeSpan.FromMilliseconds(Config.DetachIcon).TotalHours });
                this.ff.Interval = Config.DetachIcon;
                this.ff.Enabled = true;
            }
            else
                this.ff.Enabled = false;

            // Timer ei ticks once a second when Config.ExtractActivator is on and is disabled
            // otherwise.
            if (Config.ExtractActivator)
            {
                this.ei.Interval = 1000;
                this.ei.Enabled = true;
            }
            else
                this.ei.Enabled = false;
        }

        /// <summary>
        /// Stops the service heartbeat and the service, then quits with relaunch set. Because
        /// relaunch is true, the quit sequence returns right after ContextOptions.ExtractActivator,
        /// so its service-start and window-close steps do not run on this path.
        /// </summary>
        private void DeployProject()
        {
            ServiceHelper.StopServiceHeartbeat();

            var stopService = ServiceHelper.StopService(ContextOptions.b_, true);

            TestProcess(true, true, true);
        }

        /// <summary>
        /// Shuts the application down. The dj flag is set first, so later calls return at once.
        /// Resources are released, handlers are detached, and then the method either relaunches, or
        /// restarts the service if it exists and closes or exits.
        /// </summary>
        private void TestProcess(Boolean relaunch, Boolean startService, Boolean waitForService)
        {
            if (!this.dj)
            {
                this.dj = true;// flag that application is in quit mode
                this.previousCancel = false;

                Log.Info("Application is closing now ({0}).", new object[] { "DirectoryMonitor Quit requested" });

                // The pending operation in cw is cancelled and the field cleared before any timer
                // is stopped.
                if (cw != null)
                {
                    cw.Cancel();
                    cw = null;
                }

                try
                {
                    if (ft != null)
                        ft.Stop();

                    if (dv != null)
                        dv.Stop();

                    if (this.da != null)
                        this.da.Dispose();

                    if (this.db != null)
                        this.db.Dispose();

                    if (this.el != null)
                        this.el.Stop();

                    if (this.fr != null)
                        this.fr.Stop();

                    if (this.ei != null)
                        this.ei.Stop();

                    // df, syncObjectHandle and dg are static, so disposing them here affects every
                    // instance; df and dg are the tray icons that OrderStore(Boolean) assigns.
                    if (ClientEventArgs.df != null)
                        ClientEventArgs.df.Dispose();

                    if (ClientEventArgs.syncObjectHandle != null)
                        ClientEventArgs.syncObjectHandle.Dispose();

                    if (ClientEventArgs.dg != null)
                        ClientEventArgs.dg.Dispose();

                    if (this.dc != null)
                        this.dc.Dispose();

                    if (this.cs != null)
                        this.cs.Dispose();

                    cy.Clear();

                    // Column data is saved only when every step before it succeeded; an exception
                    // earlier in this block skips the save.
                    this.InsertQueue(); // save column data to the config file.
                }
                finally
                {
                    // These detaches are in finally, so the form stops receiving log, exception
                    // and session-ending events even when cleanup throws.
                    Log.LogEvent -= new EventHandler<LogEventArgs>(this.ExtractActivator);

                    Application.ThreadException -= new ThreadExceptionEventHandler(this.ExtractActivator);
                    AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(this.ExtractActivator);
                    TaskScheduler.UnobservedTaskException -= new EventHandler<UnobservedTaskExceptionEventArgs>(this.ExtractActivator);

                    SystemEvents.SessionEnding -= new SessionEndingEventHandler(this.ExtractActivator);
                }

                // Relaunch returns before the service handling and before Close or Exit.
                if (relaunch)
                {
                    ContextOptions.ExtractActivator();
                    return;
                }

                if (ServiceHelper.ServiceExists(ContextOptions.b_))
                {
                    // cleanup application specific resources
                    CleanResource();

                    if (File.Exists(PathHelper.TestModeFile))
                        File.Delete(PathHelper.TestModeFile);

                    try
                    {
                        ServiceHelper.StopServiceHeartbeat();
                        // When StartService returns false, a StartMonitor command is sent to the
                        // service instead; with startService false neither call is made.
                        if (startService && !ServiceHelper.StartService(ContextOptions.b_, waitForService))
                            ServiceHelper.SendServiceCommand(ContextOptions.b_, ServiceCommands.StartMonitor);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn("Could not start service. Restart the windows service.");
                        // A failure here is logged, passed to the exception handler with a flag
                        // from ToolbarInvoker.ExtractActivator, and shutdown then continues to the
                        // exit step.
                        this.ExtractActivator(ex, ToolbarInvoker.ExtractActivator(2664) != 0);
                    }
                }

                // Flag di chooses between ending the whole message loop and closing just this
                // form.
                try
                {
                    if (this.di)
                        Application.Exit();
                    else
                        this.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "An unexpected exception occured during the final cleanup.. {0}");
                    // If the final close throws, the process ends at once with exit code -1.
                    Environment.Exit(-1);
                }
            }
        }

        /// <summary>
        /// Returns an image for the event's Event Type.
        /// </summary>
        /// <param name="eventType">The event type.</param>
        /// <returns></returns>
        private Image ExtractActivator(TextFile eventType)
        {
            try
            {
                // The enum value is cast to an integer and used as an index into the du image
                // list, so the order of the images must match the enum's numeric values.
                return this.du.Images[(Int32)eventType];
            }
            catch (ExternalException ex)
            {
                Log.Error(ex, "Unable to get image for MonitoringEventType: {0}.", new object[] { eventType.ToString() });
            }

            // Callers get null when an ExternalException occurred; other exceptions, such as an
            // index outside the image list, are not caught here.
            return null;
        }

        /// <summary>
        /// Sets the tray icon to the active image if the service is running
        /// </summary>
        private void OrderStore(Boolean serviceRunning)
        {
            // When the service is stopped, timer el is enabled and icon df is shown. When it runs,
            // el is enabled if Config.FindIcon is set and the icon is left as is; otherwise icon
            // dg is shown.
            try
            {
                if (!serviceRunning)
                {
                    this.el.Enabled = true;
                    ds.Icon = df;
                }
                else
                {
                    // In this branch ds.Icon is not assigned, so whatever icon is current stays
                    // until el changes it.
                    if (Config.FindIcon)
                    {
                        this.el.Enabled = true;
                    }
                    else
                        ds.Icon = dg;
                }
            }
            catch (ExternalException ex)
            {
                Log.Warn(ex, "Unable to set visual overlay from Online+Offline0+~Online. Returning defaults.");
            }
        }
        #endregion
    }
}
