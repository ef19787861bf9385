/*
 * Holds one shared static callback that takes a Task, null until assigned.
 */
using System;
using System.Threading.Tasks;

namespace DirectoryMonitor
{
    internal sealed class TextFileTable
    {
        internal static Action<Task> fontList;
    }
}
