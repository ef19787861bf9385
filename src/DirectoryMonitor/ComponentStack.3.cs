/*
 * Provides the task continuations, event dispatch and small predicate holders that the monitoring
 * form uses around its file-system monitors and plug-in views. Background tasks start, pause or
 * resume monitors; their continuations log any fault with the monitor path and then use Invoke to
 * call ToggleCondition on the form's thread. Stored events are sorted by time and handed to every
 * view in cj along with the token cl. A single live event goes to each view in turn, with failures
 * logged and reported without ending the loop. Nested helper classes hold captured values, such as
 * a Guid, view, row or monitor, for use as LINQ predicates and task bodies.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CG.Controls.Grid;
using CG.Controls.Grid.Data;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using SyroNor.Core.Archiving;
using SyroNor.Core.Logging;
using SyroNor.Core.Monitoring;
using SyroNor.Core.Plugin;
using SyroNor.Core.Plugin.Contracts;
using SyroNor.Core.Plugin.Contracts.Views;
using SyroNor.Core.Plugin.Contracts.Views.Presenters;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Common.Communication;
using Exceptionless;
using NetSparkle;
using IWshRuntimeLibrary;
using SyroNor.Utility;
using File = System.IO.File;
using Task = System.Threading.Tasks.Task;
using Timer = System.Windows.Forms.Timer;

namespace DirectoryMonitor
{
  public sealed partial class ComponentStack : Form, IMonitoringPluginHost
  {
    #region ConnectSolution

    private void ConnectSolution()
    {
      // Calls the two-argument FindConfig overload with one looked-up value and a flag that is
      // true when two other looked-up values differ.
      this.FindConfig(ToolboxType.FindConfig(5524), ToolboxType.FindConfig(5528) != ToolboxType.FindConfig(4080));
    }

    #endregion

    #region EnableAddin

    /// <summary>
    /// Invoke is synchronous, so the caller waits until GenerateOptions has finished on the form's
    /// thread.
    /// </summary>
    private void EnableAddin()
    {
      // Invoke must be used to interact with the UI component on the creating thread.
      this.Invoke(this.GenerateOptions);
    }

    #endregion

    #region GenerateOptions

    private void GenerateOptions()
    {
      // Raises the same ToggleCondition refresh that the monitor start, pause and resume helpers
      // trigger after their tasks end.
      ToggleCondition(this, EventArgs.Empty);
    }

    #endregion

    #region FindConfig

    /// <summary>
    /// Continuation that does nothing for tasks that ran to completion or were cancelled; for
    /// faulted tasks it logs the flattened AggregateException with optionsCount as the message. Its
    /// signature matches BuilderHelper's Action&lt;Task, string&gt; field.
    /// </summary>
    private static void FindConfig(Task names, string optionsCount)
    {
      if (names.IsFaulted)
      {
        Log.Error(names.Exception.Flatten(), optionsCount, DeviceManager.FindConfig(ToolboxType.FindConfig(5532)));
      }
    }

    #endregion

    #region FindConfig

    /// <summary>
    /// The antecedent task's outcome is ignored, so the control host on cq starts whether or not
    /// that task faulted.
    /// </summary>
    private void FindConfig(Task names)
    {
      Log.Trace(GroupManager.FindConfig(25673));

      cq.StartControlHost();
    }

    #endregion

    #region ReplaceAddin

    private void ReplaceAddin()
    {
      Log.Trace(GroupManager.FindConfig(25770));

      // Uses the events already held by cp when it has any, and loads them only otherwise.
      var events = this.cp.HasEvents
        ? this.cp.Events
        : this.cp.Load();

      // Sorting ascending by EventTime gives views the oldest event first; ToList materializes the
      // order once so it is not re-evaluated for each view.
      var events2 = events.OrderBy(names => names.EventTime).ToList();

      foreach (var names in this.cj)
      {
        // Every view receives the same sorted list and the same cancellation token cl.
        names.RestoreEvents(events2, this.cl);
      }
    }

    #endregion

    #region FindConfig

    /// <summary>
    /// Key selector that returns an event's time for ordering.
    /// </summary>
    private static DateTime FindConfig(MonitoringEventArgs names)
    {
      return names.EventTime;
    }

    #endregion

    #region LoadPlugin

    private static void LoadPlugin(Task names)
    {
      if (names.IsFaulted)
      {
        // Logs only faulted tasks, attaching the flattened inner exceptions.
        Log.Error(names.Exception.Flatten(), GroupManager.FindConfig(25825), DeviceManager.FindConfig(ToolboxType.FindConfig(5536)));
      }
    }

    #endregion

    #region FindConfig

    /// <summary>
    /// Key selector that orders plug-in UIs by their Priority.
    /// </summary>
    private static int FindConfig(IMonitoringPluginUI names)
    {
      return names.Priority;
    }

    #endregion

    #region LoadPlugin

    private static int LoadPlugin(IMonitoringPluginUI names)
    {
      return names.Priority;
    }

    #endregion

    #region CopySolution

    private static int CopySolution(IMonitoringPluginUI names)
    {
      return names.Priority;
    }

    #endregion

    #region FindConfig

    /// <summary>
    /// Predicate that is true for the monitor whose Id equals the value returned by iz().
    /// </summary>
    private bool FindConfig(FileSystemMonitor names)
    {
      return names.Id.Equals(this.iz());
    }

    #endregion

    #region LoadPlugin

    private bool LoadPlugin(FileSystemMonitor names)
    {
      return names.Id.Equals(this.iz());
    }

    #endregion

    #region CopySolution

    private bool CopySolution(FileSystemMonitor names)
    {
      return names.Id.Equals(this.iz());
    }

    #endregion

    #region SplitProject

    private bool SplitProject(FileSystemMonitor names)
    {
      return names.Id.Equals(this.iz());
    }

    #endregion

    #region ReplaceSymbol

    private bool ReplaceSymbol(FileSystemMonitor names)
    {
      var factory = new AspectFactory { names = names };

      // FirstOrDefault yields null when no selected row's Tag matches the monitor's Id, which maps
      // to 1, and to 0 otherwise; that number is then compared with a looked-up value. For
      // example, with no matching row the left side is 1.
      return (ec.SelectedElements.OfType<TreeListRow>().FirstOrDefault(factory.FindConfig) == null ? 1 : 0) == ToolboxType.FindConfig(5540);
    }

    #endregion

    #region jb

    private void jb(FileSystemMonitor names)
    {
      // Starts the given monitor with this form as its host.
      var result = names.StartMonitoring(this);
    }

    #endregion

    #region jc

    private void jc(FileSystemMonitor names)
    {
      var result = names.StartMonitoring(this);
    }

    #endregion

    #region BuilderHelper

    /// <summary>
    /// Holds the error reporter in names, called first by every continuation with a context
    /// message, and the form in ip, whose state the continuations update.
    /// </summary>
    private sealed class BuilderHelper
    {
      public Action<Task, string> names;
      public ComponentStack        ip;

      #region FindConfig

      public void FindConfig(Task names)
      {
        this.names(names, GroupManager.FindConfig(36846));
      }

      #endregion

      #region LoadPlugin

      public void LoadPlugin(Task names)
      {
        this.names(names, GroupManager.FindConfig(36935));

        Log.Trace(GroupManager.FindConfig(37002));

        // Runs only after the fault check, so the refresh, the end of the busy indicator on ec and
        // the update of cv all happen even when the antecedent task failed.
        this.ip.ReplaceSymbol();
        this.ip.ec.StopBusyWait();
        this.ip.cv = ToolboxType.FindConfig(7040) != ToolboxType.FindConfig(4080);
      }

      #endregion

      #region CopySolution

      public void CopySolution(Task names)
      {
        this.names(names, GroupManager.FindConfig(37055));

        Log.Trace(GroupManager.FindConfig(37118));

        foreach (var monitor in this.ip.co.Monitors)
        {
          // Each monitor is started inside its own try block, so one monitor that throws does not
          // stop the rest from starting.
          try
          {
            var result = monitor.StartMonitoring(this.ip);
          }
          catch (Exception ex)
          {
            var args = DeviceManager.FindConfig(ToolboxType.FindConfig(7044));
            // The failing monitor's path and exception message are added to the log arguments so
            // the log entry identifies which monitor failed.
            args[ToolboxType.FindConfig(7048)] = monitor.PathToMonitor;
            args[ToolboxType.FindConfig(7052)] = ex.Message;

            Log.Error(ex, GroupManager.FindConfig(37175), args);
          }
        }
      }

      #endregion

      #region SplitProject

      public void SplitProject(Task names)
      {
        this.names(names, GroupManager.FindConfig(37250));

        Log.Trace(GroupManager.FindConfig(37303));

        // Trims cp's spare capacity after the antecedent task has been reported.
        this.ip.cp.TrimExcess();
      }

      #endregion
    }

    #endregion

    #region FormQueue

    /// <summary>
    /// Delivers the single event iq to each view of the form names, in the order of cj.
    /// </summary>
    private sealed class FormQueue
    {
      public ComponentStack         names;
      public MonitoringEventArgs iq;

      #region FindConfig

      public void FindConfig()
      {
        foreach (var view in this.names.cj)
        {
          // Checked before each view, so once cl is cancelled the remaining views are skipped;
          // views that already handled the event are not rolled back.
          if (this.names.cl.IsCancellationRequested) break;

          try
          {
            view.HandleEvent(this.iq);

            // Pumps pending window messages between views so the form keeps responding; other UI
            // handlers can therefore run in the middle of this loop.
            Application.DoEvents();
          }
          catch (Exception ex)
          {
            var args = DeviceManager.FindConfig(ToolboxType.FindConfig(7056));
            args[ToolboxType.FindConfig(7060)] = ((IPlugin)view).PluginName;
            args[ToolboxType.FindConfig(7064)] = this.iq.EventType.GetDescription();
            args[ToolboxType.FindConfig(7068)] = this.iq.FullPath;

            Log.Error(ex, GroupManager.FindConfig(37358), args);

            // After logging, the failure goes to the form's plug-in error handler and the loop
            // continues with the next view.
            this.names.FindConfig((object)view, new PluginErrorEventArgs(ex));
          }
        }
      }

      #endregion
    }

    #endregion

    #region QueueHelper

    private sealed class QueueHelper
    {
      public IOptionsView names;

      #region FindConfig

      public bool FindConfig(IOptionsView names)
      {
        // Matches by reference identity, not by Equals, so only the exact captured instance
        // matches.
        return ReferenceEquals(names, this.names);
      }

      #endregion
    }

    #endregion

    #region WindowDesigner

    private sealed class WindowDesigner
    {
      public IOptionsView names;

      #region FindConfig

      public bool FindConfig(IView names)
      {
        // Matches views by plug-in name through PartitionLayout; both casts to IPlugin throw
        // InvalidCastException for a view that does not implement it.
        return PartitionLayout.FindConfig(((IPlugin)names).PluginName, ((IPlugin)this.names).PluginName);
      }

      #endregion
    }

    #endregion

    #region QueueSettings

    private sealed class QueueSettings
    {
      public Guid names;

      #region FindConfig

      /// <summary>
      /// Predicate holder that matches monitors whose Id equals the captured Guid.
      /// </summary>
      public bool FindConfig(FileSystemMonitor names)
      {
        return names.Id.Equals(this.names);
      }

      #endregion

      #region LoadPlugin

      public bool LoadPlugin(FileSystemMonitor names)
      {
        return names.Id.Equals(this.names);
      }

      #endregion
    }

    #endregion

    #region AssistantHelper

    private sealed class AssistantHelper
    {
      public QueueSettings         names;
      public IMonitoringPluginUI ir;

      #region FindConfig

      public bool FindConfig(IMonitoringPlugin names)
      {
        // Matches plug-ins whose name agrees with the captured UI ir's plug-in name.
        return PartitionLayout.FindConfig(((IPlugin)names).PluginName, ((IPlugin)this.ir).PluginName);
      }

      #endregion
    }

    #endregion

    #region PcitureHelper

    /// <summary>
    /// FindConfig() serves as a task body that starts monitor it with the form as host;
    /// FindConfig(Task&lt;bool&gt;) is its continuation.
    /// </summary>
    private sealed class PcitureHelper
    {
      public ComponentStack        names;
      public FileSystemMonitor it;

      #region FindConfig

      public void FindConfig(Task<bool> names)
      {
        if (names.IsFaulted)
        {
          var names2 = names.Exception.Flatten();

          var args = DeviceManager.FindConfig(ToolboxType.FindConfig(7072));
          args[ToolboxType.FindConfig(7076)] = it.PathToMonitor;

          Log.Error(names2, GroupManager.FindConfig(37479), args);
        }

        // Invoke runs js on the form's thread, whatever thread the continuation runs on, and the
        // refresh happens for faulted and successful tasks alike.
        this.names.Invoke(js);
      }

      #endregion

      #region FindConfig

      public bool FindConfig()
      {
        return it.StartMonitoring(this.names);
      }

      #endregion

      #region js

      private void js()
      {
        this.names.ToggleCondition(this.names, EventArgs.Empty);
      }

      #endregion
    }

    #endregion

    #region MenuLayout

    private sealed class MenuLayout
    {
      public IView names;

      #region FindConfig

      public bool FindConfig(IView names)
      {
        return ReferenceEquals(names, this.names);
      }

      #endregion
    }

    #endregion

    #region DialogTable

    private sealed class DialogTable
    {
      public TreeListRow names;

      #region FindConfig

      public bool FindConfig(FileSystemMonitor names)
      {
        return names.Id.Equals(this.names.Tag);
      }

      #endregion
    }

    #endregion

    #region SelectionProvider

    /// <summary>
    /// Same pattern as PcitureHelper, but the task body pauses the captured monitor instead of
    /// starting it.
    /// </summary>
    private sealed class SelectionProvider
    {
      public FileSystemMonitor names;
      public ComponentStack         iu;

      #region FindConfig

      public void FindConfig(Task<bool> names)
      {
        if (names.IsFaulted)
        {
          var names2 = names.Exception.Flatten();

          var args = DeviceManager.FindConfig(ToolboxType.FindConfig(7080));
          args[ToolboxType.FindConfig(7084)] = this.names.PathToMonitor;

          Log.Error(names2, GroupManager.FindConfig(37570), args);
        }

        this.iu.Invoke(jt);
      }

      #endregion

      #region FindConfig

      public bool FindConfig()
      {
        return this.names.PauseMonitoring();
      }

      #endregion

      #region jt

      private void jt()
      {
        this.iu.ToggleCondition(this.iu, EventArgs.Empty);
      }

      #endregion
    }

    #endregion

    #region ToolboxService

    /// <summary>
    /// Same pattern again, with the task body resuming the captured monitor and passing iv as the
    /// host.
    /// </summary>
    private sealed class ToolboxService
    {
      public FileSystemMonitor names;
      public ComponentStack         iv;

      #region FindConfig

      public void FindConfig(Task<bool> names)
      {
        if (names.IsFaulted)
        {
          var names2 = names.Exception.Flatten();

          var args = DeviceManager.FindConfig(ToolboxType.FindConfig(7088));
          args[ToolboxType.FindConfig(7092)] = this.names.PathToMonitor;

          Log.Error(names2, GroupManager.FindConfig(37659), args);
        }

        this.iv.Invoke(ju);
      }

      #endregion

      #region FindConfig

      public bool FindConfig()
      {
        return this.names.ResumeMonitoring(this.iv);
      }

      #endregion

      #region ju

      private void ju()
      {
        this.iv.ToggleCondition(this.iv, EventArgs.Empty);
      }

      #endregion
    }

    #endregion

    #region AspectFactory

    private sealed class AspectFactory
    {
      public FileSystemMonitor names;

      #region FindConfig

      public bool FindConfig(TreeListRow names)
      {
        // Row predicate: true when the row's Tag equals the captured monitor's Id.
        return this.names.Id.Equals(names.Tag);
      }

      #endregion
    }

    #endregion

    #region SymbolTree
    
    /// <summary>
    /// Holds a cached dynamic call site whose delegate takes an object and returns IWshShortcut;
    /// because the field is static, one site is shared by every caller.
    /// </summary>
    private static class SymbolTree
    {
      // ReSharper disable InconsistentNaming
      public static CallSite<Func<CallSite, object, IWshShortcut>> names;
    }

    #endregion
  }
}
