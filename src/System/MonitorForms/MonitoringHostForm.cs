/*
 * Handles menu clicks and the host's error reporting: a pretty-print command that rewrites an XML
 * info file, plus handlers whose signatures match the thread, application-domain and unobserved
 * task exception events. HandleException sorts an exception by a chain of type checks; the first
 * match logs through DMLogger and usually shows a warning through ShowMessage2. The three event
 * handlers build their text from the Throttler template and the exception's friendly info, then
 * hand it to ReportException. The shared isPaused field makes the thread and domain handlers log
 * and return instead of reporting.
 */
namespace MonitorForms
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using System.ServiceProcess;
	using System.ServiceModel;
	using System.Threading.Tasks;
	using System.Globalization;
	using SyroNor.Utility;
	using SyroNor.Utility.Reflection;
	using SyroNor.Utility.Windows;
	using SyroNor.DirectoryMonitor;
	using SyroNor.DirectoryMonitor.ViewModel;
	using SyroNor.DirectoryMonitor.Model;
	using SyroNor.DirectoryMonitor.Model.Configuration;
	using SyroNor.DirectoryMonitor.Common;
	using SyroNor.DirectoryMonitor.Service;
	using SyroNor.Core.Monitoring;
	using SyroNor.Core.Monitoring.Servicing;
	using SyroNor.Core.Monitoring.Configuration;
	using SyroNor.Core.Logging;
	using SyroNor.Core.Plugin;
	using SyroNor.Core.Plugin.Contracts;
	using SyroNor.Core.Plugin.Configuration.Collections;

	public sealed partial class MonitoringHostForm : Form, IMonitoringPluginHost
	{
		#region *** Methods ***
		/// <summary>
		/// Does nothing when the info file is missing; XDocument.Parse throws on malformed XML, and
		/// that exception leaves this handler unhandled.
		/// </summary>
		private void OnPrettyPrintClick(object sender, EventArgs e) {
			if (File.Exists("DirectoryMonitor.info")) {
				XDocument xDocument = XDocument.Parse(File.ReadAllText("DirectoryMonitor.info"));
				// The log item's checked state picks the direction of one string swap on the
				// indented XML before writing back, so the two branches undo each other's
				// replacement.
				if (this.logMenuItem.Checked) {
					File.WriteAllText("DirectoryMonitor.info", xDocument.ToString(SaveOptions.None).Replace(StringTable.GetString(37379), StringTable.GetString(37410), StringComparison.CurrentCulture));
				} else {
					File.WriteAllText("DirectoryMonitor.info", xDocument.ToString(SaveOptions.None).Replace(StringTable.GetString(37410), StringTable.GetString(37379), StringComparison.CurrentCulture));
				}
			}
		}

		/// <summary>
		/// Reports the values of the three holders with the information icon and false as the final
		/// flag.
		/// </summary>
		private void OnInfoClick(object sender, EventArgs e) {
			ReportException(InstanceSlot83.Get(), TabHolder.Get(), ListHolder.Get(), MessageBoxIcon.Information, false);
		}

		/// <summary>
		/// Empty on purpose: a click on the item it serves runs no code.
		/// </summary>
		private void OnNoOpClick(object sender, EventArgs e) {
		}

		/// <summary>
		/// Only the first matching type check runs, and skipShutdownPrompt is read only in the
		/// UnauthorizedAccessException branch; RevealWindow runs before any branch, so every path
		/// starts with it.
		/// </summary>
		private void HandleException(Exception exception, bool skipShutdownPrompt = false) {
			this.RevealWindow();

			// Service timeouts are tracked as an event and shown with the newline and message as
			// format arguments, but are not sent to DMLogger.
			if (ServiceTimeoutAsCast.AsServiceTimeoutException(exception) != null) {
				Framework.TrackEvent("DirectoryMonitorForm.ThreadException.ToFaultException");
				CultureInfo invariantCulture = CultureInfo.CurrentCulture;
				String displayText = LocaleCatalog.Get();
				object[] args = ObjectArrayFactory.CreateObjectArray(2);
				args[0] = Environment.NewLine;
				args[1] = exception.Message;
				DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
				return;
			}

			// An out-of-range argument is logged only, with no dialog.
			if (ArgumentOutOfRangeAsCast.AsArgumentOutOfRangeException(exception) != null) {
				DMLogger.ReportError(exception, "Error communicating with Directory Monitor service on the host machine. The service may be disabled at the moment or may be shutdown due to system maintenance, etc. Please restart the service and then restart the application.", string.Empty);
				return;
			}

			// An InvalidOperationException that wraps a Win32Exception shows the inner message;
			// any other InvalidOperationException fills the Sizer template with its own message.
			if (InvalidOperationAsCast.AsInvalidOperationException(exception) != null) {
				if (InnerExceptionAccessor.AsWin32Exception(exception.InnerException) != null) {
					DMLogger.ReportError(exception, "Error communicating with Directory Monitor service on the host machine. The service may be disabled at the moment or may be shutdown due to system maintenance, etc. Please restart the service and then restart the application.", string.Empty);
					CultureInfo invariantCulture = CultureInfo.CurrentCulture;
					String displayText = LocaleCatalog.Get();
					object[] args = ObjectArrayFactory.CreateObjectArray(2);
					args[0] = Environment.NewLine;
					args[1] = exception.InnerException.Message;
					DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
					return;
				} else {
					DMLogger.ReportError(exception, "Unable to connect to host. Please try again.", string.Empty);
					CultureInfo invariantCulture = CultureInfo.CurrentCulture;
					String displayText = Sizer.Get();
					object[] args = ObjectArrayFactory.CreateObjectArray(1);
					args[0] = exception.Message;
					DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
				}
			} else {
				// A Win32Exception at the top level with native code 1224 gets its own message,
				// then opens the options dialog with a table string and returns; other codes fall
				// through to the general service warning below.
				if (InnerExceptionAccessor.AsWin32Exception(exception) != null) {
					if (InnerExceptionAccessor.AsWin32Exception(exception).NativeErrorCode == 1224) {
						DMLogger.ReportError(exception, "The program can not continue as there are currently constant communication errors on the network and the entire local configuration will now be reset.", string.Empty);
						DialogResult resetResult = this.ShowMessage2(Notifier.Get(), MapperHolder.Get(), HostMessageType.Warning, true);
						this.ShowOptionsDialog(StringTable.GetString(36056));
						return;
					}

					DMLogger.ReportError(exception, "Error communicating with Directory Monitor service on the host machine. The service may be disabled at the moment or may be shutdown due to system maintenance, etc. Please restart the service and then restart the application.", string.Empty);
					CultureInfo invariantCulture = CultureInfo.CurrentCulture;
					String displayText = HotkeyBinder.Get();
					object[] args = ObjectArrayFactory.CreateObjectArray(2);
					args[1] = Parser.Get();
					DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
					return;
				}

				// With the prompt enabled, only an OK answer shuts the host down; any other answer
				// leaves the method with no further dialog. With the prompt skipped, the message
				// is shown in the same format as the timeout branch.
				if (UnauthorizedAccessAsCast.AsUnauthorizedAccessException(exception) != null) {
					DMLogger.ReportError(exception, "Unable to connect to host. Please try again.", string.Empty);

					if (skipShutdownPrompt == false) {
						if (this.ShowMessage2(Snapshotter.Get(), MapperHolder.Get(), HostMessageType.Warning, true) == DialogResult.OK) {
							this.ShutdownHost(false, true, false);
							return;
						}
					} else {
						CultureInfo invariantCulture = CultureInfo.CurrentCulture;
						String displayText = LocaleCatalog.Get();
						object[] args = ObjectArrayFactory.CreateObjectArray(2);
						args[0] = Environment.NewLine;
						args[1] = exception.Message;
						DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
						return;
					}
				} else {
					// Any exception not matched above is logged and shown through the Sizer
					// template with its message as the sole argument.
					DMLogger.ReportError(exception, "Unable to connect to host. Please try again.", string.Empty);
					CultureInfo invariantCulture = CultureInfo.CurrentCulture;
					String displayText = Sizer.Get();
					object[] args = ObjectArrayFactory.CreateObjectArray(1);
					args[0] = exception.Message;
					DialogResult dialogResult = this.ShowMessage2(string.Format(invariantCulture, displayText, args), MapperHolder.Get(), HostMessageType.Warning, true);
				}
			}
		}

		/// <summary>
		/// While paused, the exception is only logged and the method returns.
		/// </summary>
		private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			if (this.isPaused) {	
				DMLogger.ReportError(e.Exception, "An unhandled exception occured. The exception was ignored so that it could be force.", string.Empty);
				return;
			}

			Exception exception = e.Exception;
			string title = GestureHolder.Get();
			CultureInfo invariantCulture = CultureInfo.CurrentCulture;
			string displayText = Throttler.Get();
			// The array has room for three arguments, and slot 0 holds the friendly info of the
			// exception.
			object[] args = ObjectArrayFactory.CreateObjectArray(3);
			args[0] = e.Exception.ToFriendlyInfo();
			args[1] = Environment.NewLine;
			this.ReportException(exception, title, String.Format(invariantCulture, displayText, args), MessageBoxIcon.Error, false);

			// ReportException has already run by this point; Environment.FailFast then ends the
			// process at once, skipping finally blocks and finalizers.
			if (OutOfMemoryAsCast.AsOutOfMemoryException(e.Exception) != null) {
				Environment.FailFast(e.Exception.Message, e.Exception);
			}
		}

		/// <summary>
		/// ExceptionObject is typed as object, so each check casts it. While paused, an
		/// ObjectDisposedException is logged with its own message and any other object is logged
		/// generically.
		/// </summary>
		private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
			if (this.isPaused) {
				if (ObjectDisposedExceptionAsCast.AsObjectDisposedException(e.ExceptionObject) != null) {
					DMLogger.ReportError(ObjectDisposedExceptionAsCast.AsObjectDisposedException(e.ExceptionObject), "Communication exception that occured with Directory Monitor service. The exception was ignored so that a debugger could be attached.", string.Empty);
					return;
				}
				DMLogger.ReportError(ExceptionAsCast.AsException(e.ExceptionObject), "An unhandled exception occured. The exception was ignored so that a debugger could be attached.", string.Empty);
				return;
			}

			// A non-terminating ArgumentException is only logged; a terminating one goes on to the
			// full report below.
			if (ArgumentExceptionCast.AsArgumentException(e.ExceptionObject) != null) {
				if (!e.IsTerminating) {
					Exception casted = ExceptionCaster.CastToException(e.ExceptionObject);
					DMLogger.ReportError(casted, "A non-terminating unhandled exception occured. The exception was ignored so that a debugger could be attached.", string.Empty);
					return;
				}
			}

			Exception exception = ExceptionCaster.CastToException(e.ExceptionObject);
			string title = InstanceSlot49.Get();
			CultureInfo invariantCulture = CultureInfo.CurrentCulture;
			string displayText = Throttler.Get();
			object[] args = ObjectArrayFactory.CreateObjectArray(3);
			args[0] = ExceptionCaster.CastToException(e.ExceptionObject).ToFriendlyInfo();
			args[1] = Environment.NewLine;
			// e.IsTerminating is passed on, so ReportException learns whether the runtime is
			// ending the process.
			this.ReportException(exception, title, String.Format(invariantCulture, displayText, args), MessageBoxIcon.Error, e.IsTerminating);
		}

		/// <summary>
		/// Unlike the other two handlers, this one does not check isPaused and reports every
		/// unobserved task exception.
		/// </summary>
		private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e) {
			Exception exception = e.Exception;
			string title = EnvelopeSealer.Get();
			CultureInfo invariantCulture = CultureInfo.CurrentCulture;
			string displayText = Throttler.Get();
			object[] args = ObjectArrayFactory.CreateObjectArray(3);
		    args[0] = e.Exception.ToFriendlyInfo();
			args[1] = Environment.NewLine;
			this.ReportException(exception, title, String.Format(invariantCulture, displayText, args), MessageBoxIcon.Error, false);
			// Marking the exception observed stops the task scheduler's unobserved-exception
			// policy from treating it as unhandled, which on runtimes with that policy enabled
			// would end the process.
			e.SetObserved();
		}
		#endregion

	} // Class: MonitoringHostForm
} // Namespace: MonitorForms
