/*
 * Copies a string's UTF-16 code units into bytes, two per char, and back again, without using an
 * Encoding; the byte order is the machine's native order.
 */
namespace QuareTix.Common.Helper
{
    using System;

    public class StreamHelper
    {
        public static byte[] GetBytes(string str)
        {
            byte[] dst = new byte[str.Length * 2];
            Buffer.BlockCopy(str.ToCharArray(), 0, dst, 0, dst.Length);
            return dst;
        }

        public static string GetString(byte[] bytes)
        {
            char[] dst = new char[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, dst, 0, bytes.Length);
            return new string(dst);
        }
    }
}
