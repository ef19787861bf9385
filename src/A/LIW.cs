/*
 * Loads a byte table from an embedded resource once, via ZIW.T, and returns length-prefixed UTF-16
 * strings from it by offset, interned so repeated lookups share one instance.
 */
using System;

namespace A
{
    internal sealed class StringTable
    {
        internal static readonly byte[] Data;

        static StringTable()
        {
            if (Data == null)
            {
                // The resource name is kept in Base64 and decoded as UTF-8 before the lookup.
                string s = "RGlyZWN0b3J5TW9uaXRvciQ=";
                byte[] b = Convert.FromBase64String(s);
                s = System.Text.Encoding.UTF8.GetString(b, 0, b.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
                Data = ZIW.T(97L, stream);
            }
        }

        internal static string GetString(int offset)
        {
            int length = 0;
            // A prefix byte 0xxxxxxx holds the length in one byte, 10xxxxxx in two and 11xxxxxx in
            // four; for example, 0x81 0x02 gives 258.
            if ((Data[offset] & 0x80) == 0)
            {
                length = Data[offset];
                offset++;
            }
            else if ((Data[offset] & 0x40) == 0)
            {
                length = ((Data[offset] & (~0x80)) << 8);
                length |= Data[offset + 1];
                offset += 2;
            }
            else
            {
                length = ((Data[offset] & (~0xC0)) << 24);
                length |= Data[offset + 1] << 16;
                length |= Data[offset + 2] << 8;
                length |= Data[offset + 3];
                offset += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            // The length counts bytes, so 258 bytes yield 129 characters.
            string s = System.Text.Encoding.Unicode.GetString(Data, offset, length);
            return string.Intern(s);
        }
    }
}
