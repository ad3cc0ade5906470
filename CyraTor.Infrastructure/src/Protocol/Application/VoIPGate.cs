/*
 * Builds, once per process, the protobuf file descriptor for two message types and caches a
 * descriptor and a field accessor table for each. The static constructor decodes the serialized
 * descriptor bytes and builds the file against the Util file's descriptor. A callback then stores
 * the root descriptor and fills the per-message statics from it.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class VoIPGate {
    #region Static variables
    /// <summary>
    /// These statics are set only inside the assigner callback. Any access to this class runs the
    /// static constructor first, so they are filled before use.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBVoIPGateClientMessage__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVoIPGateClientMessage, global::CyraTor.Protocol.Application.PBVoIPGateClientMessage.Builder> internal__static_PBVoIPGateClientMessage__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBVoIPGateServerMessage__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVoIPGateServerMessage, global::CyraTor.Protocol.Application.PBVoIPGateServerMessage.Builder> internal__static_PBVoIPGateServerMessage__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are declared, so the registry is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static VoIPGate() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5Wb0lQR2F0ZS5wcm90bxoKVXRpbC5wcm90byJoChdQQlZvSVBHYXRlQ2xp", 
            "ZW50TWVzc2FnZRI8Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdl", 
            "VHlwZToVVm9JUEdhdGVDbGllbnRNZXNzYWdlEg8KB3BheWxvYWQYAiACKAwi", 
            "aAoXUEJWb0lQR2F0ZVNlcnZlck1lc3NhZ2USPAoNcGJNZXNzYWdlVHlwZRgB", 
            "IAEoDjIOLlBCTWVzc2FnZVR5cGU6FVZvSVBHYXRlU2VydmVyTWVzc2FnZRIP", 
            "CgdwYXlsb2FkGAIgAigMQh0KG2NvbS5yb2RvamFyZC5hbnl0YWxrLnByb3Rv", 
            "Mg=="));
      // The root must be stored first, because the lines below read MessageTypes through the
      // Descriptor property, which would still be null otherwise.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes follows declaration order, so index 0 is the client message and index 1 the
        // server message.
        internal__static_PBVoIPGateClientMessage__Descriptor = Descriptor.MessageTypes[0];
        internal__static_PBVoIPGateClientMessage__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVoIPGateClientMessage, global::CyraTor.Protocol.Application.PBVoIPGateClientMessage.Builder>(internal__static_PBVoIPGateClientMessage__Descriptor,
                new string[] { "PbMessageType", "Payload", });
        internal__static_PBVoIPGateServerMessage__Descriptor = Descriptor.MessageTypes[1];
        internal__static_PBVoIPGateServerMessage__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVoIPGateServerMessage, global::CyraTor.Protocol.Application.PBVoIPGateServerMessage.Builder>(internal__static_PBVoIPGateServerMessage__Descriptor,
                new string[] { "PbMessageType", "Payload", });
        // Returning null supplies no extension registry for re-parsing the descriptor, which
        // matches having no extensions.
        return null;
      };
      // Util's descriptor is passed as the only dependency, so it must resolve before this file's
      // types can be linked.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::CyraTor.Protocol.Application.Util.Descriptor, 
          }, assigner);
    }
  }
}

#endregion Designer generated code
