// Stand-in for SyroNor.Core.Plugin.Contracts, the maker's plug-in contracts, which can't be had here.
// Written from their callers: what the host (the main form) and its plug-ins offer each other.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SyroNor.Core.Plugin.Contracts.Views;

namespace SyroNor.Core.Plugin.Contracts
{
    public class PluginErrorEventArgs : EventArgs
    {
        public PluginErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    public interface IPlugin
    {
        string PluginName { get; }
    }

    public interface IMonitoringPlugin : IPlugin
    {
        string PluginFile { get; }

        IDictionary<string, object> GetSettings();
    }

    public interface IMonitoringPluginHost
    {
        void HandleMonitoringEvent(object sender, MonitoringEventArgs e);

        void HandlePluginError(object sender, PluginErrorEventArgs e);

        DialogResult ShowMessage(bool modal, string message, string title, HostMessageType type);

        void ClearEvents();

        void ShowUnlockDialog(short amount, string pluginName);

        void ShowUnlockDialog(short amount, string pluginName, Uri buyNowUrl);

        string ShowMacroEditor(string command, bool requiresQuotesForSpaces, IEnumerable<string> disabledMacros);
    }

    public interface IMonitoringPluginUI : IPlugin
    {
        string PluginFile { get; }

        /// <summary>The order of the plug-in in lists; the parts of the host read it under these three names.</summary>
        int Priority { get; }

        int Ordinal { get; }

        int UIListOrder { get; }

        bool Initialize(IMonitoringPluginHost host);

        IView GetView(IDictionary<string, object> settings);

        IOptionsView GetOptionsView(IDictionary<string, object> settings);

        ISettingsView GetSettingsView(IDictionary<string, object> settings, string directoryPath);
    }
}

namespace SyroNor.Core.Plugin.Contracts.Views
{
    public interface IView : IPlugin
    {
        string PluginFile { get; }

        void LoadSettings(IDictionary<string, object> settings);

        bool Enabled { get; set; }

        bool Active { set; }

        UserControl GetUserControl();

        ToolStripDropDown GetMenu();

        void HandleEvent(MonitoringEventArgs e, CancellationToken token);

        void RestoreEvents(List<MonitoringEventArgs> events, CancellationToken token);
    }

    public interface IOptionsView : IPlugin
    {
        string Id { get; }

        string OptionsViewIdentifier { get; }

        UserControl GetUserControl();

        IDictionary<string, object> GetSettings();
    }

    public interface ISettingsView : IPlugin
    {
        UserControl GetUserControl();

        IDictionary<string, object> GetSettings();
    }
}

namespace SyroNor.Core.Plugin.Contracts.Views.Models
{
}

namespace SyroNor.Core.Plugin.Views
{
}
