// The recipients of the licence form's MAPI mail (A.MapiMailMessage, src/a.cs), which the first commit
// names but does not hold. Written from the shape of the out-of-build copy A.RTR / A.FTR
// (src/DirectoryMonitor/CommandLine/RTR.cs, FTR.cs). MAPI32 exists on Windows only.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace A
{
    internal sealed class MapiRecipientCollection : CollectionBase
    {
        public void Add(MapiRecipient recipient)
        {
            List.Add(recipient);
        }

        public void Add(string address)
        {
            Add(new MapiRecipient(address));
        }

        /// <summary>The recipients as an unmanaged array of MapiRecipDesc for MAPISendMail; dispose it after the call.</summary>
        internal InteropRecipientCollection GetHandle()
        {
            return new InteropRecipientCollection(this);
        }

        internal sealed class InteropRecipientCollection : IDisposable
        {
            private IntPtr handle;
            private int count;

            public InteropRecipientCollection(MapiRecipientCollection recipients)
            {
                count = recipients.Count;
                if (count == 0)
                {
                    handle = IntPtr.Zero;
                    return;
                }

                var size = Marshal.SizeOf(typeof(MapiMailMessage.NativeMethods.MapiRecipDesc));
                handle = Marshal.AllocHGlobal(count * size);
                var position = handle.ToInt64();
                foreach (MapiRecipient recipient in recipients)
                {
                    Marshal.StructureToPtr(recipient.ToNative(), new IntPtr(position), false);
                    position += size;
                }
            }

            ~InteropRecipientCollection()
            {
                Dispose();
            }

            public IntPtr Handle
            {
                get { return handle; }
            }

            public void Dispose()
            {
                if (handle == IntPtr.Zero)
                    return;

                var type = typeof(MapiMailMessage.NativeMethods.MapiRecipDesc);
                var size = Marshal.SizeOf(type);
                var position = handle.ToInt64();
                for (var i = 0; i < count; i++)
                {
                    Marshal.DestroyStructure(new IntPtr(position), type);
                    position += size;
                }

                Marshal.FreeHGlobal(handle);
                handle = IntPtr.Zero;
                count = 0;
                GC.SuppressFinalize(this);
            }
        }
    }

    internal sealed class MapiRecipient
    {
        public MapiRecipient(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public MapiMailMessage.RecipientType RecipientType { get; set; } = MapiMailMessage.RecipientType.To;

        internal MapiMailMessage.NativeMethods.MapiRecipDesc ToNative()
        {
            return new MapiMailMessage.NativeMethods.MapiRecipDesc
            {
                Name = Address,
                RecipientClass = (int)RecipientType
            };
        }
    }
}
