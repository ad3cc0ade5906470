// Stand-in for protobuf-csharp-port's ProtoGen code generator: reads the serialized FileDescriptorProto
// embedded in a generated descriptor class into the small model the code writer needs.
using System.Collections.Generic;
using System.Text;

namespace ProtoGen
{
    internal sealed class FileModel
    {
        public string Name = "";
        public string Package = "";
        public readonly List<MessageModel> Messages = new List<MessageModel>();
        public readonly List<EnumModel> Enums = new List<EnumModel>();
    }

    internal sealed class MessageModel
    {
        public string Name = "";
        public MessageModel Parent;
        public readonly List<FieldModel> Fields = new List<FieldModel>();
        public readonly List<MessageModel> Messages = new List<MessageModel>();
        public readonly List<EnumModel> Enums = new List<EnumModel>();

        /// <summary>Proto name without package, e.g. "SECGetChainResponse.ChainUpdate".</summary>
        public string ProtoName
        {
            get { return Parent == null ? Name : Parent.ProtoName + "." + Name; }
        }
    }

    internal sealed class EnumModel
    {
        public string Name = "";
        public MessageModel Parent;
        public readonly List<KeyValuePair<string, int>> Values = new List<KeyValuePair<string, int>>();

        public string ProtoName
        {
            get { return Parent == null ? Name : Parent.ProtoName + "." + Name; }
        }
    }

    internal enum FieldLabel
    {
        Optional = 1,
        Required = 2,
        Repeated = 3,
    }

    /// <summary>FieldDescriptorProto.Type numbers.</summary>
    internal enum FieldType
    {
        Double = 1,
        Float = 2,
        Int64 = 3,
        UInt64 = 4,
        Int32 = 5,
        Fixed64 = 6,
        Fixed32 = 7,
        Bool = 8,
        String = 9,
        Group = 10,
        Message = 11,
        Bytes = 12,
        UInt32 = 13,
        Enum = 14,
        SFixed32 = 15,
        SFixed64 = 16,
        SInt32 = 17,
        SInt64 = 18,
    }

    internal sealed class FieldModel
    {
        public string Name = "";
        public int Number;
        public FieldLabel Label = FieldLabel.Optional;
        public FieldType Type;
        public string TypeName;
        public string DefaultValue;
        public bool Packed;
    }

    /// <summary>
    /// Decodes the protobuf wire format of FileDescriptorProto and the few nested descriptor
    /// messages the generator uses; every other field is skipped.
    /// </summary>
    internal sealed class FileDescriptorReader
    {
        private readonly byte[] data;
        private int pos;
        private readonly int end;

        private FileDescriptorReader(byte[] data, int start, int end)
        {
            this.data = data;
            pos = start;
            this.end = end;
        }

        public static FileModel Read(byte[] data)
        {
            FileModel file = new FileModel();
            FileDescriptorReader reader = new FileDescriptorReader(data, 0, data.Length);
            while (reader.Next(out int number, out int wireType))
            {
                switch (number)
                {
                    case 1: file.Name = reader.ReadString(); break;
                    case 2: file.Package = reader.ReadString(); break;
                    case 4: file.Messages.Add(ReadMessage(reader.ReadSubReader(), null)); break;
                    case 5: file.Enums.Add(ReadEnum(reader.ReadSubReader(), null)); break;
                    // The file's dependencies, services, extensions and options are skipped here,
                    // while a full FileDescriptorProto parse keeps them.
                    default: reader.Skip(wireType); break;
                }
            }
            return file;
        }

        private static MessageModel ReadMessage(FileDescriptorReader reader, MessageModel parent)
        {
            MessageModel message = new MessageModel { Parent = parent };
            while (reader.Next(out int number, out int wireType))
            {
                switch (number)
                {
                    case 1: message.Name = reader.ReadString(); break;
                    case 2: message.Fields.Add(ReadField(reader.ReadSubReader())); break;
                    case 3: message.Messages.Add(ReadMessage(reader.ReadSubReader(), message)); break;
                    case 4: message.Enums.Add(ReadEnum(reader.ReadSubReader(), message)); break;
                    default: reader.Skip(wireType); break;
                }
            }
            return message;
        }

