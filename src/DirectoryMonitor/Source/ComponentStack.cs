/*
 * Runs the main window of a directory monitor that hosts plugins, and is one part of a partial
 * class. UI plugins are discovered through MEF composition and initialized against this host.
 * Saved monitors are loaded into the grid, and new paths can be added as monitors. Per-monitor
 * settings, unlock and macro dialogs are opened from here. Each modal dialog is wrapped by a
 * dj.Stop()/TopMost=false step before it and a restore of TopMost from Config.ReplaceSymbol and
 * dj.Start() after it. Host messages become tray balloons or message boxes, and the window's show,
 * hide and layout-save steps share the cx, cy and cw flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.Utility;
using Microsoft.WindowsAPICodePack.Shell;
using NetSparkle;
using IContainer = System.ComponentModel.IContainer;
using Timer = System.Windows.Forms.Timer;

namespace DirectoryMonitor
{
	public sealed partial class ComponentStack : Form, IMonitoringPluginHost
	{
		private void FindConfig(Guid monitorId)
		{
			// Stops dj and drops TopMost so the modal dialog opened below is not kept behind a
			// topmost main window; both are restored at the end of the method.
			dj.Stop();
			TopMost = false;
			IEnumerable<IMonitoringPlugin> plugins = new List<IMonitoringPlugin>();

            if(PartitionManager.FindConfig(monitorId, Guid.Empty))
			{
			    try
			    {
			        // Single throws InvalidOperationException when zero or several monitors share
			        // the id; in that case plugins stays the empty list set above.
			        plugins = co.Monitors.Single(n => n.Id == monitorId).Plugins;
			    }
			    catch (InvalidOperationException)
			    {
			        Log.Error("Got {0} monitors when id {1}, was specified", co.Monitors.Count(n => n.Id == monitorId), monitorId.ToString());
                }
			}

		    List<ISettingsView> settingsViews = new List<ISettingsView>();

		    // Builds one settings view per initialized UI plugin, lowest Priority value first, so
		    // views reach the dialog in that order.
		    foreach(IMonitoringPluginUI pluginUI in ci.OrderBy(p => p.Priority))
		    {
                // Defaults to an empty case-insensitive dictionary when no matching monitoring
                // plugin exists, so GetSettingsView always receives a non-null settings object
                // from here.
                IDictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                IMonitoringPlugin plugin = null;

		        if(plugins != null)
		        {
		            // A monitoring plugin is paired with its UI plugin by comparing the simple
		            // names of their assemblies, not by type.
		            plugin = plugins.FirstOrDefault(p => p.GetType().Assembly.GetName().Name == pluginUI.GetType().Assembly.GetName().Name);

		            if( plugin != null)
		            {
		                settings = plugin.GetSettings();
		            }
		        }
                
                ISettingsView settingsView = pluginUI.GetSettingsView(settings, co.GetDirectoryPathFromId(monitorId));
                // A UI plugin that returns no view simply contributes nothing to the dialog.
                if( settingsView != null )
                {
                    settingsViews.Add(settingsView);
                }
            }

            ConditionStack dialog = new ConditionStack(co, monitorId, settingsViews);

			try
			{
			    if (dialog.ShowDialog(this) == DialogResult.OK)
			    {
			        // With exactly one selected row and an existing config for this id, the
			        // selected row is removed and the FindConfig overload is then called with this
			        // form and FunctionStream.names.
			        if (ec.SelectedElements.Count == 1)
			        {
			        	if (PartitionManager.FindConfig(monitorId, Guid.Empty))
			        	{
			        		ec.RemoveSelectedRows();
			        		FindConfig(this, FunctionStream.names);
			        	}
			        }

			        // Copies each view's edited settings into the dialog's FindConfig object under
			        // the view's plugin name before the event handlers are attached and the result
			        // is handed to the FindConfig overload.
			        foreach(ISettingsView view in settingsViews)
			        {
			            dialog.FindConfig.LoadExternalPluginSettings(view.PluginName, view.GetSettings(), OutlineTree.names);
			        }

			        dialog.FindConfig.PluginError += FindConfig;
			        dialog.FindConfig.MonitoringEvent += FindConfig;

			        FindConfig(dialog.FindConfig, true);

			        // Persists only when the dialog returned OK; a cancelled dialog leaves the
			        // saved configuration untouched.
			        co.Save();
			    }
			}
			finally
			{
				if (dialog != null)
				{
					dialog.Dispose();
				}
			}

		    TopMost = Config.ReplaceSymbol;
            dj.Start();
        }

		public void ShowUnlockDialog(short amount, string pluginName, int featureId)
		{
			// Uses MethodAttribute.names as the buy-now address for callers that pass none.
			ShowUnlockDialog(amount, pluginName, featureId, MethodAttribute.names);
		}

		public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
		{
			dj.Stop();
			TopMost = false;

			using(ControlToken unlockDialog = new ControlToken(amount, pluginName, buyNowUrl))
			{
				DialogResult result = unlockDialog.ShowDialog(this);
				if(result == DialogResult.OK)
				{
					// Three outcomes after OK: if this check on the unlock keys file passes, the
					// title gets the trial suffix. If the file already holds a valid key for this
					// plugin and feature, a success message is shown and userDataHeader is
					// disabled. Otherwise the dialog's values are tested against each UI plugin's
					// FeatureId.
					if(BitmapScope.FindConfig(ActivityContext.FindConfig(PathHelper.UnlockKeysFile), TimeSpan.MinValue))
					{
                        Text = string.Format(CultureInfo.CurrentCulture, VectorResolver.dC, ActivitySet.APP_NAME, Application.ProductVersion, VectorResolver.b_, ActivitySet.TRIAL);
					}
					else if(ActivityContext.FindConfig(PathHelper.UnlockKeysFile, pluginName, featureId))
					{
                        FindConfig(ActivitySet.LIC_VALID, ActivitySet.VALID, HostMessageType.Information);
					    Text = string.Format(CultureInfo.CurrentCulture, VectorResolver.dC, ActivitySet.APP_NAME, Application.ProductVersion, VectorResolver.b_);
					    userDataHeader.Enabled = false;
					}
					else
					{
						// Stops at the first UI plugin whose FeatureId accepts the entered values,
						// so at most one plugin is registered per unlock.
						foreach(IMonitoringPluginUI pluginUI in ci)
						{
							IMonitoringPluginUI plugin = pluginUI;
							if(ActivityContext.LoadPlugin(unlockDialog.FindConfig, unlockDialog.LoadPlugin, plugin.FeatureId))
							{
								ActivityContext.FindConfig(PathHelper.UnlockKeysFile, plugin.PluginName, unlockDialog.FindConfig, unlockDialog.LoadPlugin);

								FindConfig(ActivitySet.LIC_VALID, ActivitySet.VALID, HostMessageType.Information);
                                Text = string.Format(CultureInfo.CurrentCulture, VectorResolver.dC, ActivitySet.APP_NAME, Application.ProductVersion, VectorResolver.b_);
								break;
							}
						}
					}
				}
			}

			TopMost = Config.ReplaceSymbol;
			dj.Start();
		}

		public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
		{
			// Starts from the original command so a cancelled editor returns the input unchanged.
			string result = command;
			dj.Stop();
			TopMost = false;

			using(ToolbarSerializer editor = new ToolbarSerializer(command, requiresQuotesForSpaces, disabledMacros))
			{
				DialogResult dialogResult = editor.ShowDialog(this);
				if(dialogResult == DialogResult.OK)
				{
				    result = editor.FindConfig;
				}
			}

			TopMost = Config.ReplaceSymbol;
			dj.Start();

			return result;
		}

	    /// <summary>
	    /// Returns the dialog result only when a message box is really shown; every other path
	    /// returns OK.
	    /// </summary>
	    private DialogResult FindConfig(string message, string title, HostMessageType messageType, bool forceDialog = false)
		{
			bool useBalloon = Config.FindConfig;
			
			// SettingsSaved always uses a balloon, even when Config.FindConfig disables balloons,
			// unless forceDialog is set.
			if(messageType == HostMessageType.SettingsSaved)
			{
				useBalloon = true;
			}
			
			if(useBalloon && !forceDialog)
			{
				ToolTipIcon tipIcon = ToolTipIcon.Info;

				// Information maps to the Info icon. Error and Warning map to matching icons, and
				// any other type shows a balloon with no icon.
				switch(messageType)
				{
					case HostMessageType.Error:
						tipIcon = ToolTipIcon.Error;
						break;
					case HostMessageType.Warning:
						tipIcon = ToolTipIcon.Warning;
						break;
					case HostMessageType.Information:
						tipIcon = ToolTipIcon.Info;
						break;
					default:
						tipIcon = ToolTipIcon.None;
						break;
				}

				dg.ShowBalloonTip(Config.FindConfig, title, message, tipIcon);
			}
			else
			{
                MessageBoxButtons buttons = MessageBoxButtons.OK;
			    MessageBoxIcon icon = MessageBoxIcon.Information;

			    switch(messageType)
				{
				    case HostMessageType.Error:
						icon = MessageBoxIcon.Error;
						break;
					case HostMessageType.Warning:
						icon = MessageBoxIcon.Warning;
						break;
					case HostMessageType.TranslationError:
                        icon = MessageBoxIcon.Error;
						// TranslationError is the only type that asks Yes/No, so its caller can
						// read the answer from the returned result.
						buttons = MessageBoxButtons.YesNo;
						break;
					case HostMessageType.Information:
						icon = MessageBoxIcon.Information;
						break;
                    case HostMessageType.DetachedMonitorMessage:
                        icon = MessageBoxIcon.Asterisk;
                        break;
                    default:
						buttons = MessageBoxButtons.OK;
				        icon = MessageBoxIcon.Information;
                        break;
				}

				// Only Error, TranslationError or forceDialog actually open a box. For example, a
				// Warning with balloons off and no force shows nothing and returns OK.
				if(messageType == HostMessageType.Error || messageType == HostMessageType.TranslationError || forceDialog)
				{
					return PathEditor.FindConfig(this, message, title, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				}
			}

			return DialogResult.OK;
		}

	    private void ListFile()
	    {
	        // Ignored while cx is set. cy is cleared for the whole restore and set again only at
	        // the end, so DisableSolution saves nothing during the restore.
	        if (cx) return;

	        cy = false;
	        cw = false;

	        Show();

	        // Show alone leaves a minimized form minimized, so the state is reset to Normal.
	        if (WindowState == FormWindowState.Minimized)
	        {
	            WindowState = FormWindowState.Normal;
	        }

	        valuesList.Visible = false;
	        userDataHandle.Visible = true;

	        Activate();

	        CopySolution(true);

	        cm.Clear();

	        CopySolution();

	        cy = true;
	    }

	    private void ToggleCondition()
		{
			cy = false;
			// Setting cw makes DisableSolution skip saving while the window is minimized and
			// hidden, so geometry read in that state is not stored.
			cw = true;

			WindowState = FormWindowState.Minimized;

			valuesList.Visible = true;
			userDataHandle.Visible = false;

			Hide();
		}

	    private void DisableSolution()
	    {
	        if ( !cy || cw ) return;

	        string selectedTab = string.Empty;

	        // SelectedIndex is -1 when no tab is selected; the empty string is then stored as the
	        // tab name.
	        if (dz.SelectedIndex >= 0)
	        {
	            selectedTab = dz.TabPages[dz.SelectedIndex].Name;
	        }

	        // Stores the current location, size, splitter distance, grid settings and tab name
	        // together in one call.
	        Config.FindConfig(Location, Size, dn.SplitterDistance, ec.SaveSettings(), selectedTab);
	    }

	    private void AttachPage()
	    {
	        int enabledCount = 0;
	        int disabledCount = 0;

	        foreach (FileSystemMonitor current in co.Monitors)
	        {
	            FileSystemMonitor monitor = current;

	            if (monitor.Enabled)
	            {
	                enabledCount++;
	            }
	            else
	            {
	                disabledCount++;
	            }
	        }

	        // Worked cases: 0 enabled with 3 disabled shows the offline text with 3. No monitors
	        // shows NO_DIRECTORIES. 1 enabled uses the singular text and 2 enabled the plural,
	        // each given both counts.
	        if (enabledCount == 0 && disabledCount > 0)
	        {
	            dv.Text = string.Format(CultureInfo.CurrentCulture, ActivitySet.ONLY_OFFLINE_DIRECTORIES, disabledCount);
	        }
	        else
	        {
	            if (enabledCount == 0 && disabledCount == 0)
	            {
	                dv.Text = ActivitySet.NO_DIRECTORIES;
	            }
	            else
	            {
	                dv.Text = string.Format(CultureInfo.CurrentCulture, enabledCount > 1 ? ActivitySet.MONITORING_DIRECTORIES_PLURAL : ActivitySet.MONITORING_DIRECTORIES_SINGLE, enabledCount, disabledCount);
	            }
	        }
	    }

	    private Guid iz()
		{
			if(cv)
			{
				if(ec.SelectedElements.Count > 0)
				{
					// The first selected row's Tag is parsed as a Guid, so every row tag must hold
					// a Guid string; when cv is false or nothing is selected, Guid.Empty is
					// returned.
					return new Guid(ec.Rows[ec.SelectedElements[0].SelectionIndex].Tag.ToString());
				}
			}

			return Guid.Empty;
		}

	    private void FindConfig(string path, bool selectRow = true)
		{
			try
			{
			    FileSystemMonitor monitor = co.Add(path, FindConfig, FindConfig);

			    // New monitors start with EventTypes set to TamperAttempt and with subdirectories
			    // included.
			    monitor.EventTypes = MonitoringEventTypes.TamperAttempt;
			    monitor.IncludeSubdirectories = true;

			    FindConfig(monitor, selectRow);

			    co.Save();
			}
			catch(ReflectionTypeLoadException ex)
			{
				StringBuilder errors = new StringBuilder();

			    // LoaderExceptions can contain null entries, so only non-null ones are written to
			    // the log.
			    foreach (Exception loaderException in ex.LoaderExceptions)
			    {
			        if (loaderException != null)
			        {
			            errors.AppendLine(loaderException.ToString());
			        }
			    }

			    Log.Error(ex, "Errors occurred while loading data monitoring plugins\r\n{0}", errors.ToString());

			    ShowMessage(true, ActivitySet.MSG_PLUGIN_LOADING_ERROR, ActivitySet.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
			}
		}

	    private void FindConfig(int progress, bool minimizeToTray)
	    {
	        // The busy wait is started and the rows cleared only when the grid already has rows;
	        // StopBusyWait at the end is called either way.
	        if (ec.Rows.Count > 0)
	        {
	            ec.StartBusyWait();
	            ec.Rows.Clear();
	        }

	        try
	        {
	            using (IEnumerator<FileSystemMonitor> enumerator = co.Load(FindConfig, FindConfig, this).GetEnumerator())
	            {
	                while (enumerator.MoveNext())
	                {
	                    FileSystemMonitor monitor = enumerator.Current;

	                    // Reports one splash progress line per monitor, naming its path, before
	                    // the row is added.
	                    FindConfig(progress, string.Format(CultureInfo.CurrentCulture, ActivitySet.SPLASH_CONFIG,
	                        monitor.PathToMonitor), true);

	                    FindConfig(monitor, true);
	                }
	            }
	        }
	        catch (ReflectionTypeLoadException ex)
	        {
	            StringBuilder errors = new StringBuilder();

	            foreach (Exception loaderException in ex.LoaderExceptions)
	            {
	                if (loaderException != null)
	                {
	                    errors.AppendLine(loaderException.ToString());
                    }
	            }

	            Log.Error(ex, "Errors occurred while loading data monitoring plugins\r\n{0}", errors.ToString());

	            ShowMessage(true, ActivitySet.MSG_PLUGIN_LOADING_ERROR,
	                ActivitySet.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
	        }

	        if (minimizeToTray)
	        {
	            ToggleCondition(this, EventArgs.Empty);
	        }

	        // Sorts once after all rows are added instead of once per monitor.
	        ec.DoSort();
	        ec.StopBusyWait();
	    }

	    private void FindConfig(int progress)
		{
			ComposablePartCatalog catalog = PaneTree.names;
		    
		    // A plain DirectoryCatalog is used when Config.BuildSolution is set or the entry
		    // assembly's public key differs from SyroNorKeyToken. Otherwise StrongNameCatalog
		    // limits plugin DLLs to that key.
		    if(Config.BuildSolution || !Constants.SyroNorKeyToken.SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKey()))
			{
				catalog = new DirectoryCatalog(PathHelper.PluginsDirectory, Constants.PluginDllSearchPattern);
			}
			else
			{
				catalog = new StrongNameCatalog(PathHelper.PluginsDirectory, Constants.PluginDllSearchPattern, new[] { Constants.SyroNorKeyToken.ToArray() });
			}

		    try
		    {
			    try
				{
				    using (CompositionContainer container = new CompositionContainer(catalog, CompositionOptions.IsThreadSafe))
					{
						catalog = PaneTree.names;
					    // SatisfyImportsOnce fills this form's imports a single time without
					    // recomposition; the container is disposed right after.
					    container.SatisfyImportsOnce(this);
					}

				    Log.Info("Loaded {0} plugin(s)", ch.Count());
				}
				catch(ReflectionTypeLoadException ex)
				{
					StringBuilder errors = new StringBuilder();

					foreach(Exception loaderException in ex.LoaderExceptions) 
					{
						if(loaderException != null)
					    {
					        errors.AppendLine(loaderException.ToString());
					    }
					}

					Log.Error(ex, "Errors occurred while loading user interface plugins\r\n{0}", errors.ToString());

					ShowMessage(true, ActivitySet.MSG_PLUGIN_LOADING_ERROR,
					    ActivitySet.TITLE_PLUGIN_LOADING_ERROR, HostMessageType.Error);
				}
		    }
		    finally
		    {
			    if (catalog != null)
			    {
				    catalog.Dispose();
			    }
		    }

		    // Stops here when no UI plugins were imported, for example after a composition
		    // failure.
		    if (ch == null) return;

		    foreach (IMonitoringPluginUI pluginUI in ch)
		    {
		        FindConfig(progress, string.Format(CultureInfo.CurrentCulture, ActivitySet.SPLASH_PLUGINS, pluginUI.PluginName),
		            true);

		        // Only plugins whose Initialize accepts this host are added to ci; the others are
		        // logged and skipped.
		        if (pluginUI.Initialize(this))
		        {
		            Log.Info("Loaded plugin {0} for UI", pluginUI.PluginName);
		            ci.Add(pluginUI);
		        }
		        else
		        {
		            Log.Warn("Could not load UI plugin {0}", pluginUI.PluginName);
		        }
		    }
		}
    }
}
