/*
 * Keeps a Windows Forms host in step with its directory monitors, plugins and Windows service.
 * Monitors from da are counted for the status text in eg and are loaded into or added to the grid
 * en. Plugins are composed from the plugins directory into ct. Those that initialize are kept in
 * cu, then turned into views in cv, tabs in ek and menu items. The plugin step must run before
 * DetachIcon, which reads only cu. A ReflectionTypeLoadException is handled the same way
 * everywhere: each non-null loader exception is logged and a plugin loading error message is
 * shown.
 */
#region Using Directives

using CG.Controls.Grid;

using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Exceptions;
using SyroNor.Utility;

using Microsoft.Win32;

using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

#endregion Using Namespaes (13)

namespace DirectoryMonitor
{
	public sealed partial class ClientEventArgs : System.Windows.Forms.Form, SyroNor.Core.Plugin.Contracts.IMonitoringPluginHost
	{

       #region メソッド
        /// <summary>
		/// Show the total number of monitored directorie(s).
		/// </summary>
		private void BatchBuildDatabase()
		{
			// Enabled monitors count as monitored and all others as offline, and the two counts
			// then choose one of three texts.
			var directoriesBeingMonitored = 0;
			var directoriesOffline = 0;

			foreach (var monitor in da.Monitors)
			{
				if (monitor.Enabled)
				{
					directoriesBeingMonitored += 1;
				}
				else
				{
					directoriesOffline += 1;
				}
			}

			// Example: with 0 enabled and 2 disabled, the offline-only format gets 2; with no
			// monitors at all, the fixed no-directories text is used instead.
			if ((directoriesBeingMonitored == 0) && (directoriesOffline > 0))
			{
				eg.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, ContextLoader.ONLY_OFFLINE_DIRECTORIES, directoriesOffline);
				return;
			}

			if ((directoriesBeingMonitored == 0) && (directoriesOffline == 0))
			{
				eg.Text = ContextLoader.NO_DIRECTORIES;
				return;
			}

			// Reached only when at least one monitor is enabled. A count of 1 picks the singular
			// format and 2 or more the plural, and both counts are format arguments, e.g. 3
			// monitored and 1 offline.
			eg.Text = string.Format(
				System.Globalization.CultureInfo.CurrentCulture,
				directoriesBeingMonitored > 1 ? ContextLoader.MONITORING_DIRECTORIES_PLURAL : ContextLoader.MONITORING_DIRECTORIES_SINGLE,
				directoriesBeingMonitored,
				directoriesOffline
				);
		}

        /// <summary>
        /// Returns the Guid held in the Tag of the first selected row, but only when dh is true and
        /// at least one element is selected.
        /// </summary>
        private Guid jx()
        {
            if (dh)
            {
                if ((en.SelectedElements.Count > 0))
                {
                    // The row's Tag must render as a Guid string, or the Guid constructor throws.
                    return new Guid(en.Rows[en.SelectedElements[0].SelectionIndex].Tag.ToString());
                }
            }

            // Returned both when dh is false and when nothing is selected, so callers can only
            // compare against Guid.Empty.
            return Guid.Empty;
        }

