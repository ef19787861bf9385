#pragma warning disable 1591

namespace MonitorForms
{
    using System;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition.Primitives;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using SyroNor.Core.Plugin;
    using SyroNor.Core.Plugin.Contracts;
    using SyroNor.Core.Plugin.Contracts.Views;
    using SyroNor.DirectoryMonitor.UI;
    using SyroNor.DirectoryMonitor.Common;

	public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
	{
		private void ComposePlugins(int RetryCount)
		{
			ComposablePartCatalog catalog = null;
			if (Config.IsExpanding || !Program.GetApplicationFilePublicKeyToken().SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKeyToken()))
			{
				catalog = new DirectoryCatalog(Program.GetApplicationPath(), @"*-PlugIn*.dll");
			}
			else
			{
				var applicationPath = Program.GetApplicationPath();
				var applicationVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();
				var publicKeyTokens = new byte[1][];
				publicKeyTokens[0] = Program.GetApplicationFilePublicKeyToken().ToArray();

				catalog = new StrongNameDirectoryCatalog(applicationPath, applicationVersion, publicKeyTokens);
			}

			try
			{
				using (var container = new CompositionContainer(catalog))
				{
					catalog = null;

					var part = container.SatisfyImportsOnce(this);
				}

				Program.InfoLogger.Add("Loaded {0} monitoring plugins.", importedPluginUis.Count());
			}
			catch (ReflectionTypeLoadException loadException)
			{
				var message = new StringBuilder();
				foreach (var item in loadException.LoaderExceptions)
				{
					if (item != null)
					{
						message.AppendLine(item.ToString());
					}
				}

				var error = loadException;
				Program.ErrorLogger.Add(error, "Loader exception(s) caught during plugin enumeration: {0}...", message.ToString());

				var cancelRetry = MessageBoxHelper.ShowReliableMessage(this,
								  true,
								  MessageCaption,
								  Program.MonitoringExceptionMessage,
								  HostMessageType.Error);
			}
			finally
			{
				if (catalog != null)
				{
					catalog.Dispose();
				}
			}

			if (importedPluginUis != null)
			{
				foreach (var plugin in importedPluginUis)
				{
					ScheduleAt(RetryCount, string.Format(CultureInfo.CurrentCulture, "Found monitoring plugin: {0}", plugin.Label), false);

					if (Program.AssessPluginCompatibilityWithCurrentPlatform(plugin, this) == true)
					{
						Program.InfoLogger.Add("Monitoring plugin is compatible with current platform. Loading...", plugin.Label);
						pluginUis.Add(plugin);
					}
					else
					{
						Program.WarningLogger.Add("Monitoring plugin is not compatible with current platform. Ignoring...", plugin.Label);
					}
				}
			}
		}

		private void RebuildViews(int RetryCount)
		{
			var viewEnumerationErrorMessage = string.Empty;

			if (File.Exists(pathHelper.ViewErrorLogFilePath))
			{
				viewEnumerationErrorMessage = File.ReadAllText(pathHelper.ViewErrorLogFilePath);
			}

			views.Clear();

			foreach (var plugin in pluginUis.OrderBy(mp => mp.ViewOrder))
			{
				try
				{
					var view = plugin.CreateView(plugin.Label + viewEnumerationErrorMessage);

					if (view != null)
					{
						ScheduleAt(RetryCount, string.Format(CultureInfo.CurrentCulture, "Enumerated view for: {0}", view.Label), false);

						if (!views.Any(v => v.GetType().FullName == view.GetType().FullName))
						{
							views.Add(view);
						}
					}
				}
				catch (DirectoryNotFoundException e)
				{
					Program.ErrorLogger.Add(e, "Could not find directory: {0}", pathHelper.ViewErrorLogFilePath);

					// If there was a problem creating the file, try deleting it and then recreating it.
					if (File.Exists(pathHelper.ViewErrorLogFilePath))
					{
						File.Delete(pathHelper.ViewErrorLogFilePath);
					}

					if (File.Exists(pathHelper.ViewErrorLogBackupFilePath))
					{
						File.Delete(pathHelper.ViewErrorLogBackupFilePath);
					}

					pathHelper.CreateViewErrorPath();
				}
			}

			tabControl.TabPages.Clear();

			foreach (var view in views)
			{
				var control = view.Control;
				TabPage viewPage = null;

				view.Visible = Config.IsControlVisible(view.Label);

				try
				{
					viewPage = new TabPage(control.Text);
					viewPage.Dock = DockStyle.Fill;
					viewPage.Padding = new Padding(0);
					viewPage.Name = "tabPage" + view.Label;
					viewPage.Tag = view;
					viewPage.Controls.Add(control);
					control.Dock = DockStyle.Fill;

					if (Program.ShowPluginTab(view))
					{
						tabControl.TabPages.Add(viewPage);
					}

					if (Config.CurrentTab.Equals(viewPage.Name, StringComparison.OrdinalIgnoreCase))
					{
						tabControl.SelectedTab = viewPage;

						Program.SetNotifyExpandTrayMenu(view, true);
					}

					var viewMenuItem = new ToolStripMenuItem();
					viewMenuItem.Text = control.Text;
					viewMenuItem.CheckOnClick = true;
					viewMenuItem.Checked = Program.ShowPluginTab(view);

					viewMenuItem.Click += (sender, e) =>
					{
						var menuItem = (ToolStripMenuItem)sender;

						Program.SetPluginTabVisibility(view, menuItem.Checked);
					};

					this.logClearMenuItem.DropDownItems.Add(viewMenuItem);

				}
				catch (Exception)
				{
					if (viewPage != null)
					{
						if (!viewPage.IsDisposed)
						{
							viewPage.Dispose();
						}
					}
				}

				if (view.TrayDropDownMenu != null)
				{
					var trayDropDownItem = new ToolStripMenuItem(control.Text, null, null, "tray" + view.Label);
					trayDropDownItem.DropDown = view.TrayDropDownMenu;
					mainMenuStrip.Items.Insert(mainMenuStrip.Items.Count - 1, trayDropDownItem);
				}
			}

			tabControl.TabPages.Add(logTab);
			tabControl.SelectedIndexChanged += OnTabSelectedIndexChanged;

			Program.InfoLogger.Add("Loaded {0} views", views.Count);
		}
	}
}
