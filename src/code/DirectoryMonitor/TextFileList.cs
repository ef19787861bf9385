/*
 * Holds the callbacks and match tests behind a form that hosts file-system monitors and plugin
 * views. Small holder classes keep the form together with a monitor, a view, an event or a menu
 * item, so their methods can run later as task continuations or event handlers. Work methods
 * start, stop, pause or resume one monitor and return its bool result. The matching continuation
 * logs a fault with the monitor's path, then calls SelectWindow through Extensions.Invoke on the
 * form. Events go to a lock-guarded queue or to each view in turn, and each step stops once
 * cancellation is requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using SyroNor.Core.Monitoring;
using CG.Controls.Grid.Data;

namespace DirectoryMonitor
{
	public sealed partial class TextFileList : Form, IMonitoringPluginHost
	{
		private void InsertTemplate()
		{
			// Both arguments come from DriveManager.GenerateCondition lookups; the second becomes
			// a bool by comparing the looked-up int with zero, so any nonzero value means true.
			this.GenerateCondition(DriveManager.GenerateCondition(5908), DriveManager.GenerateCondition(5912) != 0);
		}

		private void CloneImage()
		{
			// Sends ProcessMemory through Extensions.Invoke on this form instead of calling it
			// directly, the same route the task continuations below take before refreshing.
			SyroNor.Core.Plugin.Extensions.Invoke(this, new Action(this.ProcessMemory));
		}

		private void QuoteProject()
		{
			this.FreeCondition();
		}

		private void ProcessMemory()
		{
			// Reuses the SelectWindow handler as a refresh routine, with the form as sender and
			// empty event args.
			this.SelectWindow(this, EventArgs.Empty);
		}

		/// <summary>
		/// A faulted task's exceptions are flattened into one AggregateException before logging; a
		/// task that completed or was canceled logs nothing.
		/// </summary>
		private static void GenerateCondition(Task task, string message)
		{
			if (task.IsFaulted)
			{
				Log.Error(task.Exception.Flatten(), message, Client.GenerateCondition(DriveManager.GenerateCondition(5916)));
			}
		}

		/// <summary>
		/// The task argument is not read: this logs a trace and then calls cu.StartControlHost.
		/// </summary>
		private void GenerateCondition(Task task)
		{
			Log.Trace(AspectOptions.GenerateCondition(23114));
			this.cu.StartControlHost();
		}

		private void AttachBitmap()
		{
			Log.Trace(AspectOptions.GenerateCondition(23211));
			// Takes ct.Events when ct reports HasEvents and otherwise the result of ct.Load();
			// both paths feed the same sort.
			IEnumerable<MonitoringEventArgs> events = (!this.ct.HasEvents ? this.ct.Load() : this.ct.Events);
			// Sorted by EventTime ascending into one list; LINQ's orderby is stable, so events
			// with equal times keep their source order.
			List<MonitoringEventArgs> list = (from evt in events
				orderby evt.EventTime
				select evt).ToList();
			// Every view in cn receives the same list instance and cp.
			foreach (IView icol in this.cn)
			{
				icol.RestoreEvents(list, this.cp);
			}
		}

		/// <summary>
		/// Returns Priority for use as a key; DetachAddin and EnableStream below return the same
		/// value.
		/// </summary>
		private static int GenerateCondition(IMonitoringPluginUI plugin)
		{
			return plugin.Priority;
		}

		private static string GenerateCondition(string path)
		{
			// A non-empty path that neither starts with the looked-up prefix (under a looked-up
			// StringComparison) nor contains the directory separator is joined with that prefix
			// and separator. For example, on Windows a bare "log.txt" has no '\' and takes this
			// branch unless it starts with the prefix, while "dir\log.txt" skips it.
			if (!string.IsNullOrEmpty(path) && !path.StartsWith(AspectOptions.GenerateCondition(11084), (StringComparison)DriveManager.GenerateCondition(5920)) && !path.Contains(Path.DirectorySeparatorChar))
			{
				return StubCollection.GenerateCondition(AspectOptions.GenerateCondition(11084), Path.DirectorySeparatorChar, path);
			}
			// Null becomes an empty string, and any other path that fails a test comes back
			// unchanged.
			return path ?? string.Empty;
		}

		private static int DetachAddin(IMonitoringPluginUI plugin)
		{
			return plugin.Priority;
		}

		private static int EnableStream(IMonitoringPluginUI plugin)
		{
			return plugin.Priority;
		}

		private bool GenerateCondition(FileSystemMonitor monitor)
		{
			// Matches a monitor whose Id equals jh()'s result, with jh called anew for each
			// monitor tested; the four methods below make the same test.
			return monitor.Id.Equals(this.jh());
		}

		private bool DetachAddin(FileSystemMonitor monitor)
		{
			return monitor.Id.Equals(this.jh());
		}

		private bool EnableStream(FileSystemMonitor monitor)
		{
			return monitor.Id.Equals(this.jh());
		}

		private bool CleanView(FileSystemMonitor monitor)
		{
			return monitor.Id.Equals(this.jh());
		}

		private bool IncreaseToolbar(FileSystemMonitor monitor)
		{
			return monitor.Id.Equals(this.jh());
		}

		private bool FreeCondition(FileSystemMonitor monitor)
		{
			// Yields 1 when no selected TreeListRow in eg has a Tag equal to monitor.Id, and 0
			// when one does, then compares that with a looked-up int. OfType skips selected
			// elements that are not rows.
			return (((IEnumerable)this.eg.SelectedElements).OfType<TreeListRow>().FirstOrDefault((TreeListRow row) => monitor.Id.Equals(row.Tag)) == null ? 1 : 0) == DriveManager.GenerateCondition(5924);
		}

		private void StartMonitor(FileSystemMonitor monitor)
		{
			// Passes the form as host and discards StartMonitoring's bool; StartNewMonitor does
			// the same.
			monitor.StartMonitoring(this);
		}

		private void StartNewMonitor(FileSystemMonitor monitor)
		{
			monitor.StartMonitoring(this);
		}

		/// <summary>
		/// Carries the form and a task logger so its methods can serve as continuations. Each logs
		/// a fault with its own message and then does its step even if the task faulted.
		/// </summary>
		private sealed class BookmarkOptions
		{
			public Action<Task, string> logTaskError;

			public TextFileList owner;

			public void GenerateCondition(Task task)
			{
				this.logTaskError(task, AspectOptions.GenerateCondition(36458));
			}

			public void DetachAddin(Task task)
			{
				this.logTaskError(task, AspectOptions.GenerateCondition(36547));
				Log.Trace(AspectOptions.GenerateCondition(36614));
				this.owner.IncreaseToolbar();
				this.owner.eg.StopBusyWait();
				// cz is set from a looked-up int, where nonzero means true.
				this.owner.cz = DriveManager.GenerateCondition(7464) != 0;
			}

			public void EnableStream(Task task)
			{
				this.logTaskError(task, AspectOptions.GenerateCondition(36667));
				Log.Trace(AspectOptions.GenerateCondition(36720));
				// Starts every monitor in cs.Monitors with the form as host. A failure is logged
				// with the monitor's path and the exception message, and the loop goes on, so the
				// remaining monitors are still started.
				foreach (FileSystemMonitor fileSystemMonitor in this.owner.cs.Monitors)
				{
					try
					{
						fileSystemMonitor.StartMonitoring(this.owner);
					}
					catch (Exception ex)
					{
						object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7468));
						args[DriveManager.GenerateCondition(7472)] = fileSystemMonitor.PathToMonitor;
						args[DriveManager.GenerateCondition(7476)] = ex.Message;
						Log.Error(ex, AspectOptions.GenerateCondition(36777), args);
					}
				}
			}

			public void CleanView(Task task)
			{
				this.logTaskError(task, AspectOptions.GenerateCondition(36852));
				Log.Trace(AspectOptions.GenerateCondition(36915));
				// Runs only after the logging and trace above.
				this.owner.ct.TrimExcess();
			}
		}

		/// <summary>
		/// Carries one event to the form: the continuation files it in the queue, and the
		/// parameterless method hands it to each view.
		/// </summary>
		private sealed class DeviceProvider
		{
			public TextFileList owner;

			public MonitoringEventArgs eventArgs;

			public void GenerateCondition(Task task)
			{
				if (task.IsFaulted)
				{
					Log.Error(task.Exception.Flatten(), AspectOptions.GenerateCondition(36970), Client.GenerateCondition(DriveManager.GenerateCondition(7480)));
					return;
				}
				// Adding, counting and clearing cq all happen under cq.SyncRoot. The cancellation
				// check inside the lock drops the event once cp reports cancellation.
				lock (this.owner.cq.SyncRoot)
				{
					if (this.owner.cp.IsCancellationRequested)
					{
						return;
					}
					// With the Config flag set, the event is queued, eb's Enabled is set from a
					// lookup and the new count is traced. Otherwise cq is emptied, and CleanView
					// runs when the window state equals a looked-up value or the form is hidden.
					if (SyroNor.DirectoryMonitor.UI.Config.GenerateCondition)
					{
						this.owner.cq.Add(this.eventArgs);
						this.owner.eb.Enabled = DriveManager.GenerateCondition(7488) != 0;
						object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7492));
						args[DriveManager.GenerateCondition(7496)] = this.owner.cq.Count;
						Log.Trace(AspectOptions.GenerateCondition(37043), args);
					}
					else
					{
						this.owner.cq.Clear();
						this.owner.eb.Enabled = DriveManager.GenerateCondition(7500) != 0;
						if ((int)this.owner.WindowState == DriveManager.GenerateCondition(7504) || !this.owner.Visible)
						{
							this.owner.CleanView(DriveManager.GenerateCondition(7508) != 0);
						}
					}
				}
			}

			public void GenerateCondition()
			{
				// The cancellation check runs between views, so a view already handling the event
				// finishes first.
				foreach (IView view in this.owner.cn)
				{
					if (this.owner.cp.IsCancellationRequested)
					{
						break;
					}
					try
					{
						// An exception from one view is logged with its plugin name, the event
						// type description and the path. It is then passed to the form's
						// GenerateCondition with the view as sender, and the next view still gets
						// the event.
						view.HandleEvent(this.eventArgs);
					}
					catch (Exception ex)
					{
						object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7512));
						args[DriveManager.GenerateCondition(7516)] = ((IPlugin)view).PluginName;
						args[DriveManager.GenerateCondition(7520)] = SyroNor.Core.Plugin.Extensions.GetDescription(this.eventArgs.EventType);
						args[DriveManager.GenerateCondition(7524)] = this.eventArgs.FullPath;
						Log.Error(ex, AspectOptions.GenerateCondition(37102), args);
						this.owner.GenerateCondition((object)view, new PluginErrorEventArgs(ex));
					}
				}
			}
		}

		private sealed class PathResolver
		{
			public IOptionsView optionsView;

			/// <summary>
			/// Matches by reference only, so a distinct options view with equal content does not
			/// match.
			/// </summary>
			public bool GenerateCondition(IOptionsView other)
			{
				return object.ReferenceEquals(other, this.optionsView);
			}
		}

		private sealed class PackageEventArgs
		{
			public IOptionsView optionsView;

			public bool GenerateCondition(IView view)
			{
				// Compares plugin names through DockingPaneSettings.GenerateCondition; both
				// objects are cast to IPlugin, so a non-plugin view throws InvalidCastException.
				return DockingPaneSettings.GenerateCondition(((IPlugin)view).PluginName, ((IPlugin)this.optionsView).PluginName);
			}
		}

		private sealed class NodeScope
		{
			public Guid monitorId;

			public bool GenerateCondition(FileSystemMonitor monitor)
			{
				// Both methods compare the monitor's Id with the stored monitorId.
				return monitor.Id.Equals(this.monitorId);
			}

			public bool DetachAddin(FileSystemMonitor monitor)
			{
				return monitor.Id.Equals(this.monitorId);
			}
		}

		private sealed class Control
		{
			public NodeScope monitorScope;

			public IMonitoringPluginUI plugin;

			public bool GenerateCondition(IMonitoringPlugin other)
			{
				// Tests a candidate plugin's name against the stored plugin's name, with the same
				// IPlugin casts as above.
				return DockingPaneSettings.GenerateCondition(((IPlugin)other).PluginName, ((IPlugin)this.plugin).PluginName);
			}
		}

		private sealed class BookmarkTree
		{
			public TextFileList owner;

			public FileSystemMonitor monitor;

			/// <summary>
			/// Continuation for a start: a fault is logged with the monitor's path.
			/// </summary>
			public void GenerateCondition(Task<bool> task)
			{
				if (task.IsFaulted)
				{
					AggregateException val = task.Exception.Flatten();
					object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7528));
					args[DriveManager.GenerateCondition(7532)] = this.monitor.PathToMonitor;
					Log.Error(val, AspectOptions.GenerateCondition(37223), args);
				}
				// The refresh runs whether or not the task faulted, so the form is redrawn after
				// every attempt.
				SyroNor.Core.Plugin.Extensions.Invoke(this.owner, new Action(this.RefreshOwner));
			}

			public bool GenerateCondition()
			{
				// Work step that returns StartMonitoring's result, with the form as host.
				return this.monitor.StartMonitoring(this.owner);
			}

			private void RefreshOwner()
			{
				this.owner.SelectWindow(this.owner, EventArgs.Empty);
			}
		}

		private sealed class DiskEditor
		{
			public IView view;

			public bool GenerateCondition(IView other)
			{
				// Reference match against the stored view.
				return object.ReferenceEquals(other, this.view);
			}
		}

		private sealed class QueueEditor
		{
			public IView view;
		}

		private sealed class DiskType
		{
			public TabPage tabPage;
		}

		private sealed class RegistryFactory
		{
			public DiskType tabScope;

			public QueueEditor viewScope;

			public ToolStripMenuItem menuItem;

			public TextFileList owner;

			/// <summary>
			/// CheckedChanged-style handler: the view's Enabled mirrors the menu item's Checked.
			/// </summary>
			public void GenerateCondition(object sender, EventArgs e)
			{
				this.viewScope.view.Enabled = this.menuItem.Checked;
				if (this.menuItem.Checked)
				{
					// When checked, the plugin name goes to Config.IncreaseToolbar and the tab
					// page is inserted into ed at a looked-up index; when cleared, the name goes
					// to Config.CleanView and the page is removed.
					SyroNor.DirectoryMonitor.UI.Config.IncreaseToolbar(((IPlugin)this.viewScope.view).PluginName);
					this.owner.ed.TabPages.Insert(DriveManager.GenerateCondition(7536), this.tabScope.tabPage);
				}
				else
				{
					SyroNor.DirectoryMonitor.UI.Config.CleanView(((IPlugin)this.viewScope.view).PluginName);
					this.owner.ed.TabPages.Remove(this.tabScope.tabPage);
				}
			}
		}

		private sealed class PackageInfo
		{
			public TreeListRow row;

			public bool GenerateCondition(FileSystemMonitor monitor)
			{
				// Finds the monitor a tree row stands for by calling Id's Equals with row.Tag.
				return monitor.Id.Equals(this.row.Tag);
			}
		}

		private sealed class StreamLayout
		{
			public FileSystemMonitor monitor;

			public TextFileList owner;

			public void GenerateCondition(Task<bool> task)
			{
				if (task.IsFaulted)
				{
					AggregateException val = task.Exception.Flatten();
					object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7540));
					args[DriveManager.GenerateCondition(7544)] = this.monitor.PathToMonitor;
					Log.Error(val, AspectOptions.GenerateCondition(37314), args);
				}
				else
				{
					// Only a stop that did not fault saves cs, so a faulted stop leaves the saved
					// monitor set untouched.
					this.owner.cs.Save();
				}
				SyroNor.Core.Plugin.Extensions.Invoke(this.owner, new Action(this.RefreshOwner));
			}

			public bool GenerateCondition()
			{
				// StopMonitoring's flag comes from a looked-up int, where nonzero means true.
				return this.monitor.StopMonitoring(DriveManager.GenerateCondition(7548) != 0);
			}

			private void RefreshOwner()
			{
				this.owner.SelectWindow(this.owner, EventArgs.Empty);
			}
		}

		private sealed class ContextAttribute
		{
			public FileSystemMonitor monitor;

			public TextFileList owner;

			/// <summary>
			/// Continuation for a pause, with the same log-then-refresh shape as the start case.
			/// </summary>
			public void GenerateCondition(Task<bool> task)
			{
				if (task.IsFaulted)
				{
					AggregateException val = task.Exception.Flatten();
					object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7552));
					args[DriveManager.GenerateCondition(7556)] = this.monitor.PathToMonitor;
					Log.Error(val, AspectOptions.GenerateCondition(37407), args);
				}
				SyroNor.Core.Plugin.Extensions.Invoke(this.owner, new Action(this.RefreshOwner));
			}

			public bool GenerateCondition()
			{
				// Unlike start and resume, pausing takes no host argument.
				return this.monitor.PauseMonitoring();
			}

			private void RefreshOwner()
			{
				this.owner.SelectWindow(this.owner, EventArgs.Empty);
			}
		}

		private sealed class PluginCollection
		{
			public FileSystemMonitor monitor;

			public TextFileList owner;

			/// <summary>
			/// Continuation for a resume: it logs a fault and always refreshes.
			/// </summary>
			public void GenerateCondition(Task<bool> task)
			{
				if (task.IsFaulted)
				{
					AggregateException val = task.Exception.Flatten();
					object[] args = Client.GenerateCondition(DriveManager.GenerateCondition(7560));
					args[DriveManager.GenerateCondition(7564)] = this.monitor.PathToMonitor;
					Log.Error(val, AspectOptions.GenerateCondition(37496), args);
				}
				SyroNor.Core.Plugin.Extensions.Invoke(this.owner, new Action(this.RefreshOwner));
			}

			public bool GenerateCondition()
			{
				// ResumeMonitoring receives the form as host, as StartMonitoring does.
				return this.monitor.ResumeMonitoring(this.owner);
			}

			private void RefreshOwner()
			{
				this.owner.SelectWindow(this.owner, EventArgs.Empty);
			}
		}
	}
}
