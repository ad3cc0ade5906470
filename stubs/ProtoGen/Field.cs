// Stand-in for protobuf-csharp-port's ProtoGen code generator: the C# names, types, tags and defaults
// derived from one field descriptor.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ProtoGen
{
    internal sealed class Field
    {
        public FieldModel Model;
        /// <summary>Property name: "foo_bar" or "fooBar" → "FooBar".</summary>
        public string Prop;
        /// <summary>"fooBar"; the backing field is "fooBar_".</summary>
        public string Camel;
        public string Backing;
        public string Has;
        /// <summary>The name part of the runtime's Write/Read/Compute methods, e.g. "UInt64".</summary>
        public string Kind;
        public string Type;
        public bool Unsigned;
        public bool Repeated;
        public bool IsMessage;
        public bool IsEnum;
        /// <summary>Reference types whose setters reject null.</summary>
        public bool Nullable;
        public uint Tag;
        /// <summary>The other accepted encoding (packed or unpacked) of a repeated scalar; 0 if none.</summary>
        public uint AltTag;
        public int NameIndex;
        /// <summary>Initial value of a singular field; null when the C# default is right.</summary>
        public string Initializer;
        public string Zero;
        /// <summary>Encoded size of one element of a fixed-width kind, else 0.</summary>
        public int FixedSize;

        /// <summary>Returns null for kinds the runtime stand-in has no methods for.</summary>
        public static Field Create(FieldModel model, TypeTable table)
        {
            Field f = new Field { Model = model, Repeated = model.Label == FieldLabel.Repeated };
            int wireType = 0;
            switch (model.Type)
            {
                case FieldType.Double: f.Kind = "Double"; f.Type = "double"; f.Zero = "0D"; wireType = 1; f.FixedSize = 8; break;
                case FieldType.UInt64: f.Kind = "UInt64"; f.Type = "ulong"; f.Zero = "0UL"; f.Unsigned = true; break;
                case FieldType.Int32: f.Kind = "Int32"; f.Type = "int"; f.Zero = "0"; break;
                case FieldType.Fixed64: f.Kind = "Fixed64"; f.Type = "ulong"; f.Zero = "0UL"; f.Unsigned = true; wireType = 1; f.FixedSize = 8; break;
                case FieldType.Fixed32: f.Kind = "Fixed32"; f.Type = "uint"; f.Zero = "0"; f.Unsigned = true; wireType = 5; f.FixedSize = 4; break;
                case FieldType.Bool: f.Kind = "Bool"; f.Type = "bool"; f.Zero = "false"; break;
                case FieldType.UInt32: f.Kind = "UInt32"; f.Type = "uint"; f.Zero = "0"; f.Unsigned = true; break;
                case FieldType.String: f.Kind = "String"; f.Type = "string"; f.Zero = "\"\""; f.Nullable = true; wireType = 2; break;
                case FieldType.Bytes: f.Kind = "Bytes"; f.Type = "pb::ByteString"; f.Zero = "pb::ByteString.Empty"; f.Nullable = true; wireType = 2; break;
                case FieldType.Enum: f.Kind = "Enum"; f.Type = table.CsTypeName(model.TypeName); f.IsEnum = true; break;
                case FieldType.Message: f.Kind = "Message"; f.Type = table.CsTypeName(model.TypeName); f.IsMessage = true; f.Nullable = true; wireType = 2; break;
                // Float, Int64, SInt32, SInt64, SFixed32, SFixed64 and group fields give null
                // here. ProtoGen generates code for every field type.
                default: return null;
            }
            if (f.Repeated)
            {
                // Here a packed repeated field is accepted only as Int32, and an unpacked one only
                // for the kinds listed. ProtoGen handles repeated fields of every kind, and packed
                // ones for numeric, bool and enum kinds.
                bool supported = model.Packed
                    ? model.Type == FieldType.Int32
                    : model.Type == FieldType.UInt64 || model.Type == FieldType.UInt32 || model.Type == FieldType.Int32
                      || model.Type == FieldType.Fixed64 || model.Type == FieldType.Bytes || model.Type == FieldType.Message;
                if (!supported)
                {
                    return null;
                }
            }

            f.Prop = PascalCase(model.Name);
            f.Camel = char.ToLowerInvariant(f.Prop[0]) + f.Prop.Substring(1);
            f.Backing = f.Camel + "_";
            f.Has = "has" + f.Prop;
            uint number = (uint) model.Number << 3;
            f.Tag = number | (uint) (model.Packed ? 2 : wireType);
            if (f.Repeated && wireType != 2)
            {
                f.AltTag = number | (uint) (model.Packed ? wireType : 2);
            }
            if (!f.Repeated)
            {
                f.Initializer = Default(f, table);
            }
            return f;
        }

        private static string PascalCase(string name)
        {
            StringBuilder result = new StringBuilder();
            bool upper = true;
            foreach (char c in name)
            {
                if (c == '_')
                {
                    upper = true;
                    continue;
                }
                result.Append(upper ? char.ToUpperInvariant(c) : c);
                upper = false;
            }
            return result.ToString();
        }

        private static string Default(Field f, TypeTable table)
        {
            string value = f.Model.DefaultValue;
            if (f.IsEnum)
            {
                return table.EnumDefault(f.Model.TypeName, value);
            }
            if (f.IsMessage)
            {
                return null;
            }
            if (value == null)
            {
                return f.Nullable ? f.Zero : null;
            }
            switch (f.Model.Type)
            {
                case FieldType.String:
                    return Literal(value);
                case FieldType.Bytes:
                    return value.Length == 0 ? f.Zero : "pb::ByteString.CopyFrom(new byte[] { " + string.Join(", ", Unescape(value)) + " })";
                case FieldType.Double:
                    switch (value)
                    {
                        case "inf": return "double.PositiveInfinity";
                        case "-inf": return "double.NegativeInfinity";
                        case "nan": return "double.NaN";
                        default: return value + "D";
                    }
                case FieldType.UInt64:
                case FieldType.Fixed64:
                    return value + "UL";
                case FieldType.UInt32:
                case FieldType.Fixed32:
                    return ulong.Parse(value, CultureInfo.InvariantCulture) > int.MaxValue ? value + "U" : value;
                default:
                    return value;
            }
        }

        private static string Literal(string value)
        {
            StringBuilder result = new StringBuilder("\"");
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"': result.Append("\\\""); break;
                    case '\\': result.Append("\\\\"); break;
                    default:
                        if (c < ' ')
                        {
                            result.Append("\\u").Append(((int) c).ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            result.Append(c);
                        }
                        break;
                }
            }
            return result.Append('"').ToString();
        }

        /// <summary>Bytes defaults are stored C-escaped (\n, \\, \" and \NNN octal).</summary>
        private static IEnumerable<string> Unescape(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                int b = value[i];
                if (b == '\\' && i + 1 < value.Length)
                {
                    char next = value[++i];
                    if (next >= '0' && next <= '7')
                    {
                        b = 0;
                        for (int digits = 0; digits < 3 && i < value.Length && value[i] >= '0' && value[i] <= '7'; digits++, i++)
                        {
                            b = b * 8 + (value[i] - '0');
                        }
                        i--;
                    }
                    else
                    {
                        switch (next)
                        {
                            case 'n': b = '\n'; break;
                            case 'r': b = '\r'; break;
                            case 't': b = '\t'; break;
                            default: b = next; break;
                        }
                    }
                }
                yield return b.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
