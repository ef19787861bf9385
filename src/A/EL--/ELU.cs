/*
 * Loads a byte table once, in the static constructor, from a manifest resource of the executing
 * assembly, and serves typed reads from it. Callers read fixed-width integers and floating-point
 * values at a byte offset, or copy length-prefixed blocks into arrays. Every read goes to the
 * shared static Data array, so the class initializer must finish before any accessor can return a
 * value.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
    internal sealed class Constants
    {
        internal static readonly byte[] Data = null;

        internal readonly int Reserved;

        static Constants()
        {
            if (null == Data)
            {
                // The resource name is stored Base64-encoded and decoded as UTF-8 before the
                // lookup. Data holds whatever XLU.I returns for the resulting stream.
                string resourceName = "RGlyZWN0b3J5TW9uaXRvciU=";
                byte[] bytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                Data = XLU.I(97L, stream);
            }
        }

        /// <summary>
        /// BitConverter follows the machine's byte order. The offset plus the value's width must
        /// lie inside Data, or BitConverter throws.
        /// </summary>
        internal static int GetInt32(int offset)
        {
            return BitConverter.ToInt32(Data, offset);
        }

        internal static long GetInt64(int offset)
        {
            return BitConverter.ToInt64(Data, offset);
        }

        internal static float GetSingle(int offset)
        {
            return BitConverter.ToSingle(Data, offset);
        }

        internal static double GetDouble(int offset)
        {
            return BitConverter.ToDouble(Data, offset);
        }

        /// <summary>
        /// The length prefix is big-endian and takes 1, 2 or 4 bytes, chosen by the top bits of the
        /// first byte. A clear high bit gives a 7-bit length, so 0x05 gives 5. Bits 10 give a
        /// 14-bit length, so 0x81 0x02 gives 258. Bits 11 give a 30-bit length. Copying starts
        /// right after the prefix and goes to destination index 0.
        /// </summary>
        internal static void CopyBlock(Array destination, int offset)
        {
            int length = 0;
            if (0 == (Data[offset] & 128))
            {
                length = Data[offset];
                offset += 1;
            }
            else if (0 == (Data[offset] & 64))
            {
                length = (Data[offset] & ~128) << 8;
                length |= Data[offset + 1];
                offset += 2;
            }
            else
            {
                length = (Data[offset] & ~192) << 24;
                length |= Data[offset + 1] << 16;
                length |= Data[offset + 2] << 8;
                length |= Data[offset + 3];
                offset += 4;
            }
            // A zero length copies nothing and leaves the destination unchanged.
            if (length < 1)
                return;
            Buffer.BlockCopy(Data, offset, destination, 0, length);
        }
    }
}
