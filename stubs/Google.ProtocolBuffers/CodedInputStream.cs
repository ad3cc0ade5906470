// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): ICodedInputStream and CodedInputStream.
// The wire primitives are read by Google.Protobuf's CodedInputStream.
using System;
using System.Collections.Generic;
using System.IO;
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadDouble(ref double value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt32(ref int value);
        bool ReadFixed64(ref ulong value);
        bool ReadFixed32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadUInt32(ref uint value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list);
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadFixed64Array(uint fieldTag, string fieldName, ICollection<ulong> list);
        void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite;
        bool SkipField();
    }

    /// <summary>Reads protobuf-encoded data from a byte array (a stream is read into one first).</summary>
    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly byte[] buffer;
        private readonly int end;
        private int start;
        private GP.CodedInputStream input;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            end = offset + length;
            Reset(offset);
        }

        public static CodedInputStream CreateInstance(byte[] buffer)
        {
            return new CodedInputStream(buffer, 0, buffer.Length);
        }

        public static CodedInputStream CreateInstance(byte[] buffer, int offset, int length)
        {
            return new CodedInputStream(buffer, offset, length);
        }

        public static CodedInputStream CreateInstance(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return CreateInstance(memory.ToArray());
        }

        private void Reset(int position)
        {
            start = position;
            input = new GP.CodedInputStream(buffer, position, end - position);
        }

        public bool IsAtEnd
        {
            get { return input.IsAtEnd; }
        }

        public uint ReadRawVarint32()
        {
            // Only this method turns Google.Protobuf's parse exception into this namespace's
            // InvalidProtocolBufferException. The other reads in this stub let Google.Protobuf's
            // exception escape, whereas the protobuf-csharp-port runtime throws its own type from
            // all of them.
            try
            {
                return input.ReadUInt32();
            }
            catch (GP.InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message);
            }
        }

        public byte[] ReadRawBytes(int size)
        {
            int position = start + (int)input.Position;
            // A negative size is reported here as a truncated message, while the
            // protobuf-csharp-port runtime throws its separate negative-size error.
            if (size < 0 || position + size > end)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            var result = new byte[size];
            Buffer.BlockCopy(buffer, position, result, 0, size);
            Reset(position + size);
            return result;
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            if (input.IsAtEnd)
            {
                fieldTag = 0;
                return false;
            }
            fieldTag = input.ReadTag();
            return true;
        }

        public bool ReadDouble(ref double value)
        {
            value = input.ReadDouble();
            return true;
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = input.ReadUInt64();
            return true;
        }

        public bool ReadInt32(ref int value)
        {
            value = input.ReadInt32();
            return true;
        }

        public bool ReadFixed64(ref ulong value)
        {
            value = input.ReadFixed64();
            return true;
        }

        public bool ReadFixed32(ref uint value)
        {
            value = input.ReadFixed32();
            return true;
        }

        public bool ReadBool(ref bool value)
        {
            value = input.ReadBool();
            return true;
        }

        public bool ReadString(ref string value)
        {
            value = input.ReadString();
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            value = ByteString.AttachBytes(input.ReadBytes().ToByteArray());
            return true;
        }

        public bool ReadUInt32(ref uint value)
        {
            value = input.ReadUInt32();
            return true;
        }

        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = input.ReadEnum();
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T)Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            // Each nested message is parsed from a fresh stream, so nesting depth is never
            // counted. The protobuf-csharp-port runtime throws once its recursion limit is passed.
            builder.WeakMergeFrom(CreateInstance(input.ReadBytes().ToByteArray()), extensionRegistry);
        }

        /// <summary>
        /// Reads one unpacked element per call, as do ReadBytesArray and ReadMessageArray. The
        /// protobuf-csharp-port array readers also consume the following entries that carry the
        /// same tag.
        /// </summary>
        private void ReadArray<T>(uint fieldTag, ICollection<T> list, Func<GP.CodedInputStream, T> read)
        {
            if (WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited)
            {
                var packed = new GP.CodedInputStream(input.ReadBytes().ToByteArray());
                while (!packed.IsAtEnd)
                {
                    list.Add(read(packed));
                }
            }
            else
            {
                list.Add(read(input));
            }
        }

        public void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list)
        {
            ReadArray(fieldTag, list, s => s.ReadUInt64());
        }

        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list)
        {
            ReadArray(fieldTag, list, s => s.ReadUInt32());
        }

        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list)
        {
            ReadArray(fieldTag, list, s => s.ReadInt32());
        }

        public void ReadFixed64Array(uint fieldTag, string fieldName, ICollection<ulong> list)
        {
            ReadArray(fieldTag, list, s => s.ReadFixed64());
        }

        public void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list)
        {
            ByteString value = null;
            ReadBytes(ref value);
            list.Add(value);
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }

        public bool SkipField()
        {
            // Always returns true in this stub. The protobuf-csharp-port runtime returns false
            // when the last tag is an end-group tag.
            input.SkipLastField();
            return true;
        }
    }
}
