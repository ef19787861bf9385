/*
 * Hosts dialogs opened from the monitoring window: editing or creating a monitor's settings,
 * entering a license key, and editing a command with macros. Each dialog method stops
 * refreshTimer, overrides TopMost and shows a modal child form owned by this form. On the normal
 * return path it then restores TopMost from Config.AlwaysOnTop and restarts the timer. Editing
 * gathers one settings view per plugin UI, lets MonitorSettingsForm edit the monitor, then builds
 * a new monitor through monitorManager, copies each surviving view's settings into it and adds it
 * to the tree.
 */
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
namespace MonitorForms {
public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
{
	/// <summary>
	/// A Guid.Empty id skips the plugin lookup, so every view is built from an empty settings
	/// dictionary; the row removal and the TaskScheduler2 step later on are also skipped.
	/// </summary>
	private void EditMonitorSettings(Guid monitorId)
	{
		MonitorContext monitorContext = new MonitorContext();
		monitorContext.MonitorId = monitorId;
		InstanceSlot21.Execute(StringTable.GetString(33674));
		Cursor = Cursors.WaitCursor;
		refreshTimer.Stop();
		TopMost = IntTable.GetValue(4044) != 0;
		IEnumerable<IMonitoringPlugin> enumerable = new List<IMonitoringPlugin>();
		if (GuidInequalityChecker.GuidsNotEqual(monitorContext.MonitorId, Guid.Empty))
		{
			try
			{
				// Single throws InvalidOperationException when zero or several monitors match the
				// id. The catch logs that count and the id, and leaves enumerable as the empty
				// list, so editing carries on without stored plugin settings.
				enumerable = SharedSlot26.Invoke(SharedSlot01.Invoke(monitorManager).Single(monitorContext.IsMonitorId));
			}
			catch (InvalidOperationException)
			{
				string errorFormat = StringTable.GetString(33701);
				object[] errorArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4048));
				errorArgs[IntTable.GetValue(4052)] = SharedSlot01.Invoke(monitorManager).Count(monitorContext.HasMonitorId);
				errorArgs[IntTable.GetValue(4056)] = monitorContext.MonitorId.ToString();
				FooterHolder.Execute(errorFormat, errorArgs);
			}
		}
		string idFormat = StringTable.GetString(33798);
		object[] idArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4060));
		idArgs[IntTable.GetValue(4064)] = monitorContext.MonitorId;
		ResourceHolder.Execute(idFormat, idArgs);
		string text = WizardPages.Invoke(monitorManager, monitorContext.MonitorId);
		string textFormat = StringTable.GetString(33891);
		object[] textArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4068));
		textArgs[IntTable.GetValue(4072)] = text;
		ResourceHolder.Execute(textFormat, textArgs);
		List<ISettingsView> list = new List<ISettingsView>();
		FileSystemMonitor fileSystemMonitor;
		// Plugin UIs are visited in the order given by GetUiOrder, so the views reach
		// MonitorSettingsForm in that order.
		using (IEnumerator<IMonitoringPluginUI> enumerator = pluginUis.OrderBy(DelegateCache.Instance.GetUiOrder).GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				PluginUiContext pluginContext = new PluginUiContext();
				pluginContext.PluginUi = enumerator.Current;
				// The keys are case-insensitive, so "Path" and "path" name the same setting. The
				// dictionary stays empty when no plugin of the monitor matches this UI.
				IDictionary<string, object> dictionary = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
				// enumerable is null only if SharedSlot26 returned null; the empty list from the
				// catch simply yields no match.
				if (enumerable != null)
				{
					IMonitoringPlugin monitoringPlugin = enumerable.FirstOrDefault(pluginContext.MatchesPluginUi);
					if (monitoringPlugin != null)
					{
						string loadingFormat = StringTable.GetString(33972);
						object[] loadingArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4076));
						loadingArgs[IntTable.GetValue(4080)] = SharedSlot02.Invoke(pluginContext.PluginUi);
						ResourceHolder.Execute(loadingFormat, loadingArgs);
						dictionary = MediaSource.Invoke(monitoringPlugin);
						string loadedFormat = StringTable.GetString(34047);
						object[] loadedArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4084));
						loadedArgs[IntTable.GetValue(4088)] = SharedSlot02.Invoke(pluginContext.PluginUi);
						ResourceHolder.Execute(loadedFormat, loadedArgs);
					}
				}
				try
				{
					string creatingFormat = StringTable.GetString(34122);
					object[] creatingArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4092));
					creatingArgs[IntTable.GetValue(4096)] = SharedSlot02.Invoke(pluginContext.PluginUi);
					ResourceHolder.Execute(creatingFormat, creatingArgs);
					// Each view is built inside its own try, so a plugin UI that throws is logged
					// through GridHolder and skipped while the rest are still built. A null view
					// is not added either.
					ISettingsView settingsView = SharedSlot10.Invoke(pluginContext.PluginUi, dictionary, text);
					string createdFormat = StringTable.GetString(34197);
					object[] createdArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4100));
					createdArgs[IntTable.GetValue(4104)] = SharedSlot02.Invoke(pluginContext.PluginUi);
					ResourceHolder.Execute(createdFormat, createdArgs);
					if (settingsView != null)
					{
						list.Add(settingsView);
					}
				}
				catch (Exception ex)
				{
					string failedFormat = StringTable.GetString(34272);
					object[] failedArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4108));
					failedArgs[IntTable.GetValue(4112)] = SharedSlot02.Invoke(pluginContext.PluginUi);
					GridHolder.Execute(ex, failedFormat, failedArgs);
				}
			}
		}
		// SingleOrDefault yields null when no monitor has the id, as for Guid.Empty, and
		// MonitorSettingsForm receives that null. It still throws if several monitors match.
		fileSystemMonitor = SharedSlot01.Invoke(monitorManager).SingleOrDefault(monitorContext.MatchesMonitorId);
		string showingFormat = StringTable.GetString(34347);
		object[] showingArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4116));
		showingArgs[IntTable.GetValue(4120)] = monitorContext.MonitorId;
		ResourceHolder.Execute(showingFormat, showingArgs);
		using (MonitorSettingsForm monitorSettingsForm = new MonitorSettingsForm(fileSystemMonitor, list))
		{
			string shownFormat = StringTable.GetString(34438);
			object[] shownArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4124));
			shownArgs[IntTable.GetValue(4128)] = monitorContext.MonitorId;
			ResourceHolder.Execute(shownFormat, shownArgs);
			// The monitor is changed only when the dialog result equals the table value; any other
			// result just disposes the form and the views are discarded.
			if ((int)monitorSettingsForm.ShowDialog(this) == IntTable.GetValue(4132))
			{
				if (monitorSettingsForm.EditedMonitor != null)
				{
					// The old row is removed and the tree notified before SharedSlot08 is called
					// on monitorManager with the old id. This happens only when the selection
					// count equals the table value and the id is not empty.
					if (monitorTree.SelectedElements.Count == IntTable.GetValue(4136))
					{
						if (GuidInequalityChecker.GuidsNotEqual(monitorContext.MonitorId, Guid.Empty))
						{
							monitorTree.RemoveSelectedRows();
							NotifyTreeChanged(this, TreeEventSlot.TreeEvent);
							SharedSlot08.Invoke(monitorManager, monitorContext.MonitorId, IntTable.GetValue(4140) != 0);
						}
					}
					if (GuidInequalityChecker.GuidsNotEqual(monitorContext.MonitorId, Guid.Empty))
					{
						TaskScheduler2.Invoke(monitorSettingsForm.EditedMonitor, monitorContext.MonitorId);
					}
					// The edited monitor becomes a new FileSystemMonitor wired to
					// OnMonitoringEvent and OnPluginError. fileSystemMonitor still refers to the
					// monitor before editing.
					FileSystemMonitor fileSystemMonitor2 = SharedSlot04.Invoke(monitorManager, monitorSettingsForm.EditedMonitor, new EventHandler<MonitoringEventArgs>(OnMonitoringEvent), new EventHandler<PluginErrorEventArgs>(OnPluginError));
					foreach (ISettingsView settingsView2 in list)
					{
						// Views whose controls are already disposed are skipped; each remaining
						// view's settings are stored under its SharedSlot02 value.
						if (!ControlCaster.CastToControl(settingsView2).IsDisposed)
						{
							SharedSlot24.Invoke(fileSystemMonitor2, SharedSlot02.Invoke(settingsView2), PreviewHolder.Invoke(settingsView2), HeadersHolder.Headers);
						}
					}
					// The two states checked on the old monitor, through AlertBanner and
					// BrokerHolder, are applied again to the new one. A new monitor (null) gets
					// neither.
					if (fileSystemMonitor != null)
					{
						if (AlertBanner.Invoke(fileSystemMonitor))
						{
							SharedSlot07.Invoke(fileSystemMonitor2);
						}
						if (BrokerHolder.Invoke(fileSystemMonitor))
						{
							Normalizer.Invoke(fileSystemMonitor2, IntTable.GetValue(4144) != 0);
						}
					}
					// The ternary reads as AlertBanner ? (v4152 != 0) : ((Broker ? 1 : 0) ==
					// v4148). For example, AlertBanner false and BrokerHolder true passes 1 ==
					// v4148.
					AddMonitorRow(fileSystemMonitor2, AlertBanner.Invoke(fileSystemMonitor2) ? IntTable.GetValue(4152) != 0 : (BrokerHolder.Invoke(fileSystemMonitor2) ? 1 : 0) == IntTable.GetValue(4148));
					SharedSlot16.Invoke(monitorManager);
				}
			}
		}
		// Restores what was changed on entry, in reverse order, and logs the end of editing.
		Cursor = Cursors.Default;
		TopMost = Config.AlwaysOnTop;
		refreshTimer.Start();
		InstanceSlot21.Execute(StringTable.GetString(34527));
	}
	/// <summary>
	/// Passes the plugin name, feature id and ServiceUriHolder.ServiceUri on to ArchiveRotator
	/// together with this form.
	/// </summary>
	public void ShowUnlockDialog(string pluginName, int featureId)
	{
		ArchiveRotator.Execute(this, pluginName, featureId, ServiceUriHolder.ServiceUri);
	}
	public void ShowUnlockDialog(string pluginName, int featureId, Uri buyNowUrl)
	{
		refreshTimer.Stop();
		TopMost = IntTable.GetValue(4156) != 0;
		using (LicenseKeyForm licenseKeyForm = new LicenseKeyForm(pluginName, buyNowUrl))
		{
			DialogResult dialogResult = licenseKeyForm.ShowDialog(this);
			// One dialog result handles the entered key; the else-if result only passes a string
			// to Crawler.
			if ((int)dialogResult == IntTable.GetValue(4160))
			{
				// In a trial, the title shows the expiry date. It is Today plus the TotalDays of
				// the TimeSpan from InstanceSlot41; for 14.5 days, midnight plus 14 days 12 hours
				// prints as the date 14 days ahead.
				if (Config.IsTrialVersion)
				{
					object[] trialArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4164));
					trialArgs[IntTable.GetValue(4168)] = InstanceSlot18.Execute();
					trialArgs[IntTable.GetValue(4172)] = Application.ProductVersion;
					trialArgs[IntTable.GetValue(4176)] = PluginHostState.EditionName;
					trialArgs[IntTable.GetValue(4180)] = InstanceSlot36.Execute();
					trialArgs[IntTable.GetValue(4184)] = DateTime.Today.AddDays(InstanceSlot41.Execute(Scheduler.Execute()).TotalDays).ToShortDateString();
					Text = string.Format(CultureInfo.CurrentCulture, StringTable.GetString(34550), trialArgs);
					resumeMenuItem.Visible = IntTable.GetValue(4188) != 0;
				}
				else if (ReplayBuffer.Execute(Scheduler.Execute(), pluginName, featureId))
				{
					ShowMessage2(InstanceSlot33.Execute(), Hasher.Execute(), (HostMessageType)IntTable.GetValue(4192), IntTable.GetValue(4196) != 0);
					object[] titleArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4200));
					titleArgs[IntTable.GetValue(4204)] = InstanceSlot18.Execute();
					titleArgs[IntTable.GetValue(4208)] = Application.ProductVersion;
					titleArgs[IntTable.GetValue(4212)] = PluginHostState.EditionName;
					Text = string.Format(CultureInfo.CurrentCulture, StringTable.GetString(30882), titleArgs);
					listDeleteMenuItem.Visible = IntTable.GetValue(4216) != 0;
					resumeMenuItem.Visible = IntTable.GetValue(4220) != 0;
				}
				else
				{
					// Only the first plugin UI whose SharedSlot18 value validates the email and
					// serial number through Journal gets the key stored; the break stops further
					// checks. If no UI matches, the title and menus stay as they were.
					foreach (IMonitoringPluginUI current in pluginUis)
					{
						if (Journal.Execute(licenseKeyForm.EmailAddress, licenseKeyForm.SerialNumber, SharedSlot18.Invoke(current), IntTable.GetValue(4224) != 0))
						{
							InstanceSlot63.Execute(Scheduler.Execute(), SharedSlot02.Invoke(current), licenseKeyForm.EmailAddress, licenseKeyForm.SerialNumber);
							ShowMessage2(InstanceSlot33.Execute(), Hasher.Execute(), (HostMessageType)IntTable.GetValue(4228), IntTable.GetValue(4232) != 0);
							object[] titleArgs = ObjectArrayFactory.CreateObjectArray(IntTable.GetValue(4236));
							titleArgs[IntTable.GetValue(4240)] = InstanceSlot18.Execute();
							titleArgs[IntTable.GetValue(4244)] = Application.ProductVersion;
							titleArgs[IntTable.GetValue(4248)] = PluginHostState.EditionName;
							Text = string.Format(CultureInfo.CurrentCulture, StringTable.GetString(30882), titleArgs);
							resumeMenuItem.Visible = IntTable.GetValue(4252) != 0;
							break;
						}
					}
				}
			}
			else if ((int)dialogResult == IntTable.GetValue(4256))
			{
				Crawler.Execute(StringTable.GetString(34597));
			}
		}
		TopMost = Config.AlwaysOnTop;
		refreshTimer.Start();
	}
	public string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros)
	{
		// Defaults to the incoming command, so a dialog closed with any other result returns the
		// command unchanged.
		string result = command;
		refreshTimer.Stop();
		TopMost = IntTable.GetValue(4260) != 0;
		using (MacroHelpForm macroHelpForm = new MacroHelpForm(command, requiresQuotesForSpaces, disabledMacros))
		{
			if ((int)macroHelpForm.ShowDialog(this) == IntTable.GetValue(4264))
			{
				// Only the accepting result replaces the command, with the form's TrimmedFormat.
				result = macroHelpForm.TrimmedFormat;
			}
		}
		TopMost = Config.AlwaysOnTop;
		refreshTimer.Start();
		return result;
	}
}
}
