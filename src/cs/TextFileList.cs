/*
 * Part of a Windows Forms host form for a directory-monitoring plugin. It formats per-event-type
 * messages and labels, and creates or deletes a Windows shortcut to the running executable
 * depending on Config.CleanView. It also configures and tears down the form's periodic members and
 * shows a settings dialog whose results are written back through Config.GenerateCondition.
 * Shutdown runs through EnableStream: FreeCondition stops the service heartbeat and the service
 * first, then calls it, and EnableStream itself runs its body at most once per form because of the
 * db flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using IWshRuntimeLibrary;

using System.Runtime.InteropServices;

using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;

using System.Threading;

using System.Windows.Forms;
using System.Drawing;

namespace DirectoryMonitor
{
	public sealed partial class TextFileList : Form, IMonitoringPluginHost
	{
/// <summary>
/// Picks a localized message by subtracting a base value from the event type and switching on the
/// offset, then formats it with the current culture, passing optionsSet as argument {0}. For
/// example, a value equal to the base plus 3 selects the deleted-files message. Values outside
/// offsets 0 to 3 are compared with two more constants for renamed and accessed files. Offset 2,
/// and any value no branch matches, reaches the InvalidOperationException.
/// </summary>
private static string GenerateCondition(MonitoringEventTypes timerInitialized, string optionsSet)
{
    switch ((int)timerInitialized - DriveManager.GenerateCondition(2176))
    {
        case 0:
            return string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_NEW_FILES, new object[]
							{
								optionsSet
							});
        case 1:
            return string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_CHANGED_FILES, new object[]
							{
								optionsSet
							});
        case 3:
            return string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_DELETED_FILES, new object[]
							{
								optionsSet
							});
        // Offset 2 deliberately has no message of its own and falls through to the throw below.
        case 2:
            break;
        default:
            if ((int)timerInitialized == DriveManager.GenerateCondition(2180))
            {
                return string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_RENAMED_FILES, new object[]
							{
								optionsSet
							});
            }
            if ((int)timerInitialized == DriveManager.GenerateCondition(2184))
            {
                return string.Format(CultureInfo.CurrentCulture, OutlineAttribute.MSG_ACCESSED_FILES, new object[]
							{
								optionsSet
							});
            }
            break;
    }
    throw new InvalidOperationException();
}
/// <summary>
/// Builds a display label by replacing each of five enum member names inside the enum's ToString
/// text with a localized label. When ToString yields several comma-joined names, each name is
/// replaced where it appears, so the separators survive.
/// </summary>
private static string DetachAddin(MonitoringEventTypes timerInitialized)
{
    return timerInitialized.ToString().Replace(((MonitoringEventTypes)DriveManager.GenerateCondition(2228)).ToString(), OutlineAttribute.NEW_FILES).Replace(((MonitoringEventTypes)DriveManager.GenerateCondition(2232)).ToString(), OutlineAttribute.MODIFICATIONS).Replace(((MonitoringEventTypes)DriveManager.GenerateCondition(2236)).ToString(), OutlineAttribute.DELETIONS).Replace(((MonitoringEventTypes)DriveManager.GenerateCondition(2240)).ToString(), OutlineAttribute.RENAMES).Replace(((MonitoringEventTypes)DriveManager.GenerateCondition(2244)).ToString(), OutlineAttribute.ACCESS_FILES);
}
/// <summary>
/// Keeps the shortcut in step with Config.CleanView: when true it writes or overwrites the
/// shortcut, otherwise it deletes any existing one. The path joins a special folder, chosen by a
/// computed value, with a file name built from APP_NAME. IO, access and COM failures are logged and
/// never rethrown.
/// </summary>
private static void DetachAddin(bool timerInitialized = true)
{
    string text = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)DriveManager.GenerateCondition(2248)), StoreDesigner.GenerateCondition(OutlineAttribute.APP_NAME, AspectOptions.GenerateCondition(12332)));
    if (Config.CleanView)
    {
        try
        {
            // The shell object is created from a CLSID through COM activation and then cast to
            // WshShell.
            WshShell wshShell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(AspectOptions.GenerateCondition(12341)))) as WshShell;
            IWshShortcut wshShortcut = (IWshShortcut)wshShell.CreateShortcut(text);
            wshShortcut.TargetPath = Application.ExecutablePath;
            // The shortcut carries an argument string only when
            // DockingPaneSettings.GenerateCondition returns true for the single-user name;
            // otherwise it has no arguments.
            wshShortcut.Arguments = DockingPaneSettings.GenerateCondition(CommandEventArgs.b_, Constants.SingleUserName) ? AspectOptions.GenerateCondition(12414) : string.Empty;
            wshShortcut.WorkingDirectory = Application.StartupPath;
            wshShortcut.Description = ServerConverter.GenerateCondition(OutlineAttribute.LAUNCH, AspectOptions.GenerateCondition(6428), OutlineAttribute.APP_NAME);
            wshShortcut.IconLocation = Path.Combine(Application.StartupPath, AspectOptions.GenerateCondition(12437));
            wshShortcut.Save();
            Log.Debug(AspectOptions.GenerateCondition(12454), new object[]
						{
							text
						});
            // Every branch of the creation path returns here, so the deletion code below runs only
            // when CleanView is false.
            return;
        }
        catch (IOException exception)
        {
            Log.Warn(exception, AspectOptions.GenerateCondition(12509), new object[]
						{
							text
						});
            return;
        }
        catch (UnauthorizedAccessException exception2)
        {
            Log.Warn(exception2, AspectOptions.GenerateCondition(12509), new object[]
						{
							text
						});
            return;
        }
        catch (COMException exception3)
        {
            Log.Warn(exception3, AspectOptions.GenerateCondition(12509), new object[]
						{
							text
						});
            return;
        }
    }
    if (System.IO.File.Exists(text))
    {
        try
        {
            System.IO.File.Delete(text);
            Log.Debug(AspectOptions.GenerateCondition(12598), new object[]
						{
							text
						});
        }
        catch (IOException exception4)
        {
            // An IOException, for example a file held open by another process, is retried only
            // when timerInitialized is true. The retry waits and then calls this method again,
            // passing DriveManager.GenerateCondition(2308) != 0, so that value decides whether a
            // further retry can follow.
            Log.Warn(exception4, AspectOptions.GenerateCondition(12671), new object[]
						{
							text
						});
            if (timerInitialized)
            {
                Thread.Sleep(DriveManager.GenerateCondition(2304));
                TextFileList.DetachAddin(DriveManager.GenerateCondition(2308) != 0);
            }
        }
        catch (UnauthorizedAccessException exception5)
        {
            // Access failures are logged and not retried.
            Log.Warn(exception5, AspectOptions.GenerateCondition(12794), new object[]
						{
							text
						});
        }
    }
}
/// <summary>
/// Runs the SelectWindow handler directly, then sets up dn, ey and eb. ey is enabled with
/// Config.UpdateCheckFrequency as its interval only when update checks are on and ck exists. The
/// log converts that frequency as milliseconds to hours, so 86400000 logs 24.
/// </summary>
private void IncreaseToolbar()
{
    this.SelectWindow(this, EventArgs.Empty);
    this.dn.Enabled = (DriveManager.GenerateCondition(2320) != 0);
    if (Config.UpdateCheckEnabled && this.ck != null)
    {
        Log.Debug(AspectOptions.GenerateCondition(12883), new object[]
					{
						TimeSpan.FromMilliseconds((double)Config.UpdateCheckFrequency).TotalHours
					});
        this.ey.Interval = Config.UpdateCheckFrequency;
        this.ey.Enabled = (DriveManager.GenerateCondition(2332) != 0);
    }
    else
    {
        this.ey.Enabled = (DriveManager.GenerateCondition(2336) != 0);
    }
    if (Config.GenerateCondition)
    {
        this.eb.Interval = DriveManager.GenerateCondition(2340);
        this.eb.Enabled = (DriveManager.GenerateCondition(2344) != 0);
        return;
    }
    this.eb.Enabled = (DriveManager.GenerateCondition(2348) != 0);
}
/// <summary>
/// The result of StopService is discarded; shutdown continues through EnableStream whatever it
/// reports.
/// </summary>
private void FreeCondition()
{
    ServiceHelper.StopServiceHeartbeat();
    bool timerInitialized = ServiceHelper.StopService(CommandEventArgs.b_, DriveManager.GenerateCondition(2352) != 0);
    this.EnableStream(DriveManager.GenerateCondition(2356) != 0, DriveManager.GenerateCondition(2360) != 0, DriveManager.GenerateCondition(2364) != 0);
}
/// <summary>
/// Setting db first makes any later call, including a nested one during this teardown, return at
/// once. When timerInitialized is true, the method stops after teardown and skips the service
/// handling and the exit. When optionsSet is true, it asks for a service start with cancelPosition.
/// It then exits or closes.
/// </summary>
private void EnableStream(bool timerInitialized, bool optionsSet, bool cancelPosition)
{
    if (!this.db)
    {
        this.db = (DriveManager.GenerateCondition(2368) != 0);
        this.dc = (DriveManager.GenerateCondition(2372) != 0);
        Log.Info(AspectOptions.GenerateCondition(12972), new object[]
					{
						AspectOptions.GenerateCondition(11861)
					});
        // co is cancelled before the other members are torn down and replaced with
        // CommandFactory.timerInitialized.
        if (this.co != null)
        {
            this.co.Cancel();
            this.co = CommandFactory.timerInitialized;
        }
        try
        {
            // Each member and static field is stopped or disposed only when it is non-null, and cq
            // is then cleared.
            if (this.dn != null)
            {
                this.dn.Stop();
            }
            if (this.cs != null)
            {
                this.cs.Dispose();
            }
            if (this.ct != null)
            {
                this.ct.Dispose();
            }
            if (this.ee != null)
            {
                this.ee.Stop();
            }
            if (this.fk != null)
            {
                this.fk.Stop();
            }
            if (this.eb != null)
            {
                this.eb.Stop();
            }
            if (TextFileList.cv != null)
            {
                TextFileList.cv.Dispose();
            }
            if (TextFileList.cx != null)
            {
                TextFileList.cx.Dispose();
            }
            if (TextFileList.cw != null)
            {
                TextFileList.cw.Dispose();
            }
            if (this.cu != null)
            {
                this.cu.Dispose();
            }
            if (this.ck != null)
            {
                this.ck.Dispose();
            }
            this.cq.Clear();
            this.SelectWindow();
        }
        finally
        {
            // Unhooking in finally ensures the log, exception and session-ending events no longer
            // reach this form even if a Dispose call above throws.
            Log.LogEvent -= new EventHandler<LogEventArgs>(this.GenerateCondition);
            Application.ThreadException -= new ThreadExceptionEventHandler(this.GenerateCondition);
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(this.GenerateCondition);
            TaskScheduler.UnobservedTaskException -= new EventHandler<UnobservedTaskExceptionEventArgs>(this.GenerateCondition);
            Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler(this.GenerateCondition);
        }
        if (timerInitialized)
        {
            bool flag = CommandEventArgs.GenerateCondition();
            return;
        }
        // Under Config.FreeCondition, the test-mode file is removed and the service is optionally
        // restarted. If StartService returns false, a service command is sent instead. Any
        // exception is logged and passed to this form's exception handler rather than stopping
        // shutdown.
        if (Config.FreeCondition)
        {
            CheckPartition();
            if (System.IO.File.Exists(PathHelper.TestModeFile))
            {
                System.IO.File.Delete(PathHelper.TestModeFile);
            }
            try
            {
                ServiceHelper.StopServiceHeartbeat();
                if (optionsSet && !ServiceHelper.StartService(CommandEventArgs.b_, cancelPosition))
                {
                    bool flag2 = ServiceHelper.SendServiceCommand(CommandEventArgs.b_, DriveManager.GenerateCondition(2384));
                }
            }
            catch (Exception exception)
            {
                Log.Warn(AspectOptions.GenerateCondition(13025));
                this.GenerateCondition(exception, DriveManager.GenerateCondition(2388) != 0);
            }
        }
        try
        {
            // da chooses between exiting the whole application and closing only this form. If
            // either throws, the error is logged and Environment.Exit ends the process.
            if (this.da)
            {
                Application.Exit();
            }
            else
            {
                base.Close();
            }
        }
        catch (Exception exception2)
        {
            Log.Error(exception2, AspectOptions.GenerateCondition(13116), new object[0]);
            Environment.Exit(DriveManager.GenerateCondition(2396));
        }
    }
}
/// <summary>
/// Looks up the image in dm.Images whose index is the enum's integer value. If the lookup throws
/// ExternalException, it logs the value's name and returns null, so callers must accept a null
/// image.
/// </summary>
private Image GenerateCondition(AddinSerializer timerInitialized)
{
    try
    {
        return this.dm.Images[(int)timerInitialized];
    }
    catch (ExternalException exception)
    {
        Log.Error(exception, AspectOptions.GenerateCondition(13193), new object[]
					{
						((object)timerInitialized).ToString()
					});
    }
    return null;
}
/// <summary>
/// A false argument sets ee.Enabled from a computed value and shows cv on dk. A true argument
/// either sets ee.Enabled from a different computed value, when Config.ReplacePlugin is set, or
/// shows cw. ExternalException from these updates is only logged.
/// </summary>
private void CleanView(bool timerInitialized)
{
    try
    {
        if (!timerInitialized)
        {
            this.ee.Enabled = (DriveManager.GenerateCondition(2408) != 0);
            this.dk.Icon = TextFileList.cv;
        }
        else if (Config.ReplacePlugin)
        {
            this.ee.Enabled = (DriveManager.GenerateCondition(2412) != 0);
        }
        else
        {
            this.dk.Icon = TextFileList.cw;
        }
    }
    catch (ExternalException exception)
    {
        Log.Warn(exception, AspectOptions.GenerateCondition(13270), new object[0]);
    }
}
/// <summary>
/// dn is stopped and TopMost is set for the duration of the modal dialog. Afterwards, TopMost is
/// restored from Config.IncreaseToolbar and dn is restarted, on both the accept path and the other
/// path.
/// </summary>
private void ReplacePlugin()
{
    this.dn.Stop();
    base.TopMost = (DriveManager.GenerateCondition(2420) != 0);
    using (PcitureTable pcitureTable = new PcitureTable())
    {
        if ((int)pcitureTable.ShowDialog(this) == DriveManager.GenerateCondition(2424))
        {
            // Each option starts as null and is filled through ref by its helper.
            // Config.GenerateCondition takes them by position, so reordering these locals would
            // send values to the wrong settings. The string and both sets are passed as null.
            bool? option1 = null;
            ServerInvoker.GenerateCondition(ref option1);
            bool? option2 = null;
            ServerInvoker.GenerateCondition(ref option2);
            bool? option3 = null;
            ServerInvoker.GenerateCondition(ref option3);
            bool? option4 = null;
            ServerInvoker.GenerateCondition(ref option4);
            int? option5 = null;
            ToolbarSet.GenerateCondition(ref option5);
            bool? option6 = null;
            ServerInvoker.GenerateCondition(ref option6);
            int? option7 = null;
            ToolbarSet.GenerateCondition(ref option7);
            bool? option8 = new bool?(ji());
            bool? option9 = null;
            ServerInvoker.GenerateCondition(ref option9);
            int? option10 = null;
            ToolbarSet.GenerateCondition(ref option10);
            DateTime? option11 = null;
            ToolbarInfo.GenerateCondition(ref option11);
            bool? option12 = null;
            ServerInvoker.GenerateCondition(ref option12);
            Config.GenerateCondition(option1, option2, option3, option4, option5, option6, option7, option8, option9, (string)null, (ISet<string>)null, (ISet<string>)null, option10, option11, option12);
        }
        else
        {
            // When the dialog result is anything else, the service is stopped and then its
            // heartbeat is stopped, and the StopService result is discarded.
            bool flag = ServiceHelper.StopService(CommandEventArgs.b_, DriveManager.GenerateCondition(2428) != 0);
            ServiceHelper.StopServiceHeartbeat();
        }
    }
    base.TopMost = Config.IncreaseToolbar;
    this.dn.Start();
}
}
}
