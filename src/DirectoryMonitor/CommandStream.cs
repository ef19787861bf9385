/*
 * Holds one shared static callback that takes a Task<bool>, null until assigned.
 */
using System;
using System.Threading.Tasks;

namespace DirectoryMonitor
{
    internal sealed class CommandStream
    {
        internal static Action<Task<bool>> fontList;
    }
}
