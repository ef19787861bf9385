using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Globalization;
using System.Threading;
namespace A
{
internal sealed class ResourceStreamDecoder
{
	private static readonly object syncRoot;
	private static readonly MemoryStream decryptBuffer;
	private static readonly MemoryStream inflateBuffer;
	static ResourceStreamDecoder()
	{
		ResourceStreamDecoder.decryptBuffer = new MemoryStream(0);
		ResourceStreamDecoder.inflateBuffer = new MemoryStream(0);
		ResourceStreamDecoder.syncRoot = new object();
	}
	private static byte[] GetPublicKeyToken(Assembly assembly)
	{
		try
		{
			string text = assembly.FullName;
			int i = text.IndexOf("PublicKeyToken=");
			bool flag = i < 0;
			if (flag)
			{
				i = text.IndexOf("publickeytoken=");
			}
			bool flag2 = i < 0;
			byte[] result;
			if (flag2)
			{
				result = FZP.Y;
			}
			else
			{
				i += 15;
				bool flag3 = text[i] == 'n' || text[i] == 'N';
				if (flag3)
				{
					result = FZP.Y;
				}
				else
				{
					string value = text.Substring(i, 16);
					long value2 = long.Parse(value, NumberStyles.HexNumber);
					byte[] bytes = BitConverter.GetBytes(value2);
					Array.Reverse(bytes);
					result = bytes;
				}
			}
			return result;
		}
		catch
		{
		}
		return null;
	}
	internal static byte[] Decode(Stream input)
	{
		object obj;
		Monitor.Enter(obj = ResourceStreamDecoder.syncRoot);
		byte[] result;
		try
		{
			result = ResourceStreamDecoder.DecodeCore(97L, input);
		}
		finally
		{
			Monitor.Exit(obj);
		}
		return result;
	}
	internal static byte[] Decode(long value, Stream input)
	{
		byte[] result;
		try
		{
			result = ResourceStreamDecoder.Decode(input);
		}
		catch (HostProtectionException)
		{
			result = ResourceStreamDecoder.DecodeCore(97L, input);
		}
		return result;
	}
	internal static byte[] DecodeCore(long value, Stream input)
	{
		Stream stream = input;
		MemoryStream memoryStream = CZP.Y;
		for (int i = 1; i < 4; i++)
		{
			input.ReadByte();
		}
		ushort num = (ushort)input.ReadByte();
		num = (ushort)~num;
		int num2 = (int)(num & 2);
		if (num2 != 0)
		{
			DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
			byte[] array = DZP.Y(8);
			input.Read(array, 0, 8);
			dESCryptoServiceProvider.IV = array;
			byte[] array2 = DZP.Y(8);
			input.Read(array2, 0, 8);
			bool flag = true;
			byte[] array3 = array2;
			for (int j = 0; j < (int)PZP.Y(array3); j++)
			{
				byte b = array3[j];
				bool flag2 = b != 0;
				if (flag2)
				{
					flag = false;
					break;
				}
			}
			bool flag3 = flag;
			if (flag3)
			{
				array2 = ResourceStreamDecoder.GetPublicKeyToken(Assembly.GetExecutingAssembly());
			}
			dESCryptoServiceProvider.Key = array2;
			ResourceStreamDecoder.decryptBuffer.Position = 0L;
			ICryptoTransform transform = dESCryptoServiceProvider.CreateDecryptor();
			int inputBlockSize = transform.InputBlockSize;
			byte[] array4 = DZP.Y(transform.OutputBlockSize);
			byte[] array5 = DZP.Y(transform.InputBlockSize);
			int k;
			for (k = (int)input.Position; k + inputBlockSize < input.Length; k += inputBlockSize)
			{
				input.Read(array5, 0, inputBlockSize);
				int num3 = transform.TransformBlock(array5, 0, inputBlockSize, array4, 0);
				ResourceStreamDecoder.decryptBuffer.Write(array4, 0, num3);
			}
			input.Read(array5, 0, (int)(input.Length - (long)k));
			byte[] array6 = transform.TransformFinalBlock(array5, 0, (int)(input.Length - (long)k));
			ResourceStreamDecoder.decryptBuffer.Write(array6, 0, (int)PZP.Y(array6));
			stream = ResourceStreamDecoder.decryptBuffer;
			stream.Position = 0L;
			memoryStream = ResourceStreamDecoder.decryptBuffer;
		}
		num2 = (int)(num & 8);
		bool flag6 = num2 != 0;
		if (flag6)
		{
			ResourceStreamDecoder.inflateBuffer.Position = 0L;
			DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress);
			int num4 = 1000;
			byte[] array7 = DZP.Y(num4);
			int num5;
			do
			{
				num5 = deflateStream.Read(array7, 0, num4);
				bool flag9 = num5 > 0;
				if (flag9)
				{
					ResourceStreamDecoder.inflateBuffer.Write(array7, 0, num5);
				}
			}
			while (num5 >= num4);
			memoryStream = ResourceStreamDecoder.inflateBuffer;
		}
		bool flag10 = memoryStream != null;
		byte[] result;
		if (flag10)
		{
			result = memoryStream.ToArray();
		}
		else
		{
			byte[] array8 = DZP.Y((int)checked(input.Length - input.Position));
			input.Read(array8, 0, (int)PZP.Y(array8));
			result = array8;
		}
		return result;
	}
}
}
