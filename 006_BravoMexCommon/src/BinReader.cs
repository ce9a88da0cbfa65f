/*
 * Reads values one after another from a byte array through a cursor. Each Read call moves the
 * cursor on by the number of bytes it consumed. Numbers are decoded with BitConverter in platform
 * byte order, and dates are a double day count from WbvConstants.DelphiStartTime. Strings are a
 * length byte followed by a fixed-width Windows-1252 slot.
 */
using System;
using System.Diagnostics;

namespace BravoMex.Common
{
    public class BinReader : IBinReader
    {
        /// <summary>
        /// Next byte to read. It starts at 0 and is shared by every Read method.
        /// </summary>
        private int m_Index;

        private byte[] m_Bytestream;

        public BinReader(byte[] bytes)
        {
            m_Bytestream = bytes;
        }
        public BinReader()
        { }

        /// <summary>
        /// Replaces the array but keeps the cursor, so call SetPosition when starting on a new
        /// buffer.
        /// </summary>
        public void SetByteStream(byte[] bytestream)
        {
            m_Bytestream = bytestream;
        }

        public DateTime ReadDate()
        {
            DateTime dateTime = WbvConstants.DelphiStartTime;
            // Fractional days carry the time of day: 1.5 gives 1899-12-31 12:00.
            double days = ReadReal();
            return dateTime.AddDays(days);
        }

        public double ReadReal()
        {
            double result = BitConverter.ToDouble(m_Bytestream, m_Index);
            m_Index += 8;
            return result;
        }

        public bool ReadBool()
        {
            // Any nonzero byte gives true.
            bool result = Convert.ToBoolean(m_Bytestream[m_Index]);
            m_Index++;
            return result;
        }

        public byte ReadByte()
        {
            byte result = Convert.ToByte(m_Bytestream[m_Index]);
            m_Index++;
            return result;
        }

        public string ReadString(int l)
        {
            var str = "";
            // The slot is the length byte plus l text bytes. With the cursor at 100 and l = 15,
            // the next read starts at 116 whatever the prefix says.
            int i = m_Index + l + 1;
            int bufLen = Convert.ToUInt16(m_Bytestream[m_Index]);
            int textLength = m_Index + bufLen;
            m_Index++;

            // Reads exactly the prefix count of bytes: a prefix of 3 at position 100 takes bytes
            // 101 to 103.
            while (m_Index <= textLength)
            {
                str += System.Text.Encoding.GetEncoding(1252).GetString(m_Bytestream, m_Index, 1);
                m_Index++;
            }

            m_Index = i;
            // Zero padding and surrounding whitespace are removed.
            str = str.Replace("\0", "").Trim();

            return str;
        }

        /// <summary>
        /// Reads a 256-byte slot: one length byte plus up to 255 text bytes, of which the prefix
        /// length are taken. The cursor ends after the slot.
        /// </summary>
        public string ReadString()
        {
            var str = "";
            int i = m_Index + WbvConstants.ShortString;
            int bufLen = Convert.ToUInt16(m_Bytestream[m_Index]);

            m_Index++;

            while (str.Length < bufLen)
            {
                str += System.Text.Encoding.GetEncoding(1252).GetString(m_Bytestream, m_Index, 1);
                m_Index++;
            }

            // Jumps to the end of the 256-byte slot however short the text was; a zero prefix
            // reads no text.
            m_Index = i + 1;
            str = str.Substring(0, bufLen);
            str = str.Replace("\0", "").Trim();

            return str;
        }

        public int ReadInt()
        {
            short result = BitConverter.ToInt16(m_Bytestream, m_Index);
            m_Index += 4;

            return result;
        }

        public double ReadSingle()
        {
            double result;

            try
            {
                // The value is widened to double. If fewer than four bytes remain, BitConverter
                // throws; the message is traced and the exception rethrown.
                result = BitConverter.ToSingle(m_Bytestream, m_Index);
                m_Index += 4;
                return result;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                throw;
            }

        }

        public void SetPosition(int position)
        {
            m_Index = position;
        }

        public int GetPosition()
        {
            return m_Index;
        }

        public void MovePosition(int offset)
        {
            m_Index += offset;
        }
    }


}
