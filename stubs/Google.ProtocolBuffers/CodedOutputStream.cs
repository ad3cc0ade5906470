// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): ICodedOutputStream and CodedOutputStream.
// The wire primitives are written and sized by Google.Protobuf's CodedOutputStream.
using System.Collections.Generic;
using System.IO;
using GP = Google.Protobuf;
using WT = Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers
{
    public interface ICodedOutputStream
    {
        void Flush();
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteFixed32(int fieldNumber, string fieldName, uint value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteUInt64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list);
        void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteFixed64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list);
        void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list);
        void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;
    }

    /// <summary>Writes protobuf-encoded data; an array-backed instance writes straight into the array.</summary>
    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly GP.CodedOutputStream output;

        private CodedOutputStream(GP.CodedOutputStream output)
        {
            this.output = output;
        }

        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            // Writing past the end of the array throws Google.Protobuf's out-of-space exception,
            // not the protobuf-csharp-port CodedOutputStream.OutOfSpaceException.
            return new CodedOutputStream(new GP.CodedOutputStream(flatArray));
        }

        public static CodedOutputStream CreateInstance(Stream stream)
        {
            return new CodedOutputStream(new GP.CodedOutputStream(stream, true));
        }

        public void Flush()
        {
            output.Flush();
        }

        public void WriteRawVarint32(uint value)
        {
            output.WriteUInt32(value);
        }

        public void WriteDouble(int fieldNumber, string fieldName, double value)
        {
            output.WriteTag(fieldNumber, WT.Fixed64);
            output.WriteDouble(value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            output.WriteTag(fieldNumber, WT.Varint);
            output.WriteUInt64(value);
        }

        public void WriteInt32(int fieldNumber, string fieldName, int value)
        {
            output.WriteTag(fieldNumber, WT.Varint);
            output.WriteInt32(value);
        }

        public void WriteFixed64(int fieldNumber, string fieldName, ulong value)
        {
            output.WriteTag(fieldNumber, WT.Fixed64);
            output.WriteFixed64(value);
        }

        public void WriteFixed32(int fieldNumber, string fieldName, uint value)
        {
            output.WriteTag(fieldNumber, WT.Fixed32);
            output.WriteFixed32(value);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            output.WriteTag(fieldNumber, WT.Varint);
            output.WriteBool(value);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            output.WriteTag(fieldNumber, WT.LengthDelimited);
            output.WriteString(value);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            output.WriteTag(fieldNumber, WT.LengthDelimited);
            output.WriteBytes(GP.UnsafeByteOperations.UnsafeWrap(value.Bytes));
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            output.WriteTag(fieldNumber, WT.Varint);
            output.WriteUInt32(value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            output.WriteTag(fieldNumber, WT.Varint);
            output.WriteEnum(value);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            output.WriteTag(fieldNumber, WT.LengthDelimited);
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteUInt64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list)
        {
            foreach (ulong value in list) WriteUInt64(fieldNumber, fieldName, value);
        }

        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list)
        {
            foreach (uint value in list) WriteUInt32(fieldNumber, fieldName, value);
        }

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list)
        {
            foreach (int value in list) WriteInt32(fieldNumber, fieldName, value);
        }

        public void WriteFixed64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list)
        {
            foreach (ulong value in list) WriteFixed64(fieldNumber, fieldName, value);
        }

        public void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list)
        {
            foreach (ByteString value in list) WriteBytes(fieldNumber, fieldName, value);
        }

        public void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list)
        {
            output.WriteTag(fieldNumber, WT.LengthDelimited);
            output.WriteLength(calculatedSize);
            foreach (int value in list) output.WriteInt32(value);
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list) WriteMessage(fieldNumber, fieldName, value);
        }

        public static int ComputeTagSize(int fieldNumber)
        {
            return GP.CodedOutputStream.ComputeTagSize(fieldNumber);
        }

        public static int ComputeRawVarint32Size(uint value)
        {
            return GP.CodedOutputStream.ComputeUInt32Size(value);
        }

        public static int ComputeDoubleSizeNoTag(double value) { return 8; }
        public static int ComputeUInt64SizeNoTag(ulong value) { return GP.CodedOutputStream.ComputeUInt64Size(value); }
        public static int ComputeInt32SizeNoTag(int value) { return GP.CodedOutputStream.ComputeInt32Size(value); }
        public static int ComputeFixed64SizeNoTag(ulong value) { return 8; }
        public static int ComputeFixed32SizeNoTag(uint value) { return 4; }
        public static int ComputeBoolSizeNoTag(bool value) { return 1; }
        public static int ComputeStringSizeNoTag(string value) { return GP.CodedOutputStream.ComputeStringSize(value); }
        public static int ComputeBytesSizeNoTag(ByteString value) { return GP.CodedOutputStream.ComputeLengthSize(value.Length) + value.Length; }
        public static int ComputeUInt32SizeNoTag(uint value) { return GP.CodedOutputStream.ComputeUInt32Size(value); }
        public static int ComputeEnumSizeNoTag(int value) { return GP.CodedOutputStream.ComputeEnumSize(value); }
        public static int ComputeMessageSizeNoTag(IMessageLite value) { return GP.CodedOutputStream.ComputeLengthSize(value.SerializedSize) + value.SerializedSize; }

        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeUInt64SizeNoTag(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeFixed64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFixed32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }
        public static int ComputeStringSize(int fieldNumber, string value) { return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value); }
        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeEnumSizeNoTag(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessageLite value) { return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value); }
    }
}
