using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace A
{
	internal sealed class NativeEntry
	{
		public string Text;

		public string Key;

		public MapiMailMessage.RecipientType Kind = MapiMailMessage.RecipientType.To;

		public NativeEntry(string text)
		{
			this.Text = text;
		}

		public NativeEntry(string text, string key)
		{
			this.Text = text;
			this.Key = key;
		}

		public NativeEntry(string text, MapiMailMessage.RecipientType kind)
		{
			this.Text = text;
			this.Kind = kind;
		}

		public NativeEntry(string text, string key, MapiMailMessage.RecipientType kind)
		{
			this.Text = text;
			this.Key = key;
			this.Kind = kind;
		}

		internal MapiMailMessage.NativeMethods.MapiRecipDesc ToNative()
		{
			MapiMailMessage.NativeMethods.MapiRecipDesc result = new MapiMailMessage.NativeMethods.MapiRecipDesc();
			if (this.Key == null)
			{
				result.Name = this.Text;
			}
			else
			{
				result.Name = this.Key;
				result.Address = this.Text;
			}
			result.RecipientClass = (int)this.Kind;
			return result;
		}
	}

	internal sealed class NativeEntryCollection : CollectionBase
	{
		internal sealed class NativeBuffer : IDisposable
		{
			private IntPtr buffer;

			private int count;

			public IntPtr Pointer
			{
				get
				{
					return this.buffer;
				}
			}

			public NativeBuffer(NativeEntryCollection entries)
			{
				this.count = entries.Count;
				bool flag = this.count == 0;
				if (flag)
				{
					this.buffer = IntPtr.Zero;
				}
				else
				{
					int num = Marshal.SizeOf(typeof(MapiMailMessage.NativeMethods.MapiRecipDesc));
					this.buffer = Marshal.AllocHGlobal(this.count * num);
					long num2 = this.buffer.ToInt64();
					IEnumerator enumerator = entries.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							NativeEntry entry = (NativeEntry)enumerator.Current;
							MapiMailMessage.NativeMethods.MapiRecipDesc structure = entry.ToNative();
							Marshal.StructureToPtr(structure, new IntPtr(num2), false);
							num2 += num;
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
			}

			~NativeBuffer()
			{
				this.Dispose();
			}

			public void Dispose()
			{
				try
				{
					bool flag = this.buffer != IntPtr.Zero;
					if (flag)
					{
						Type typeFromHandle = typeof(MapiMailMessage.NativeMethods.MapiRecipDesc);
						int num = Marshal.SizeOf(typeFromHandle);
						long num2 = this.buffer.ToInt64();
						for (int i = 0; i < this.count; i += 1)
						{
							Marshal.DestroyStructure(new IntPtr(num2), typeFromHandle);
							num2 += num;
						}
						Marshal.FreeHGlobal(this.buffer);
						this.buffer = IntPtr.Zero;
						this.count = 0;
					}
				}
				catch (OverflowException)
				{
				}
			}
		}

		public NativeEntry this[int index]
		{
			get
			{
				return (NativeEntry)this.List[index];
			}
		}

		public void Add(NativeEntry entry)
		{
			this.List.Add(entry);
		}

		public void Add(string text)
		{
			this.Add(new NativeEntry(text));
		}

		public void Add(string text, string key)
		{
			this.Add(new NativeEntry(text, key));
		}

		public void Add(string text, MapiMailMessage.RecipientType kind)
		{
			this.Add(new NativeEntry(text, kind));
		}

		public void Add(string text, string key, MapiMailMessage.RecipientType kind)
		{
			this.Add(new NativeEntry(text, key, kind));
		}

		internal NativeEntryCollection.NativeBuffer CreateBuffer()
		{
			return new NativeEntryCollection.NativeBuffer(this);
		}
	}
}
