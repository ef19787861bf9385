/*
 * Defines seven monitor statuses numbered 0 to 6, with Online as the zero value.
 */
namespace SyroNor.DirectoryMonitor.UI
{
	internal enum MonitorStatus
	{
		Online = 0,
		Offline = 1,
		Warning = 2,
		Unknown = 3,
		Pause = 4,
		Disabled = 5,
		Error = 6
	}
}
