/*
 * Event handlers for the monitoring host window. They cover export and import of monitor
 * definitions, tray and window visibility, launching external processes, resetting the status bar,
 * saving a language choice and showing dialogs. Export writes the manager's monitors, or only the
 * selected ones, as UTF-8 XML. Import either reads a plain list of paths, one per line, or reads
 * XML monitor definitions; it registers each with the monitor manager and then starts the manager
 * once. The file-dialog and options handlers set TopMost back from Config.AlwaysOnTop when they
 * finish.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.ExternalProcess;
using SyroNor.DirectoryMonitor.Common.Helpers;
using SyroNor.DirectoryMonitor.Common.Models;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.ExternalProcess;
using SyroNor.Utility;
using CG.Controls.Grid.Data;

#endregion

namespace MonitorForms
{
    public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
    {
        #region Event Handlers

        private void ExportMonitors(object sender, EventArgs e)
        {
            // The default file name is built by removing every occurrence of a resource string
            // from the application name and formatting the result into the localized file-name
            // pattern.
            exportDialog.FileName = string.Format(CultureInfo.CurrentCulture, Strings.MainForm_ExportMenuItem_Click_Default_export_file_name___0_, AboutInformation.GetApplicationName().Replace(Strings.MainForm_ExportMenuItem_Click__8192__, string.Empty));
            exportDialog.Title = AboutInformation.GetApplicationName();
            if (exportDialog.ShowDialog() == DialogResult.OK)
            {
                Logger.Info(Strings.MainForm_ExportMenuItem_Click_Opening_File___, exportDialog.FileName);

                try
                {
                    // The prompt appears only for a partial selection. For example, with 3 of 10
                    // monitors selected the user is asked, but with 0 or 10 selected every monitor
                    // is exported. Monitors.Count() enumerates the sequence each time it is
                    // evaluated.
                    if ((monitorTree.SelectedElements.Count != 0) && (monitorTree.SelectedElements.Count != monitorManager.Monitors.Count()))
                    {
                        var result = ShowMessage2(string.Format(CultureInfo.CurrentCulture, Strings.MainForm_ExportMenuItem_Click_There_are_currently__0__items_selected__Only_the_selected_items_will_be_exported__Are_you_sure_you_wish_to_export_only_the_selected_items_, monitorTree.SelectedElements.Count), AboutInformation.GetApplicationName(), HostMessageType.Question, true);

                        // Only a Yes answer limits the export to monitors passing
                        // IsMonitorSelected. Any other answer still writes the full list, so
                        // declining does not cancel the export.
                        if (result == DialogResult.Yes)
                        {
                            File.WriteAllText(exportDialog.FileName, XmlSerializerHelper.ToXml(monitorManager.Monitors.Where(IsMonitorSelected).ToList()), System.Text.Encoding.UTF8);
                        }
                        else
                        {
                            File.WriteAllText(exportDialog.FileName, XmlSerializerHelper.ToXml(monitorManager.Monitors.ToList()), System.Text.Encoding.UTF8);
                        }
                    }
                    else
                    {
                        File.WriteAllText(exportDialog.FileName, XmlSerializerHelper.ToXml(monitorManager.Monitors.ToList()), System.Text.Encoding.UTF8);
                    }
                }
                catch (ArgumentException ex)
                {
                    Logger.Error(ex, Strings.MainForm_ExportMenuItem_Click_An_error_occurred_writing_to_, exportDialog.FileName);
                    ErrorBox(this, IS_USING_MDI_CHILD, ex.Message, AboutInformation.GetApplicationName(), HostMessageType.Error);
                }
                catch (IOException ex)
                {
                    Logger.Error(ex, Strings.MainForm_ExportMenuItem_Click_An_error_occurred_writing_to_, exportDialog.FileName);
                    ErrorBox(this, IS_USING_MDI_CHILD, ex.Message, AboutInformation.GetApplicationName(), HostMessageType.Error);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Logger.Error(ex, Strings.MainForm_ExportMenuItem_Click_An_error_occurred_writing_to_, exportDialog.FileName);
                    ErrorBox(this, IS_USING_MDI_CHILD, ex.Message, AboutInformation.GetApplicationName(), HostMessageType.Error);
                }
            }
            // This runs whether the save dialog was confirmed or cancelled, so the window's
            // always-on-top state matches the configuration again.
            TopMost = Config.AlwaysOnTop;
        }

        private void ImportMonitors(object sender, EventArgs e)
        {
            if (importDialog.ShowDialog() == DialogResult.OK)
            {
                Logger.Info(Strings.MainForm_ImportMenuItem_Click_Opening_File___, importDialog.FileName);

                try
                {
                    Cursor = Cursors.WaitCursor;

                    // The extension is compared case-insensitively with the configured config-file
                    // extension. A match is treated as a plain text list of monitor paths, and any
                    // other file is treated as serialized XML.
                    if (Path.GetExtension(importDialog.FileName).Equals(MonitorPropertyManager.GetValue(MonitorPropertyName.CONFIG_FILE_EXTENSION), StringComparison.OrdinalIgnoreCase))
                    {
                        string[] monitorPaths = File.ReadAllLines(importDialog.FileName);

                        for (int i = 0; i < monitorPaths.Length; i++)
                        {
                            string monitor = monitorPaths[i];
                            // Blank and whitespace-only lines are skipped. DoEvents still runs for
                            // every line, so the window keeps repainting during a long import.
                            if (!string.IsNullOrWhiteSpace(monitor))
                            {
                                AddMonitor(monitor, INITIALIZATION_ERRORS);
                            }

                            Application.DoEvents();
                        }

                        // The manager is started once, after all paths are added rather than per
                        // path, and every monitor it holds is then logged with the START flag.
                        monitorManager.Start();
                        monitorManager.Monitors.ToList().ForEach(x => this.LogEvents(x, START));
                    }
                    else
                    {
                        try
                        {
                            // Each deserialized monitor is registered with the manager, with this
                            // form's monitoring-event and plugin-error callbacks attached.
                            foreach (FileSystemMonitor monitorToImport in XmlSerializerHelper.FromXml<FileSystemMonitor>(File.ReadAllText(importDialog.FileName)))
                            {
                                var monitor = MonitorConfigHelper.AddMonitoredPath(monitorManager, monitorToImport, this.OnMonitoringEvent, this.OnPluginError);
                                // A null result means the monitor was not added, and its tree rows
                                // are left untouched.
                                if (monitor != null)
                                {
                                    // A tree row whose Tag equals the imported monitor's Id is
                                    // removed before the monitor is started, so the tree is not
                                    // left holding a second row for it. Only the first match is
                                    // removed. Breaking right away also avoids continuing to
                                    // enumerate Rows after changing it.
                                    foreach (TreeListRow item in monitorTree.Rows)
                                    {
                                        if (monitorToImport.Id.Equals(item.Tag))
                                        {
                                            monitorTree.Remove(item);
                                            break;
                                        }
                                    }

                                    // The monitor is passed with the negated START flag. The
                                    // manager itself is started after the loop.
                                    this.StartMonitor(monitor, !START);
                                }

                                Application.DoEvents();
                            }
                        }
                        catch (IOException ex)
                        {
                            Logger.Error(ex, Strings.MainForm_ImportMenuItem_Click_An_error_occurred_reading_from_, importDialog.FileName);
                            this.Cursor = Cursors.Default;
                            ShowMessage2(ex.Message, AboutInformation.GetApplicationName(), HostMessageType.Error, true);
                        }

                        // This runs even after a read error, so monitors registered before the
                        // failure are still started and logged.
                        monitorManager.Start();
                        monitorManager.Monitors.ToList().ForEach(this.LogEvents);
                    }
                }
                finally
                {
                    // The finally block restores the default cursor even if an exception escapes
                    // the import.
                    this.Cursor = Cursors.Default;
                }
            }
            TopMost = Config.AlwaysOnTop;
        }

        private void StartMonitoring(object sender, EventArgs e)
        {
            HideToTray();
        }

        private void StopMonitoring(object sender, EventArgs e)
        {
            RevealWindow();
        }

        private void ToggleAutoStart(object sender, EventArgs e)
        {
            CheckForUpdates(true);
        }

        private void NavigateToPlugins(object sender, EventArgs e)
        {
            ShowOptionsDialog(null);
        }

        private void CheckStatus(object sender, EventArgs e)
        {
            bool isRunning = PluginHostState.IsRunning();
        }

        private void ApplyViewOptions(object sender, EventArgs e)
        {
            ShutdownHost(true, false, false);
        }

        private void OpenWebsite(object sender, EventArgs e)
        {
            // Process.Start can return null when no new process is created, hence the
            // null-conditional Dispose. A Win32Exception, raised for example when no handler can
            // open the target, is logged instead of shown. Disposing only releases the Process
            // object and leaves the launched program running.
            Process proc = null;
            try
            {
                proc = Process.Start("https://github.com/example-user/File-&-Directory-Monitoring-Application");
            }
            catch (Win32Exception)
            {
                Logger.Error(Constants.ERROR_BROWSER, "https://github.com/example-user/File-&-Directory-Monitoring-Application");
            }
            finally
            {
                proc?.Dispose();
            }
        }

        private void OpenSupportPage(object sender, EventArgs e)
        {
            Process proc = null;
            try
            {
                proc = Process.Start("https://github.com/example-user?tab=repositories");
            }
            catch (Win32Exception)
            {
                Logger.Error(Constants.ERROR_BROWSER, "https://github.com/example-user?tab=repositories");
            }
            finally
            {
                proc?.Dispose();
            }
        }

        private void ShowAboutBox(object sender, EventArgs eventArgs)
        {
            this.DisplayAboutBox();
        }

        private void OpenInstallFolder(object sender, EventArgs e)
        {
            Process proc = null;
            try
            {
                // Treating the executable path as a DirectoryInfo and taking its Parent gives the
                // folder that contains the executable. That folder is passed as the Explorer
                // argument.
                proc = Process.Start(Constants.EXPLORER, new DirectoryInfo(Application.ExecutablePath).Parent.FullName);
            }
            catch (Win32Exception)
            {
                Logger.Error(Constants.ERROR_EXPLORE, Constants.EXPLORER);
            }
            finally
            {
                proc?.Dispose();
            }
        }

        private void ResetStatusBar(object sender, EventArgs e)
        {
            // All three counters are zeroed and their labels hidden together with clearing the log
            // box, so the counts shown stay in step with the log contents.
            ErrorCount = 0;
            WarningCount = 0;
            InfoCount = 0;
  
            ErrorLabel.Visible = false;
            WarningLabel.Visible = false;
            InfoLabel.Visible = false;

            LogBox.Clear();
        }

        private void SaveSettings(object sender, EventArgs e)
        {
            // The handler must be raised by a ToolStripMenuItem, because the as-cast result is
            // dereferenced without a check. A menu item with no Tag stores an empty language
            // string.
            object tag = (sender as ToolStripMenuItem).Tag;
            string value = string.Empty;
            if (tag != null)
            {
                value = tag.ToString();
            }

            // The language is saved to the configuration before PluginHostState.Reload is called,
            // so the reload reads the new value.
            Config.Instance.Language = value;
            Config.Instance.Save();
            PluginHostState.Reload();
        }

        private void ShowHelp(object sender, EventArgs e)
        {
            Help.ShowHelp(this, string.Empty, HelpNavigator.TableOfContents);
        }

        private void ShowAdvancedMenus(object sender, EventArgs e)
        {
            // Only a Yes answer sets AdvancedMode and reveals the delete and resume menu items.
            // The configuration is not saved in this handler, so persisting the flag depends on a
            // later save.
            if (ErrorBox(this, IS_USING_MDI_CHILD, Strings.MainForm_ShowAdvancedMenus_Confirmation, AboutInformation.GetApplicationName(), HostMessageType.Question) == DialogResult.Yes)
            {
                Config.Instance.AdvancedMode = true;
                listDeleteMenuItem.Visible = true;
                resumeMenuItem.Visible = true;
            }
        }

        private void CheckHelpAvailable(object sender, EventArgs e)
        {
            bool helpAvailable = File.Exists(this.helpProvider.HelpNamespace);
        }

        private void ShowOptionsDialog(object sender, EventArgs e)
        {
            // TopMost is switched off while the modal form is open and set back from the
            // configuration afterwards. The using block disposes the form once ShowDialog returns.
            TopMost = false;
            using (var aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
            TopMost = Config.AlwaysOnTop;
        }

        #endregion
    }
}
