/*
 * Defines four display modes numbered 0 to 3, with Default as the zero value.
 */
namespace SyroNor.DirectoryMonitor.UI
{
	internal enum DisplayMode
	{
		Default = 0,
		Compact = 1,
		Detailed = 2,
		Hidden = 3
	}
}
