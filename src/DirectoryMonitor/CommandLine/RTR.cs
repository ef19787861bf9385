namespace A
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

	internal sealed class RTR : CollectionBase
    {
        public FTR this[int index]
        {
            get
            {
                return XAR.W(List[index]);
            }
        }

        #region Constructors
        public RTR()
        {
        }
        #endregion

        public void Add(FTR item)
        {
            List.Add(item);
        }

        public void Add(string source)
        {
            Add(new FTR(source));
        }

        public void Add(string source, string target)
        {
            Add(new FTR(source, target));
        }

        public void Add(string source, KTR.ZPR policy)
        {
            Add(new FTR(source, policy));
        }

        public void Add(string source, string target, KTR.ZPR policy)
        {
            Add(new FTR(source, target, policy));
        }

        internal WTR CreateBuffer()
        {
            return new WTR(this);
        }

        internal sealed class WTR : IDisposable
        {
            private IntPtr _ptr;
            private int _cnt;

            public WTR(RTR items)
            {
                _cnt = items.Count;
                bool flag = _cnt == 0;
                if (flag)
                {
                    _ptr = IntPtr.Zero;
                }
                else
                {
                	int num = Marshal.SizeOf(typeof(KTR.OPR.MPR));
	                _ptr = Marshal.AllocHGlobal(_cnt * num);
	                int from = RAR.W(_ptr);
	                FTR item;
	                KTR.OPR.MPR mPR;
	                IEnumerator enumerator = items.GetEnumerator();
	                try
                    {
                        while (enumerator.MoveNext())
                        {
                            item = XAR.W(enumerator.Current);
                            mPR = item.ToNative();
                            Marshal.StructureToPtr(mPR, PAR.W(from), HTR.W(8500) != 0);
                            from += num;
                        }
	                }
	                finally
	                {
	                    IDisposable disposable = VXR.W(enumerator);
	                    bool flag2 = disposable != null;
	                    if (flag2)
	                    {
	                        disposable.Dispose();
	                    }
	                }
	            }
            }

            #region Finalizers
            ~WTR()
            {
                Dispose();
            }
            #endregion

            public IntPtr Handle
            {
                get
                {
                    return _ptr;
                }
            }

            public void Dispose()
            {
                try
                {
                    bool flag = IntPtr.Zero != _ptr;
                    if (flag)
                    {
	                    Type type = typeof(KTR.OPR.MPR);
	                    int num = Marshal.SizeOf(type);
	                    int num2 = RAR.W(_ptr);
                        for (int index = HTR.W(8488); index < _cnt; index += HTR.W(8492))
                        {
                            Marshal.DestroyStructure(PAR.W(num2), type);
                            num2 += num;
                        }

                        Marshal.FreeHGlobal(_ptr);
                        _ptr = IntPtr.Zero;
                        _cnt = HTR.W(8496);
                    }
                }
                catch (OverflowException)
                {
                }
            }
        }
    }
}
