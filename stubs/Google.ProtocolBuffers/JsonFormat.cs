// Stand-in for the protobuf-csharp-port 2.4.1 serialization assembly's ToJson extension (namespace Google.ProtocolBuffers).
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Google.ProtocolBuffers
{
    public static class Extensions
    {
        /// <summary>Writes the fields that are set as a JSON object, using the names of the message's properties.</summary>
        public static string ToJson(this IMessageLite message)
        {
            var json = new StringBuilder();
            WriteMessage(json, message);
            return json.ToString();
        }

        private static void WriteMessage(StringBuilder json, object message)
        {
            Type type = message.GetType();
            var table = type.GetProperty("InternalFieldAccessors", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message, null);
            // Keys are the generated property names, which this stub reads by reflection on
            // InternalFieldAccessors; the library's JSON writer takes each field's name from the
            // message descriptor instead.
            var names = (string[])table.GetType().GetProperty("PropertyNames").GetValue(table, null);
            json.Append('{');
            bool first = true;
            foreach (string name in names)
            {
                PropertyInfo has = type.GetProperty("Has" + name);
                PropertyInfo list = type.GetProperty(name + "List");
                object value;
                if (has != null)
                {
                    if (!(bool)has.GetValue(message, null)) continue;
                    value = type.GetProperty(name).GetValue(message, null);
                }
                else if (list != null)
                {
                    value = list.GetValue(message, null);
                    if (!((IEnumerable)value).GetEnumerator().MoveNext()) continue;
                }
                else
                {
                    continue;
                }
                if (!first) json.Append(',');
                first = false;
                WriteString(json, name);
                json.Append(':');
                WriteValue(json, value);
            }
            json.Append('}');
        }

        private static void WriteValue(StringBuilder json, object value)
        {
            if (value is string) WriteString(json, (string)value);
            else if (value is ByteString) WriteString(json, ((ByteString)value).ToBase64());
            else if (value is bool) json.Append((bool)value ? "true" : "false");
            else if (value is Enum) WriteString(json, value.ToString());
            else if (value is IMessageLite) WriteMessage(json, value);
            else if (value is IEnumerable)
            {
                json.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first) json.Append(',');
                    first = false;
                    WriteValue(json, item);
                }
                json.Append(']');
            }
            else json.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static void WriteString(StringBuilder json, string text)
        {
            json.Append('"');
            foreach (char c in text)
            {
                if (c == '"' || c == '\\') json.Append('\\').Append(c);
                else if (c < ' ') json.AppendFormat("\\u{0:x4}", (int)c);
                else json.Append(c);
            }
            json.Append('"');
        }
    }
}
