/*
 * Returns the runtime type handle of the PropertiesDialog form, which is aliased here as
 * StubSettings.
 */
using System;
using StubSettings = SyroNor.DirectoryMonitor.UI.Forms.PropertiesDialog;

namespace DirectoryMonitor
{
    internal sealed class IconConverter
    {
        internal static RuntimeTypeHandle DeployForm()
        {
            return typeof(StubSettings).TypeHandle;
        }
    }
}
