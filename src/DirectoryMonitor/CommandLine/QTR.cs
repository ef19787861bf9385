namespace A
{
    using System.IO;
    using System.Globalization;
    using System.Reflection;
    using System;
    using System.Security;
    using System.Security.Cryptography;
    using System.Threading;

	internal sealed class QTR
    {
        private static readonly object syncRoot;
        private static readonly int decryptCapacity;
        private static readonly int inflateCapacity;
        private static readonly MemoryStream decryptBuffer;
        private static readonly MemoryStream inflateBuffer;
        private static readonly byte reserved;

        #region Constructors
        static QTR()
        {
            decryptBuffer = BAR.W;
            inflateBuffer = BAR.W;
            decryptCapacity = int.MaxValue;
            inflateCapacity = int.MinValue;
            decryptBuffer = new MemoryStream(0);
            inflateBuffer = new MemoryStream(0);
            syncRoot = new object();
        }
        #endregion

        private static string GetName(Assembly SW)
        {
            string x = SW.FullName;
            int index = x.IndexOf(',');
            if (index >= 0)
            {
                x = x.Substring(0, index);
            }

            return x;
        }
        
        private static byte[] GetKey(Assembly SW)
        {
            try
            {
                string x = SW.FullName;
                int num = x.IndexOf("PublicKeyToken=");
                if (num < 0)
                {
                    num = x.IndexOf("publickeytoken=");
                }
                
                bool flag2 = num >= 0;
                if (!flag2)
                {
                    return YAR.W;
                }

                num += 15;
                bool flag3 = x[num] == 'n' || x[num] == 'N';
                if (flag3)
                {
                    return YAR.W;
                }

                string s = x.Substring(num, 16);
                long l = long.Parse(s, NumberStyles.HexNumber);
                byte[] bytes = BitConverter.GetBytes(l);
                Array.Reverse(bytes);
                return bytes;
            }
            catch { }

            return null;
        }

        internal static byte[] Resource(Stream ST)
        {
            byte[] results;
            Monitor.Enter(QTR.syncRoot);

            try
            {
                results = Decode(0x61L, ST);
            }
            finally
            {
                Monitor.Exit(QTR.syncRoot);
            }

            return results;
        }

        internal static byte[] Resource(long key, Stream ST)
        {
            try
            {
                return Resource(ST);
            }
            catch (HostProtectionException)
            {
                return Decode(0x61L, ST);
            }
        }

        internal static byte[] Decode(long key, Stream ST)
        {
            Stream stream = ST;
            int num;
            MemoryStream memoryStream = BAR.W;
            for (num = 1; num < 4; num++)
            {
                int x = ST.ReadByte();
            }

            ushort num2 = (ushort)ST.ReadByte();
            num2 = (ushort)~num2;
            bool flag = (num2 & 2) != 0;
            if (flag)
            {
                DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
                byte[] array = new byte[8];
                int x = ST.Read(array, 0, 8);
                dESCryptoServiceProvider.IV = array;
                byte[] array2 = new byte[8];
                int num3 = ST.Read(array2, 0, 8);
                bool flag2 = true;
                foreach (byte b in array2)
                {
                    bool flag3 = b != 0;
                    if (flag3)
                    {
                        flag2 = false;
                        break;
                    }
                }

                bool flag4 = flag2;
                if (flag4)
                {
                    array2 = GetKey(Assembly.GetExecutingAssembly());
                }
                
                dESCryptoServiceProvider.Key = array2;
                bool flag5 = QTR.decryptBuffer == null;
                if (flag5)
                {
                    bool flag6 = QTR.decryptCapacity == int.MaxValue;
                    if (flag6)
                    {
                        QTR.decryptBuffer.Capacity = (int)ST.Length;
                    }
                    else
                    {
                        QTR.decryptBuffer.Capacity = QTR.decryptCapacity;
                    }
                }

                QTR.decryptBuffer.Position = 0L;
                ICryptoTransform cryptoTransform = dESCryptoServiceProvider.CreateDecryptor();
                int num4 = cryptoTransform.InputBlockSize;
                byte[] array3 = new byte[cryptoTransform.OutputBlockSize];
                byte[] array4 = new byte[cryptoTransform.InputBlockSize];
                int num5 = (int)ST.Position;
                while ((long)(num5 + num4) < ST.Length)
                {
                    int x2 = ST.Read(array4, 0, num4);
                    int num6 = cryptoTransform.TransformBlock(array4, 0, num4, array3, 0);
                    QTR.decryptBuffer.Write(array3, 0, num6);
                    num5 += num4;
                }

                int x3 = ST.Read(array4, 0, (int)(ST.Length - (long)num5));
                byte[] array5 = cryptoTransform.TransformFinalBlock(array4, 0, (int)(ST.Length - (long)num5));
                QTR.decryptBuffer.Write(array5, 0, array5.Length);
                stream = QTR.decryptBuffer;
                stream.Position = 0L;
                memoryStream = QTR.decryptBuffer;
            }

            bool flag7 = (num2 & 8) != 0;
            if (flag7)
            {
                bool flag8 = QTR.inflateBuffer == null;
                if (flag8)
                {
                    bool flag9 = QTR.inflateCapacity == int.MinValue;
                    if (flag9)
                    {
                        QTR.inflateBuffer.Capacity = (int)stream.Length * 2;
                    }
                    else
                    {
                        QTR.inflateBuffer.Capacity = QTR.inflateCapacity;
                    }
                }

                QTR.inflateBuffer.Position = 0L;
                System.IO.Compression.DeflateStream deflateStream = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress);
                int num7 = 1000;
                byte[] array6 = new byte[num7];
                int num8;
                do
                {
                    num8 = deflateStream.Read(array6, 0, num7);
                    bool flag10 = num8 > 0;
                    if (flag10)
                    {
                        QTR.inflateBuffer.Write(array6, 0, num8);
                    }
                }
                while (num8 >= num7);
                memoryStream = QTR.inflateBuffer;
            }

            bool flag11 = memoryStream != null;
            if (flag11)
            {
                return memoryStream.ToArray();
            }

            byte[] array7 = new byte[ST.Length - ST.Position];
            int x4 = ST.Read(array7, 0, array7.Length);
            return array7;
        }
    }
}
