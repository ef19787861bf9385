namespace A
{
    using System.Windows.Forms;
    using SyroNor.Core.Plugin.Contracts;

    public sealed partial class ETI : Form, IMonitoringPluginHost
    {
    }
}
