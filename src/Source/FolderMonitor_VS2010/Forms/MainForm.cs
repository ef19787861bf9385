/*
 * Pauses or resumes a FileSystemMonitor on a background task so the form's thread is not blocked
 * while the call runs. Each operation follows the same path: the monitor call runs on the task, a
 * continuation logs any fault with the monitor's path, and then OnLoad is called again through
 * Invoke. Settings are saved only after a resume that did not fault. FindRows finds the tree list
 * rows whose Tag equals a monitor's Id.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core;
using SyroNor.Core.Extensions;
using SyroNor.Core.IO;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Data;
using SyroNor.DirectoryMonitor.Common.Util;
using NetSparkle;
using Microsoft.Win32;
using Exceptionless;

namespace SyroNor.DirectoryMonitor.Forms
{
    /// <summary>
    /// Represents the main form of Directory Monitor.
    /// </summary>
    public sealed partial class MainForm : Form, IMonitoringPluginHost
    {
        #region Private Methods

        private void PauseMonitoringAsync(FileSystemMonitor monitor)
        {
            // The bool returned by PauseMonitoring is carried in the task, but the continuation
            // only checks whether the task faulted. A false result is treated the same as success.
            Task<bool>.Factory.StartNew(() =>
                                            {
                                                return monitor.PauseMonitoring();
                                            }).ContinueWith(result =>
                                                                {
                                                                    if (result.IsFaulted)
                                                                    {
                                                                        // Flatten merges nested AggregateExceptions into one
                                                                        // level, so the log gets every inner exception
                                                                        // instead of a single wrapper.
                                                                        var ae = result.Exception.Flatten();
                                                                        Log.Error(ae,
                                                                                  Messages.
                                                                                      PauseMonitoringPluginException,
                                                                                  monitor.PathToMonitor);
                                                                    }

                                                                    // The continuation is not given a scheduler, so it
                                                                    // runs on a thread-pool thread. Windows Forms
                                                                    // controls must be used from the thread that created
                                                                    // them, so OnLoad is sent through Invoke. It runs
                                                                    // whether or not the pause faulted.
                                                                    this.Invoke(() =>
                                                                                    {
                                                                                        OnLoad(this, EventArgs.Empty);
                                                                                    });
                                                                });
        }

        private void ResumeMonitoringAsync(FileSystemMonitor monitor)
        {
            // Works like PauseMonitoringAsync, but the result is only checked for a fault before
            // settings are saved.
            Task<bool>.Factory.StartNew(() =>
                                            {
                                                return monitor.ResumeMonitoring();
                                            }).ContinueWith(result =>
                                                                {
                                                                    if (result.IsFaulted)
                                                                    {
                                                                        var ae = result.Exception.Flatten();
                                                                        Log.Error(ae,
                                                                                  Messages.
                                                                                      ResumeMonitoringPluginException,
                                                                                  monitor.PathToMonitor);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Settings are saved only when ResumeMonitoring did
                                                                        // not throw. A faulted resume leaves the stored
                                                                        // settings as they were.
                                                                        _settings.Save();
                                                                    }

                                                                    // Like the pause path, OnLoad is called again on the
                                                                    // form's thread after both success and failure.
                                                                    this.Invoke(() =>
                                                                                    {
                                                                                        OnLoad(this, EventArgs.Empty);
                                                                                    });
                                                                });
        }

        #endregion

        /// <summary>
        /// Finds the monitored folder rows in the treelist.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <returns></returns>
        private static TreeListRows FindRows(FileSystemMonitor monitor)
        {
            // A row matches when the monitor's Id equals the row's Tag. Calling Equals on the Id
            // means a row with a null Tag simply does not match. Every matching row is returned in
            // the TreeListRows collection.
            return frmMain.trlListing.Rows.Find(row => monitor.Id.Equals(row.Tag));
        }
    }
}
