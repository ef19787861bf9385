using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;
using CG.Controls.Grid;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Exceptions;
using SyroNor.DirectoryMonitor.Resources;
using SyroNor.DirectoryMonitor.Service.Configuration;
using SyroNor.DirectoryMonitor.Service.Input;
using SyroNor.DirectoryMonitor.Service.ServicePattern;
using SyroNor.DirectoryMonitor.UI.Common;
using SyroNor.Utility;
using Exceptionless;
using Microsoft.Win32;
using NetSparkle;
using Config = SyroNor.DirectoryMonitor.UI.Config;
using Exception = System.Exception;
using Timer = System.Windows.Forms.Timer;
using Uri = System.Uri;

namespace DirectoryMonitor
{
   public sealed partial class MenuContext : Form, IMonitoringPluginHost
   {
      /// <summary>
      /// Show the settings dialog for a monitored directory.
      /// </summary>
      /// <param name="directoryId">The ID of the directory whose settings are edited.</param>
      private void DeployForm(Guid directoryId)
      {
         // Stop the timer since we don't want to be left here with hundreds of pops
         dj.Stop();
         // The refresh timer is stopped and TopMost changed while the modal dialog is open. Both
         // are restored only after the dialog code finishes.
         TopMost = CommandInfo.DeployForm(2344) != 0;

         IEnumerable<IMonitoringPlugin> monitorPlugins;
         if (ToolboxLayout.DeployForm(directoryId, Guid.Empty))
         {
            try
            {
               // Single throws InvalidOperationException when no monitor or more than one monitor
               // has this ID. The catch logs how many matched and falls back to an empty list, so
               // the dialog still opens and every view starts from blank settings.
               monitorPlugins = co.Monitors.Single(monitor => monitor.Id == directoryId).Plugins;
            }
            catch (InvalidOperationException)
            {
               Log.Error(SelectionStream.DeployForm(13476), co.Monitors.Count(monitor => monitor.Id == directoryId), directoryId.ToString());
               monitorPlugins = new List<IMonitoringPlugin>();
            }
         }
         else
         {
            monitorPlugins = new List<IMonitoringPlugin>();
         }

         var settingsViews = new List<ISettingsView>();
         // Ordering by FeatureId keeps the settings pages in the same order every time the dialog
         // opens.
         foreach (var pluginUI in ci.OrderBy(s => s.FeatureId))
         {
            // Plugins with no stored settings get an empty case-insensitive dictionary. A plugin
            // that has settings replaces it with whatever GetSettings returns.
            IDictionary<string, object> settings = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (monitorPlugins != null)
            {
               var item = monitorPlugins.FirstOrDefault(s => s.FeatureId == pluginUI.FeatureId);
               if (item != null)
               {
                  settings = item.GetSettings();
               }
            }

            var settingsView = pluginUI.GetSettingsView(settings, co.GetDirectoryPathFromId(directoryId));
            // A plugin UI that returns no settings view gets no page in the dialog.
            if (settingsView != null)
            {
               settingsViews.Add(settingsView);
            }
         }

         var settingsDialog = new StubSettings(co, directoryId, settingsViews);
         try
         {
            if ((int)settingsDialog.ShowDialog(this) == CommandInfo.DeployForm(2360))
            {
               if (ec.SelectedElements.Count == CommandInfo.DeployForm(2364))
               {
                  if (ToolboxLayout.DeployForm(directoryId, Guid.Empty))
                  {
                     ec.RemoveSelectedRows();
                     DeployForm(this, LineDictionary.fontList);
                  }
               }

               foreach (var view in settingsViews)
               {
                  // Each view's edited settings are copied into the monitor before the event
                  // handlers are attached and before co.Save, so the saved configuration includes
                  // them.
                  settingsDialog.DeployForm.LoadExternalPluginSettings(((IPlugin)view).PluginName, view.GetSettings(), DomainScope.fontList);
               }

               // Both handlers are attached before the monitor is passed on to be shown, so events
               // raised straight away still reach this form.
               settingsDialog.DeployForm.PluginError += new EventHandler<PluginErrorEventArgs>(DeployForm);
               settingsDialog.DeployForm.MonitoringEvent += new EventHandler<MonitoringEventArgs>(DeployForm);
               DeployForm(settingsDialog.DeployForm, CommandInfo.DeployForm(2368) != 0);
               co.Save();
            }
         }
         finally
         {
            if (settingsDialog != null)
            {
               // The settings dialog is disposed even when showing it or applying its settings
               // throws.
               settingsDialog.Dispose();
            }
         }

         // Turn the topmost flag back on so the user doesn't initiate an update and not be able to see it
         TopMost = Config.GenerateDevice;

         // Start the timer again
         dj.Start();
      }

