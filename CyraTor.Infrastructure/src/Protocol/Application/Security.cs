/*
 * Holds the protocol buffers schema for the security messages. A static constructor decodes an
 * embedded, serialized file descriptor and builds it against the Certificate descriptor it depends
 * on. In a callback, it stores the resulting file descriptor in static fields, together with one
 * message descriptor and one field accessor table per message type. The callback picks each
 * top-level descriptor by its position in the file, and each nested one by its position within its
 * parent, so these indexes are tied to the order of messages in the embedded bytes. All of this
 * runs once, on first use of any Security member, and a failure there leaves the whole class
 * unusable.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
#pragma warning disable 1591, 0612
#region Designer generated code

namespace CyraTor.Protocol.Application {
  
  /// <summary>
  /// Debuggers step over this class instead of into it; being static, it is never instantiated and
  /// all of its state lives in the fields below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode()]
  public static class Security {
    #region Static variables
    /// <summary>
    /// Each message type gets a descriptor field paired with an accessor table field; all of them
    /// stay null until the assigner callback in the static constructor fills them, and because the
    /// static constructor runs before any static member is reached from outside, readers see them
    /// filled.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SECRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECRequest, global::CyraTor.Protocol.Application.SECRequest.Builder> internal__static_SECRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECResponse, global::CyraTor.Protocol.Application.SECResponse.Builder> internal__static_SECResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECEncryptedMessage__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECEncryptedMessage, global::CyraTor.Protocol.Application.SECEncryptedMessage.Builder> internal__static_SECEncryptedMessage__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECSecureRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECSecureRequest, global::CyraTor.Protocol.Application.SECSecureRequest.Builder> internal__static_SECSecureRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECSecureResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECSecureResponse, global::CyraTor.Protocol.Application.SECSecureResponse.Builder> internal__static_SECSecureResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECHelloRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECHelloRequest, global::CyraTor.Protocol.Application.SECHelloRequest.Builder> internal__static_SECHelloRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECHelloResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECHelloResponse, global::CyraTor.Protocol.Application.SECHelloResponse.Builder> internal__static_SECHelloResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECFinishHandshakeRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECFinishHandshakeRequest, global::CyraTor.Protocol.Application.SECFinishHandshakeRequest.Builder> internal__static_SECFinishHandshakeRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECErrorResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECErrorResponse, global::CyraTor.Protocol.Application.SECErrorResponse.Builder> internal__static_SECErrorResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetChainRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainRequest, global::CyraTor.Protocol.Application.SECGetChainRequest.Builder> internal__static_SECGetChainRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetChainResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainResponse, global::CyraTor.Protocol.Application.SECGetChainResponse.Builder> internal__static_SECGetChainResponse__FieldAccessorTable;
    /// <summary>
    /// Nested message descriptors come from their parent's NestedTypes rather than from the file's
    /// MessageTypes, so they can only be assigned once the parent's descriptor field holds a value.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SECGetChainResponse_ChainUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainResponse.Types.ChainUpdate, global::CyraTor.Protocol.Application.SECGetChainResponse.Types.ChainUpdate.Builder> internal__static_SECGetChainResponse_ChainUpdate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetListsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsRequest, global::CyraTor.Protocol.Application.SECGetListsRequest.Builder> internal__static_SECGetListsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetListsRequest_ListState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsRequest.Types.ListState, global::CyraTor.Protocol.Application.SECGetListsRequest.Types.ListState.Builder> internal__static_SECGetListsRequest_ListState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetListsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsResponse, global::CyraTor.Protocol.Application.SECGetListsResponse.Builder> internal__static_SECGetListsResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SECGetListsResponse_ListUpdate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsResponse.Types.ListUpdate, global::CyraTor.Protocol.Application.SECGetListsResponse.Types.ListUpdate.Builder> internal__static_SECGetListsResponse_ListUpdate__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling this with any registry, null included, leaves it unchanged;
    /// there are no extensions to register here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Written only inside the assigner callback; it stays null if building throws before the
    /// callback is reached.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// By the time a caller can read this property the static constructor has completed, so it
    /// returns the descriptor stored by the assigner.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Three steps happen in a fixed order: decode the bytes, build the file descriptor with its
    /// dependencies, and let the callback fill every static field from the built result.
    /// </summary>
    static Security() {
      // The concatenated pieces form one Base64 string; a malformed piece makes FromBase64String
      // throw FormatException, which escapes the static constructor as a
      // TypeInitializationException on this and every later use of Security.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TZWN1cml0eS5wcm90bxoRQ2VydGlmaWNhdGUucHJvdG8ifQoKU0VDUmVx",
            "dWVzdBIlCghnZXRDaGFpbhgBIAEoCzITLlNFQ0dldENoYWluUmVxdWVzdBIf",
            "CgVoZWxsbxgCIAEoCzIQLlNFQ0hlbGxvUmVxdWVzdBInCgllbmNyeXB0ZWQY",
            "AyABKAsyFC5TRUNFbmNyeXB0ZWRNZXNzYWdlIoABCgtTRUNSZXNwb25zZRIg",
            "CgVlcnJvchgBIAEoCzIRLlNFQ0Vycm9yUmVzcG9uc2USJgoIZ2V0Q2hhaW4Y",
            "AiABKAsyFC5TRUNHZXRDaGFpblJlc3BvbnNlEicKCWVuY3J5cHRlZBgDIAEo",
            "CzIULlNFQ0VuY3J5cHRlZE1lc3NhZ2UiRQoTU0VDRW5jcnlwdGVkTWVzc2Fn",
            "ZRIKCgJpdhgBIAIoDBIVCg1lbmNyeXB0ZWREYXRhGAIgAigMEgsKA21hYxgD",
            "IAIoDCKKAQoQU0VDU2VjdXJlUmVxdWVzdBIlCghnZXRMaXN0cxgBIAEoCzIT",
            "LlNFQ0dldExpc3RzUmVxdWVzdBIzCg9maW5pc2hIYW5kc2hha2UYAiABKAsy",
            "Gi5TRUNGaW5pc2hIYW5kc2hha2VSZXF1ZXN0EhoKEmFwcGxpY2F0aW9uUGF5",
            "bG9hZBgDIAEoDCJ5ChFTRUNTZWN1cmVSZXNwb25zZRIgCgVoZWxsbxgBIAEo",
            "CzIRLlNFQ0hlbGxvUmVzcG9uc2USJgoIZ2V0TGlzdHMYAiABKAsyFC5TRUNH",
            "ZXRMaXN0c1Jlc3BvbnNlEhoKEmFwcGxpY2F0aW9uUGF5bG9hZBgDIAEoDCKP",
            "AQoPU0VDSGVsbG9SZXF1ZXN0EjEKC2NpcGhlclN1aXRlGAEgAigOMhwuU0VD",
            "SGVsbG9SZXF1ZXN0LkNpcGhlclN1aXRlEhcKD2NsaWVudFB1YmxpY0tleRgC",
            "IAIoDCIwCgtDaXBoZXJTdWl0ZRIhCh1DVVJWRTI1NTE5X0FFU18xMjhfQ0JD",
            "X1NIQTI1NhABIiUKEFNFQ0hlbGxvUmVzcG9uc2USEQoJcHVibGljS2V5GAEg",
            "AigMIhsKGVNFQ0ZpbmlzaEhhbmRzaGFrZVJlcXVlc3QihwEKEFNFQ0Vycm9y",
            "UmVzcG9uc2USDAoEY29kZRgBIAIoDSJlCgRDb2RlEhIKDklOVEVSTkFMX0VS",
            "Uk9SEAESDwoLQkFEX1JFUVVFU1QQAhIQCgxNQUNfTUlTTUFUQ0gQAxIRCg1J",
            "TExFR0FMX1NUQVRFEAQSEwoPVVBEQVRFX1JFUVVJUkVEEAUiLAoSU0VDR2V0",
            "Q2hhaW5SZXF1ZXN0EhYKDmNoYWluU2hvcnRIYXNoGAEgASgMIsQBChNTRUNH",
            "ZXRDaGFpblJlc3BvbnNlEjAKBnVwZGF0ZRgBIAEoCzIgLlNFQ0dldENoYWlu",
            "UmVzcG9uc2UuQ2hhaW5VcGRhdGUaewoLQ2hhaW5VcGRhdGUSKgoLY2VydGlm",
            "aWNhdGUYASADKAsyFS5DRVJTaWduZWRDZXJ0aWZpY2F0ZRIMCgRsaXN0GAIg",
            "AygMEjIKCmxpc3RTdGF0dXMYAyADKAsyHi5DRVJTaWduZWRSZXZvY2F0aW9u",
            "TGlzdFN0YXR1cyKHAQoSU0VDR2V0TGlzdHNSZXF1ZXN0EisKBGxpc3QYASAD",
            "KAsyHS5TRUNHZXRMaXN0c1JlcXVlc3QuTGlzdFN0YXRlGkQKCUxpc3RTdGF0",
            "ZRIgChhzdGF0dXNTaWduYXR1cmVTaG9ydEhhc2gYASACKAwSFQoNbGlzdFNo",
            "b3J0SGFzaBgCIAIoDCKSAQoTU0VDR2V0TGlzdHNSZXNwb25zZRIvCgZ1cGRh",
            "dGUYASADKAsyHy5TRUNHZXRMaXN0c1Jlc3BvbnNlLkxpc3RVcGRhdGUaSgoK",
            "TGlzdFVwZGF0ZRIuCgZzdGF0dXMYASABKAsyHi5DRVJTaWduZWRSZXZvY2F0",
            "aW9uTGlzdFN0YXR1cxIMCgRsaXN0GAIgASgMQh0KG2NvbS5yb2RvamFyZC5h",
            "bnl0YWxrLnByb3RvMg=="));
      // The builder invokes this delegate with the finished file descriptor; every assignment
      // after the first one reads the Descriptor property, which only works because descriptor is
      // stored before anything else.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first message in the embedded schema; reordering messages there without
        // changing these indexes would pair each type with another message's descriptor.
        internal__static_SECRequest__Descriptor = Descriptor.MessageTypes[0];
        // The accessor table walks the descriptor's fields in declared order and gives each the
        // name at the same position, so GetChain binds to the first field, Hello to the second and
        // Encrypted to the third; the names are looked up by reflection on SECRequest and its
        // Builder.
        internal__static_SECRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECRequest, global::CyraTor.Protocol.Application.SECRequest.Builder>(internal__static_SECRequest__Descriptor,
                new string[] { "GetChain", "Hello", "Encrypted", });
        // GetChain appears again here, but names bind only within one table, so this entry refers
        // to SECResponse's own field and not to SECRequest's.
        internal__static_SECResponse__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SECResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECResponse, global::CyraTor.Protocol.Application.SECResponse.Builder>(internal__static_SECResponse__Descriptor,
                new string[] { "Error", "GetChain", "Encrypted", });
        // Each following index moves one message further along the file's top-level message list.
        internal__static_SECEncryptedMessage__Descriptor = Descriptor.MessageTypes[2];
        // Iv, EncryptedData and Mac bind to the three fields in that order; swapping two strings
        // would make each accessor read and write the other field's property.
        internal__static_SECEncryptedMessage__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECEncryptedMessage, global::CyraTor.Protocol.Application.SECEncryptedMessage.Builder>(internal__static_SECEncryptedMessage__Descriptor,
                new string[] { "Iv", "EncryptedData", "Mac", });
        // The three names bind to this message's fields in declared order, just as in the tables
        // above.
        internal__static_SECSecureRequest__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SECSecureRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECSecureRequest, global::CyraTor.Protocol.Application.SECSecureRequest.Builder>(internal__static_SECSecureRequest__Descriptor,
                new string[] { "GetLists", "FinishHandshake", "ApplicationPayload", });
        internal__static_SECSecureResponse__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SECSecureResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECSecureResponse, global::CyraTor.Protocol.Application.SECSecureResponse.Builder>(internal__static_SECSecureResponse__Descriptor,
                new string[] { "Hello", "GetLists", "ApplicationPayload", });
        // Each field of the descriptor takes the name at its own position in this array, so the
        // two names here cover CipherSuite first and ClientPublicKey second.
        internal__static_SECHelloRequest__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SECHelloRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECHelloRequest, global::CyraTor.Protocol.Application.SECHelloRequest.Builder>(internal__static_SECHelloRequest__Descriptor,
                new string[] { "CipherSuite", "ClientPublicKey", });
        // A single name, bound to the message's first field.
        internal__static_SECHelloResponse__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SECHelloResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECHelloResponse, global::CyraTor.Protocol.Application.SECHelloResponse.Builder>(internal__static_SECHelloResponse__Descriptor,
                new string[] { "PublicKey", });
        // Index 7 is the eighth top-level message in the embedded schema.
        internal__static_SECFinishHandshakeRequest__Descriptor = Descriptor.MessageTypes[7];
        // An empty name array pairs with a message descriptor that declares no fields, leaving the
        // table with no field accessors.
        internal__static_SECFinishHandshakeRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECFinishHandshakeRequest, global::CyraTor.Protocol.Application.SECFinishHandshakeRequest.Builder>(internal__static_SECFinishHandshakeRequest__Descriptor,
                new string[] { });
        // Code is bound to the first field of the error message.
        internal__static_SECErrorResponse__Descriptor = Descriptor.MessageTypes[8];
        internal__static_SECErrorResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECErrorResponse, global::CyraTor.Protocol.Application.SECErrorResponse.Builder>(internal__static_SECErrorResponse__Descriptor,
                new string[] { "Code", });
        // Index 9 keeps counting top-level messages only.
        internal__static_SECGetChainRequest__Descriptor = Descriptor.MessageTypes[9];
        internal__static_SECGetChainRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainRequest, global::CyraTor.Protocol.Application.SECGetChainRequest.Builder>(internal__static_SECGetChainRequest__Descriptor,
                new string[] { "ChainShortHash", });
        // The parent must be assigned before its nested ChainUpdate just below, because that line
        // reads this field.
        internal__static_SECGetChainResponse__Descriptor = Descriptor.MessageTypes[10];
        internal__static_SECGetChainResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainResponse, global::CyraTor.Protocol.Application.SECGetChainResponse.Builder>(internal__static_SECGetChainResponse__Descriptor,
                new string[] { "Update", });
        // ChainUpdate is the first nested type of SECGetChainResponse; if the parent field were
        // still null here, this line would throw a NullReferenceException inside the type
        // initializer.
        internal__static_SECGetChainResponse_ChainUpdate__Descriptor = internal__static_SECGetChainResponse__Descriptor.NestedTypes[0];
        internal__static_SECGetChainResponse_ChainUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetChainResponse.Types.ChainUpdate, global::CyraTor.Protocol.Application.SECGetChainResponse.Types.ChainUpdate.Builder>(internal__static_SECGetChainResponse_ChainUpdate__Descriptor,
                new string[] { "Certificate", "List", "ListStatus", });
        // The index is 11 and not 12: the nested ChainUpdate handled just above is not counted in
        // MessageTypes, so top-level numbering carries on from 10.
        internal__static_SECGetListsRequest__Descriptor = Descriptor.MessageTypes[11];
        internal__static_SECGetListsRequest__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsRequest, global::CyraTor.Protocol.Application.SECGetListsRequest.Builder>(internal__static_SECGetListsRequest__Descriptor,
                new string[] { "List", });
        // ListState is read from the parent assigned on the previous step, by the same rule as
        // ChainUpdate.
        internal__static_SECGetListsRequest_ListState__Descriptor = internal__static_SECGetListsRequest__Descriptor.NestedTypes[0];
        internal__static_SECGetListsRequest_ListState__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsRequest.Types.ListState, global::CyraTor.Protocol.Application.SECGetListsRequest.Types.ListState.Builder>(internal__static_SECGetListsRequest_ListState__Descriptor,
                new string[] { "StatusSignatureShortHash", "ListShortHash", });
        // Index 12 is the last top-level message read by the callback.
        internal__static_SECGetListsResponse__Descriptor = Descriptor.MessageTypes[12];
        internal__static_SECGetListsResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsResponse, global::CyraTor.Protocol.Application.SECGetListsResponse.Builder>(internal__static_SECGetListsResponse__Descriptor,
                new string[] { "Update", });
        // ListUpdate comes from the first nested type of SECGetListsResponse, which was assigned
        // immediately before it.
        internal__static_SECGetListsResponse_ListUpdate__Descriptor = internal__static_SECGetListsResponse__Descriptor.NestedTypes[0];
        internal__static_SECGetListsResponse_ListUpdate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.SECGetListsResponse.Types.ListUpdate, global::CyraTor.Protocol.Application.SECGetListsResponse.Types.ListUpdate.Builder>(internal__static_SECGetListsResponse_ListUpdate__Descriptor,
                new string[] { "Status", "List", });
        // Returning null hands back no extension registry, so the builder keeps the descriptor as
        // already parsed and does not read the bytes again.
        return null;
      };
      // The decoded bytes, the dependency descriptors and the callback go in together; reading
      // Certificate.Descriptor here first runs Certificate's own static initialization, so the
      // dependency is fully built before this file is linked against it, and the callback runs
      // during this call.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::CyraTor.Protocol.Application.Certificate.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
