// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): ByteString.
using System;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>Immutable array of bytes, compared by content.</summary>
    public sealed class ByteString : IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);

        private readonly byte[] bytes;

        private ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty
        {
            get { return empty; }
        }

        public int Length
        {
            get { return bytes.Length; }
        }

        public bool IsEmpty
        {
            get { return bytes.Length == 0; }
        }

        public byte this[int index]
        {
            get { return bytes[index]; }
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString((byte[])bytes.Clone());
        }

        public static ByteString CopyFrom(byte[] bytes, int offset, int count)
        {
            byte[] copy = new byte[count];
            Buffer.BlockCopy(bytes, offset, copy, 0, count);
            return new ByteString(copy);
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return new ByteString(Encoding.UTF8.GetBytes(text));
        }

        public static ByteString FromBase64(string text)
        {
            return new ByteString(Convert.FromBase64String(text));
        }

        internal static ByteString AttachBytes(byte[] bytes)
        {
            return new ByteString(bytes);
        }

        internal byte[] Bytes
        {
            get { return bytes; }
        }

        public byte[] ToByteArray()
        {
            return (byte[])bytes.Clone();
        }

        public string ToBase64()
        {
            return Convert.ToBase64String(bytes);
        }

        public string ToStringUtf8()
        {
            return Encoding.UTF8.GetString(bytes);
        }

        public bool Equals(ByteString other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (other.bytes.Length != bytes.Length) return false;
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != other.bytes[i]) return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteString);
        }

        public override int GetHashCode()
        {
            int hash = 23;
            foreach (byte b in bytes)
            {
                hash = hash * 31 + b;
            }
            return hash;
        }

        public static bool operator ==(ByteString left, ByteString right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(ByteString left, ByteString right)
        {
            return !(left == right);
        }
    }
}
