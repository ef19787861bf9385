// Stand-in for SyroNor.Utility, the maker's helper library, which can't be had here: the UAC activation.
// Written from its caller (the monitor properties dialog's UAC picture): starts this program again elevated
// (Windows 'runas'), telling the new instance to take over from this one; elsewhere nothing is started.
namespace SyroNor.Utility
{
    public static partial class UacHelper
    {
        /// <summary>Starts this program elevated with /restartelevated (the new instance ends this one); true when it was started.</summary>
        public static bool ActivateUac()
        {
            return RestartElevated("/restartelevated");
        }
    }
}
