/*
 * Holds one shared static ComposablePartCatalog reference, which is null until assigned.
 */
using System.ComponentModel.Composition.Primitives;

namespace DirectoryMonitor
{
    internal sealed class OptionsToken
    {
        internal static ComposablePartCatalog fontList;
    }
}
