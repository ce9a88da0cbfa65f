/*
 * Builds an email from subject, body, recipients and attachment paths and hands it to MAPISendMail
 * in MAPI32.DLL. ShowDialog starts a background STA thread that runs ShowMail, and blocks only
 * until the message is prepared; the ManualResetEvent is set just before the send call, so the
 * caller resumes while MAPISendMail is still running. ShowMail copies the recipients into
 * unmanaged memory through RecipientCollection and fills attachment descriptors with
 * AllocAttachments. After the call, it frees them with Cleanup and the recipients' Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace QuareTix.Common.Helper
{
    public class MapiMailMessage
    {
        /// <summary>
        /// P/Invoke declarations and marshaling layouts for MAPI32.DLL; the private constructor
        /// prevents instances, since only the nested static members and classes are used.
        /// </summary>
        internal class MAPIHelperInterop
        {
            [DllImport("MAPI32.DLL", EntryPoint = "MAPILogon", CharSet = CharSet.Ansi)]
            public static extern int MAPILogon(IntPtr uluiParam, string lpszProfileName, string lpszPassword, int flFlags, int ulReserved, ref IntPtr lplhSession);

            [DllImport("MAPI32.DLL", EntryPoint = "MAPISendMail", CharSet = CharSet.Ansi)]
            public static extern int MAPISendMail(IntPtr lhSession, IntPtr uluiParam, MapiMessage lpMessage, int flFlags, uint ulReserved);

            private MAPIHelperInterop()
            {
            }

            /// <summary>
            /// With sequential layout, the field order here is the memory order the native side
            /// reads; reordering, adding or removing a field shifts every later field. Strings
            /// marshal as ANSI.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiMessage
            {
                public int reserved;

                public string subject;

                public string noteText;

                public string messageType;

                public string dateReceived;

                public string conversationID;

                public int flags;

                public IntPtr originator;

                public int recipientCount;

                public IntPtr recipients;

                public int fileCount;

                public IntPtr files;

                /// <summary>
                /// Pointers start at zero, so a message with no recipients or files passes null
                /// arrays.
                /// </summary>
                public MapiMessage()
                {
                    originator = IntPtr.Zero;
                    recipients = IntPtr.Zero;
                    files = IntPtr.Zero;
                }
            }

            /// <summary>
            /// One recipient entry; InteropRecipientCollection writes an array of these into
            /// unmanaged memory, and MapiMessage.recipients points at its first element.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiRecipDesc
            {
                public int reserved;

                public int recipientClass;

                public string name;

                public string address;

                public int eIDSize;

                public IntPtr entryID;

                public MapiRecipDesc()
                {
                    entryID = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Attachment entry laid out like the native structure; AllocAttachments writes one per
        /// path into a single contiguous block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;

            public int flags;

            public int position;

            public string path;

            public string name;

            public IntPtr type;

            public MapiFileDesc()
            {
                type = IntPtr.Zero;
            }
        }

        private string _body;

        /// <summary>
        /// Holds strings or lists of strings; AllocAttachments flattens both forms into one path
        /// list.
        /// </summary>
        private readonly ArrayList _files;

        /// <summary>
        /// ShowMail sets this once the message is prepared; ShowDialog waits on it and then resets
        /// it, so a later ShowDialog call blocks again.
        /// </summary>
        private readonly ManualResetEvent _manualResetEvent;

        private readonly RecipientCollection _recipientCollection;

        private string _subject;

        public enum RecipientType
        {
            /// <summary>
            /// These values are cast directly into MapiRecipDesc.recipientClass.
            /// </summary>
            To = 1,
            Cc = 2,
            Bcc = 3
        }

        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }

        /// <summary>
        /// Exposed directly so callers can add paths; each element must be a string or an
        /// IEnumerable&lt;string&gt;, or the cast in AllocAttachments throws.
        /// </summary>
        public ArrayList Files
        {
            get
            {
                return _files;
            }
        }

        public RecipientCollection Recipients
        {
            get
            {
                return _recipientCollection;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public MapiMailMessage()
        {
            _files = new ArrayList();
            _recipientCollection = new RecipientCollection();
            _manualResetEvent = new ManualResetEvent(false);
        }

        public MapiMailMessage(string subject)
            : this()
        {
            _subject = subject;
        }

        public MapiMailMessage(string subject, string body)
            : this()
        {
            _subject = subject;
            _body = body;
        }

        public MapiMailMessage(string subject, string body, List<string> files)
            : this()
        {
            _subject = subject;
            _body = body;
            // The collection initializer adds the whole list as one element, not its items, so
            // three paths give Count 1; AllocAttachments expands it later. The readonly field can
            // be reassigned here because this is a constructor.
            _files = new ArrayList { files };
        }

        /// <summary>
        /// Returns once ShowMail sets the event just before MAPISendMail, not when sending ends.
        /// The thread is a background thread, so it does not keep the process alive on exit.
        /// </summary>
        public void ShowDialog()
        {
            Thread thread = new Thread(ShowMailThread);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            _manualResetEvent.WaitOne();
            _manualResetEvent.Reset();
        }

        /// <summary>
        /// Returns an unmanaged array of MapiFileDesc with one entry per path, and its length
        /// through fileCount. It returns IntPtr.Zero with count 0 when _files is null, is empty,
        /// has more than 100 elements, or flattens to no paths. The limit counts elements, not
        /// paths, so a single list of 150 paths passes.
        /// </summary>
        private IntPtr AllocAttachments(out int fileCount)
        {
            fileCount = 0;
            if (_files == null)
            {
                return IntPtr.Zero;
            }
            if (_files.Count <= 0 || _files.Count > 100)
            {
                return IntPtr.Zero;
            }
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            // Elements are either single paths or lists of paths; all paths are gathered in order.
            List<string> paths = new List<string>();
            foreach (object element in _files)
            {
                string single = element as string;
                if (single != null)
                {
                    paths.Add(single);
                }
                else
                {
                    paths.AddRange((IEnumerable<string>)element);
                }
            }
            if (paths.Count == 0)
            {
                return IntPtr.Zero;
            }
            IntPtr ptrAttachments = Marshal.AllocHGlobal(paths.Count * size);
            // One descriptor object is reused: each pass overwrites name and path and copies the
            // whole object into the next slot. Every entry gets position -1.
            MapiFileDesc mapiFileDesc = new MapiFileDesc();
            mapiFileDesc.position = -1;
            long runningPtr = (long)ptrAttachments;
            foreach (string item in paths)
            {
                // The display name is the last path segment, so C:\docs\a.pdf gives a.pdf.
                mapiFileDesc.name = Path.GetFileName(item);
                mapiFileDesc.path = item;
                // fDeleteOld is false because the block comes fresh from AllocHGlobal and holds no
                // earlier strings to free.
                Marshal.StructureToPtr(mapiFileDesc, (IntPtr)runningPtr, false);
                runningPtr += size;
            }
            // The count is the number of paths, which is how many slots Cleanup destroys.
            fileCount = paths.Count;
            return ptrAttachments;
        }

        /// <summary>
        /// Frees what AllocAttachments made: DestroyStructure releases the ANSI string copies in
        /// each slot, then FreeHGlobal releases the block. It relies on fileCount matching the
        /// slots written, and returns at once when files is zero.
        /// </summary>
        private void Cleanup(MAPIHelperInterop.MapiMessage message)
        {
            if (message.files == IntPtr.Zero)
            {
                return;
            }
            Type fileDescType = typeof(MapiFileDesc);
            int size = Marshal.SizeOf(fileDescType);
            long runningPtr = (long)message.files;
            for (int i = 0; i < message.fileCount; i++)
            {
                Marshal.DestroyStructure((IntPtr)runningPtr, fileDescType);
                runningPtr += size;
            }
            Marshal.FreeHGlobal(message.files);
        }

        /// <summary>
        /// Maps a nonzero MAPI return code to message text from CommonHiddenStrings; a code with no
        /// case, such as 7, gives an empty string.
        /// </summary>
        private string GetMapiError(int errorCode)
        {
            string error = string.Empty;
            switch (errorCode)
            {
                case 1:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8196);
                    break;
                case 2:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8226);
                    break;
                case 3:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8256);
                    break;
                case 4:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8288);
                    break;
                case 5:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8322);
                    break;
                case 6:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8376);
                    break;
                case 8:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8422);
                    break;
                case 9:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8472);
                    break;
                case 10:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8516);
                    break;
                case 11:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8570);
                    break;
                case 12:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8626);
                    break;
                case 13:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8688);
                    break;
                case 14:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8752);
                    break;
                case 15:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8802);
                    break;
                case 16:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8854);
                    break;
                case 17:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8892);
                    break;
                case 18:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8938);
                    break;
                case 19:
                    error = RuntimeSupport.CommonHiddenStrings.Get(8982);
                    break;
                case 20:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9028);
                    break;
                case 21:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9080);
                    break;
                case 22:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9134);
                    break;
                case 23:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9178);
                    break;
                case 24:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9224);
                    break;
                case 25:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9278);
                    break;
                case 26:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9330);
                    break;
                case 999:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9372);
                    break;
                case 998:
                    error = RuntimeSupport.CommonHiddenStrings.Get(9408);
                    break;
            }
            return error;
        }

        private void ShowMail()
        {
            MAPIHelperInterop.MapiMessage message = new MAPIHelperInterop.MapiMessage();
            // The using block frees the recipient array after the send, and also when this method
            // throws.
            using (RecipientCollection.InteropRecipientCollection interopRecipients = _recipientCollection.GetInteropRepresentation())
            {
                message.subject = _subject;
                message.noteText = _body;
                message.recipients = interopRecipients.Handle;
                message.recipientCount = _recipientCollection.Count;
                // Guarded by Count so an empty list never allocates; Cleanup below has the same
                // guard.
                if (_files.Count > 0)
                {
                    message.files = AllocAttachments(out message.fileCount);
                }
                // Set before the blocking send, so ShowDialog returns while MAPISendMail runs.
                _manualResetEvent.Set();
                // Session and window handles are zero; a return of 0 means success.
                int errorCode = MAPIHelperInterop.MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, 8, 0u);
                if (_files.Count > 0)
                {
                    // Freed only after MAPISendMail returns, because the native call reads the
                    // descriptors until then.
                    Cleanup(message);
                }
                if (errorCode != 0)
                {
                    GetMapiError(errorCode);
                }
            }
        }

        private void ShowMailThread()
        {
            ShowMail();
        }
    }
}
