/*
 * Converts between strings, UTF-8 bytes and lowercase hex text. It also treats a protobuf
 * ByteString that is empty or a single zero byte as "no value".
 */
using System;
using System.Text;
using Google.ProtocolBuffers;

namespace CyraTor.Extensions
{
    public static class ByteStringExtensions
    {
        public static byte[] GetBytes(this string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public static string GetString(this byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        public static string GetHexString(this byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            // Each byte becomes exactly two lowercase hex digits, e.g. 0x0A gives "0a", so the
            // output is twice the input length.
            foreach (byte b in bytes)
                sb.AppendFormat("{0:x2}", b);

            return sb.ToString();
        }

        public static byte[] GetHexBytes(this string str)
        {
            int len = str.Length;
            byte[] bytes = new byte[len / 2];

            // Two characters are read per byte. An odd-length string makes the last Substring
            // throw, because it asks for a character past the end.
            for (int i = 0; i < len; i += 2)
                bytes[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);

            return bytes;
        }

        public static ByteString Zero
        {
            // A new one-byte array is built on every access, so the value is a single 0x00 byte.
            get { return ByteString.CopyFrom(new byte[1]); }
        }

        public static bool IsEmptyOrZero(this ByteString str)
        {
            // ByteString equality compares content, so any one-byte buffer holding 0 counts.
            return str.IsEmpty || str.Equals(Zero);
        }
    }
}
