/*
 * Event handlers behind the menu and toolbar commands of a form that lists directory monitors in
 * the grid en and keeps them in the collection da. Most handlers act on the grid selection: some
 * need exactly one selected row, and removal and export accept several. Handlers that change the
 * collection call da.Save afterwards so the change is persisted. Handlers that show a file dialog
 * or a modal window afterwards set TopMost from Config.DisconnectToolbar. Others forward to helper
 * overloads of ExtractActivator, open folders or links in an external process, or change licence,
 * logging or plugin-file state.
 */
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;
using Exceptionless;
using NetSparkle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using Resources = SyroNor.DirectoryMonitor.UI.Properties.Resources;

namespace DirectoryMonitor
{
    /// <summary>
    /// ClientEventArgs Class.
    /// </summary>
    public sealed partial class ClientEventArgs : Form, IMonitoringPluginHost
    {
        #region Methods

        /// <summary>
        /// With exactly one row selected, sets the row's first cell to the image for TextFile.Pause
        /// and repaints, then looks up the first monitor that TestProcess accepts. The ToolbarSet
        /// instance holds the form and that monitor, so the background task and its continuation
        /// share them. Four controls are hidden only when a monitor is found. The task runs under
        /// the token cx. The continuation runs on the thread pool, not the UI thread, and only when
        /// the task ran to completion, so a faulted or cancelled task skips it.
        /// </summary>
        private void IncreaseSolution( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            {
                var state = new ToolbarSet();
                state.jr = this;
                en.Rows[ en.SelectedElements[ 0 ].SelectionIndex ].Cells[ 0 ].CellImage = this.ExtractActivator( TextFile.Pause );
                en.Refresh();
                state.idDisposed = da.Monitors.FirstOrDefault( TestProcess );
                if ( state.idDisposed != null )
                {
                    font.Visible = false;
                    windowID.Visible = false;
                    previousPropStore.Visible = false;
                    timerInitialized.Visible = false;
                    var task = Task.Factory.StartNew( new Func<bool>( state.ExtractActivator ), this.cx );
                    var continuation = task.ContinueWith( new Action<Task<bool>>( state.ExtractActivator ), this.cx, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default );
                }
            }
        }

        /// <summary>
        /// Same flow as IncreaseSolution, but with a ToolboxQueue, the OrderStore predicate and the
        /// opposite visibility. It hides currentLine and sessionHeader and shows the four controls
        /// that IncreaseSolution hides.
        /// </summary>
        private void OpenActivator( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            {
                var state = new ToolboxQueue();
                state.js = this;
                en.Rows[ en.SelectedElements[ 0 ].SelectionIndex ].Cells[ 0 ].CellImage = this.ExtractActivator( TextFile.Pause );
                en.Refresh();
                state.idDisposed = da.Monitors.FirstOrDefault( OrderStore );
                if ( state.idDisposed != null )
                {
                    currentLine.Visible = false;
                    sessionHeader.Visible = false;
                    font.Visible = true;
                    windowID.Visible = true;
                    previousPropStore.Visible = true;
                    timerInitialized.Visible = true;
                    var task = Task.Factory.StartNew( new Func<bool>( state.ExtractActivator ), this.cx );
                    var continuation = task.ContinueWith( new Action<Task<bool>>( state.ExtractActivator ), this.cx, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default );
                }
            }
        }

        private void ReplacePackage( object idDisposed, System.EventArgs rootLock )
        {
            RegisterDrive( idDisposed, rootLock );
        }

        private void NavigateBookmark( object idDisposed, System.EventArgs rootLock )
        {
            // Passes Guid.Empty, so the overload gets no monitor id rather than the selected row's
            // id.
            this.ExtractActivator( Guid.Empty );
        }

        private void ExitImage( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            { 
                this.ExtractActivator( jx() );
            }
        }

