/*
 * Drives the host window's licensing, startup-shortcut, settings and monitor-editing flows, plus
 * its shutdown sequence. Each modal flow (unlock, options, monitor editing) first stops the tick
 * timer and clears TopMost, then shows a dialog. After the dialog it restores TopMost from
 * Config.AlwaysOnTop and restarts the timer. Options changes are written to the fast plugin
 * settings file and then reapplied through ApplySettings, which re-runs the load handler and sets
 * up the timers. Close tears down the timers, monitors, icons and event hooks once, guarded by
 * isClosing, before it starts the service, stops it or exits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Localization;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Utility;
using Microsoft.Win32;
using TaskScheduler = System.Threading.Tasks.TaskScheduler;
using UnobservedTaskExceptionEventArgs = System.Threading.Tasks.UnobservedTaskExceptionEventArgs;

namespace SyroNor.DirectoryMonitor.UI
{
    /// <summary>
    /// Represents the main form of the app .
    /// </summary>
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        public void ShowUnlockDialog( short amount, string pluginName, int featureId )
        {
            // Passes a null buy-now link, so the dialog gets no purchase address.
            ShowUnlockDialog( amount, pluginName, featureId, null );
        }

        public void ShowUnlockDialog( short amount, string pluginName, int featureId, Uri buyNowUrl )
        {
            // The tick timer is paused while the modal dialog is open and restarted at the end.
            // TopMost is cleared so the dialog is not hidden behind this window.
            tickTimer.Stop( );

            TopMost = false;

            using ( var unlockDialog = new UnlockDialog( amount, pluginName, buyNowUrl ) )
            {
                var result = unlockDialog.ShowDialog( this );
                switch ( result )
                {
                    // Retry is the result this method treats as an unlock attempt. Cancel is only
                    // logged, and any other result changes nothing.
                    case DialogResult.Retry:
                        if ( Config.FreeUsageMode )
                        {
                            // In free-usage mode the title shows the trial label and an expiry
                            // date. GetFreeUsageExpirationDate returns a span whose TotalDays is
                            // added to today. For example, 10.5 days remaining gives today plus
                            // ten and a half days, and ToShortDateString drops the time part.
                            Text = string.Format( CultureInfo.CurrentCulture,
                                "{0} - {1} - {2} {3} - Expires at {4}",
                                ProductInfo.ProductName, Application.ProductVersion, Program.ServiceName,
                                Strings.TRIAL,
                                DateTime.Today.AddDays(
                                    UnlockKeys.GetFreeUsageExpirationDate( PathHelper.UnlockKeysFile ).TotalDays ).
                                    ToShortDateString( ) );

                            activateWithKeyFileToolStripMenuItem.Visible = true;
                        }
                        else if ( UnlockKeys.AddKey( PathHelper.UnlockKeysFile, pluginName, featureId ) )
                        {
                            ShowManagedMessage( Strings.LIC_VALID,
                                Strings.VALID, HostMessageType.Information, false );
                            Text = string.Format( CultureInfo.CurrentCulture,
                                "{0} - {1} - {2}",
                                ProductInfo.ProductName, Application.ProductVersion, Program.ServiceName );

                            buyToolStripMenuItem.Visible = false;
                            activateWithKeyFileToolStripMenuItem.Visible = false;
                        }
                        else
                        {
                            foreach ( var view in monitoringPluginsUI )
                            {
                                // Tries the entered key and user name against each plugin UI's
                                // feature id, in list order. The first one that matches is written
                                // to the unlock keys file under that plugin's name, and the loop
                                // stops. If no plugin matches, nothing is shown and nothing is
                                // saved.
                                if ( UnlockKeys.Add( unlockDialog.Key, unlockDialog.UserName, view.FeatureId ) )
                                {
                                    UnlockKeys.AddKey( PathHelper.UnlockKeysFile, view.PluginName,
                                        unlockDialog.Key, unlockDialog.UserName );

                                    ShowManagedMessage( Strings.LIC_VALID,
                                        Strings.VALID, HostMessageType.Information, false );
                                    Text = string.Format( CultureInfo.CurrentCulture,
                                        "{0} - {1} - {2}",
                                        ProductInfo.ProductName, Application.ProductVersion,
                                        Program.ServiceName );

                                    activateWithKeyFileToolStripMenuItem.Visible = false;
                                    break;
                                }
                            }
                        }
                        break;
                    case DialogResult.Cancel:
                        Log.Info( "Unlock: Cancel" );
                        break;
                }
            }

            // Restores the configured topmost state, whatever the dialog result was.
            TopMost = Config.AlwaysOnTop;

            tickTimer.Start( );
        }

        /// <summary>
        /// Creates or removes the application shortcut in the startup folder.
        /// </summary>
        /// <param name="doRetry">Whether a failed removal is retried once.</param>
        private static void UpdateStartupShortcut( bool doRetry = true )
        {
            // The shortcut path is fixed: the current user's Startup folder plus the product name
            // with a .lnk extension. Creating the shortcut overwrites it and deleting it removes
            // it, so repeated calls converge on Config.StartupItem.
            var shortcutLocation = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Startup ),
                ProductInfo.ProductName + ".lnk" );

            if ( Config.StartupItem )
            {
                try
                {
                    // Creates the scripting shell COM object from its class id and casts it to
                    // WshShell, which provides CreateShortcut.
                    var shell = ( IWshRuntimeLibrary.WshShell )Activator.CreateInstance( Type.GetTypeFromCLSID( new Guid( "{F935DC22-1CF0-11D0-ADB9-00C04FD58A0B}" ) ) );
                    var shortcut = ( IWshRuntimeLibrary.IWshShortcut )( shell.CreateShortcut( shortcutLocation ) );
                    shortcut.TargetPath = Application.ExecutablePath;
                    // The "-client" argument is added only when the service name equals the
                    // single-user constant. Otherwise the argument list is empty.
                    shortcut.Arguments = Program.ServiceName == Constants.SingleUserName ? "-client" : string.Empty;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = string.Format( Strings.LAUNCH, ProductInfo.ProductName );
                    shortcut.IconLocation = Path.Combine( Application.StartupPath, "DirectoryMonitor.ico" );

                    // In debug mode a separate icon from the "debug" subfolder is used, but only
                    // if that file exists. Otherwise the normal icon path set above stays.
                    if ( Config.Debug )
                    {
                        if ( File.Exists( Path.Combine( Application.StartupPath, "debug", "DirectoryMonitor.ico" ) ) )
                        {
                            shortcut.IconLocation = Path.Combine( Application.StartupPath, "debug",
                                "DirectoryMonitor.ico" );
                        }
                    }

                    // Save writes the .lnk file. Failures from IO, access rights or COM are logged
                    // as warnings and are not rethrown.
                    shortcut.Save( );

                    Log.Debug( "Created shortcut in client startup folder: {0}", shortcutLocation );
                }
                catch ( IOException ex )
                {
                    Log.Warn( ex, "Unable to create shortcut to startup folder: {0}", shortcutLocation );
                }
                catch ( UnauthorizedAccessException ex )
                {
                    Log.Warn( ex, "Unable to create shortcut to startup folder: {0}", shortcutLocation );
                }
                catch ( COMException ex )
                {
                    Log.Warn( ex, "Unable to create shortcut to startup folder: {0}", shortcutLocation );
                }
            }
            else if ( File.Exists( shortcutLocation ) )
            {
                try
                {
                    File.Delete( shortcutLocation );
                    Log.Debug( "Deleted shortcut from client startup folder: {0}", shortcutLocation );
                }
                catch ( IOException ex )
                {
                    Log.Warn( ex, "Unable to delete shortcut from startup folder: {0}", shortcutLocation );

                    // A locked file is retried once after three seconds. The recursive call passes
                    // false, so it cannot retry again. It also re-reads Config.StartupItem, so if
                    // the setting has changed in the meantime it may create the shortcut instead.
                    if ( doRetry )
                    {
                        Thread.Sleep( 3000 );
                        UpdateStartupShortcut( false );
                    }
                }
                catch ( UnauthorizedAccessException ex )
                {
                    Log.Warn( ex, "Unable to delete shortcut from startup folder: {0}", shortcutLocation );
                }
            }
        }

        private void ApplySettings( )
        {
            // Re-runs the form's load handler so changed settings take effect the same way they do
            // at startup.
            MainFormLoad( this, EventArgs.Empty );

            tickTimer.Enabled = true;

            if ( Config.EnableWebServer || ServiceHelper.ServiceExists( Program.ServiceName ) )
            {
                // Runs one messaging tick right away instead of waiting a full interval. Messaging
                // is enabled only when the web server is on or the service is installed.
                ClientMessagingTimer_Tick( this, EventArgs.Empty );
                clientMessagingTimer.Enabled = true;
            }

            if ( Config.PeriodicUpdateInterval != 0 )
            {
                // The interval is in milliseconds. For example, 86400000 logs 24 hours. A value of
                // 0 disables periodic updates.
                Log.Debug( "Update interval in hours: {0}", TimeSpan.FromMilliseconds( Config.PeriodicUpdateInterval ).TotalHours );
                updateTimer.Interval = Config.PeriodicUpdateInterval;
                updateTimer.Enabled = true;
            }
            else
            {
                updateTimer.Enabled = false;
            }

            if ( Config.ServiceHeartbeatInterval != 0 )
            {
                // A non-zero ServiceHeartbeatInterval only switches the heartbeat timer on. Its
                // tick interval is always set to 60000 ms.
                serviceHeartbeatTimer.Interval = 60000;
                serviceHeartbeatTimer.Enabled = true;
            }
            else
            {
                serviceHeartbeatTimer.Enabled = false;
            }
        }

        private void StopServiceAndExit( )
        {
            // Stops the heartbeat before the service so the client does not report a stopped
            // service as missing. Then it closes with exit requested but without starting the
            // service or downloading an update.
            ServiceHelper.StopServiceHeartbeat( );

            ServiceHelper.StopService( Program.ServiceName, true );

            Close( false, true, false );
        }

        private void Close( bool startService, bool exit, bool downloadUpdate )
        {
            // The isClosing flag makes any later call a no-op, so teardown and service handling
            // run at most once even if closing re-enters this method.
            if ( !isClosing )
            {
                isClosing = true;
                isExiting = true;

                Log.Info( "Closing app" );

                if ( cancellationTokenSource != null )
                {
                    // Cancels background work and drops the source so nothing cancels it a second
                    // time.
                    cancellationTokenSource.Cancel( );
                    cancellationTokenSource = null;
                }

                try
                {
                    if ( serviceHeartbeatTimer != null )
                        serviceHeartbeatTimer.Stop( );
                    if ( clientMessagingTimer != null )
                        clientMessagingTimer.Stop( );
                    if ( tickTimer != null )
                        tickTimer.Stop( );
                    // Timers are stopped before monitors, event managers, icons and the messaging
                    // host are disposed. This keeps timer ticks from touching objects that are
                    // already disposed.
                    if ( fileSystemMonitors != null )
                        fileSystemMonitors.Dispose( );
                    if ( eventsManager != null )
                        eventsManager.Dispose( );
                    if ( applyIconTimer != null )
                        applyIconTimer.Stop( );
                    if ( elapsedFreeUsageTimer != null )
                        elapsedFreeUsageTimer.Stop( );
                    if ( iconOK != null )
                        iconOK.Dispose( );
                    if ( iconOverlay != null )
                        iconOverlay.Dispose( );
                    if ( iconMessage != null )
                        iconMessage.Dispose( );
                    if ( messagingHost != null )
                        messagingHost.Dispose( );
                    messages.Clear( );
                    // Clears pending messages before resetting the tray icon, so it reflects that
                    // nothing is pending.
                    ApplyIcon( );

                    foreach ( var form in monitoringPluginViews )
                        ( ( IDisposable )form ).Dispose( );
                }
                finally
                {
                    // The finally block unhooks the logging, exception and session handlers even
                    // if a disposal above threw. This means the closing form no longer receives
                    // these process-wide events.
                    Log.LogEvent -= LoggingLogEvent;
                    Application.ThreadException -= AppThreadException;
                    AppDomain.CurrentDomain.UnhandledException -= LogUnhandledExceptions;
                    TaskScheduler.UnobservedTaskException -= LoadTasksUnobservedTaskException;
                    SystemEvents.SessionEnding -= SystemEventsSessionEnding;
                }

                // Restarting the service returns early. The service stop and the application exit
                // below are both skipped.
                if ( startService )
                {
                    Program.StartService( );
                    return;
                }

                if ( ServiceHelper.ServiceExists( Program.ServiceName ) )
                {
                    ResetState( );
                    if ( File.Exists( PathHelper.TestModeFile ) )
                        File.Delete( PathHelper.TestModeFile );

                    try
                    {
                        ServiceHelper.StopServiceHeartbeat( );
                        if ( exit )
                        {
                            // Runs only on exit with StopServiceOnExit set. If StartService
                            // returns false, service command 128 is sent instead. Any failure is
                            // logged and handled without showing a message.
                            if ( Config.StopServiceOnExit &&
                                !ServiceHelper.StartService( Program.ServiceName, downloadUpdate ) )
                                ServiceHelper.SendServiceCommand( Program.ServiceName, 128 );
                        }
                    }
                    catch ( Exception ex )
                    {
                        Log.Warn( "Unable to connect to the server and stop service on exit" );
                        HandleException( ex, false );
                    }
                }

                try
                {
                    // If exiting fails, the process is ended with exit code 0 so it does not
                    // linger half torn down.
                    if ( shouldExit )
                        Application.Exit( );
                    else
                        Close( );
                }
                catch ( Exception ex )
                {
                    Log.Error( ex, "Failed to exit. Forcing exit." );
                    Environment.Exit( 0 );
                }
            }
        }

        private Image GetTrayIcon( TrayIconType trayIconType )
        {
            try
            {
                // The enum value is used directly as the index into the tray image list, so enum
                // values must line up with the image order. An ExternalException is logged and
                // returns null.
                return ( imageListTray.Images[ ( int )trayIconType ] );
            }
            catch ( ExternalException ex )
            {
                Log.Error( ex, "Failed to load tray icon: {0}", trayIconType.ToString( ) );
            }

            return ( null );
        }

        private void ApplyIcon( bool isMessaging )
        {
            try
            {
                // Without messages, the overlay timer is turned off and the OK icon is shown. With
                // messages, the overlay timer is enabled if Config.OverlayNotificationIconTips is
                // set. Otherwise the static message icon is shown.
                if ( !isMessaging )
                {
                    applyIconTimer.Enabled = false;
                    notifyIcon.Icon = iconOK;
                }
                else if ( Config.OverlayNotificationIconTips )
                    applyIconTimer.Enabled = true;
                else
                    notifyIcon.Icon = iconMessage;
            }
            catch ( ExternalException ex )
            {
                Log.Warn( ex, "Failed to apply app icon" );
            }
        }

        private void EditMonitorWatchFilter( string id )
        {
            Cursor = Cursors.WaitCursor;

            tickTimer.Stop( );
            TopMost = false;

            var openViews = new List<IOptionsView>( );

            // Builds the options views only when the external plugin settings file exists. Without
            // it, the options form opens with no plugin views.
            if ( File.Exists( paths.ExternalPluginSettingsFile ) )
            {
                var settingsFile = File.ReadAllText( paths.ExternalPluginSettingsFile );
                // Plugins are visited in Position order, and views with a plugin name already
                // collected are skipped. So for duplicate names the view with the lowest position
                // wins.
                foreach ( var ui in monitoringPluginsUI.OrderBy( monitor => monitor.Position ) )
                {
                    try
                    {
                        var view = ui.GetOptionsView( XmlSerializerHelper.SettingsFromXml( ui.PluginName,
                            settingsFile ) );

                        if ( view != null &&
                            !openViews.Any( currentView => currentView.PluginName.Equals( view.PluginName ) ) )
                            openViews.Add( view );
                    }
                    catch ( Exception ex ) when ( ex is DirectoryNotFoundException || ex is System.Xml.XmlException )
                    {
                        // A missing directory or bad XML is treated as a corrupt file. Both
                        // settings files are deleted and recreated empty. The loop still continues
                        // with the text already read into memory.
                        Log.Error( ex, "Failed to load plugin settings. The file is likely corrupt: {0}",
                            paths.ExternalPluginSettingsFile );
                        File.Delete( paths.ExternalPluginSettingsFile );
                        File.Delete( paths.ExternalPluginSettingsFileFast );

                        paths.CreateFiles( );
                    }
                }
            }

            using ( var form = new OptionsForm( openViews, id ) )
            {
                // Snapshots the shared include and exclude patterns before the dialog. The two
                // snapshots are compared afterwards to find what the user added or removed.
                var originalSharedFullPatterns = Config.SharedFullFilePatterns;
                var originalSharedExcludedPatterns = Config.SharedExcludedFilePatterns;

                if ( form.ShowDialog( this ) == DialogResult.OK )
                {
                    var stringBuilder = new StringBuilder( );
                    foreach ( var view in openViews )
                    {
                        // Views the options form disposed are skipped. Each remaining view's
                        // settings are serialised and appended as one XML block. They are also
                        // pushed into the matching open plugin view so it updates without a
                        // reload.
                        if ( !( ( Control )view ).IsDisposed )
                        {
                            stringBuilder.AppendLine( XmlSerializerHelper.SettingsToXml( view.PluginName,
                                view.GetSettings( ) ) );
                            var openView =
                                monitoringPluginViews.FirstOrDefault( currentView => currentView.PluginName == view.PluginName );
                            if ( openView != null )
                                openView.LoadSettings( view.GetSettings( ) );
                        }
                    }

                    // The write happens even if the lock wait fails. The only difference is the
                    // warning about possible corruption.
                    if ( !FileLockHelper.WaitForFileLock( paths.ExternalPluginSettingsFileFast ) )
                        Log.Warn( "Opening {0} externally. This action may result in corrupt settings.",
                            paths.ExternalPluginSettingsFileFast );
                    // Only the fast settings file is written here.
                    File.WriteAllText( paths.ExternalPluginSettingsFileFast, stringBuilder.ToString( ) );

                    ApplySettings( );

                    if ( fileSystemMonitors.HasMonitors )
                    {
                        // The differences are case-insensitive. For example, original {"*.txt",
                        // "*.log"} and new {"*.TXT", "*.doc"} gives added {"*.doc"} and removed
                        // {"*.log"}. "*.TXT" counts as unchanged.
                        var addedIncludeWatchFilters = Config.SharedFullFilePatterns.Except( originalSharedFullPatterns, StringComparer.OrdinalIgnoreCase );
                        var addedExcludeWatchFilters = Config.SharedExcludedFilePatterns.Except( originalSharedExcludedPatterns, StringComparer.OrdinalIgnoreCase );
                        var removedIncludeWatchFilters = originalSharedFullPatterns.Except( Config.SharedFullFilePatterns, StringComparer.OrdinalIgnoreCase );
                        var removedExcludeWatchFilters = originalSharedExcludedPatterns.Except( Config.SharedExcludedFilePatterns, StringComparer.OrdinalIgnoreCase );

                        if ( addedIncludeWatchFilters.Any( ) || addedExcludeWatchFilters.Any( ) ||
                            removedIncludeWatchFilters.Any( ) || removedExcludeWatchFilters.Any( ) )
                        {
                            // Changed global filters are applied to existing monitors only if the
                            // user answers Yes. Otherwise existing monitors keep their old
                            // patterns.
                            if ( ShowManagedMessage( Strings.MSG_GLOBAL_FILTERS, Strings.TITLE_GLOBAL_FILTERS,
                                HostMessageType.Question, true ) == DialogResult.Yes )
                            {
                                foreach ( var monitor in fileSystemMonitors.Monitors )
                                {
                                    foreach ( var pattern in removedIncludeWatchFilters )
                                        monitor.IncludePatterns.Remove( FileSystemMonitor.RegexfyPattern( pattern ) );
                                    foreach ( var pattern in removedExcludeWatchFilters )
                                        monitor.ExcludePatterns.Remove( FileSystemMonitor.RegexfyPattern( pattern ) );
                                    foreach ( var pattern in addedIncludeWatchFilters )
                                        monitor.IncludePatterns.Add( FileSystemMonitor.RegexfyPattern( pattern ) );
                                    foreach ( var pattern in addedExcludeWatchFilters )
                                        monitor.ExcludePatterns.Add( FileSystemMonitor.RegexfyPattern( pattern ) );

                                    foreach ( TreeListRow row in treeListViewMain.Rows )
                                    {
                                        // Each row's Tag holds a monitor id. The first row with
                                        // this monitor's id gets its pattern cells rewritten as
                                        // semicolon-joined lists.
                                        if ( monitor.Id.Equals( row.Tag ) )
                                        {
                                            row.Cells[ includePatternsColumn.Name ].Value = string.Join( ";", monitor.IncludePatterns );
                                            row.Cells[ excludePatternsColumn.Name ].Value = string.Join( ";", monitor.ExcludePatterns );
                                            break;
                                        }
                                    }
                                }

                                // Persists the changed monitors, then redraws the grid so the
                                // updated cells show.
                                fileSystemMonitors.Save( );
                                treeListViewMain.Refresh( );
                            }
                        }
                    }

                    // Starts the web server if it is enabled. Otherwise only the service heartbeat
                    // is stopped.
                    if ( Config.EnableWebServer )
                        StartWebServer( );
                    else
                        ServiceHelper.StopServiceHeartbeat( );

                    // Re-syncs the startup shortcut in case Config.StartupItem changed in the
                    // dialog.
                    UpdateStartupShortcut( );
                }
            }
            Cursor = Cursors.Default;

            TopMost = Config.AlwaysOnTop;
            tickTimer.Start( );
        }


        private void EditMonitor( Guid fileSystemMonitorId )
        {
            Cursor = Cursors.WaitCursor;

            tickTimer.Stop( );
            TopMost = false;

            IEnumerable<IMonitoringPlugin> openMonitoringPlugins = new List<IMonitoringPlugin>( );
            // Guid.Empty means a new monitor is being created, so no existing plugins are looked
            // up.
            if ( fileSystemMonitorId != Guid.Empty )
            {
                try
                {
                    // Single throws when no monitor or more than one monitor has this id. That
                    // case is logged with the count, and the plugin list stays empty.
                    openMonitoringPlugins =
                        fileSystemMonitors.Monitors.Single(
                            monitor => monitor.Id.Equals( fileSystemMonitorId ) ).MonitorPlugins;
                }
                catch ( InvalidOperationException )
                {
                    Log.Error( "{0} monitors with id: {1}",
                        fileSystemMonitors.Monitors.Count( monitor => monitor.Id.Equals( fileSystemMonitorId ) ),
                        fileSystemMonitorId.ToString( ) );
                }
            }

            var pathLine = fileSystemMonitors.GetDirectoryPathFromId( fileSystemMonitorId );

            var openViews = new List<ISettingsView>( );

            foreach ( var ui in monitoringPluginsUI.OrderBy( monitor => monitor.Position ) )
            {
                // Each plugin view starts with an empty settings dictionary whose keys are
                // case-insensitive. It is replaced only when the monitor already has that plugin,
                // matched by name ignoring case.
                IDictionary<string, object> settings = new Dictionary<string, object>( StringComparer.OrdinalIgnoreCase );
                if ( openMonitoringPlugins != null )
                {
                    var plugin =
                        openMonitoringPlugins.FirstOrDefault(
                            monitoringPlugin =>
                            monitoringPlugin.PluginName.Equals( ui.PluginName,
                                StringComparison.OrdinalIgnoreCase ) );
                    if ( plugin != null )
                        settings = plugin.GetSettings( );
                }

                var view = ui.GetSettingsView( settings, pathLine );
                if ( view != null )
                    openViews.Add( view );
            }

            // This is null for a new monitor. For an existing one it is used below to carry over
            // the paused and disabled state.
            var existingMonitor = fileSystemMonitors.Monitors.SingleOrDefault( current => current.Id.Equals( fileSystemMonitorId ) );

            using ( var form = new MonitorForm( existingMonitor, openViews ) )
            {
                if ( form.ShowDialog( this ) == DialogResult.OK && form.Monitor != null )
                {
                    // The old row and old monitor are removed only when exactly one row is
                    // selected and an existing monitor is being edited. The selection handler is
                    // then run to refresh state that depends on the selection.
                    if ( treeListViewMain.SelectedElements.Count == 1 )
                    {
                        if ( fileSystemMonitorId != Guid.Empty )
                        {
                            treeListViewMain.RemoveSelectedRows( );
                            treeListViewMain_SelectionChanged( this, EventArgs.Empty );

                            fileSystemMonitors.Remove( fileSystemMonitorId );
                        }
                    }
                    // The edited monitor keeps its original id, so rows and saved data still refer
                    // to it. New monitors keep whatever id the form assigned.
                    if ( fileSystemMonitorId != Guid.Empty )
                        form.Monitor.Id = fileSystemMonitorId;
                    // Add registers the log and error callbacks and returns the monitor instance
                    // that is used from here on.
                    var fileSystemMonitor = fileSystemMonitors.Add( form.Monitor,
                        MonitorPluginMonitoringLogEvent,
                        MonitorPluginMonitoringError );

                    foreach ( var view in openViews )
                    {
                        if ( !( ( Control )view ).IsDisposed )
                        {
                            fileSystemMonitor.LoadPluginSettings( view.PluginName, view.GetSettings( ), false );
                        }
                    }

                    // The replacement monitor inherits the previous monitor's paused and disabled
                    // state, so editing does not resume monitoring.
                    if ( existingMonitor != null )
                    {
                        if ( existingMonitor.Paused )
                            fileSystemMonitor.PauseMonitoring( );
                        if ( existingMonitor.Disabled )
                            fileSystemMonitor.StopMonitoring( );
                    }

                    // The rows are drawn as active only when the monitor is neither paused nor
                    // disabled. The collection is then saved.
                    UpdateRows( fileSystemMonitor,
                        !fileSystemMonitor.Paused && !fileSystemMonitor.Disabled );

                    fileSystemMonitors.Save( );
                }
            }
            Cursor = Cursors.Default;

            TopMost = Config.AlwaysOnTop;
            tickTimer.Start( );
        }

    }
}
