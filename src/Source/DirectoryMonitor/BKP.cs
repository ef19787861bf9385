/*
 * Part of the main window class. It turns monitoring event types into localized text, keeps a
 * Start Menu shortcut in line with the configuration, and enables or disables the window's
 * interval-driven members from the settings. The settings path reads each UI plugin's options from
 * the external plugin settings file and shows them in a dialog. When the dialog is accepted, it
 * writes the settings back, reapplies V, and can push changed global include and exclude patterns
 * into every monitor and its grid row. D is guarded by the em flag, stops and disposes members,
 * detaches global handlers in a finally block, then restarts or closes.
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
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Properties;
using SyroNor.Utility;
using Microsoft.Win32;
using NetSparkle;
using WshShortcut = IWshRuntimeLibrary.IWshShortcut;

namespace A
{
	public sealed partial class BKP : Form, IMonitoringPluginHost
	{
		/// <summary>
		/// Builds the message for one event type with the file list inserted into its localized
		/// format. A value not matched by any of the five cases reaches the
		/// InvalidOperationException.
		/// </summary>
		private static string Y(MonitoringEventTypes eventType, string files)
		{
			switch (eventType)
			{
			case MonitoringEventTypes.NEW:
				return string.Format(CultureInfo.CurrentCulture, EXP.MSG_NEW_FILES, new object[]
				{
					files
				});
			case MonitoringEventTypes.CHANGE:
				return string.Format(CultureInfo.CurrentCulture, EXP.MSG_CHANGED_FILES, new object[]
				{
					files
				});
			case MonitoringEventTypes.DELETE:
				return string.Format(CultureInfo.CurrentCulture, EXP.MSG_DELETED_FILES, new object[]
				{
					files
				});
			case MonitoringEventTypes.RENAME:
				return string.Format(CultureInfo.CurrentCulture, EXP.MSG_RENAMED_FILES, new object[]
				{
					files
				});
			case MonitoringEventTypes.ACCESS:
				return string.Format(CultureInfo.CurrentCulture, EXP.MSG_ACCESSED_FILES, new object[]
				{
					files
				});
			}
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Takes the enum's ToString text and replaces each event type name in it with its
		/// localized label. If the text lists several names, each is replaced in place and the
		/// separators are kept.
		/// </summary>
		private static string C(MonitoringEventTypes eventTypes)
		{
			return eventTypes.ToString().Replace(MonitoringEventTypes.NEW.ToString(), EXP.NEW_FILES).Replace(MonitoringEventTypes.CHANGE.ToString(), EXP.MODIFICATIONS).Replace(MonitoringEventTypes.DELETE.ToString(), EXP.DELETIONS).Replace(MonitoringEventTypes.RENAME.ToString(), EXP.RENAMES).Replace(MonitoringEventTypes.ACCESS.ToString(), EXP.ACCESS_FILES);
		}

		/// <summary>
		/// Creates or removes the Start Menu shortcut depending on Config.CreateStartMenuShortcut,
		/// using the same path for both. IO, access and COM failures during creation are logged and
		/// swallowed, so callers never see them.
		/// </summary>
		private static void C(bool retry = true)
		{
			string text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), EWP.Y(ProductInfo.ProductName, YWP.Y(20682)));
			if (Config.CreateStartMenuShortcut)
			{
				try
				{
					// The WSH shell object is created from its COM class id so that the shortcut
					// can be written through IWshShortcut.
					IWshRuntimeLibrary.WshShell wshShell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(YWP.Y(20691))));
					WshShortcut wshShortcut = (WshShortcut)wshShell.CreateShortcut(text);
					wshShortcut.TargetPath = Application.ExecutablePath;
					// The launch argument is set only when OWP.Y returns true for OXP.b_ and
					// Constants.SingleUserName; otherwise the arguments are empty.
					wshShortcut.Arguments = (OWP.Y(OXP.b_, Constants.SingleUserName) ? YWP.Y(20764) : string.Empty);
					wshShortcut.WorkingDirectory = Application.StartupPath;
					wshShortcut.Description = ZWP.Y(EXP.LAUNCH, YWP.Y(7194), ProductInfo.ProductName);
					wshShortcut.IconLocation = Path.Combine(Application.StartupPath, YWP.Y(20150));
					// The icon path moves to the custom subfolder only when custom icons are
					// enabled and that file exists there, so a missing custom icon falls back to
					// the file beside the executable.
					if (Config.UseCustomIcon && File.Exists(Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150))))
					{
						wshShortcut.IconLocation = Path.Combine(Application.StartupPath, YWP.Y(7222), YWP.Y(20150));
					}
					wshShortcut.Save();
					Log.Debug(YWP.Y(20779), new object[]
					{
						text
					});
					return;
				}
				catch (IOException ex)
				{
					Log.Warn(ex, YWP.Y(20834), new object[]
					{
						text
					});
					return;
				}
				catch (UnauthorizedAccessException ex2)
				{
					Log.Warn(ex2, YWP.Y(20834), new object[]
					{
						text
					});
					return;
				}
				catch (COMException ex3)
				{
					Log.Warn(ex3, YWP.Y(20834), new object[]
					{
						text
					});
					return;
				}
			}
			// Reached only when shortcut creation is off, in which case a shortcut that already
			// exists is deleted.
			if (File.Exists(text))
			{
				try
				{
					File.Delete(text);
					Log.Debug(YWP.Y(20923), new object[]
					{
						text
					});
				}
				catch (IOException ex4)
				{
					Log.Warn(ex4, YWP.Y(20996), new object[]
					{
						text
					});
					// After an IO failure the method waits 500 ms and calls itself once with retry
					// false, so at most two delete attempts are made. Access-denied errors are
					// logged without a retry.
					if (retry)
					{
						Thread.Sleep(500);
						BKP.C(false);
					}
				}
				catch (UnauthorizedAccessException ex5)
				{
					Log.Warn(ex5, YWP.Y(21119), new object[]
					{
						text
					});
				}
			}
		}

		/// <summary>
		/// Runs J, then enables fa. When the service is in use or installed, it runs A and enables
		/// im. Because it runs again after the settings dialog, it also turns hm and gb off when
		/// their options are off.
		/// </summary>
		private void V()
		{
			this.J(this, EventArgs.Empty);
			this.fa.Enabled = true;
			if (Config.UseService || ServiceHelper.ServiceExists(OXP.b_))
			{
				this.A(this, EventArgs.Empty);
				this.im.Enabled = true;
			}
			if (Config.CheckForUpdates && this.dw != null)
			{
				// Logs the interval in hours; for example, 86400000 ms is logged as 24.
				Log.Debug(YWP.Y(21208), new object[]
				{
					TimeSpan.FromMilliseconds((double)Config.UpdateCheckInterval).TotalHours
				});
				this.hm.Interval = Config.UpdateCheckInterval;
				this.hm.Enabled = true;
			}
			else
			{
				this.hm.Enabled = false;
			}
			if (Config.EnableRefreshTimer)
			{
				this.gb.Interval = CWP.Y(2752);
				this.gb.Enabled = true;
				return;
			}
			this.gb.Enabled = false;
		}

		/// <summary>
		/// Stops the service heartbeat and the service, then shuts down without restarting and
		/// without starting the service again.
		/// </summary>
		private void L()
		{
			ServiceHelper.StopServiceHeartbeat();
			ServiceHelper.StopService(OXP.b_, true);
			this.D(false, false, false);
		}

		/// <summary>
		/// Shuts the window down only once: em is set on entry, so any later call does nothing. The
		/// flags choose between restarting through OXP.Y and closing, and whether the service is
		/// started again on the way out.
		/// </summary>
		private void D(bool restart, bool startService, bool waitForService)
		{
			if (!this.em)
			{
				this.em = true;
				this.en = false;
				Log.Info(YWP.Y(21297), new object[]
				{
					YWP.Y(20394)
				});
				// ea is cancelled and disposed first, then cleared so it cannot be used again.
				if (this.ea != null)
				{
					this.ea.Cancel();
					this.ea.Dispose();
					this.ea = null;
				}
				// Each member is null-checked so that shutdown proceeds with whichever members
				// exist. The static eh, ej and ei are disposed here as well.
				try
				{
					if (this.gb != null)
					{
						this.gb.Stop();
					}
					if (this.im != null)
					{
						this.im.Stop();
					}
					if (this.fa != null)
					{
						this.fa.Stop();
					}
					if (this.ee != null)
					{
						this.ee.Dispose();
					}
					if (this.ef != null)
					{
						this.ef.Dispose();
					}
					if (this.gl != null)
					{
						this.gl.Stop();
					}
					if (this.ih != null)
					{
						this.ih.Stop();
					}
					if (BKP.eh != null)
					{
						BKP.eh.Dispose();
					}
					if (BKP.ej != null)
					{
						BKP.ej.Dispose();
					}
					if (BKP.ei != null)
					{
						BKP.ei.Dispose();
					}
					if (this.eg != null)
					{
						this.eg.Dispose();
					}
					if (this.dw != null)
					{
						this.dw.Dispose();
					}
					this.ec.Clear();
					this.Z();
					foreach (IView current in this.dz)
					{
						current.Dispose();
					}
				}
				finally
				{
					// Detaching in finally means that even if a dispose throws, the log, exception
					// and session-ending events no longer reach this form.
					Log.LogEvent -= this.Y;
					Application.ThreadException -= this.Y;
					AppDomain.CurrentDomain.UnhandledException -= this.Y;
					TaskScheduler.UnobservedTaskException -= this.Y;
					SystemEvents.SessionEnding -= this.Y;
				}
				// With restart set, OXP.Y is called and the service and exit steps below are
				// skipped.
				if (restart)
				{
					OXP.Y();
				}
				else
				{
					if (ServiceHelper.ServiceExists(OXP.b_))
					{
						this.I();
						if (File.Exists(PathHelper.TestModeFile))
						{
							File.Delete(PathHelper.TestModeFile);
						}
						try
						{
							ServiceHelper.StopServiceHeartbeat();
							// The service is started only when the caller asks for it and
							// RestartServiceOnExit is set. If StartService returns false, command
							// 200 is sent to the service instead.
							if (startService && Config.RestartServiceOnExit && !ServiceHelper.StartService(OXP.b_, waitForService))
							{
								ServiceHelper.SendServiceCommand(OXP.b_, 200);
							}
						}
						catch (Exception ex)
						{
							// A failure here is logged and passed to Y(ex, true), and the form
							// still goes on to close.
							Log.Warn(YWP.Y(21350));
							this.Y(ex, true);
						}
					}
					try
					{
						// el chooses between ending the whole application and closing only this
						// form. If either call throws, the process exits with code 0.
						if (this.el)
						{
							Application.Exit();
						}
						else
						{
							this.Close();
						}
					}
					catch (Exception ex2)
					{
						Log.Error(ex2, YWP.Y(21441));
						Environment.Exit(0);
					}
				}
			}
		}

		/// <summary>
		/// Indexes ez.Images by the DKP value. If ExternalException is thrown, it logs the error
		/// and returns null, so callers must handle null.
		/// </summary>
		private Image Y(DKP image)
		{
			try
			{
				return this.ez.Images[(int)image];
			}
			catch (ExternalException ex)
			{
				Log.Error(ex, YWP.Y(21518), new object[]
				{
					image.ToString()
				});
			}
			return null;
		}

		/// <summary>
		/// When inactive, gl is enabled and the eh icon is shown. When active, gl is enabled if
		/// blinking is configured; otherwise the ei icon is set directly.
		/// </summary>
		private void W(bool active)
		{
			try
			{
				if (!active)
				{
					this.gl.Enabled = true;
					this.ex.Icon = BKP.eh;
					return;
				}
				if (Config.BlinkTrayIcon)
				{
					this.gl.Enabled = true;
					return;
				}
				this.ex.Icon = BKP.ei;
			}
			catch (ExternalException ex)
			{
				Log.Warn(ex, YWP.Y(21595));
			}
		}

		/// <summary>
		/// Opens the settings dialog at selectedOption. fa is stopped and TopMost cleared while the
		/// dialog is open, and both are restored at the end.
		/// </summary>
		private void Y(string selectedOption)
		{
			this.Cursor = Cursors.WaitCursor;
			this.fa.Stop();
			this.TopMost = false;
			List<IOptionsView> list = new List<IOptionsView>();
			// Option views are gathered only when the external settings file exists. Plugins are
			// asked in Priority order, and a view whose PluginName is already listed is skipped,
			// so the higher-priority plugin's view is kept.
			if (File.Exists(this.ed.ExternalPluginSettingsFile))
			{
				string xmlSource = File.ReadAllText(this.ed.ExternalPluginSettingsFile);
				foreach (IMonitoringPluginUI monitoringPluginUI in from uiPlugin in this.dy
				orderby uiPlugin.Priority
				select uiPlugin)
				{
					try
					{
						IOptionsView optionsView = monitoringPluginUI.GetOptionsView(XmlSerializerHelper.SettingsFromXml(monitoringPluginUI.PluginName, xmlSource));
						if (optionsView != null && !list.Any(view => ((IPlugin)view).PluginName == ((IPlugin)optionsView).PluginName))
						{
							list.Add(optionsView);
						}
					}
					catch (DirectoryNotFoundException ex)
					{
						Log.Error(ex, YWP.Y(21658), new object[]
						{
							this.ed.ExternalPluginSettingsFile
						});
						// A DirectoryNotFoundException deletes both settings files and calls
						// CreateFiles, and the loop then continues with the next plugin.
						File.Delete(this.ed.ExternalPluginSettingsFile);
						File.Delete(this.ed.ExternalPluginSettingsFileFast);
						this.ed.CreateFiles();
					}
				}
			}
			using (SettingsDialog yXP = new SettingsDialog(list, selectedOption))
			{
				// The sets are captured before the dialog runs, so they can be compared with the
				// values Config holds afterwards.
				ISet<string> hashSet = Config.GlobalIncludePatterns;
				ISet<string> hashSet2 = Config.GlobalExcludePatterns;
				if (yXP.ShowDialog(this) == DialogResult.OK)
				{
					StringBuilder stringBuilder = new StringBuilder();
					foreach (IOptionsView nt in list)
					{
						// Each view's settings are appended as XML and also loaded into the open
						// IView that has the same PluginName.
						stringBuilder.AppendLine(XmlSerializerHelper.SettingsToXml(((IPlugin)nt).PluginName, nt.GetSettings()));
						IView view = this.dz.FirstOrDefault(v => ((IPlugin)v).PluginName == ((IPlugin)nt).PluginName);
						if (view != null)
						{
							view.LoadSettings(nt.GetSettings());
						}
					}
					// Waits up to 2000 ms for the lock on the fast file. On timeout only a warning
					// is logged, and the file is written anyway.
					if (!FileLockHelper.WaitForFileLock(this.ed.ExternalPluginSettingsFileFast, 2000))
					{
						Log.Warn(YWP.Y(21792), new object[]
						{
							this.ed.ExternalPluginSettingsFileFast
						});
					}
					File.WriteAllText(this.ed.ExternalPluginSettingsFileFast, stringBuilder.ToString());
					this.V();
					if (this.ee.HasMonitors)
					{
						// Four case-insensitive differences are computed: added includes, added
						// excludes, removed includes and removed excludes. For example, old
						// includes {*.txt, *.log} and new {*.TXT, *.csv} give added {*.csv} and
						// removed {*.log}.
						IEnumerable<string> enumerable = Config.GlobalIncludePatterns.Except(hashSet, StringComparer.OrdinalIgnoreCase);
						IEnumerable<string> enumerable2 = Config.GlobalExcludePatterns.Except(hashSet2, StringComparer.OrdinalIgnoreCase);
						IEnumerable<string> enumerable3 = hashSet.Except(Config.GlobalIncludePatterns, StringComparer.OrdinalIgnoreCase);
						IEnumerable<string> enumerable4 = hashSet2.Except(Config.GlobalExcludePatterns, StringComparer.OrdinalIgnoreCase);
						// The user is asked only when some difference exists, and the changes are
						// applied to every monitor only on Yes.
						if ((enumerable.Any<string>() || enumerable2.Any<string>() || enumerable3.Any<string>() || enumerable4.Any<string>()) && this.Y(EXP.MSG_GLOBAL_FILTERS, EXP.TITLE_GLOBAL_FILTERS, HostMessageType.QUESTION, true) == DialogResult.Yes)
						{
							// pb is cached in the static iv delegate on first use and applied to
							// each pattern before it is added or removed.
							if (BKP.iv == null)
							{
								BKP.iv = new Func<string, string>(BKP.pb);
							}
							Func<string, string> func2 = BKP.iv;
							foreach (FileSystemMonitor fileSystemMonitor in this.ee.Monitors)
							{
								// For each monitor, the removals run before the additions.
								foreach (string current in enumerable3)
								{
									fileSystemMonitor.IncludePatterns.Remove(func2(current));
								}
								foreach (string current2 in enumerable4)
								{
									fileSystemMonitor.ExcludePatterns.Remove(func2(current2));
								}
								foreach (string current3 in enumerable)
								{
									fileSystemMonitor.IncludePatterns.Add(func2(current3));
								}
								foreach (string current4 in enumerable2)
								{
									fileSystemMonitor.ExcludePatterns.Add(func2(current4));
								}
								// The grid row whose Tag equals the monitor's Id gets its include
								// and exclude cells rebuilt from the updated sets, and the first
								// match ends the search.
								foreach (TreeListRow treeListRow in this.gn.Rows)
								{
									if (fileSystemMonitor.Id.Equals(treeListRow.Tag))
									{
										treeListRow.Cells[this.gu.Name].Value = string.Join(YWP.Y(21992), fileSystemMonitor.IncludePatterns);
										treeListRow.Cells[this.gv.Name].Value = string.Join(YWP.Y(21992), fileSystemMonitor.ExcludePatterns);
										break;
									}
								}
							}
							// The monitors are saved and the grid refreshed once, after all
							// monitors have been updated.
							this.ee.Save();
							this.gn.Refresh();
						}
					}
					// Calls pa or stops the heartbeat depending on UseService, then brings the
					// shortcut in line with the new settings, allowing one retry.
					if (Config.UseService)
					{
						this.pa();
					}
					else
					{
						ServiceHelper.StopServiceHeartbeat();
					}
					BKP.C(true);
				}
			}
			// These restore steps run whether or not the dialog was accepted.
			this.Cursor = Cursors.Default;
			this.TopMost = Config.AlwaysOnTop;
			this.fa.Start();
		}
	}
}
