// Stand-in for the protobuf-csharp-port 2.4.1 runtime (Google.ProtocolBuffers.Descriptors): file and message
// descriptors built from the serialized FileDescriptorProto embedded in each generated descriptor class.
// Google.Protobuf parses the descriptor bytes.
using System.Collections.Generic;
using System.Linq;
using GPR = Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private FileDescriptor(GPR.FileDescriptorProto proto, FileDescriptor[] dependencies)
        {
            Name = proto.Name;
            Package = proto.Package;
            // Dependencies are stored without being checked against the proto's dependency list,
            // which the protobuf-csharp-port runtime validates.
            Dependencies = dependencies;
            string prefix = string.IsNullOrEmpty(Package) ? "" : Package + ".";
            MessageTypes = proto.MessageType.Select(m => new MessageDescriptor(m, this, prefix + m.Name)).ToList().AsReadOnly();
        }

        public string Name { get; private set; }

        public string Package { get; private set; }

        public IList<FileDescriptor> Dependencies { get; private set; }

        public IList<MessageDescriptor> MessageTypes { get; private set; }

        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            var file = new FileDescriptor(GPR.FileDescriptorProto.Parser.ParseFrom(descriptorData), dependencies);
            // The registry the assigner returns is ignored here. The runtime reparses the
            // descriptor with that registry when it is not null.
            descriptorAssigner(file);
            return file;
        }
    }

    public sealed class MessageDescriptor
    {
        internal MessageDescriptor(GPR.DescriptorProto proto, FileDescriptor file, string fullName)
        {
            Name = proto.Name;
            FullName = fullName;
            File = file;
            FieldNames = proto.Field.Select(f => f.Name).ToList().AsReadOnly();
            NestedTypes = proto.NestedType.Select(m => new MessageDescriptor(m, file, fullName + "." + m.Name)).ToList().AsReadOnly();
        }

        public string Name { get; private set; }

        public string FullName { get; private set; }

        public FileDescriptor File { get; private set; }

        public IList<string> FieldNames { get; private set; }

        public IList<MessageDescriptor> NestedTypes { get; private set; }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    /// <summary>Pairs a message's descriptor with the C# property names of its fields, in field order.</summary>
    public sealed class FieldAccessorTable<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        public FieldAccessorTable(Descriptors.MessageDescriptor descriptor, string[] propertyNames)
        {
            Descriptor = descriptor;
            // Only stores the names, while the runtime builds an accessor for each field.
            PropertyNames = propertyNames;
        }

        public Descriptors.MessageDescriptor Descriptor { get; private set; }

        public string[] PropertyNames { get; private set; }
    }
}
