// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): exceptions, wire-format helpers,
// the extension registry and ThrowHelper that the generated classes call.
using System;
using System.IO;

namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry();

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }

        /// <summary>
        /// This stub's registry has no way to add extensions, so every instance is as empty as
        /// Empty, unlike the library's, which can be filled after CreateInstance.
        /// </summary>
        public static ExtensionRegistry CreateInstance()
        {
            return new ExtensionRegistry();
        }
    }

    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message)
            : base(message)
        {
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        public static InvalidProtocolBufferException TruncatedMessage()
        {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly.");
        }
    }

    public sealed class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(string messageType)
            : base("Message missing required fields: " + messageType)
        {
        }
    }

    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5,
        }

        public static WireType GetTagWireType(uint tag)
        {
            return (WireType)(tag & 7);
        }

        public static int GetTagFieldNumber(uint tag)
        {
            return (int)(tag >> 3);
        }

        public static uint MakeTag(int fieldNumber, WireType wireType)
        {
            return ((uint)fieldNumber << 3) | (uint)wireType;
        }

        public static bool IsEndGroupTag(uint tag)
        {
            return GetTagWireType(tag) == WireType.EndGroup;
        }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