      public void ShowUnlockDialog(short amount, string pluginName, int featureId)
      {
         ShowUnlockDialog(amount, pluginName, featureId, ImageTree.fontList);
      }

      public void ShowUnlockDialog(short amount, string pluginName, int featureId, Uri buyNowUrl)
      {
         // Stop the timer since we don't want to be left here with hundreds of pops
         dj.Stop();
         TopMost = CommandInfo.DeployForm(2372) != 0;

         using(var unlockDialog = new DeviceInvoker(amount, pluginName, buyNowUrl))
         {
            if((int)unlockDialog.ShowDialog(this) == CommandInfo.DeployForm(2376))
            {
               // The unlock keys file is checked first. Only when that check fails is the key
               // tried for the named plugin and then for each loaded plugin.
               if(ImageList.DeployForm(LineSite.DeployForm(PathHelper.UnlockKeysFile), TimeSpan.MinValue))
               {
                  Text = string.Format(CultureInfo.CurrentCulture, SelectionStream.DeployForm(13573), Condition.APP_NAME, Application.ProductVersion, ViewEventArgs.b_, Condition.TRIAL);
               }
               else if(LineSite.DeployForm(PathHelper.UnlockKeysFile, pluginName, featureId))
               {
                  var dialogResult = DeployForm(Condition.LIC_VALID, Condition.VALID, (HostMessageType)CommandInfo.DeployForm(2400), CommandInfo.DeployForm(2404) != 0);
                  Text = string.Format(CultureInfo.CurrentCulture, SelectionStream.DeployForm(11465), Condition.APP_NAME, Application.ProductVersion, ViewEventArgs.b_);
                  parentAddress.Visible = CommandInfo.DeployForm(2424) != 0;
                  urlCache.Visible = CommandInfo.DeployForm(2428) != 0;
               }
               else
               {
                  foreach (var pluginUI in ci)
                  {
                     // Entered values are tested against each plugin's FeatureId in turn. The key
                     // is written under the first plugin that matches, and the loop stops there,
                     // so one key is stored for at most one plugin.
                     if (LineSite.ReduceOutline(unlockDialog.DeployForm, unlockDialog.ReduceOutline, ((IPlugin)pluginUI).FeatureId))
                     {
                        LineSite.DeployForm(PathHelper.UnlockKeysFile, ((IPlugin)pluginUI).PluginName, unlockDialog.DeployForm, unlockDialog.ReduceOutline);
                        var dialogResult = DeployForm(Condition.LIC_VALID, Condition.VALID, (HostMessageType)CommandInfo.DeployForm(2432), CommandInfo.DeployForm(2436) != 0);
                        Text = string.Format(CultureInfo.CurrentCulture, SelectionStream.DeployForm(11465), Condition.APP_NAME, Application.ProductVersion, ViewEventArgs.b_);
                        break;
                     }
                  }
               }
            }
         }

         // Turn the topmost flag back on so the user doesn't initiate a download and not be able to see it
         TopMost = Config.GenerateDevice;

         // Start the timer again
         dj.Start();
      }

      public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
      {
         var newCommand = command;

         // Stop the timer since we don't want to be left here with hundreds of pops
         dj.Stop();
         TopMost = CommandInfo.DeployForm(2456) != 0;
         using (var macroEditor = new DeploymentScope(command, requiresQuotesForSpaces, disabledMacros))
         {
            // If the editor is not accepted, the original command is returned unchanged.
            if ((int)macroEditor.ShowDialog(this) == CommandInfo.DeployForm(2460))
            {
               newCommand = macroEditor.DeployForm;
            }
         }

         // Turn the topmost flag back on so the user doesn't initiate a download and not be able to see it
         TopMost = Config.GenerateDevice;

         // Start the timer again
         dj.Start();

         return newCommand;
      }

