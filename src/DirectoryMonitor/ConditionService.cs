using System.ComponentModel.Composition.Primitives;

namespace DirectoryMonitor
{
    internal sealed class ConditionService
    {
        internal static ComposablePartCatalog timerInitialized;
    }
}
