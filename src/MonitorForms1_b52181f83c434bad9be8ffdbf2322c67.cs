/*
 * Casts an object to HttpWebResponse, throwing InvalidCastException for any non-null value of
 * another type.
 */
namespace MonitorForms
{
    using System.Net;

    internal sealed class HttpResponseCast
    {
        internal static HttpWebResponse ToHttpWebResponse(object value) => 
            ((HttpWebResponse) value);
    }
}