        /// <summary>
        /// Duplicates the selected monitor by sending it through XML. The monitors that
        /// DisconnectToolbar accepts are serialized, and the Path and Filter attributes are removed
        /// from the first watcher element, so the copy is not bound to the source's path and
        /// filter. The document is then deserialized and only its first monitor is added. The new
        /// monitor is paused and its external plugin settings are loaded before it gets a grid row
        /// and the collection is saved.
        /// </summary>
        private void CloneDrive( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            {
                var selected = da.Monitors.Where( DisconnectToolbar ).ToList();
                var xml = XmlSerializerHelper.ToXml( selected );
                if ( !string.IsNullOrEmpty( xml ) )
                {
                    var document = XDocument.Parse( xml );
                    var watcher = document.Root.Descendants( Resources.ElementInfo_FileSystemWatcher ).FirstOrDefault();
                    if ( watcher != null )
                    {
                        watcher.Attribute( Resources.AttributeInfo_Path ).Remove();
                        watcher.Attribute( Resources.AttributeInfo_Filter ).Remove();
                    }
                    try
                    {
                        // Both handlers are wired in at Add time, so the copy reports monitoring
                        // events and plugin errors through the same overloads as every other
                        // monitor.
                        var monitor = da.Add( XmlSerializerHelper.FromXml<FileSystemMonitor>( document.ToString() ).First(), new EventHandler<MonitoringEventArgs>( this.ExtractActivator ), new EventHandler<PluginErrorEventArgs>( this.ExtractActivator ) );
                        if ( monitor != null )
                        {
                            var paused = monitor.PauseMonitoring();
                            monitor.LoadExternalPluginSettings();
                            this.ExtractActivator( monitor, true );
                            this.da.Save();
                        }
                    }
                    catch ( ReflectionTypeLoadException exception )
                    {
                        // Builds one log entry from every non-null loader exception, because the
                        // outer exception alone does not say which plugin type failed to load.
                        var builder = new StringBuilder();

                        foreach ( Exception loaderException in exception.LoaderExceptions )
                        {
                            if ( loaderException != null )
                            {
                                builder.AppendLine( loaderException.ToString() );
                            }
                        }

                        Log.Error( exception, Resources.E_261f07ad, builder.ToString() );

                        var result = ShowMessage( true, ContextLoader.MSG_PLUGIN_LOADING_ERROR, ContextLoader.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Critical );
                    }
                    catch ( InvalidOperationException exception )
                    {
                        Log.Error( exception, Resources.LiteralInfo_s_9b3850ea );

                        var result = ShowMessage( true, exception.Message, ContextLoader.ERROR, HostMessageType.Error );
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected monitors after confirmation. With one row the prompt shows that
        /// monitor's directory path; with several it shows a generic message. Every monitor is
        /// removed from da before the grid rows go, and each row's Tag must be the monitor's Guid
        /// as text, because it is parsed with new Guid. Layout is suspended around the row removal
        /// and resumed before the refresh. BatchBuildDatabase runs before da.Save.
        /// </summary>
        private void CloneTextFile( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count > 0 )
            {
                var confirmed = false;
                if ( en.SelectedElements.Count == 1 )
                {
                    confirmed = this.ExtractActivator( string.Format( CultureInfo.CurrentCulture, ContextLoader.MSG_CONFIRM_REMOVE, da.GetDirectoryPathFromId( jx() ) ), ContextLoader.CONFIRM, HostMessageType.Question, true ) == DialogResult.Yes;
                }
                else
                {
                    confirmed = this.ExtractActivator( ContextLoader.MSG_CONFIRM_REMOVE_MULTIPLE, ContextLoader.CONFIRM, HostMessageType.Question, true ) == DialogResult.Yes;
                }
                if ( confirmed )
                {
                    en.SuspendLayout();
                    foreach ( TreeListRow row in en.SelectedElements )
                    {
                        var removed = da.Remove( new Guid( row.Tag.ToString() ) );
                    }
                    en.RemoveSelectedRows();
                    this.ExtractActivator( this, EditorManager.idDisposed );
                    en.ResumeLayout();
                    en.Refresh();

                    BatchBuildDatabase();
                    da.Save();
                }
            }
        }

        private void CheckPartition( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            {
                try
                {
                    // Wrapping the path in quotes passes a path with spaces as one argument. The
                    // using block only releases the Process handle and does not wait for the
                    // process.
                    using ( Process.Start( SyroNor.DirectoryMonitor.UI.Properties.Resources.OPEN_EXECUTABLE, "\"" + da.GetDirectoryPathFromId( jx() ) + "\"" ) )
                    {
                    }
                }
                catch ( Win32Exception )
                {
                    Log.Error( SyroNor.DirectoryMonitor.UI.Properties.Resources.G_7e0fb52f, SyroNor.DirectoryMonitor.UI.Properties.Resources.OPEN_EXECUTABLE );
                }
            }
        }

        private void DisposeAssistant( object idDisposed, System.EventArgs rootLock )
        {
            if ( en.SelectedElements.Count == 1 )
            {
                try
                {
                    var path = da.GetDirectoryPathFromId( jx() );
                    // true keeps the text on the clipboard after the application exits. The call
                    // retries 10 times, 100 ms apart, so a clipboard held by another program for
                    // up to about a second does not fail at once.
                    Clipboard.SetDataObject( path, /* Copy? */ true, /* Attempts */ 10, /* Attempts Delay in ms */ 100 );
                }
                catch ( ExternalException exception )
                {
                    Log.Warn( exception, SyroNor.DirectoryMonitor.UI.Properties.Resources.CLIPBOARD_ERROR_GENERAL );
                }
            }
        }

        /// <summary>
        /// Exports monitors to the XML file picked in em. The default file name is built from the
        /// product name with one resource literal removed.
        /// </summary>
        private void ResolveDrive( object idDisposed, System.EventArgs rootLock )
        {
            em.FileName = string.Format( CultureInfo.CurrentCulture, Resources.F_56b5bcd6, SyroNor.DirectoryMonitor.Common.ProductInfo.ProductName.Replace( Resources.Literal_52eb766b, string.Empty ) );
            em.Title = ContextLoader.EXPORT_DIRECTORIES;
            if ( this.em.ShowDialog() == DialogResult.OK )
            {
                Log.Info( SyroNor.Core.Plugin.Resources.M_0a083f7e, this.em.FileName );
                try
                {
                    // The prompt is shown only for a partial selection. For example, with 3 of 10
                    // rows selected, any answer but Yes writes the monitors that DeployProject
                    // accepts, and Yes writes all 10. With no rows or all rows selected there is
                    // no prompt, and all monitors are written.
                    if ( ( en.SelectedElements.Count != 0 ) && ( en.SelectedElements.Count != da.Monitors.Count() ) && ( this.ExtractActivator( string.Format( CultureInfo.CurrentCulture, ContextLoader.MSG_EXPORT, en.SelectedElements.Count ), ContextLoader.TITLE_EXPORT, HostMessageType.Question, true ) != DialogResult.Yes ) )
                    {
                        // File.WriteAllText with Encoding.UTF8 writes a byte-order mark at the
                        // start of the file.
                        System.IO.File.WriteAllText( this.em.FileName, XmlSerializerHelper.ToXml( da.Monitors.Where( DeployProject ).ToList() ), Encoding.UTF8 );
                    }
                    else
                    {
                        System.IO.File.WriteAllText( this.em.FileName, XmlSerializerHelper.ToXml( da.Monitors.ToList() ), Encoding.UTF8 );
                    }
                }
                catch ( ArgumentException exception )
                {
                    Log.Error( exception, Resources.E_e04e3a66, this.em.FileName );

                    var result = ShowMessage( true, exception.Message, ContextLoader.ERROR, HostMessageType.Critical );
                }
                catch ( UnauthorizedAccessException exception )
                {
                    Log.Error( exception, Resources.E_e04e3a66, this.em.FileName );

                    ShowMessage( true, exception.Message, ContextLoader.ERROR, HostMessageType.Error );
                }
            }

            this.TopMost = global::SyroNor.DirectoryMonitor.UI.Config.DisconnectToolbar;
        }

        /// <summary>
        /// Imports monitors from the file picked in ee. A file whose uppercased extension equals
        /// EXTENSION_TXT is read line by line. Every other file is read as serialized
        /// FileSystemMonitor XML. The wait cursor is set first and reset in the finally block,
        /// whichever branch runs or throws.
        /// </summary>
        private void OrderAssembly( object idDisposed, System.EventArgs rootLock )
        {
            if ( this.ee.ShowDialog() == DialogResult.OK )
            {
                Log.Info( SyroNor.Core.Plugin.Resources.M_26c3b1b2, ee.FileName );
                try
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if ( System.IO.Path.GetExtension( this.ee.FileName ).ToUpperInvariant() == SyroNor.DirectoryMonitor.UI.Properties.Resources.EXTENSION_TXT )
                    {
                        var lines = System.IO.File.ReadAllLines( ee.FileName );
                        foreach ( var line in lines )
                        {
                            // Blank lines are skipped. Each other line goes to the string overload
                            // with false, and da is saved once after the loop rather than per
                            // line. Application.DoEvents keeps the form painting during long
                            // files.
                            if ( !string.IsNullOrWhiteSpace( line ) )
                            {
                                this.ExtractActivator( line, false );
                            }
                            Application.DoEvents();
                        }
                        this.da.Save();

                        var monitors = da.Monitors.ToList();
                        monitors.ForEach( ka );
                    }
                    else
                    {
                        try
                        {
                            var imported = XmlSerializerHelper.FromXml<FileSystemMonitor>( System.IO.File.ReadAllText( ee.FileName ) );
                            foreach ( var monitor in imported )
                            {
                                var added = this.da.Add( monitor, new EventHandler<MonitoringEventArgs>( this.ExtractActivator ), new EventHandler<PluginErrorEventArgs>( this.ExtractActivator ) );
                                // Before the new row is added, any row whose Tag equals the
                                // imported monitor's Id is removed, so importing a monitor already
                                // listed replaces its row instead of duplicating it. Only the
                                // first matching row is removed.
                                if ( added != null )
                                {
                                    foreach ( TreeListRow row in en.Rows )
                                    {
                                        if ( monitor.Id.Equals( row.Tag ) )
                                        {
                                            this.en.Remove( row );
                                            break;
                                        }
                                    }
                                    this.ExtractActivator( added, true );
                                }
                                Application.DoEvents();
                            }
                        }
                        catch ( System.IO.IOException exception )
                        {
                            // The cursor is reset here as well as in finally, so it is the default
                            // while the error dialog is open. After the dialog, da is still saved
                            // with whatever monitors were added before the failure.
                            Log.Error( exception, Resources.IMPORT_ERROR, ee.FileName );
                            this.Cursor = System.Windows.Forms.Cursors.Default;

                            DialogResult result = this.ExtractActivator( exception.Message, ContextLoader.ERROR, HostMessageType.Error, true );
                        }
                        this.da.Save();

                        var monitors = da.Monitors.ToList();
                        monitors.ForEach( kb );
                    }
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }

            this.TopMost = global::SyroNor.DirectoryMonitor.UI.Config.DisconnectToolbar;
        }

        private void ResolveAssembly( object idDisposed, System.EventArgs rootLock )
        {
            CleanResource();
        }

        private void InsertVector( object idDisposed, System.EventArgs rootLock )
        {
            FindIcon();
        }

        private void ReduceToolbox( object idDisposed, System.EventArgs rootLock )
        {
            this.ExtractActivator( false );
        }

        private void DisconnectXmlFile( object idDisposed, System.EventArgs rootLock )
        {
            this.ExtractActivator( NetworkHelper.idDisposed );
        }

        private void FindMenuItem( object idDisposed, System.EventArgs rootLock )
        {
            this.TestProcess( true, true, true );
        }

        private void DeployQueue( object idDisposed, System.EventArgs rootLock )
        {
            ClearEvents();
        }

        private void PrintPlugin( object idDisposed, System.EventArgs rootLock )
        {
            try
            {
                // Opens the folder that contains the activity log, not the log file itself.
                using ( Process.Start( SyroNor.DirectoryMonitor.UI.Properties.Resources.OPEN_EXECUTABLE, "\"" + new DirectoryInfo( PathHelper.ActivityLog ).Parent.FullName + "\"" ) )
                {
                }
            }
            catch ( Win32Exception )
            {
                Log.Error( SyroNor.DirectoryMonitor.UI.Properties.Resources.G_7e0fb52f, SyroNor.DirectoryMonitor.UI.Properties.Resources.OPEN_EXECUTABLE );
            }
        }

        /// <summary>
        /// Sets the three counters dk, dl and dm to zero, hides three controls and clears fm.
        /// </summary>
        private void DisableAddin( object idDisposed, System.EventArgs rootLock )
        {
            dk = 0;
            dl = 0;
            dm = 0;
            fi.Visible = false;
            fh.Visible = false;
            fl.Visible = false;
            fm.Clear();
        }

        private void NavigatePane( object idDisposed, System.EventArgs rootLock )
        {
            ShowUnlockDialog( 2, string.Empty, 0 );
        }

        private void DisableMenuItem( object idDisposed, System.EventArgs rootLock )
        {
            // Only a Yes answer passes the unlock keys file path to PaneScope and hides the two
            // controls; any other answer leaves them as they are.
            if ( ShowMessage( true, ContextLoader.MSG_CONFIRM_DEACTIVATE, ContextLoader.DEACTIVATE, HostMessageType.Question ) == DialogResult.Yes )
            {
                PaneScope.ExtractActivator( PathHelper.UnlockKeysFile );
                activeNames.Visible = false;
                rootSession.Visible = false;
            }
        }

        private void OrderDatabase( object idDisposed, System.EventArgs rootLock )
        {
            try
            {
                using ( Process.Start( fe.HelpNamespace ) )
                {
                }
            }
            catch ( Win32Exception )
            {
                Log.Error( SyroNor.DirectoryMonitor.UI.Properties.Resources.G_7e0fb52f, fe.HelpNamespace );
            }
        }

        /// <summary>
        /// TopMost is cleared while the modal dialog is open and set from the configuration
        /// afterwards. The using block disposes the dialog once it closes.
        /// </summary>
        private void FreeServer( object idDisposed, System.EventArgs rootLock )
        {
            this.TopMost = false;
            using ( var dialog = new VectorLoader() )
            {
                dialog.ShowDialog( this );
            }
            this.TopMost = global::SyroNor.DirectoryMonitor.UI.Config.DisconnectToolbar;
        }

        /// <summary>
        /// Rewrites the plugin file only if it exists, swapping one resource string for another
        /// without regard to case. When optionsMap is checked, the XML is written indented and
        /// B_f585c3a8 is replaced by K_42477da9. Otherwise it is written without formatting and the
        /// replacement runs in reverse. Parsing and re-serializing also normalizes the file's
        /// layout.
        /// </summary>
        private void CleanTemplate( object idDisposed, System.EventArgs rootLock )
        {
            if ( System.IO.File.Exists( SyroNor.DirectoryMonitor.UI.Properties.Resources.FILE_WC_PLUGIN ) )
            {
                var document = XDocument.Parse( System.IO.File.ReadAllText( SyroNor.DirectoryMonitor.UI.Properties.Resources.FILE_WC_PLUGIN ) );
                if ( optionsMap.Checked )
                {
                    System.IO.File.WriteAllText( SyroNor.DirectoryMonitor.UI.Properties.Resources.FILE_WC_PLUGIN, document.ToString( SaveOptions.None ).Replace2( SyroNor.DirectoryMonitor.UI.Properties.Resources.B_f585c3a8, SyroNor.DirectoryMonitor.UI.Properties.Resources.K_42477da9, StringComparison.OrdinalIgnoreCase ) );
                }
                else
                {
                    System.IO.File.WriteAllText( SyroNor.DirectoryMonitor.UI.Properties.Resources.FILE_WC_PLUGIN, document.ToString( SaveOptions.DisableFormatting ).Replace2( SyroNor.DirectoryMonitor.UI.Properties.Resources.K_42477da9, SyroNor.DirectoryMonitor.UI.Properties.Resources.B_f585c3a8, StringComparison.OrdinalIgnoreCase ) );
                }
            }
        }

        private void JoinAction( object idDisposed, System.EventArgs rootLock )
        {
            // A new ProblemReportException is created here rather than caught, so the report is
            // sent through the same overload as a real error, with the error icon and the report
            // title and message.
            this.ExtractActivator( new ProblemReportException(), ContextLoader.TITLE_REPORT_BUG, ContextLoader.MSG_REPORT_BUG, MessageBoxIcon.Error, true );
        }

        private void EnableIcon( object idDisposed, System.EventArgs rootLock )
        {

        }

        #endregion
    }
}