        private static FieldModel ReadField(FileDescriptorReader reader)
        {
            FieldModel field = new FieldModel();
            while (reader.Next(out int number, out int wireType))
            {
                switch (number)
                {
                    case 1: field.Name = reader.ReadString(); break;
                    case 3: field.Number = (int) reader.ReadVarint(); break;
                    case 4: field.Label = (FieldLabel) (int) reader.ReadVarint(); break;
                    case 5: field.Type = (FieldType) (int) reader.ReadVarint(); break;
                    case 6: field.TypeName = reader.ReadString(); break;
                    case 7: field.DefaultValue = reader.ReadString(); break;
                    case 8: field.Packed = ReadPacked(reader.ReadSubReader()); break;
                    default: reader.Skip(wireType); break;
                }
            }
            return field;
        }

        private static bool ReadPacked(FileDescriptorReader reader)
        {
            bool packed = false;
            while (reader.Next(out int number, out int wireType))
            {
                if (number == 2 && wireType == 0)
                {
                    packed = reader.ReadVarint() != 0;
                }
                else
                {
                    reader.Skip(wireType);
                }
            }
            return packed;
        }

        private static EnumModel ReadEnum(FileDescriptorReader reader, MessageModel parent)
        {
            EnumModel model = new EnumModel { Parent = parent };
            while (reader.Next(out int number, out int wireType))
            {
                switch (number)
                {
                    case 1: model.Name = reader.ReadString(); break;
                    case 2: model.Values.Add(ReadEnumValue(reader.ReadSubReader())); break;
                    default: reader.Skip(wireType); break;
                }
            }
            return model;
        }

        private static KeyValuePair<string, int> ReadEnumValue(FileDescriptorReader reader)
        {
            string name = "";
            int value = 0;
            while (reader.Next(out int number, out int wireType))
            {
                switch (number)
                {
                    case 1: name = reader.ReadString(); break;
                    // Negative values are sign-extended to ten bytes; the low 32 bits are the int.
                    case 2: value = unchecked((int) reader.ReadVarint()); break;
                    default: reader.Skip(wireType); break;
                }
            }
            return new KeyValuePair<string, int>(name, value);
        }

        private bool Next(out int number, out int wireType)
        {
            if (pos >= end)
            {
                number = 0;
                wireType = 0;
                return false;
            }
            ulong tag = ReadVarint();
            number = (int) (tag >> 3);
            wireType = (int) (tag & 7);
            return true;
        }

        private ulong ReadVarint()
        {
            ulong result = 0;
            int shift = 0;
            // No limit is put on a varint's length here, whereas protobuf's CodedInputStream
            // rejects a varint longer than ten bytes as malformed.
            while (true)
            {
                byte b = data[pos++];
                result |= (ulong) (b & 0x7F) << shift;
                if (b < 0x80)
                {
                    return result;
                }
                shift += 7;
            }
        }

        private FileDescriptorReader ReadSubReader()
        {
            int length = (int) ReadVarint();
            FileDescriptorReader sub = new FileDescriptorReader(data, pos, pos + length);
            pos += length;
            return sub;
        }

        private string ReadString()
        {
            int length = (int) ReadVarint();
            string s = Encoding.UTF8.GetString(data, pos, length);
            pos += length;
            return s;
        }

        private void Skip(int wireType)
        {
            switch (wireType)
            {
                case 0: ReadVarint(); break;
                case 1: pos += 8; break;
                case 2:
                    int length = (int) ReadVarint();
                    pos += length;
                    break;
                case 5: pos += 4; break;
                // Here the group wire types 3 and 4 throw, while a protobuf parser skips group
                // fields.
                default: throw new System.FormatException("Unsupported wire type " + wireType + " in embedded descriptor.");
            }
        }
    }
}
