/*
 * Serializes values into a caller-supplied fixed-size array at a moving cursor, in the same layout
 * BinReader reads. Numbers go in as BitConverter bytes and dates as a day count. Strings go in as
 * one length byte plus a zero-padded Windows-1252 slot. Every Write returns the writer so calls
 * can be chained, and writing past the end of the array makes Array.Copy throw.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BravoMex.Common
{
    public class BinWriter
    {
        /// <summary>
        /// Written in place and returned as-is by GetByteStream, so the caller's array holds the
        /// output.
        /// </summary>
        private readonly byte[] m_Bytestream;
        private int m_Index;

        public BinWriter(byte[] bytes)
        {
            m_Bytestream = bytes;
        }

        public BinWriter Write(DateTime dateTime)
        {
            double delphiDate = GetDelphiDate(dateTime);
            Write(delphiDate);

            return this;
        }

        public static double GetDelphiDate(DateTime dateTime)
        {
            DateTime dayZero = WbvConstants.DelphiStartTime;
            // Keeps whole days only and drops the time of day. 1900-01-01 18:00 gives 2, which
            // BinReader.ReadDate reads back as midnight.
            var days = dateTime.Subtract(dayZero).Days;

            return days;
        }

        public BinWriter WriteToByteStream(byte[] bytes)
        {
            Array.Copy(bytes, 0, m_Bytestream, m_Index, bytes.Length);
            m_Index += bytes.Length;
            return this;
        }

        public BinWriter Write(double real)
        {
            byte[] bytes = BitConverter.GetBytes(real);
            WriteToByteStream(bytes);
            return this;
        }

        public BinWriter Write(bool b)
        {
            // One byte, 1 or 0.
            byte[] bytes = BitConverter.GetBytes(b);
            WriteToByteStream(bytes);
            return this;
        }

        public BinWriter Write(string str)
        {
            // 255 text bytes plus the length byte fill a 256-byte slot.
            Write(str, 255);
            return this;
        }

        public BinWriter Write(string str, int length)
        {
            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }

            // The slot is always length + 1 bytes, and unused bytes stay zero. For example, length
            // 15 with "8010" writes 4, then the four character codes, then 11 zeros.
            var buf = new byte[length + 1];

            // Only over-long text is changed: typographic apostrophes are removed first, then
            // anything still too long is cut to length characters.
            if (str.Length > length)
            {
                if (str.Contains("’"))
                {
                    str = Regex.Replace(str, "’", m => m.Value.ToUpper());
                    str = str.Replace("’", "");
                }

                if (str.Length > length)
                {
                    str = str.Substring(0, length);
                }
            }

            var b = Encoding.GetEncoding(1252).GetBytes(str);
            Array.Copy(b, 0, buf, 1, b.Length);
            buf[0] = Convert.ToByte(b.Length);
            WriteToByteStream(buf);
            return this;
        }

        public BinWriter WriteGermanUmlauts(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }

            // A fixed 256-byte slot with no truncation; text over 255 bytes makes Array.Copy
            // throw.
            var buf = new byte[256];

            var b = Encoding.GetEncoding(1252).GetBytes(str);
            Array.Copy(b, 0, buf, 1, b.Length);
            buf[0] = Convert.ToByte(b.Length);
            WriteToByteStream(buf);
            return this;
        }

        public BinWriter Write(int i)
        {
            var bytes = BitConverter.GetBytes(i);
            WriteToByteStream(bytes);

            return this;
        }

        public BinWriter Write(byte b)
        {
            var bytes = new byte[] { b };
            WriteToByteStream(bytes);

            return this;
        }

        public BinWriter Write(float s)
        {
            byte[] bytes = BitConverter.GetBytes(s);
            WriteToByteStream(bytes);
            return this;
        }

        public BinWriter SetPosition(int position)
        {
            m_Index = position;

            return this;
        }

        public int GetPosition()
        {
            return m_Index;
        }

        public BinWriter MovePosition(int offset)
        {
            m_Index += offset;

            return this;
        }

        public byte[] GetByteStream()
        {
            return m_Bytestream;
        }
    }
}
