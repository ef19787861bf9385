/*
 * Converts an object with as, so derived types such as ArgumentNullException also pass through.
 */
namespace MonitorForms
{
    using System;

    internal sealed class ArgumentExceptionCast
    {
        internal static ArgumentException AsArgumentException(object value) => 
            (value as ArgumentException);
    }
}
