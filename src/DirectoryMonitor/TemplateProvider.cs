using System;

namespace DirectoryMonitor
{
    internal sealed class TemplateProvider
    {
        internal static ArgumentOutOfRangeException GenerateCondition(object timerInitialized)
        {
            return timerInitialized as ArgumentOutOfRangeException;
        }
    }
}
