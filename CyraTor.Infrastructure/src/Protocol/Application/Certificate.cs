/*
 * Protocol Buffers descriptor holder for five certificate-related messages. The static constructor
 * decodes an embedded serialized file descriptor and builds it with no dependencies. In the
 * assigner callback it stores the file descriptor and, for each message, its descriptor and a
 * reflection accessor table. The message classes read these internal statics, and the runtime runs
 * the static constructor on first access to this class, before any of them is used.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  
  /// <summary>
  /// Certificate.proto: the signed server certificates and revocation lists of the ATLS chain. The field numbers of
  /// CERCertificate and CERSignedCertificate follow the root certificate in Transport/AtlsClient.cs.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Certificate {
    #region Static variables
    /// <summary>
    /// These pairs are filled by the assigner in MessageTypes order, indices 0 to 4. Each accessor
    /// table pairs a message descriptor with its C# property names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_CERCertificate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERCertificate, global::CyraTor.Protocol.Application.CERCertificate.Builder> internal__static_CERCertificate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CERSignedCertificate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERSignedCertificate, global::CyraTor.Protocol.Application.CERSignedCertificate.Builder> internal__static_CERSignedCertificate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CERRevocationList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERRevocationList, global::CyraTor.Protocol.Application.CERRevocationList.Builder> internal__static_CERRevocationList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CERRevocationListStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERRevocationListStatus, global::CyraTor.Protocol.Application.CERRevocationListStatus.Builder> internal__static_CERRevocationListStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CERSignedRevocationListStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERSignedRevocationListStatus, global::CyraTor.Protocol.Application.CERSignedRevocationListStatus.Builder> internal__static_CERSignedRevocationListStatus__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty because this file declares no extensions to register.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Null until the assigner in the static constructor runs.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    static Certificate() {
      // The descriptor bytes are kept as Base64 text split across literals, concatenated and then
      // decoded.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFDZXJ0aWZpY2F0ZS5wcm90byJVCg5DRVJDZXJ0aWZpY2F0ZRIPCgd2ZXJz", 
            "aW9uGAEgASgNEgsKA2tleRgCIAIoDBIRCgl2YWxpZEZyb20YAyACKAcSEgoK", 
            "dmFsaWRVbnRpbBgEIAIoByJRChRDRVJTaWduZWRDZXJ0aWZpY2F0ZRITCgtj", 
            "ZXJ0aWZpY2F0ZRgBIAIoDBIRCglzaWduZXJLZXkYAiACKAwSEQoJc2lnbmF0", 
            "dXJlGAMgAigMIiAKEUNFUlJldm9jYXRpb25MaXN0EgsKA2tleRgBIAMoDCJS", 
            "ChdDRVJSZXZvY2F0aW9uTGlzdFN0YXR1cxIRCgl2YWxpZEZyb20YASACKAcS", 
            "EgoKdmFsaWRVbnRpbBgCIAIoBxIQCghsaXN0SGFzaBgDIAIoDCJGCh1DRVJT", 
            "aWduZWRSZXZvY2F0aW9uTGlzdFN0YXR1cxISCgpsaXN0U3RhdHVzGAEgAigM", 
            "EhEKCXNpZ25hdHVyZRgCIAIoDA=="));
      // InternalBuildGeneratedFileFrom parses the bytes and calls this delegate with the built
      // root. The descriptor field must be set first, because the following lines read it through
      // the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes is indexed in declaration order, so indices 0 to 4 must line up with the
        // message classes named here.
        internal__static_CERCertificate__Descriptor = Descriptor.MessageTypes[0];
        // Property names are matched to the descriptor's fields by position. For example, the four
        // names for CERCertificate bind to its four fields in order, so reordering the names would
        // bind accessors to the wrong fields.
        internal__static_CERCertificate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERCertificate, global::CyraTor.Protocol.Application.CERCertificate.Builder>(internal__static_CERCertificate__Descriptor,
                new string[] { "Version", "Key", "ValidFrom", "ValidUntil", });
        internal__static_CERSignedCertificate__Descriptor = Descriptor.MessageTypes[1];
        internal__static_CERSignedCertificate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERSignedCertificate, global::CyraTor.Protocol.Application.CERSignedCertificate.Builder>(internal__static_CERSignedCertificate__Descriptor,
                new string[] { "Certificate", "SignerKey", "Signature", });
        // CERRevocationList names a single Key property.
        internal__static_CERRevocationList__Descriptor = Descriptor.MessageTypes[2];
        internal__static_CERRevocationList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERRevocationList, global::CyraTor.Protocol.Application.CERRevocationList.Builder>(internal__static_CERRevocationList__Descriptor,
                new string[] { "Key", });
        internal__static_CERRevocationListStatus__Descriptor = Descriptor.MessageTypes[3];
        internal__static_CERRevocationListStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERRevocationListStatus, global::CyraTor.Protocol.Application.CERRevocationListStatus.Builder>(internal__static_CERRevocationListStatus__Descriptor,
                new string[] { "ValidFrom", "ValidUntil", "ListHash", });
        internal__static_CERSignedRevocationListStatus__Descriptor = Descriptor.MessageTypes[4];
        internal__static_CERSignedRevocationListStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.CERSignedRevocationListStatus, global::CyraTor.Protocol.Application.CERSignedRevocationListStatus.Builder>(internal__static_CERSignedRevocationListStatus__Descriptor,
                new string[] { "ListStatus", "Signature", });
        // Null tells the runtime there is no extension registry to apply.
        return null;
      };
      // The empty array means this descriptor imports no other proto file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

#endregion Designer generated code
