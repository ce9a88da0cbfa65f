/*
 * Holds the recipients of a MapiMailMessage and turns them into the contiguous unmanaged
 * MapiRecipDesc array that MAPISendMail reads. Recipient converts one entry, and
 * RecipientCollection stores entries through CollectionBase. InteropRecipientCollection allocates,
 * fills and later frees the native array, so it must be disposed only after the native call has
 * finished.
 */
using System;
using System.Collections;
using System.Linq;

namespace QuareTix.Common.Helper
{
    /// <summary>
    /// One address with an optional display name and a recipient class that defaults to To.
    /// </summary>
    public class Recipient
    {
        public string Address;

        public string DisplayName;

        public MapiMailMessage.RecipientType RecipientType;

        public Recipient(string address)
        {
            RecipientType = MapiMailMessage.RecipientType.To;
            Address = address;
        }

        public Recipient(string address, string displayName)
        {
            RecipientType = MapiMailMessage.RecipientType.To;
            Address = address;
            DisplayName = displayName;
        }

        public Recipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            RecipientType = MapiMailMessage.RecipientType.To;
            Address = address;
            RecipientType = recipientType;
        }

        public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            RecipientType = MapiMailMessage.RecipientType.To;
            Address = address;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        /// <summary>
        /// With no display name, the address goes into name and address stays null; otherwise the
        /// display name goes into name and the address into address.
        /// </summary>
        internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MapiMailMessage.MAPIHelperInterop.MapiRecipDesc recipDesc = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc();
            if (DisplayName == null)
            {
                recipDesc.name = Address;
            }
            else
            {
                recipDesc.name = DisplayName;
                recipDesc.address = Address;
            }
            // The enum value becomes the class number: To gives 1, Cc 2 and Bcc 3.
            recipDesc.recipientClass = (int)RecipientType;
            return recipDesc;
        }
    }

    public class RecipientCollection : CollectionBase
    {
        /// <summary>
        /// Owns an AllocHGlobal block of Count MapiRecipDesc slots; ShowMail puts Handle into
        /// MapiMessage.recipients. As a struct, every copy shares the same pointer, so only one
        /// copy may be disposed.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            private int _count;

            private IntPtr _handle;

            public IntPtr Handle
            {
                get
                {
                    return _handle;
                }
            }

            public InteropRecipientCollection(RecipientCollection c)
            {
                _count = c.Count;
                // An empty collection yields a zero handle, which Dispose treats as nothing to
                // free.
                if (_count == 0)
                {
                    _handle = IntPtr.Zero;
                    return;
                }
                int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));
                _handle = System.Runtime.InteropServices.Marshal.AllocHGlobal(_count * size);
                long runningPtr = (long)_handle;
                // Slots follow the collection's order, and each managed descriptor is marshaled
                // into its slot with its strings copied to native memory.
                foreach (MapiMailMessage.MAPIHelperInterop.MapiRecipDesc item in c.Cast<Recipient>().Select((Recipient native) => native.GetInteropRepresentation()))
                {
                    System.Runtime.InteropServices.Marshal.StructureToPtr(item, (IntPtr)runningPtr, false);
                    runningPtr += size;
                }
            }

            /// <summary>
            /// Destroys each slot's native strings, then frees the block and zeroes the fields, so
            /// a second call on the same copy returns early.
            /// </summary>
            public void Dispose()
            {
                if (_handle == IntPtr.Zero)
                {
                    return;
                }
                Type recipDescType = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);
                int size = System.Runtime.InteropServices.Marshal.SizeOf(recipDescType);
                long runningPtr = (long)_handle;
                int i = 0;
                while (i < _count)
                {
                    System.Runtime.InteropServices.Marshal.DestroyStructure((IntPtr)runningPtr, recipDescType);
                    i++;
                    runningPtr += size;
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_handle);
                _handle = IntPtr.Zero;
                _count = 0;
            }
        }

        public Recipient this[int index]
        {
            get
            {
                return (Recipient)base.List[index];
            }
        }

        /// <summary>
        /// Every Add overload below leads here, so each stored item is a Recipient, which the
        /// indexer's cast depends on.
        /// </summary>
        public void Add(Recipient value)
        {
            List.Add(value);
        }

        public void Add(string address)
        {
            Add(new Recipient(address));
        }

        public void Add(string address, string displayName)
        {
            Add(new Recipient(address, displayName));
        }

        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, recipientType));
        }

        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, displayName, recipientType));
        }

        /// <summary>
        /// The caller owns the result and must dispose it; ShowMail does so with a using block.
        /// </summary>
        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }
    }
}
