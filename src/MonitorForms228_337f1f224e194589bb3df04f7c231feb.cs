/*
 * Defines seven change kinds with explicit int values from zero through six.
 */
namespace MonitorForms
{
    internal enum ChangeKind : int
    {
        Unspecified = 0,
        Created = 1,
        Changed = 2,
        Deleted = 3,
        Renamed = 4,
        Failed = 5,
        Paused = 6
    }
}
