using System;

namespace BravoMex.Common
{
    /// <summary>
    /// Sequential reader over the bytes of a WBV file, as WbvHeaderReader reads its header.
    /// </summary>
    public interface IBinReader
    {
        void SetByteStream(byte[] bytestream);
        void SetPosition(int position);
        DateTime ReadDate();
        double ReadReal();
        bool ReadBool();
        byte ReadByte();
        string ReadString(int l);
        string ReadString();
        int ReadInt();
    }
}
