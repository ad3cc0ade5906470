// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers): the message and builder bases that
// the generated classes derive from.
using System;
using System.IO;
using pbd = Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        void WriteDelimitedTo(Stream output);
        ByteString ToByteString();
        byte[] ToByteArray();
        IBuilderLite WeakCreateBuilderForType();
        IBuilderLite WeakToBuilder();
    }

    public interface IMessage : IMessageLite
    {
        pbd::MessageDescriptor DescriptorForType { get; }
        UnknownFieldSet UnknownFields { get; }
    }

    public interface IBuilderLite
    {
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessageLite WeakBuild();
        IMessageLite WeakBuildPartial();
    }

    /// <summary>
    /// This stub overrides neither Equals, GetHashCode nor ToString, so messages compare by
    /// reference and print as their type name; the library's AbstractMessage compares and prints
    /// field values.
    /// </summary>
    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        public abstract TMessage DefaultInstanceForType { get; }
        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        public pbd::MessageDescriptor DescriptorForType
        {
            get { return InternalFieldAccessors.Descriptor; }
        }

        public UnknownFieldSet UnknownFields
        {
            get { return unknownFields; }
        }

        internal void SetUnknownFields(UnknownFieldSet fields)
        {
            unknownFields = fields;
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public void WriteDelimitedTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            codedOutput.WriteRawVarint32((uint)SerializedSize);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public byte[] ToByteArray()
        {
            // Unlike the library, nothing afterwards checks that the write filled the array
            // exactly; the library throws when bytes are left over.
            byte[] result = new byte[SerializedSize];
            WriteTo(CodedOutputStream.CreateInstance(result));
            return result;
        }

        public ByteString ToByteString()
        {
            return ByteString.AttachBytes(ToByteArray());
        }

        public IBuilderLite WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        public IBuilderLite WeakToBuilder()
        {
            return ToBuilder();
        }
    }

    public abstract class GeneratedBuilder<TMessage, TBuilder> : IBuilderLite
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract pbd::MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>Only messages of this builder's own type can be merged.</summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            // This stub always throws, unlike the library's builder, which merges field by field
            // when the other message has the same descriptor and throws only when it does not.
            throw new ArgumentException("Cannot merge a " + other.GetType().Name + " into a " + typeof(TMessage).Name + ".");
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.SetUnknownFields(value); }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            if (unknownFields.SerializedSize != 0)
            {
                UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            }
            return ThisBuilder;
        }

        protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
            ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return unknownFields.MergeFieldFrom(tag, input);
        }

        public TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(typeof(TMessage).Name);
            }
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new InvalidProtocolBufferException("Message missing required fields: " + typeof(TMessage).Name);
            }
            return BuildPartial();
        }

        public TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data.Bytes);
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.Bytes, extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(CodedInputStream.CreateInstance(data));
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(CodedInputStream.CreateInstance(data), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(CodedInputStream.CreateInstance(input));
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(CodedInputStream.CreateInstance(input), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int size = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = input.ReadByte();
                if (b < 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0) break;
            }
            byte[] data = new byte[size];
            for (int read = 0; read < size; )
            {
                int count = input.Read(data, read, size - read);
                if (count <= 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                read += count;
            }
            return MergeFrom(data, extensionRegistry);
        }

        public IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }

        public IMessageLite WeakBuild()
        {
            return Build();
        }

        public IMessageLite WeakBuildPartial()
        {
            return BuildPartial();
        }
    }
}
