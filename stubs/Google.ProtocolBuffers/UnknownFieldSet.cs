// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): UnknownFieldSet keeps the fields a
// message's schema does not know, so that they survive a parse and a re-write.
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownFieldSet
    {
        private static readonly UnknownFieldSet defaultInstance = new UnknownFieldSet(new SortedDictionary<int, Field>());

        private readonly SortedDictionary<int, Field> fields;

        private UnknownFieldSet(SortedDictionary<int, Field> fields)
        {
            this.fields = fields;
        }

        public static UnknownFieldSet DefaultInstance
        {
            get { return defaultInstance; }
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(UnknownFieldSet original)
        {
            return new Builder().MergeFrom(original);
        }

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (KeyValuePair<int, Field> entry in fields)
                {
                    int number = entry.Key;
                    foreach (ulong value in entry.Value.Varints) size += CodedOutputStream.ComputeUInt64Size(number, value);
                    foreach (uint value in entry.Value.Fixed32s) size += CodedOutputStream.ComputeFixed32Size(number, value);
                    foreach (ulong value in entry.Value.Fixed64s) size += CodedOutputStream.ComputeFixed64Size(number, value);
                    foreach (ByteString value in entry.Value.LengthDelimited) size += CodedOutputStream.ComputeBytesSize(number, value);
                }
                return size;
            }
        }

        public void WriteTo(ICodedOutputStream output)
        {
            foreach (KeyValuePair<int, Field> entry in fields)
            {
                int number = entry.Key;
                foreach (ulong value in entry.Value.Varints) output.WriteUInt64(number, null, value);
                foreach (uint value in entry.Value.Fixed32s) output.WriteFixed32(number, null, value);
                foreach (ulong value in entry.Value.Fixed64s) output.WriteFixed64(number, null, value);
                foreach (ByteString value in entry.Value.LengthDelimited) output.WriteBytes(number, null, value);
            }
        }

        private sealed class Field
        {
            public readonly List<ulong> Varints = new List<ulong>();
            public readonly List<uint> Fixed32s = new List<uint>();
            public readonly List<ulong> Fixed64s = new List<ulong>();
            public readonly List<ByteString> LengthDelimited = new List<ByteString>();

            public void MergeFrom(Field other)
            {
                Varints.AddRange(other.Varints);
                Fixed32s.AddRange(other.Fixed32s);
                Fixed64s.AddRange(other.Fixed64s);
                LengthDelimited.AddRange(other.LengthDelimited);
            }
        }

        public sealed class Builder
        {
            private SortedDictionary<int, Field> fields = new SortedDictionary<int, Field>();

            private Field GetField(int number)
            {
                Field field;
                if (!fields.TryGetValue(number, out field))
                {
                    field = new Field();
                    fields.Add(number, field);
                }
                return field;
            }

            public Builder MergeFrom(UnknownFieldSet other)
            {
                foreach (KeyValuePair<int, Field> field in other.fields)
                {
                    GetField(field.Key).MergeFrom(field.Value);
                }
                return this;
            }

            /// <summary>
            /// This stub accepts field number zero, unlike the library's builder, which rejects it
            /// with an exception.
            /// </summary>
            public Builder MergeVarintField(int number, ulong value)
            {
                GetField(number).Varints.Add(value);
                return this;
            }

            /// <summary>Reads the value that follows <paramref name="tag"/> and keeps it; groups are skipped.</summary>
            public bool MergeFieldFrom(uint tag, ICodedInputStream input)
            {
                int number = WireFormat.GetTagFieldNumber(tag);
                switch (WireFormat.GetTagWireType(tag))
                {
                    case WireFormat.WireType.Varint:
                        ulong varint = 0;
                        input.ReadUInt64(ref varint);
                        GetField(number).Varints.Add(varint);
                        return true;
                    case WireFormat.WireType.Fixed64:
                        ulong fixed64 = 0;
                        input.ReadFixed64(ref fixed64);
                        GetField(number).Fixed64s.Add(fixed64);
                        return true;
                    case WireFormat.WireType.LengthDelimited:
                        ByteString bytes = null;
                        input.ReadBytes(ref bytes);
                        GetField(number).LengthDelimited.Add(bytes);
                        return true;
                    case WireFormat.WireType.Fixed32:
                        uint fixed32 = 0;
                        input.ReadFixed32(ref fixed32);
                        GetField(number).Fixed32s.Add(fixed32);
                        return true;
                    case WireFormat.WireType.EndGroup:
                        return false;
                    default:
                        // A group is skipped here and its contents are lost, unlike the library,
                        // which reads a group into a nested UnknownFieldSet and keeps it.
                        return input.SkipField();
                }
            }

            public UnknownFieldSet Build()
            {
                UnknownFieldSet result = fields.Count == 0 ? defaultInstance : new UnknownFieldSet(fields);
                fields = new SortedDictionary<int, Field>();
                return result;
            }
        }
    }
}
