/*
 * Shares one GUID string among processes through a named memory-mapped region keyed by program
 * name and user. The constructor creates or opens the region and writes a fresh GUID only if the
 * region is still all zero bytes, so the first process to arrive sets the value. GetGuid reads the
 * stored value back as UTF-16.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace QuareTix.LM.CP
{
    public class SharedGuidHelper
    {
        #region Methods

        /// <summary>
        /// Always reads the whole fixed-length buffer from offset 0, reusing the same array.
        /// </summary>
        private string _GetStoredGuid()
        {
            this._viewStream.Position = 0L;
            this._viewStream.Read(this._array, 0, this._length);
            return Encoding.Unicode.GetString(this._array);
        }

        private void _WriteToMemoryMappedFile(string guidToBeShared)
        {
            // Encodes into the shared buffer. A 36-character GUID fills all 72 bytes exactly.
            Encoding.Unicode.GetBytes(guidToBeShared, 0, guidToBeShared.Length, this._array, 0);
            this._viewStream.Position = 0L;
            this._viewStream.Write(this._array, 0, this._length);
        }

        public Guid GetGuid()
        {
            string input = this._GetStoredGuid();
            Guid result;
            // If the stored text is not a valid GUID, a new random one is returned but not written
            // back.
            bool flag = !Guid.TryParse(input, out result);
            if (flag)
            {
                result = Guid.NewGuid();
            }
            return result;
        }
        #endregion
        #region Constructors

        public SharedGuidHelper(string programName)
        {
            string value = Guid.NewGuid().ToString();
            // UTF-16 uses 2 bytes per character, so the 36-character GUID needs 72 bytes. That
            // size fixes both the mapping and the buffer.
            this._length = Encoding.Unicode.GetByteCount(value);
            this._array = new byte[this._length];
            // Processes of the same user and program open the same region, and different users get
            // separate ones.
            this._file = MemoryMappedFile.CreateOrOpen(string.Concat(programName, ".ServerGuid.", Environment.UserName), (long)this._length, MemoryMappedFileAccess.ReadWrite);
            this._viewStream = this._file.CreateViewStream(0L, (long)this._length, MemoryMappedFileAccess.ReadWrite);
            string text = string.Empty;
            // A freshly created mapping reads back as 36 NUL characters. This string matches that
            // state.
            for (int i = 0; i < value.Length; i++)
            {
                text += '\0';
            }
            bool flag = this._GetStoredGuid() == text;
            if (flag)
            {
                this._WriteToMemoryMappedFile(value);
            }
        }
        #endregion
        #region Fields

        private readonly MemoryMappedFile _file;

        private readonly MemoryMappedViewStream _viewStream;

        private readonly byte[] _array;

        private readonly int _length;
        #endregion
    }
}