        /// <summary>
		/// Add a monitor for the given path and save the configuration
		/// </summary>
		private void ExtractActivator(string path, bool refreshView = true)
		{
			try
			{
				// The two ExtractActivator method groups are handed to da.Add as callbacks; which
				// overloads bind depends on the delegate types da.Add declares.
				var monitor = da.Add(path, ExtractActivator, ExtractActivator);
				// Event types and the subdirectory flag are set before the monitor is shown in the
				// view and before the configuration is saved.
				monitor.EventTypes = (MonitoringEventTypes)ToolbarInvoker.ExtractActivator(3132);
				monitor.IncludeSubdirectories = ToolbarInvoker.ExtractActivator(3136) != 0;

				ExtractActivator(monitor, refreshView);
				
				// Saving comes last, so a ReflectionTypeLoadException thrown while adding or
				// showing the monitor leaves the configuration unsaved.
				da.Save();
			}
			catch (System.Reflection.ReflectionTypeLoadException ex)
			{
				// LoaderExceptions may hold null entries, so only non-null ones are joined, one
				// per line, into the logged text.
				var builder = new StringBuilder();

				foreach (var exception in ex.LoaderExceptions)
				{
					if (exception != null)
					{
						builder.AppendLine(exception.ToString());
					}
				}

				Log.Error(ex, MenuProvider.ExtractActivator(10230), builder.ToString());

				var result = ShowMessage(ToolbarInvoker.ExtractActivator(3156) != 0, ContextLoader.MSG_PLUGIN_LOADING_ERROR, ContextLoader.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)ToolbarInvoker.ExtractActivator(3160));
			}
		}

        /// <summary>
		/// Load configurations information and add it to the grid view
		/// </summary>
		private void ExtractActivator(int progress, bool refreshDrives)
		{
			// Existing rows are cleared so a reload does not duplicate them. The busy indicator
			// starts only when there were rows, while StopBusyWait at the end runs in every case.
			if ((en.Rows.Count > 0))
			{
				en.StartBusyWait();

				en.Rows.Clear();
			}

			try
			{
				// For each monitor yielded by da.Load, the splash progress shows its path and the
				// monitor is then added to the view.
				foreach (var monitor in da.Load(ExtractActivator, ExtractActivator, this))
				{
					ExtractActivator(progress, string.Format(System.Globalization.CultureInfo.CurrentCulture, ContextLoader.SPLASH_CONFIG, monitor.PathToMonitor), ToolbarInvoker.ExtractActivator(3176) != 0);
					ExtractActivator(monitor, ToolbarInvoker.ExtractActivator(3180) != 0);
				}
			}
			catch (System.Reflection.ReflectionTypeLoadException ex)
			{
				var builder = new StringBuilder();

				foreach (var exception in ex.LoaderExceptions)
				{
					if (exception != null)
					{
						builder.AppendLine(exception.ToString());
					}
				}

				Log.Error(ex, MenuProvider.ExtractActivator(10230), builder.ToString());

				var result = ShowMessage(ToolbarInvoker.ExtractActivator(3200) != 0, ContextLoader.MSG_PLUGIN_LOADING_ERROR, ContextLoader.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)ToolbarInvoker.ExtractActivator(3204));
			}

			// The catch does not return, so the drive refresh and the sort still run after a
			// plugin loading failure.
			if ((refreshDrives))
			{
				RegisterDrive(this, EventArgs.Empty);
			}

			en.DoSort();
			en.StopBusyWait();
		}

        /// <summary>
		/// Compose the plugins from the plugins directory and initialize them.
		/// </summary>
		private void ExtractActivator(int progress)
		{
			// An unrestricted DirectoryCatalog is used when CleanResource is set or the entry
			// assembly's public key differs from SyroNorKeyToken. Otherwise a StrongNameCatalog
			// limited to that key is used.
			var catalog = Config.CleanResource || !Constants.SyroNorKeyToken.SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKey())
								? (ComposablePartCatalog)new DirectoryCatalog(PathHelper.PluginsDirectory, MenuProvider.ExtractActivator(16156))
								: (ComposablePartCatalog)new StrongNameCatalog(PathHelper.PluginsDirectory, MenuProvider.ExtractActivator(16156), Constants.SyroNorKeyToken.ToArray());

			try
			{
				using (var container = new CompositionContainer(catalog))
				{
					// Once the container exists, catalog is nulled so the finally block skips it.
					// If the CompositionContainer constructor throws, catalog is still set and the
					// finally block disposes it.
					catalog = null;

					// Imports on this form are satisfied once, without recomposition, and the
					// count logged next is read from ct after that.
					var part = container.SatisfyImportsOnce(this);
				}

				Log.Info(MenuProvider.ExtractActivator(16181), ct.Count());
			}
			catch (System.Reflection.ReflectionTypeLoadException ex)
			{
				var builder = new StringBuilder();

				foreach (var exception in ex.LoaderExceptions)
				{
					if (exception != null)
					{
						builder.AppendLine(exception.ToString());
					}
				}

				Log.Error(ex, MenuProvider.ExtractActivator(16226), builder.ToString());

				ShowMessage(ToolbarInvoker.ExtractActivator(3244) != 0, ContextLoader.MSG_PLUGIN_LOADING_ERROR, ContextLoader.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)ToolbarInvoker.ExtractActivator(3248));
			}
			finally
			{
				if (catalog != null)
				{
					catalog.Dispose();
				}
			}

			// ct is checked for null before use. Each plugin updates the splash text, and only
			// those whose Initialize returns true go into cu, which DetachIcon reads later.
			if (ct != null)
			{
				foreach (var item in ct)
				{
					ExtractActivator(progress, string.Format(System.Globalization.CultureInfo.CurrentCulture, ContextLoader.SPLASH_PLUGINS, item.PluginName), ToolbarInvoker.ExtractActivator(3260) != 0);

					if ((item.Initialize(this)))
					{
						Log.Info(MenuProvider.ExtractActivator(16295), item.PluginName);
						cu.Add(item);
					}
					else
					{
						Log.Warn(MenuProvider.ExtractActivator(16364), item.PluginName);
					}
				}
			}
		}

        /// <summary>
		/// Load the plugin views and add them as tabs and menus.
		/// </summary>
		private void DetachIcon(int progress)
		{
			// The external settings file is read once, and each plugin's settings are picked from
			// that text by plugin name.
			string xml = string.Empty;

			if (File.Exists(cz.ExternalPluginSettingsFile))
			{
				xml = File.ReadAllText(cz.ExternalPluginSettingsFile);
			}

			// cv is cleared first, so repeated calls rebuild the view list rather than extend it.
			cv.Clear();

			foreach (var plugin in cu.OrderBy(TestProcess))
			{
				try
				{
					var container = new SelectionStack();
					container.idDisposed = plugin.GetView(XmlSerializerHelper.SettingsFromXml(plugin.PluginName, xml));

					if (container.idDisposed != null)
					{
						ExtractActivator(progress, string.Format(System.Globalization.CultureInfo.CurrentCulture, ContextLoader.SPLASH_VIEW, container.idDisposed.PluginName), ToolbarInvoker.ExtractActivator(3288) != 0);

						// A view is added only when no entry already in cv matches
						// container.ExtractActivator, so duplicates are skipped.
						if (!cv.Any(container.ExtractActivator))
						{
							cv.Add(container.idDisposed);
						}
					}
				}
				catch (System.IO.DirectoryNotFoundException ex)
				{
					// The settings file is deleted and recreated, and the loop moves on to the
					// next plugin; the failing plugin gets no view in this pass.
					Log.Error(ex, MenuProvider.ExtractActivator(15683), cz.ExternalPluginSettingsFile);

					File.Delete(cz.ExternalPluginSettingsFile);

					cz.CreateFiles();
				}
			}

			// Tabs are rebuilt from scratch, and the fixed page fk is appended after all plugin
			// tabs.
			ek.TabPages.Clear();

			foreach (var item in cv)
			{
				var view = new TemplateStack();
				view.idDisposed = item;
				var tab = new PcitureTree();

				UserControl userControl = view.idDisposed.GetUserControl();

				tab.idDisposed = XmlFileAttribute.idDisposed;

				// The enabled state comes from Config by plugin name. A disabled view still gets a
				// checked-state menu item but no visible tab.
				view.idDisposed.Enabled = Config.ExtractActivator(view.idDisposed.PluginName);

				try
				{
					// state ties the tab, the view and this form together so the menu item's click
					// handler can reach all three.
					var state = new TextFileToken();
					state.idDisposed = tab;
					state.jn = view;
					state.jp = this;

					tab.idDisposed = new TabPage(userControl.Text);
					tab.idDisposed.Dock = (DockStyle)ToolbarInvoker.ExtractActivator(3304);
					tab.idDisposed.Padding = new Padding(ToolbarInvoker.ExtractActivator(3308));
					tab.idDisposed.Name = FileService.ExtractActivator(MenuProvider.ExtractActivator(16496), view.idDisposed.PluginName);
					tab.idDisposed.Tag = view.idDisposed;
					tab.idDisposed.Controls.Add(userControl);

					userControl.Dock = (DockStyle)ToolbarInvoker.ExtractActivator(3312);

					if ((view.idDisposed.Enabled))
					{
						ek.TabPages.Add(tab.idDisposed);
					}

					// The tab whose name equals the stored Config value becomes the selected tab
					// and its view is marked active; the comparison type comes from
					// ToolbarInvoker.
					if ((Config.ExtractActivator.Equals(tab.idDisposed.Name, (StringComparison)ToolbarInvoker.ExtractActivator(3316))))
					{
						ek.SelectedTab = tab.idDisposed;
						view.idDisposed.Active = ToolbarInvoker.ExtractActivator(3320) != 0;
					}

					state.jo = new ToolStripMenuItem();
					state.jo.Text = userControl.Text;
					state.jo.CheckOnClick = ToolbarInvoker.ExtractActivator(3324) != 0;
					state.jo.Checked = view.idDisposed.Enabled;
					state.jo.Click += state.ExtractActivator;

					captionLength.DropDownItems.Add(state.jo);
				}
				catch (Exception)
				{
					if (tab.idDisposed != null)
					{
						if (!tab.idDisposed.IsDisposed)
						{
							tab.idDisposed.Dispose();
						}
					}
				}

				// <!-- Construct the Main menu -->
				if (view.idDisposed.GetMenu() != null)
				{
					// The insert index is the item count of ew minus a ToolbarInvoker value, so
					// the position is counted from the end of the strip.
					var item2 = new ToolStripMenuItem(userControl.Text, null, null, FileService.ExtractActivator(MenuProvider.ExtractActivator(16505), view.idDisposed.PluginName));
					item2.DropDown = (view.idDisposed.GetMenu());
					ew.Items.Insert(ew.Items.Count - ToolbarInvoker.ExtractActivator(3328), item2);
				}
			}

			ek.TabPages.Add(fk);

			// CloseCommand is subscribed every time this method runs.
			ek.SelectedIndexChanged += CloseCommand;

			Log.Info(MenuProvider.ExtractActivator(16514), cv.Count);
		}

        /// <summary>
		/// Restart the Windows Service in clean resource mode
		/// </summary>
		private bool jy()
		{
			// Outside clean resource mode only the heartbeat is stopped, and the service itself is
			// left untouched.
			if (!Config.CleanResource)
			{
				ServiceHelper.StopServiceHeartbeat();

				return ToolbarInvoker.ExtractActivator(3340) != 0;
			}

			Log.Info(MenuProvider.ExtractActivator(16599));

			var controller = ServiceHelper.GetService(ContextOptions.b_);

			if (controller != null)
			{
				try
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;

						// Testing the directory monitoring only
						// 单独测试目录监控
						try
						{
							// The marker file is created and closed at once. A failure here is
							// only logged, and the finally block below deletes the file whatever
							// the outcome.
							File.Create(PathHelper.TestModeFile).Dispose();
						}
						catch (System.Exception ex)
						{
							Log.Warn(ex, MenuProvider.ExtractActivator(16636));
						}

						ServiceHelper.StopServiceHeartbeat();

						// Stop Windows Service
						// 停止服务
						if (controller.Status == ServiceControllerStatus.Running)
						{
							// The stop wait has no timeout, while the start wait below is limited
							// by ToolbarInvoker.ke. A start timeout raises a TimeoutException that
							// is not an InvalidOperationException, so the general catch handles
							// it.
							controller.Stop();
							controller.WaitForStatus(ServiceControllerStatus.Stopped);
						}

						// Set Windows Service's Start mode
						NativeMethods.SetServiceStartMode(controller, (ServiceStartMode)ToolbarInvoker.ExtractActivator(3356));

						// Start Windwos Service
						// 启动服务
						controller.Start();

						controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(ToolbarInvoker.ke(3364)));

						controller.ExecuteCommand(ToolbarInvoker.ExtractActivator(3372));

						// The heartbeat runs again only after the service reached Running and
						// received the custom command.
						ServiceHelper.StartServiceHeartbeat(ContextOptions.b_);

						Log.Info(MenuProvider.ExtractActivator(16790), controller.DisplayName);
					}
					finally
					{
						// The cursor is restored before any catch block below runs.
						this.Cursor = Cursors.Default;
					}
				}
				catch (System.InvalidOperationException ex)
				{
					// The value XmlFileTree.ExtractActivator returns for the inner exception
					// carries NativeErrorCode. One code is reported as an access error, and
					// another makes the service be uninstalled before the logon error is shown.
					if (XmlFileTree.ExtractActivator(ex.InnerException) != null)
					{
						if (XmlFileTree.ExtractActivator(ex.InnerException).NativeErrorCode == ToolbarInvoker.ExtractActivator(3384))
						{
							ExtractActivator(new UnauthorizedAccessException(MenuProvider.ExtractActivator(16926), ex), ToolbarInvoker.ExtractActivator(3388) != 0);
							return ToolbarInvoker.ExtractActivator(3408) != 0;
						}
					}

					if (XmlFileTree.ExtractActivator(ex.InnerException) != null)
					{
						if (XmlFileTree.ExtractActivator(ex.InnerException).NativeErrorCode == ToolbarInvoker.ExtractActivator(3392))
						{
							string response = string.Empty;

							DirectoryMonitorServiceInstaller.Uninstall(ContextOptions.b_, out response);

							if (!string.IsNullOrEmpty(response))
							{
								Log.Info(response);
							}

							ExtractActivator(ContextLoader.MSG_SERVICE_LOGON_ERROR, ContextLoader.TITLE_SERVICE_ERROR, (HostMessageType)ToolbarInvoker.ExtractActivator(3396), ToolbarInvoker.ExtractActivator(3400) != 0);

							ExtractActivator(MenuProvider.ExtractActivator(16955));
							return ToolbarInvoker.ExtractActivator(3408) != 0;
						}
					}

					ExtractActivator(ex, ToolbarInvoker.ExtractActivator(3404) != 0);

					return ToolbarInvoker.ExtractActivator(3408) != 0;
				}
				catch (System.Exception ex)
				{
					ExtractActivator(ex, ToolbarInvoker.ExtractActivator(3412) != 0);
					return ToolbarInvoker.ExtractActivator(3416) != 0;
				}
				finally
				{
					if (File.Exists(PathHelper.TestModeFile))
					{
						try
						{
							File.Delete(PathHelper.TestModeFile);
						}
						catch (System.Exception ex)
						{
							Log.Warn(ex, MenuProvider.ExtractActivator(16970));
						}
					}
				}

				// Reached only when the whole restart sequence completed without an exception.
				return ToolbarInvoker.ExtractActivator(3432) != 0;
			}

			// When no controller is found, a GeneralException is reported and the service is not
			// touched.
			ExtractActivator(new GeneralException(MenuProvider.ExtractActivator(17104)), ToolbarInvoker.ExtractActivator(3424) != 0);

			return ToolbarInvoker.ExtractActivator(3428) != 0;
		}

        /// <summary>
		/// Set the visibility of the form.
		/// </summary>
		protected override void SetVisibleCore(bool value)
        {
            // A request to show the form is overridden by a ToolbarInvoker value while di is true;
            // hiding always passes through unchanged.
            if (value)
            {
                if (di)
                {
                    value = ToolbarInvoker.ExtractActivator(3436) != 0;
                }
            }
            base.SetVisibleCore(value);
        }


        #endregion（9）

        #region メソッド
        #region Window Messages and Events (3)

	    /// <summary>
        /// Handle the custom window message
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The custom message triggers the same TestProcess call as a matching session end, and
            // the message still goes on to base.WndProc.
            if (m.Msg == ToolbarInvoker.ExtractActivator(3440))
	        {
                Log.Debug(MenuProvider.ExtractActivator(17141));

	            TestProcess(ToolbarInvoker.ExtractActivator(3444) != 0, ToolbarInvoker.ExtractActivator(3448) != 0, ToolbarInvoker.ExtractActivator(3452) != 0);
	        }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Both EventArgs handlers here do the same thing and defer to InsertQueue.
        /// </summary>
        private void ExtractActivator(object sender, EventArgs e)
        {
            InsertQueue();
        }

        private void ExtractActivator(object sender, FormClosingEventArgs e)
        {
            // previousCancel is reset on every closing attempt.
            previousCancel = ToolbarInvoker.ExtractActivator(3456) != 0;

            if (e.CloseReason != (CloseReason)ToolbarInvoker.ExtractActivator(3460))
            {
                if (e.CloseReason != (CloseReason)ToolbarInvoker.ExtractActivator(3464))
                {
                    // Closing is cancelled and CleanResource called only when the reason matches
                    // none of the three ToolbarInvoker values and dj is false; otherwise the form
                    // closes normally.
                    if ((e.CloseReason != (CloseReason)ToolbarInvoker.ExtractActivator(3468) && !dj))
                    {
                        e.Cancel = ToolbarInvoker.ExtractActivator(3472) != 0;
                        CleanResource();
                    }
                }
            }
        }

        private void TestProcess(object sender, EventArgs e)
        {
            InsertQueue();
        }

        private void ExtractActivator(object sender, SessionEndingEventArgs e)
        {
            // Only the one session end reason from ToolbarInvoker leads to the TestProcess call;
            // any other reason is ignored here.
            if (e.Reason == (SessionEndReasons)ToolbarInvoker.ExtractActivator(3580))
            {
                Log.Debug(MenuProvider.ExtractActivator(17275));

                TestProcess(ToolbarInvoker.ExtractActivator(3584) != 0, ToolbarInvoker.ExtractActivator(3588) != 0, ToolbarInvoker.ExtractActivator(3592) != 0);
            }
        }


        #endregion（3）
        #endregion（12）
	}
}
