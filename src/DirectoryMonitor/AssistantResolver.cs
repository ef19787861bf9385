using PageLayout = A.NativeEntry;

namespace DirectoryMonitor
{
    internal sealed class AssistantResolver
    {
        internal static PageLayout FindConfig(object names) { return (PageLayout)names; }
    }
}
