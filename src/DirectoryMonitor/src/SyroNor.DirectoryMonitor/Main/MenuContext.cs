/*
 * Glue for the monitoring form: it logs faulted tasks, starts the control host, replays stored
 * monitoring events into each plugin view and starts file system monitors with this form as their
 * host. It also matches monitors either by the Id that jd() returns or by the grid's current
 * selection, and has key selectors for sorting events and plugin UIs.
 */
namespace DirectoryMonitor {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using SyroNor.Core.Logging;
	using SyroNor.Core.Plugin;
	using SyroNor.Core.Plugin.Contracts;
	using SyroNor.Core.Plugin.Contracts.Views;
	using SyroNor.Core.Monitoring;
	using SyroNor.DirectoryMonitor.Common;
	using System.Threading.Tasks;
	using System.Collections.Concurrent;
	using SyroNor.DirectoryMonitor.Common.Communication;
	using System.Diagnostics;
	using System.ServiceProcess;
	using System.Runtime.ExceptionServices;
	using CG.Controls.Grid;
	using CG.Controls.Grid.Data;
	using SyroNor.DirectoryMonitor.UI;

	public sealed partial class MenuContext : Form, IMonitoringPluginHost {
		private void DisableTemplate() {
			this.DeployForm(CommandInfo.DeployForm(5768), CommandInfo.DeployForm(5772) != 0);
		}

		private void EnableMethod() {
			// Invoke runs UpdateActivator on the form's UI thread and blocks the caller until it
			// finishes.
			this.Invoke(UpdateActivator);
		}

		private void SplitNetwork() {
			DetachDeployment();
		}

		private void UpdateActivator() {
			CopyProject(this, EventArgs.Empty);
		}

		private static void DeployForm(Task task, string messageText) {
			// Only faulted tasks are logged; Flatten merges nested aggregate exceptions into one
			// list.
			if (task.IsFaulted) {
				Log.Error(task.Exception.Flatten(), messageText, ViewStack.DeployForm(CommandInfo.DeployForm(5776)));
			}
		}

		private void DeployForm(Task t) {
			Log.Trace(SelectionStream.DeployForm(22871));
			this.cq.StartControlHost();
		}

		private void EditMethod() {
			Log.Trace(SelectionStream.DeployForm(22968));
			// Cached events are used when present; otherwise they are loaded.
			IEnumerable<MonitoringEventArgs> events = this.cp.HasEvents ? this.cp.Events : this.cp.Load();
			// The list is built once, so every view gets the same ordered events; OrderBy is
			// stable, so events with equal times keep their loaded order.
			List<MonitoringEventArgs> sortedEvents = events.OrderBy(mea => mea.EventTime).ToList();
			foreach(IView plugView in this.cj) {
				plugView.RestoreEvents(sortedEvents, this.cl);
			}
		}

		/// <summary>
		/// These key selectors return the event time or the plugin priority for sorting.
		/// </summary>
		private static DateTime DeployForm(MonitoringEventArgs mea) {
			return mea.EventTime;
		}

		private static int DeployForm(IMonitoringPluginUI pi) {
			return pi.Priority;
		}

		private static int ReduceOutline(IMonitoringPluginUI pi) {
			return pi.Priority;
		}

		private static int ExtractTemplate(IMonitoringPluginUI pi) {
			return pi.Priority;
		}

		private bool DeployForm(FileSystemMonitor currentMonitor) {
			// jd() is called again on each test.
			return currentMonitor.Id.Equals(this.jd());
		}

		private bool ReduceOutline(FileSystemMonitor currentMonitor) {
			return currentMonitor.Id.Equals(this.jd());
		}

		private bool ExtractTemplate(FileSystemMonitor currentMonitor) {
			return currentMonitor.Id.Equals(this.jd());
		}

		private bool ToggleToolbar(FileSystemMonitor currentMonitor) {
			return currentMonitor.Id.Equals(this.jd());
		}

		private bool GenerateDevice(FileSystemMonitor currentMonitor) {
			return currentMonitor.Id.Equals(this.jd());
		}

		private bool DetachDeployment(FileSystemMonitor currentMonitor) {
			// Selected elements that are not TreeListRow are skipped, and the result is true when
			// any row's Tag equals the monitor Id.
			return this.ec.SelectedElements
				.OfType<TreeListRow>()
				.FirstOrDefault(fsr => currentMonitor.Id.Equals(fsr.Tag)) != null;
		}

		private void StartMonitor(FileSystemMonitor monitor) {
			// The form is passed to the monitor as its host, and the returned flag is not used.
			bool started = monitor.StartMonitoring(this);
		}

		private void StartEachMonitor(FileSystemMonitor monitor) {
			bool started = monitor.StartMonitoring(this);
		}
	}
}
