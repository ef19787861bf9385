/*
 * Converts an object to string with as, returning null for null input or any non-string.
 */
namespace MonitorForms
{
    internal sealed class StringCast
    {
        internal static string AsString(object value) => 
            (value as string);
    }
}
