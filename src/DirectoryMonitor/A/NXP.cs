using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace A
{
	internal sealed class NativeEntry
	{
		public string Text;

		public string Key;

		public LXP.KXP Kind = (LXP.KXP)CWP.Y(7936);

		public NativeEntry(string text)
		{
			this.Text = text;
		}

		public NativeEntry(string text, string key)
		{
			this.Text = text;
			this.Key = key;
		}

		public NativeEntry(string text, LXP.KXP kind)
		{
			this.Text = text;
			this.Kind = kind;
		}

		public NativeEntry(string text, string key, LXP.KXP kind)
		{
			this.Text = text;
			this.Key = key;
			this.Kind = kind;
		}

		internal LXP.VXP.WXP ToNative()
		{
			LXP.VXP.WXP result = new LXP.VXP.WXP();
			if (this.Key == null)
			{
				result.mr = this.Text;
			}
			else
			{
				result.mr = this.Key;
				result.ms = this.Text;
			}
			result.C = (int)this.Kind;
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
					int num = Marshal.SizeOf(typeof(LXP.VXP.WXP));
					this.buffer = Marshal.AllocHGlobal(this.count * num);
					int num2 = this.buffer.ToInt32();
					IEnumerator enumerator = entries.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							NativeEntry entry = (NativeEntry)enumerator.Current;
							LXP.VXP.WXP structure = entry.ToNative();
							Marshal.StructureToPtr(structure, new IntPtr(num2), CWP.Y(7964) != 0);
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
						Type typeFromHandle = typeof(LXP.VXP.WXP);
						int num = Marshal.SizeOf(typeFromHandle);
						int num2 = this.buffer.ToInt32();
						for (int i = CWP.Y(7952); i < this.count; i += CWP.Y(7956))
						{
							Marshal.DestroyStructure(new IntPtr(num2), typeFromHandle);
							num2 += num;
						}
						Marshal.FreeHGlobal(this.buffer);
						this.buffer = IntPtr.Zero;
						this.count = CWP.Y(7960);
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

		public void Add(string text, LXP.KXP kind)
		{
			this.Add(new NativeEntry(text, kind));
		}

		public void Add(string text, string key, LXP.KXP kind)
		{
			this.Add(new NativeEntry(text, key, kind));
		}

		internal NativeEntryCollection.NativeBuffer CreateBuffer()
		{
			return new NativeEntryCollection.NativeBuffer(this);
		}
	}
}
