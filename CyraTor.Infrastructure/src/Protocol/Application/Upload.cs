/*
 * Protocol Buffers descriptor holder for the upload request and response messages and their nested
 * message types. The static constructor decodes the embedded serialized descriptor and builds it
 * with no dependencies. In the assigner it stores, for each top-level message and each nested
 * type, its descriptor and a reflection accessor table naming the C# properties. Nested
 * descriptors come from their parent's NestedTypes, so each parent is assigned before its
 * children. The message classes read these statics, which the runtime fills on first access to the
 * class.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  
  /// <summary>
  /// Upload.proto: the requests and responses of the upload socket (UploadClient in ProtocolClient.cs). One request is
  /// outstanding at a time; every top-level field is optional and exactly one is set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Upload {
    #region Static variables
    /// <summary>
    /// Ten descriptor and accessor-table pairs: the request, its four nested types, the response
    /// and its four nested types. All are null until the assigner sets them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_UPLRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest, global::CyraTor.Protocol.Application.UPLRequest.Builder> internal__static_UPLRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLRequest_Auth__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.Auth, global::CyraTor.Protocol.Application.UPLRequest.Types.Auth.Builder> internal__static_UPLRequest_Auth__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLRequest_StartFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.StartFile, global::CyraTor.Protocol.Application.UPLRequest.Types.StartFile.Builder> internal__static_UPLRequest_StartFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLRequest_AddChunk__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.AddChunk, global::CyraTor.Protocol.Application.UPLRequest.Types.AddChunk.Builder> internal__static_UPLRequest_AddChunk__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLRequest_GetURL__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.GetURL, global::CyraTor.Protocol.Application.UPLRequest.Types.GetURL.Builder> internal__static_UPLRequest_GetURL__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse, global::CyraTor.Protocol.Application.UPLResponse.Builder> internal__static_UPLResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLResponse_Auth__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Auth, global::CyraTor.Protocol.Application.UPLResponse.Types.Auth.Builder> internal__static_UPLResponse_Auth__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLResponse_Partial__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Partial, global::CyraTor.Protocol.Application.UPLResponse.Types.Partial.Builder> internal__static_UPLResponse_Partial__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLResponse_Complete__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Complete, global::CyraTor.Protocol.Application.UPLResponse.Types.Complete.Builder> internal__static_UPLResponse_Complete__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UPLResponse_Error__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Error, global::CyraTor.Protocol.Application.UPLResponse.Types.Error.Builder> internal__static_UPLResponse_Error__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are declared, so registration adds nothing to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner runs; the Descriptor property below returns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static Upload() {
      // The descriptor bytes are kept as Base64 text split across literals, concatenated and then
      // decoded before building.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxVcGxvYWQucHJvdG8iqwMKClVQTFJlcXVlc3QSHgoEYXV0aBgBIAEoCzIQ", 
            "LlVQTFJlcXVlc3QuQXV0aBIoCglzdGFydEZpbGUYAiABKAsyFS5VUExSZXF1", 
            "ZXN0LlN0YXJ0RmlsZRImCghhZGRDaHVuaxgDIAEoCzIULlVQTFJlcXVlc3Qu", 
            "QWRkQ2h1bmsSIgoGZ2V0VVJMGAQgASgLMhIuVVBMUmVxdWVzdC5HZXRVUkwa", 
            "FwoEQXV0aBIPCgd0b2tlbklkGAEgAigJGpYBCglTdGFydEZpbGUSKAoEdHlw", 
            "ZRgBIAIoDjIaLlVQTFJlcXVlc3QuU3RhcnRGaWxlLlR5cGUSDgoGZmlsZUlk", 
            "GAIgAigMEhMKC3RvdGFsTGVuZ3RoGAMgAigEEg4KBm9mZnNldBgEIAIoBBIL", 
            "CgNtYWMYBSACKAwiHQoEVHlwZRIKCgZBVkFUQVIQARIJCgVNRURJQRACGigK", 
            "CEFkZENodW5rEg8KB2NvbnRlbnQYASACKAwSCwoDbWFjGAIgAigMGisKBkdl", 
            "dFVSTBIRCglyZXF1ZXN0SWQYASACKAQSDgoGZmlsZUlkGAIgAigMIpwDCgtV", 
            "UExSZXNwb25zZRIfCgRhdXRoGAEgASgLMhEuVVBMUmVzcG9uc2UuQXV0aBIl", 
            "CgdwYXJ0aWFsGAIgASgLMhQuVVBMUmVzcG9uc2UuUGFydGlhbBInCghjb21w", 
            "bGV0ZRgDIAEoCzIVLlVQTFJlc3BvbnNlLkNvbXBsZXRlEiEKBWVycm9yGAQg", 
            "ASgLMhIuVVBMUmVzcG9uc2UuRXJyb3IaBgoEQXV0aBogCgdQYXJ0aWFsEhUK", 
            "DWFjY2VwdGVkQnl0ZXMYASACKAQaOAoIQ29tcGxldGUSEgoKcmVzcG9uc2VJ", 
            "ZBgBIAEoBBILCgN1cmwYAiACKAkSCwoDbWFjGAMgASgMGpQBCgVFcnJvchIl", 
            "CgRjb2RlGAEgAigOMhcuVVBMUmVzcG9uc2UuRXJyb3IuQ29kZRISCgpyZXNw", 
            "b25zZUlkGAIgASgEIlAKBENvZGUSEgoOSU5URVJOQUxfRVJST1IQARITCg9J", 
            "TlZBTElEX1JFUVVFU1QQAhIQCgxNQUNfTUlTTUFUQ0gQAxINCglCQURfU1RB", 
            "VEUQBA=="));
      // InternalBuildGeneratedFileFrom calls this delegate with the built root. The root is stored
      // first, because every later line reaches it through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Top-level messages are taken from MessageTypes in declaration order: index 0 is the
        // request and index 1 the response.
        internal__static_UPLRequest__Descriptor = Descriptor.MessageTypes[0];
        // One property name per top-level request field, in field order. Each of the four has a
        // nested message type of the same name assigned below.
        internal__static_UPLRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest, global::CyraTor.Protocol.Application.UPLRequest.Builder>(internal__static_UPLRequest__Descriptor,
                new string[] { "Auth", "StartFile", "AddChunk", "GetURL", });
        // Nested types are read from the parent descriptor, which is why the request descriptor is
        // assigned first. NestedTypes indices 0 to 3 follow declaration order, so Auth is index 0
        // and GetURL index 3.
        internal__static_UPLRequest_Auth__Descriptor = internal__static_UPLRequest__Descriptor.NestedTypes[0];
        internal__static_UPLRequest_Auth__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.Auth, global::CyraTor.Protocol.Application.UPLRequest.Types.Auth.Builder>(internal__static_UPLRequest_Auth__Descriptor,
                new string[] { "TokenId", });
        internal__static_UPLRequest_StartFile__Descriptor = internal__static_UPLRequest__Descriptor.NestedTypes[1];
        // The five StartFile names are bound to its fields by position, so their order must follow
        // the descriptor's field order.
        internal__static_UPLRequest_StartFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.StartFile, global::CyraTor.Protocol.Application.UPLRequest.Types.StartFile.Builder>(internal__static_UPLRequest_StartFile__Descriptor,
                new string[] { "Type", "FileId", "TotalLength", "Offset", "Mac", });
        internal__static_UPLRequest_AddChunk__Descriptor = internal__static_UPLRequest__Descriptor.NestedTypes[2];
        // AddChunk names a Content and a Mac property; StartFile above also names a Mac.
        internal__static_UPLRequest_AddChunk__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.AddChunk, global::CyraTor.Protocol.Application.UPLRequest.Types.AddChunk.Builder>(internal__static_UPLRequest_AddChunk__Descriptor,
                new string[] { "Content", "Mac", });
        internal__static_UPLRequest_GetURL__Descriptor = internal__static_UPLRequest__Descriptor.NestedTypes[3];
        // GetURL names a RequestId and a FileId; StartFile above also names a FileId.
        internal__static_UPLRequest_GetURL__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLRequest.Types.GetURL, global::CyraTor.Protocol.Application.UPLRequest.Types.GetURL.Builder>(internal__static_UPLRequest_GetURL__Descriptor,
                new string[] { "RequestId", "FileId", });
        // The response side repeats the pattern from MessageTypes index 1, with its own four
        // nested types below.
        internal__static_UPLResponse__Descriptor = Descriptor.MessageTypes[1];
        // One property name per top-level response field; each has a nested type of the same name
        // below.
        internal__static_UPLResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse, global::CyraTor.Protocol.Application.UPLResponse.Builder>(internal__static_UPLResponse__Descriptor,
                new string[] { "Auth", "Partial", "Complete", "Error", });
        internal__static_UPLResponse_Auth__Descriptor = internal__static_UPLResponse__Descriptor.NestedTypes[0];
        // The empty name array means this nested type has no fields, so its accessor table has no
        // entries.
        internal__static_UPLResponse_Auth__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Auth, global::CyraTor.Protocol.Application.UPLResponse.Types.Auth.Builder>(internal__static_UPLResponse_Auth__Descriptor,
                new string[] { });
        internal__static_UPLResponse_Partial__Descriptor = internal__static_UPLResponse__Descriptor.NestedTypes[1];
        // Partial names only an AcceptedBytes property.
        internal__static_UPLResponse_Partial__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Partial, global::CyraTor.Protocol.Application.UPLResponse.Types.Partial.Builder>(internal__static_UPLResponse_Partial__Descriptor,
                new string[] { "AcceptedBytes", });
        internal__static_UPLResponse_Complete__Descriptor = internal__static_UPLResponse__Descriptor.NestedTypes[2];
        // Complete names ResponseId, Url and Mac, bound to its fields in that order.
        internal__static_UPLResponse_Complete__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Complete, global::CyraTor.Protocol.Application.UPLResponse.Types.Complete.Builder>(internal__static_UPLResponse_Complete__Descriptor,
                new string[] { "ResponseId", "Url", "Mac", });
        internal__static_UPLResponse_Error__Descriptor = internal__static_UPLResponse__Descriptor.NestedTypes[3];
        // Error names Code and ResponseId; Complete above also names a ResponseId.
        internal__static_UPLResponse_Error__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.UPLResponse.Types.Error, global::CyraTor.Protocol.Application.UPLResponse.Types.Error.Builder>(internal__static_UPLResponse_Error__Descriptor,
                new string[] { "Code", "ResponseId", });
        // Null tells the runtime there is no extension registry to apply.
        return null;
      };
      // The empty dependency list means this descriptor imports no other proto file, so it builds
      // on its own.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
