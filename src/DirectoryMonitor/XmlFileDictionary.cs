using IWshRuntimeLibrary;

namespace DirectoryMonitor
{
    internal sealed class XmlFileDictionary
    {
        internal static WshShell GenerateCondition(object timerInitialized)
        {
            return (WshShell)timerInitialized;
        }
    }
}