      /// <summary>
      /// Flash the system tray icon using the ToolTip specified.
      /// </summary>
      /// <param name="message">The text to flash in the tooltip.</param>
      /// <param name="title">The title of the tooltip or message box.</param>
      /// <param name="messageType">The type of message box to display.</param>
      /// <param name="forceDialog">Flag that specifies whether we need a prompt from this method.</param>
      /// <returns>The result of the user's actions.</returns>
      private DialogResult DeployForm(string message, string title, HostMessageType messageType, bool forceDialog = false)
      {
         var showBalloon = Config.DeployForm;
         // One message type overrides the configured balloon preference before the choice below is
         // made.
         if ((int)messageType == CommandInfo.DeployForm(2464))
         {
            showBalloon = (byte)CommandInfo.DeployForm(2468) != 0;
         }

         // forceDialog always wins over the balloon preference, so a caller that needs an answer
         // gets a message box even when balloons are enabled.
         if (showBalloon && !forceDialog)
         {
            var toolTipIcon = (ToolTipIcon)CommandInfo.DeployForm(2472);
            switch (messageType)
            {
               case HostMessageType.Error:
                  toolTipIcon = (ToolTipIcon)CommandInfo.DeployForm(2476);
                  break;
               case HostMessageType.Warning:
                  toolTipIcon = (ToolTipIcon)CommandInfo.DeployForm(2480);
                  break;
               case HostMessageType.Information:
                  toolTipIcon = (ToolTipIcon)CommandInfo.DeployForm(2484);
                  break;
               default:
                  toolTipIcon = (ToolTipIcon)CommandInfo.DeployForm(2488);
                  break;
            }

            // Show a tooltip flash if desired
            dg.ShowBalloonTip(Config.DeployForm, title, message, toolTipIcon);
         }
         else
         {
            var buttons = (MessageBoxButtons)CommandInfo.DeployForm(2492);
            var icon = (MessageBoxIcon)CommandInfo.DeployForm(2496);
            switch (messageType)
            {
               case HostMessageType.Error:
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2500);
                  break;
               case HostMessageType.Warning:
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2504);
                  break;
               case HostMessageType.Question:
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2508);
                  buttons = (MessageBoxButtons)CommandInfo.DeployForm(2512);
                  break;
               case HostMessageType.Information:
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2516);
                  break;
               case HostMessageType.Success:
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2520);
                  break;
               default:
                  buttons = (MessageBoxButtons)CommandInfo.DeployForm(2524);
                  icon = (MessageBoxIcon)CommandInfo.DeployForm(2528);
                  break;
            }

            // We need a message box
            if (messageType == HostMessageType.Error || (int)messageType == CommandInfo.DeployForm(2532) || forceDialog)
            {
               return ConditionDesigner.DeployForm(this, message, title, buttons, icon, (MessageBoxDefaultButton)CommandInfo.DeployForm(2536), (MessageBoxOptions)CommandInfo.DeployForm(2540));
            }
         }

         // This value comes back after a balloon or after nothing was shown, so callers cannot
         // tell whether the user saw the message.
         return (DialogResult)CommandInfo.DeployForm(2544);
      }

      /// <summary>
      /// Restore and show the main form.
      /// </summary>
      private void SaveSelection()
      {
         // If we're just starting, we want to prevent the save form actually happening
         if (!cx)
         {
            // cy and cw decide whether CopyProject writes the geometry. They are set before Show
            // and Activate, which can raise resize and move events, and cy is set again last,
            // after ExtractTemplate.
            cy = CommandInfo.DeployForm(2548) != 0;
            cw = CommandInfo.DeployForm(2552) != 0;
            Show();
            if ((int)WindowState == CommandInfo.DeployForm(2556))
            {
               WindowState = (FormWindowState)CommandInfo.DeployForm(2560);
            }
            cancelList.Visible = CommandInfo.DeployForm(2564) != 0;
            currentName.Visible = CommandInfo.DeployForm(2568) != 0;
            Activate();
            ToggleToolbar(CommandInfo.DeployForm(2572) != 0);

            // Clear any pending events that may have occurred during the locked state
            cm.Clear();

            ExtractTemplate();
            cy = CommandInfo.DeployForm(2576) != 0;
         }
      }

      /// <summary>
      /// Minimize and hide the main form.
      /// </summary>
      private void PrintPartition()
      {
         // Collapse and hide
         cy = CommandInfo.DeployForm(2580) != 0;
         cw = CommandInfo.DeployForm(2584) != 0;
         // The window is minimised before it is hidden, and the same gating flags as in
         // SaveSelection are set first.
         WindowState = (FormWindowState)CommandInfo.DeployForm(2588);
         cancelList.Visible = CommandInfo.DeployForm(2592) != 0;
         currentName.Visible = CommandInfo.DeployForm(2596) != 0;
         Hide();
      }

      /// <summary>
      /// Copy the geometry settings from the main form into the application configuration.
      /// </summary>
      private void CopyProject()
      {
         // Only want to save if we detect we're saving during run-time, otherwise
         // we'll be overwriting what we just read in the save-configuration cycle
         if (cy)
         {
            // If we don't have configuration access, then we're probably being terminated in the designer
            if (!cw)
            {
               string selectedTabName = string.Empty;
               // A TabControl reports -1 when no tab is selected, and then an empty tab name is
               // saved.
               if (dz.SelectedIndex >= CommandInfo.DeployForm(2600))
               {
                  // Save the name of the currently selected media type
                  selectedTabName = dz.TabPages[dz.SelectedIndex].Name;
               }

               // The splitter distance and grid layout are saved together with the window location
               // and size, so all of them are restored as one set.
               Config.DeployForm(Location, Size, dn.SplitterDistance, ec.SaveSettings(), selectedTabName);
            }
         }
      }

      /// <summary>
      /// Display the count of monitored directories in the status bar.
      /// </summary>
      private void ReduceTextFile()
      {
         int enabledCount = CommandInfo.DeployForm(2604), disabledCount = CommandInfo.DeployForm(2608);
         foreach (var monitor in co.Monitors)
         {
            if (monitor.Enabled)
            {
               enabledCount += CommandInfo.DeployForm(2612);
            }
            else
            {
               disabledCount += CommandInfo.DeployForm(2616);
            }
         }

         // Let's do some formatting here so we can have more succinct strings in the localizable resource file
         if (enabledCount == 0 && disabledCount > CommandInfo.DeployForm(2620))
         {
            dv.Text = string.Format(CultureInfo.CurrentCulture, Condition.ONLY_OFFLINE_DIRECTORIES,
                 disabledCount);
         }
         else if (enabledCount == 0 && disabledCount == 0)
         {
            dv.Text = Condition.NO_DIRECTORIES;
         }
         else
         {
            dv.Text = string.Format(CultureInfo.CurrentCulture,
               enabledCount > CommandInfo.DeployForm(2632) ? Condition.MONITORING_DIRECTORIES_PLURAL : Condition.MONITORING_DIRECTORIES_SINGLE, 
               enabledCount, disabledCount);
         }
      }

      /// <summary>
      /// Retrieve the ID based on the current selected row.
      /// </summary>
      /// <returns>The GUID corresponding to the selected directory.</returns>
      private Guid jd()
      {
         // Guid.Empty is the answer both when cv is not set and when no row is selected.
         if (cv)
         {
            if (ec.SelectedElements.Count > CommandInfo.DeployForm(2648))
            {
               // The row Tag must hold the directory ID as GUID text. A tag in any other format
               // makes the Guid constructor throw FormatException.
               return new Guid(ec.Rows[ec.SelectedElements[CommandInfo.DeployForm(2652)].SelectionIndex].Tag.ToString());
            }
         }

         return Guid.Empty;
      }

      /// <summary>
      /// Add a new directory monitor to the list.
      /// </summary>
      /// <param name="path">The directory to register monitoring events for.</param>
      /// <param name="sort">Flag that specifies whether we should sort the list.</param>
      private void DeployForm(string path, bool sort = true)
      {
         try
         {
            // The monitor is created with both handlers already attached, so its first events are
            // not lost. co.Save runs only after it has been set up and added to the list.
            var monitor = co.Add(path, new EventHandler<MonitoringEventArgs>(DeployForm), new EventHandler<PluginErrorEventArgs>(DeployForm));
            monitor.EventTypes = (MonitoringEventTypes)CommandInfo.DeployForm(2704);
            monitor.IncludeSubdirectories = CommandInfo.DeployForm(2708) != 0;
            DeployForm(monitor, sort);
            co.Save();
         }
         catch (ReflectionTypeLoadException ex)
         {
            var loaderMessages = new StringBuilder();
            // LoaderExceptions can contain null entries, so only real exceptions are added to the
            // log text. Other exception types are not caught here and reach the caller.
            foreach (var systemException in ex.LoaderExceptions)
            {
               if (systemException != null)
               {
                  loaderMessages.AppendLine(systemException.ToString());
               }
            }

            Log.Error(ex, SelectionStream.DeployForm(9379), loaderMessages.ToString());
            var dialogResult = ShowMessage(CommandInfo.DeployForm(2728) != 0, Condition.MSG_PLUGIN_LOADING_ERROR, Condition.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)CommandInfo.DeployForm(2732));
         }
      }

      /// <summary>
      /// Load all monitored directories and add them to the list.
      /// </summary>
      /// <param name="splashIndex">Index of the splash window.</param>
      /// <param name="sort">Flag that specifies whether we should sort the list.</param>
      private void DeployForm(int splashIndex, bool sort)
      {
         // We have to clear the current list because during the splash process
         // we don't know who is being called back for what reason
         if (ec.Rows.Count > CommandInfo.DeployForm(2736))
         {
            ec.StartBusyWait();
            ec.Rows.Clear();
         }

         try
         {
            // Each monitor is added with the same sort flag and the list is sorted once at the end
            // by DoSort, not after every row.
            foreach (var monitor in co.Load(new EventHandler<MonitoringEventArgs>(DeployForm), new EventHandler<PluginErrorEventArgs>(DeployForm), this))
            {
               DeployForm(splashIndex, string.Format(CultureInfo.CurrentCulture, Condition.SPLASH_CONFIG, monitor.PathToMonitor), CommandInfo.DeployForm(2748) != 0);
               DeployForm(monitor, CommandInfo.DeployForm(2752) != 0);
            }
         }
         catch (ReflectionTypeLoadException ex)
         {
            var loaderMessages = new StringBuilder();
            foreach (var systemException in ex.LoaderExceptions)
            {
               if (systemException != null)
               {
                  loaderMessages.AppendLine(systemException.ToString());
               }
            }

            Log.Error(ex, SelectionStream.DeployForm(9379), loaderMessages.ToString());
            var dialogResult = ShowMessage(CommandInfo.DeployForm(2772) != 0, Condition.MSG_PLUGIN_LOADING_ERROR, Condition.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)CommandInfo.DeployForm(2776));
         }

         if (sort)
         {
            CopyProject(this, EventArgs.Empty);
         }

         ec.DoSort();
         ec.StopBusyWait();
      }

      /// <summary>
      /// Load all of the plugins from the client-specified directory.
      /// </summary>
      /// <param name="splashIndex">Index of the splash window</param>
      private void DeployForm(int splashIndex)
      {
         ComposablePartCatalog catalog;
         // Plugins are loaded without a strong-name check when Config.SelectActivator is set or
         // the entry assembly's public key differs from SyroNorKeyToken. An unsigned entry
         // assembly gives an empty key, so it also takes this path.
         if (Config.SelectActivator || !Constants.SyroNorKeyToken.SequenceEqual(Assembly.GetEntryAssembly().GetName().GetPublicKey()))
         {
            // In debug mode we cannot use strong name assemblies because of the security context (caspol)
            catalog = new DirectoryCatalog(PathHelper.PluginsDirectory, SelectionStream.DeployForm(13612));
         }
         else
         {
            catalog = new StrongNameCatalog(PathHelper.PluginsDirectory, SelectionStream.DeployForm(13612),
               new[] { Constants.SyroNorKeyToken.ToArray() });
         }

         try
         {
            try
            {
               // The container is built on the catalog chosen above, so strong-name filtering
               // applies to every part it creates.
               using (var container = new CompositionContainer(catalog, NodeManager.DeployForm(CommandInfo.DeployForm(2788))))
               {
                  catalog = OptionsToken.fontList;
                  // SatisfyImportsOnce fills the imports a single time and does not recompose
                  // them. The container is disposed right after, so plugins found later are not
                  // picked up.
                  container.SatisfyImportsOnce(this);
               }

               Log.Info(SelectionStream.DeployForm(13637), ch.Count());
            }
            catch (ReflectionTypeLoadException ex)
            {
               var loaderMessages = new StringBuilder();
               foreach (var systemException in ex.LoaderExceptions)
               {
                  if (systemException != null)
                  {
                     loaderMessages.AppendLine(systemException.ToString());
                  }
               }

               Log.Error(ex, SelectionStream.DeployForm(13682), loaderMessages.ToString());
               ShowMessage(CommandInfo.DeployForm(2816) != 0, Condition.MSG_PLUGIN_LOADING_ERROR, Condition.TITLE_PLUGIN_LOADING_ERROR, (HostMessageType)CommandInfo.DeployForm(2820));
            }
         }
         finally
         {
            // Whatever catalog holds when the block ends is disposed here, whether or not
            // composition threw.
            if (catalog != null)
            {
               catalog.Dispose();
            }
         }

         // ch is checked for null because composition may have failed and been reported above
         // without filling the import.
         if (ch != null)
         {
            foreach (var pluginUI in ch)
            {
               DeployForm(splashIndex, string.Format(CultureInfo.CurrentCulture, Condition.SPLASH_PLUGINS, pluginUI.PluginName), CommandInfo.DeployForm(2832) != 0);
               // Only plugins whose Initialize succeeds are added to ci. ci is the list the
               // settings and unlock dialogs iterate over, so a failed plugin shows no settings
               // page and cannot be unlocked.
               if (pluginUI.Initialize(this))
               {
                  Log.Info(SelectionStream.DeployForm(13751), pluginUI.PluginName);
                  ci.Add(pluginUI);
               }
               else
               {
                  Log.Warn(SelectionStream.DeployForm(13820), pluginUI.PluginName);
               }
            }
         }
      }
   }
}
