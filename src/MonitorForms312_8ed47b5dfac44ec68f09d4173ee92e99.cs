/*
 * Casts an object to Bitmap, throwing InvalidCastException for any non-null value of another type.
 */
namespace MonitorForms
{
    using System.Drawing;

    internal sealed class BitmapCast
    {
        internal static Bitmap ToBitmap(object value) => 
            ((Bitmap) value);
    }
}
