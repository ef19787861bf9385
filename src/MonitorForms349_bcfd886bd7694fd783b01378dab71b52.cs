/*
 * Returns the runtime type handle for ObjectDisposedException, usable in type comparisons without
 * an instance.
 */
namespace MonitorForms
{
    using System;

    internal sealed class ObjectDisposedTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => 
            typeof(ObjectDisposedException).TypeHandle;
    }
}
