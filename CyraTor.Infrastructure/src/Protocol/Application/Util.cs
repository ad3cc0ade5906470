/*
 * Builds the protocol buffer schema for the application protocol messages once per process and
 * exposes it through static state. A static constructor joins a long Base64 text, decodes it into
 * descriptor bytes and hands them, with a callback, to
 * FileDescriptor.InternalBuildGeneratedFileFrom. The library builds the FileDescriptor and passes
 * it to that callback. The callback stores it, then fills in one MessageDescriptor and one
 * FieldAccessorTable per message type. Top-level types come by index from MessageTypes and nested
 * types by index from their parent's NestedTypes. All state is set inside the static constructor,
 * so the first use of any Util member runs the whole build.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace CyraTor.Protocol.Application {
/// <summary>
/// Marks the class as non-user code, so a debugger running with Just My Code steps over the schema
/// setup instead of stopping inside it.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public static class Util {
  #region Static variables
  /// <summary>
  /// Each message type gets a pair of fields: a MessageDescriptor holding its schema and a
  /// FieldAccessorTable that pairs each descriptor field with a named property, so code can get and
  /// set fields by descriptor. Every pair starts null and is assigned only inside the callback
  /// built in the static constructor; nothing else in this class writes these fields.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_PBProtocolVersion__Descriptor;
  /// <summary>
  /// The generic arguments tie the table to the concrete message class and its Builder, and the
  /// property names given at construction are resolved against those two types.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<PBProtocolVersion, PBProtocolVersion.Builder> internal__static_PBProtocolVersion__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBProtocolException__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBProtocolException, PBProtocolException.Builder> internal__static_PBProtocolException__FieldAccessorTable;
  /// <summary>
  /// The base message pair is set from top-level index 2, after the version and exception pairs at
  /// indexes 0 and 1.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_PBBaseMessage__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBBaseMessage, PBBaseMessage.Builder> internal__static_PBBaseMessage__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAddressBook__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAddressBook, PBAddressBook.Builder> internal__static_PBAddressBook__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAuthorizedContact__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAuthorizedContact, PBAuthorizedContact.Builder> internal__static_PBAuthorizedContact__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBUserFullName__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBUserFullName, PBUserFullName.Builder> internal__static_PBUserFullName__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAvatar__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAvatar, PBAvatar.Builder> internal__static_PBAvatar__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBUserContacts__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBUserContacts, PBUserContacts.Builder> internal__static_PBUserContacts__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBProfile__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBProfile, PBProfile.Builder> internal__static_PBProfile__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBGroupMembers__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBGroupMembers, PBGroupMembers.Builder> internal__static_PBGroupMembers__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBGroup__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBGroup, PBGroup.Builder> internal__static_PBGroup__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBMessage__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBMessage, PBMessage.Builder> internal__static_PBMessage__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBMessageContent__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBMessageContent, PBMessageContent.Builder> internal__static_PBMessageContent__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach, PBAttach.Builder> internal__static_PBAttach__FieldAccessorTable;
  /// <summary>
  /// The descriptors for the types nested inside PBAttach come from the PBAttach descriptor's
  /// NestedTypes list, not from the file's MessageTypes. These fields can only be set after the
  /// PBAttach descriptor field has been assigned.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBDimensions__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBDimensions, PBAttach.Types.PBDimensions.Builder> internal__static_PBAttach_PBDimensions__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBImage__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBImage, PBAttach.Types.PBImage.Builder> internal__static_PBAttach_PBImage__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBVideo__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBVideo, PBAttach.Types.PBVideo.Builder> internal__static_PBAttach_PBVideo__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBAudio__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBAudio, PBAttach.Types.PBAudio.Builder> internal__static_PBAttach_PBAudio__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBPerson__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBPerson, PBAttach.Types.PBPerson.Builder> internal__static_PBAttach_PBPerson__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBMap__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBMap, PBAttach.Types.PBMap.Builder> internal__static_PBAttach_PBMap__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBFile__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBFile, PBAttach.Types.PBFile.Builder> internal__static_PBAttach_PBFile__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBAttach_PBSmartLinkAttach__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBSmartLinkAttach, PBAttach.Types.PBSmartLinkAttach.Builder> internal__static_PBAttach_PBSmartLinkAttach__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBDevice__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBDevice, PBDevice.Builder> internal__static_PBDevice__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBClientDeviceId__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBClientDeviceId, PBClientDeviceId.Builder> internal__static_PBClientDeviceId__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBChatModeProperty__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBChatModeProperty, PBChatModeProperty.Builder> internal__static_PBChatModeProperty__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBPasscodeLockProperty__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBPasscodeLockProperty, PBPasscodeLockProperty.Builder> internal__static_PBPasscodeLockProperty__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBDeviceProperty__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBDeviceProperty, PBDeviceProperty.Builder> internal__static_PBDeviceProperty__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBGroupProperty__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBGroupProperty, PBGroupProperty.Builder> internal__static_PBGroupProperty__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBUserProperty__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBUserProperty, PBUserProperty.Builder> internal__static_PBUserProperty__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBConfig__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBConfig, PBConfig.Builder> internal__static_PBConfig__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBDeviceQuarantineInfo__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBDeviceQuarantineInfo, PBDeviceQuarantineInfo.Builder> internal__static_PBDeviceQuarantineInfo__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBSmartLink__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBSmartLink, PBSmartLink.Builder> internal__static_PBSmartLink__FieldAccessorTable;
  /// <summary>
  /// The types nested inside PBSmartLink follow the same rule as those of PBAttach: their
  /// descriptors are read from the PBSmartLink descriptor. PBSmartLink.Types.VideoStream is a
  /// separate C# type from the top-level PBVideoStream below, and each has its own pair.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_PBSmartLink_Video__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBSmartLink.Types.Video, PBSmartLink.Types.Video.Builder> internal__static_PBSmartLink_Video__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBSmartLink_VideoStream__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBSmartLink.Types.VideoStream, PBSmartLink.Types.VideoStream.Builder> internal__static_PBSmartLink_VideoStream__FieldAccessorTable;
  internal static pbd::MessageDescriptor internal__static_PBVideoStream__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBVideoStream, PBVideoStream.Builder> internal__static_PBVideoStream__FieldAccessorTable;
  /// <summary>
  /// The top-level PBImage is a different type from PBAttach.Types.PBImage. The two have separate
  /// descriptors, separate tables and different property name lists, so swapping their fields would
  /// bind a class to the wrong schema.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_PBImage__Descriptor;
  internal static pb::FieldAccess.FieldAccessorTable<PBImage, PBImage.Builder> internal__static_PBImage__FieldAccessorTable;
  #endregion
  #region Descriptor
  /// <summary>
  /// Holds the built file descriptor. The callback assigns it first, before any per-type field, and
  /// it is not written again.
  /// </summary>
  private static pbd::FileDescriptor descriptor;
  
  /// <summary>
  /// Reading this property runs the static constructor first if it has not run yet, so outside
  /// callers see the built descriptor. If that construction threw, the read throws
  /// TypeInitializationException instead.
  /// </summary>
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  
  /// <summary>
  /// The CLR runs this static constructor at most once, before the first access to any static
  /// member, and serialises that run across threads, so two callers cannot both build the schema.
  /// If it throws, for example on a malformed Base64 text or a descriptor the library rejects, the
  /// failure surfaces as TypeInitializationException. Util then stays unusable for the rest of the
  /// application domain.
  /// </summary>
  static Util() {
    // string.Concat joins the chunks in order before FromBase64String decodes them, so where the
    // text is split carries no meaning but the order of the chunks does. Dropping, reordering or
    // editing a chunk changes the decoded bytes, and decoding or descriptor building then fails. A
    // schema change needs a new encoded text that stays consistent with the indexes and name lists
    // in the callback below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CgpVdGlsLnByb3RvInEKEVBCUHJvdG9jb2xWZXJzaW9uEhgKDG1ham9yVmVy", "c2lvbhgBIAIoBToCMTUSFwoMbWlub3JWZXJzaW9uGAIgAigFOgE4EhUKDWNv", "bmZpZ1ZlcnNpb24YAyACKAUSEgoKcmFuZG9tU2FsdBgEIAEoDCIqChNQQlBy", "b3RvY29sRXhjZXB0aW9uEhMKC2Rlc2NyaXB0aW9uGAEgASgJIkkKDVBCQmFz", 
          "ZU1lc3NhZ2USCgoCaWQYASACKAQSDAoEdHlwZRgCIAIoDRIPCgdtZXNzYWdl", "GAMgAigMEg0KBWN0aW1lGAQgASgEIjQKDVBCQWRkcmVzc0Jvb2sSFQoNaGFz", "aGVkQ29udGFjdBgBIAMoDBIMCgR0eXBlGAIgAigNIjQKE1BCQXV0aG9yaXpl", "ZENvbnRhY3QSDwoHY29udGFjdBgBIAIoCRIMCgR0eXBlGAIgAigNIkoKDlBC", 
          "VXNlckZ1bGxOYW1lEhEKCWZpcnN0TmFtZRgCIAIoCRIQCghsYXN0TmFtZRgD", "IAIoCRITCgtjb21wYW55TmFtZRgEIAIoCSJMCghQQkF2YXRhchIRCglhdmF0", "YXJVcmwYASACKAkSFgoOdGh1bWJBdmF0YXJVcmwYAiACKAkSFQoNZW5jcnlw", "dGlvbktleRgDIAIoDCI3Cg5QQlVzZXJDb250YWN0cxIlCgdjb250YWN0GAEg", 
          "AygLMhQuUEJBdXRob3JpemVkQ29udGFjdCLxAgoJUEJQcm9maWxlEgsKA3Vp", "ZBgBIAIoBBIQCghwdWJsaWNJZBgCIAIoCRIhCghjb250YWN0cxgDIAEoCzIP", "LlBCVXNlckNvbnRhY3RzEh8KDGdsb2JhbEF2YXRhchgEIAEoCzIJLlBCQXZh", "dGFyEicKDmdsb2JhbEZ1bGxOYW1lGAUgAigLMg8uUEJVc2VyRnVsbE5hbWUS", 
          "HwoMZnJpZW5kQXZhdGFyGAYgASgLMgkuUEJBdmF0YXISJwoOZnJpZW5kRnVs", "bE5hbWUYByABKAsyDy5QQlVzZXJGdWxsTmFtZRIOCgZzdGF0dXMYCSABKAkS", "EgoKc3RhdHVzRGF0ZRgKIAEoBBIXCg9lbmNyeXB0aW9uU3RhbXAYDSACKAwS", "IgoaZW5jcnlwdGlvbktleUVudGVyZWRNZW1iZXIYDiADKAQSGAoMY2FwYWJp", 
          "bGl0aWVzGA8gAygFQgIQARITCgt2aWRlb1N0cmVhbRgQIAMoBiIgCg5QQkdy", "b3VwTWVtYmVycxIOCgZtZW1iZXIYASADKAQi6AEKB1BCR3JvdXASCwoDZ2lk", "GAEgAigEEhcKD2VuY3J5cHRpb25TdGFtcBgCIAIoDBIPCgdjcmVhdG9yGAMg", "AigEEg0KBXRpdGxlGAQgASgMEg0KBWN0aW1lGAUgAigEEiAKB21lbWJlcnMY", 
          "BiACKAsyDy5QQkdyb3VwTWVtYmVycxIOCgZhdmF0YXIYByABKAwSIgoaZW5j", "cnlwdGlvbktleUVudGVyZWRNZW1iZXIYCCADKAQSHQoVc3RhdHVzVHJhY2tp", "bmdFbmFibGVkGAkgAigIEhMKC3ZpZGVvU3RyZWFtGAogAygGIoYBCglQQk1l", "c3NhZ2USCwoDbWlkGAEgAigEEg0KBWN0aW1lGAIgAigEEg4KBmRlc3RJZBgD", 
          "IAIoBBIRCglpc1ByaXZhdGUYBCACKAgSEAoIYXV0aG9ySWQYBSACKAQSDwoH", "Y29udGVudBgGIAIoDBIXCg9lbmNyeXB0aW9uU3RhbXAYByACKAwiSQoQUEJN", "ZXNzYWdlQ29udGVudBIMCgR0ZXh0GAEgAigJEhkKBmF0dGFjaBgCIAMoCzIJ", "LlBCQXR0YWNoEgwKBHFtaWQYAyABKAQiqQgKCFBCQXR0YWNoEgwKBHR5cGUY", 
          "ASACKAUSIAoFaW1hZ2UYAiABKAsyES5QQkF0dGFjaC5QQkltYWdlEiIKBnBl", "cnNvbhgDIAEoCzISLlBCQXR0YWNoLlBCUGVyc29uEhwKA21hcBgEIAEoCzIP", "LlBCQXR0YWNoLlBCTWFwEiAKBXZpZGVvGAUgASgLMhEuUEJBdHRhY2guUEJW", "aWRlbxIgCgVhdWRpbxgGIAEoCzIRLlBCQXR0YWNoLlBCQXVkaW8SHgoEZmls", 
          "ZRgHIAEoCzIQLlBCQXR0YWNoLlBCRmlsZRIuCglzbWFydExpbmsYCCABKAsy", "Gy5QQkF0dGFjaC5QQlNtYXJ0TGlua0F0dGFjaBotCgxQQkRpbWVuc2lvbnMS", "DQoFd2lkdGgYASACKA0SDgoGaGVpZ2h0GAIgAigNGogBCgdQQkltYWdlEhAK", "CGltYWdlVXJsGAEgAigJEhAKCHRodW1iVXJsGAIgAigJEhEKCWltYWdlU2l6", 
          "ZRgDIAIoDRIvCg9pbWFnZURpbWVuc2lvbnMYBCACKAsyFi5QQkF0dGFjaC5Q", "QkRpbWVuc2lvbnMSFQoNZW5jcnlwdGlvbktleRgFIAIoDBqfAQoHUEJWaWRl", "bxIQCgh2aWRlb1VybBgBIAIoCRIQCgh0aHVtYlVybBgCIAIoCRIRCgl2aWRl", "b1NpemUYAyACKA0SFQoNdmlkZW9EdXJhdGlvbhgEIAIoDRIvCg92aWRlb0Rp", 
          "bWVuc2lvbnMYBSACKAsyFi5QQkF0dGFjaC5QQkRpbWVuc2lvbnMSFQoNZW5j", "cnlwdGlvbktleRgGIAIoDBpcCgdQQkF1ZGlvEhAKCGF1ZGlvVXJsGAEgAigJ", "EhEKCWF1ZGlvU2l6ZRgCIAIoDRIVCg1hdWRpb0R1cmF0aW9uGAMgAigNEhUK", "DWVuY3J5cHRpb25LZXkYBCACKAwaVwoIUEJQZXJzb24SEAoIdmNhcmRVcmwY", 
          "ASACKAkSEAoIdGh1bWJVcmwYAiACKAkSEAoIZnVsbE5hbWUYAyACKAkSFQoN", "ZW5jcnlwdGlvbktleRgEIAIoDBpmCgVQQk1hcBIQCghsYXRpdHVkZRgBIAIo", "ARIRCglsb25naXR1ZGUYAiACKAESEAoIdGh1bWJVcmwYAyACKAkSDwoHYWRk", "cmVzcxgEIAIoCRIVCg1lbmNyeXB0aW9uS2V5GAUgAigMGmYKBlBCRmlsZRIP", 
          "CgdmaWxlVXJsGAEgAigJEhAKCGZpbGVTaXplGAIgAigNEhUKDWVuY3J5cHRp", "b25LZXkYAyACKAwSEAoIZmlsZU5hbWUYBCABKAkSEAoIbWltZVR5cGUYBSAB", "KAkaNAoRUEJTbWFydExpbmtBdHRhY2gSHwoJc21hcnRMaW5rGAEgASgLMgwu", "UEJTbWFydExpbmsi0AEKCFBCRGV2aWNlEhAKCGRldmljZUlkGAEgAigEEgwK", 
          "BG5hbWUYAiACKAkSEgoKZmFtaWx5VHlwZRgEIAIoBRIOCgZvc1R5cGUYBSAC", "KAUSDQoFY3RpbWUYBiACKAQSDwoHY291bnRyeRgHIAIoCRIRCglpcEFkZHJl", "c3MYCCACKAkSFgoOaXNJblF1YXJhbnRpbmUYCSACKAgSDgoGb25saW5lGAog", "AigIEhcKD2xhc3RDb25uZWN0RGF0ZRgLIAIoBBIMCgR0eXBlGAMgASgJIjkK", 
          "EFBCQ2xpZW50RGV2aWNlSWQSCwoDaWQxGAEgASgJEgsKA2lkMhgCIAEoCRIL", "CgNpZDMYAyABKAkiRQoSUEJDaGF0TW9kZVByb3BlcnR5Eh0KCGNoYXRNb2Rl", "GAEgAigOMgsuUEJDaGF0TW9kZRIQCghkdXJhdGlvbhgCIAEoDSJYChZQQlBh", "c3Njb2RlTG9ja1Byb3BlcnR5EhcKD2F1dG9Mb2NrVGltZW91dBgBIAEoDRIl", 
          "Ch1zaG93UHJldmlld0luQWxlcnRzV2hlbkxvY2tlZBgCIAEoCCKQAgoQUEJE", "ZXZpY2VQcm9wZXJ0eRItChBjaGF0TW9kZVByb3BlcnR5GAEgASgLMhMuUEJD", "aGF0TW9kZVByb3BlcnR5EhQKDG1lc3NhZ2VTb3VuZBgCIAEoDRISCgpncm91", "cFNvdW5kGAMgASgNEhkKEXNob3dNZXNzYWdlQWxlcnRzGAQgASgIEhcKD3No", 
          "b3dHcm91cEFsZXJ0cxgFIAEoCBIbChNzaG93UHJldmlld0luQWxlcnRzGAYg", "ASgIEjUKFHBhc3Njb2RlTG9ja1Byb3BlcnR5GAcgASgLMhcuUEJQYXNzY29k", "ZUxvY2tQcm9wZXJ0eRIbChNzaG93RW5jcnlwdGVkQWxlcnRzGAggASgIIjoK", "D1BCR3JvdXBQcm9wZXJ0eRILCgNnaWQYASACKAQSGgoSZW5hYmxlTm90aWZp", 
          "Y2F0aW9uGAIgASgIIjkKDlBCVXNlclByb3BlcnR5EgsKA3VpZBgBIAIoBBIa", "ChJlbmFibGVOb3RpZmljYXRpb24YAiABKAgioAYKCFBCQ29uZmlnEhYKDm1h", "eEZyYW1lTGVuZ3RoGAEgAigNEhkKEW1heERldmljZUlkTGVuZ3RoGAIgAigN", "EhcKD21heFJlY29uY2lsZUlkcxgDIAIoDRIXCg9tYXhBZGRyZXNzQm9va3MY", 
          "BCACKA0SIQoZbWF4Q29udGFjdHNQZXJBZGRyZXNzQm9vaxgFIAIoDRIXCg9t", "YXhTdGF0dXNMZW5ndGgYBiACKA0SGgoSbWF4Rmlyc3ROYW1lTGVuZ3RoGAcg", "AigNEhkKEW1heExhc3ROYW1lTGVuZ3RoGAggAigNEhwKFG1heENvbXBhbnlO", "YW1lTGVuZ3RoGAkgAigNEhQKDG1heFVybExlbmd0aBgKIAIoDRIcChRtYXhF", 
          "bmNyeXB0aW9uS2V5U2l6ZRgLIAIoDRIWCg5tYXhFbWFpbExlbmd0aBgMIAIo", "DRIiChptYXhNZXNzYWdlQXR0YWNobWVudHNDb3VudBgNIAIoDRIYChBtYXhN", "ZXNzYWdlTGVuZ3RoGA4gAigNEhQKDG1heEdyb3VwU2l6ZRgPIAIoDRIbChNt", "YXhHcm91cFRpdGxlTGVuZ3RoGBAgAigNEiEKGW1heEludml0ZWVGaXJzdE5h", 
          "bWVMZW5ndGgYESACKA0SIAoYbWF4SW52aXRlZUxhc3ROYW1lTGVuZ3RoGBIg", "AigNEh8KF21heEludml0ZWVDb250YWN0TGVuZ3RoGBMgAigNEhgKEG1heEdy", "b3VwUHJvZmlsZXMYFCACKA0SFwoPbWF4VXNlclByb2ZpbGVzGBUgAigNEiEK", "GXN1cHBvcnRlZEV4dGVybmFsQ29udGFjdHMYFiADKA0SFgoOcGhvbmVQaW5M", 
          "ZW5ndGgYFyACKA0SFgoOZW1haWxQaW5MZW5ndGgYGCACKA0SGwoTbWF4RGV2", "aWNlTmFtZUxlbmd0aBgZIAIoDRIZChFtYXhVcGxvYWRGaWxlU2l6ZRgaIAIo", "BBIZChFtYXhQdWJsaWNJZExlbmd0aBgbIAIoDRIiChptYXhDb25maXJtZWRD", "b250YWN0c09mVXNlchgcIAIoDSJGChZQQkRldmljZVF1YXJhbnRpbmVJbmZv", 
          "EhsKE2V4cGlyYXRpb25UaW1lc3RhbXAYASACKAQSDwoHZXhwaXJlZBgCIAIo", "CCLeAwoLUEJTbWFydExpbmsSDAoEdHlwZRgBIAIoBRIVCg1jYW5vbmljYWxM", "aW5rGAIgAigJEhAKCHNpdGVOYW1lGAMgASgJEg0KBXRpdGxlGAQgASgJEgwK", "BHRleHQYBSABKAkSFwoFaW1hZ2UYBiABKAsyCC5QQkltYWdlEiEKBXZpZGVv", 
          "GAcgASgLMhIuUEJTbWFydExpbmsuVmlkZW8SLQoLdmlkZW9TdHJlYW0YCCAB", "KAsyGC5QQlNtYXJ0TGluay5WaWRlb1N0cmVhbRp1CgVWaWRlbxIQCgh2aWRl", "b1VybBgBIAIoCRIRCgl2aWRlb1R5cGUYAiABKAkSKgoKZGltZW5zaW9ucxgD", "IAEoCzIWLlBCQXR0YWNoLlBCRGltZW5zaW9ucxIbCgl0aHVtYm5haWwYBCAB", 
          "KAsyCC5QQkltYWdlGl4KC1ZpZGVvU3RyZWFtEhgKEHByb3ZpZGVyU3RyZWFt", "SWQYASACKAkSEAoIcHJvdmlkZXIYAiACKA0SEAoIZHVyYXRpb24YAyABKAQS", "EQoJc3RhcnRUaW1lGAQgASgGIjkKBFR5cGUSCAoEQmFzZRABEgkKBVBob3Rv", "EAISCgoGVmlkZW9fEAMSEAoMVmlkZW9TdHJlYW1fEAQigAIKDVBCVmlkZW9T", 
          "dHJlYW0SEAoIc3RyZWFtSWQYASACKAYSCwoDbWlkGAIgAigGEhAKCGF1dGhv", "cklkGAMgAigGEhAKCHByb3ZpZGVyGAQgAigNEhgKEHByb3ZpZGVyU3RyZWFt", "SWQYBSACKAkSDQoFdGl0bGUYBiACKAkSFgoOcHJvdmlkZXJBdXRob3IYByAB", "KAkSIQoPc3RyZWFtVGh1bWJuYWlsGAggASgLMgguUEJJbWFnZRISCgpjcmVh", 
          "dGVUaW1lGAkgAigGEhEKCXN0YXJ0VGltZRgKIAIoBhIPCgdlbmRUaW1lGAsg", "AigGEhAKCGR1cmF0aW9uGAwgASgEIkcKB1BCSW1hZ2USEAoIaW1hZ2VVcmwY", "ASACKAkSKgoKZGltZW5zaW9ucxgDIAEoCzIWLlBCQXR0YWNoLlBCRGltZW5z", "aW9ucyrkHQoNUEJNZXNzYWdlVHlwZRITCg9TdWNjZXNzUmVzcG9uc2UQARIR", 
          "Cg1FcnJvclJlc3BvbnNlEAISHAoYUHVsbE5vdGlmaWNhdGlvbnNSZXF1ZXN0", "EAMSHQoZUHVsbE5vdGlmaWNhdGlvbnNSZXNwb25zZRAEEhQKEEF1dGhvcml6", "ZVJlcXVlc3QQBxIVChFBdXRob3JpemVSZXNwb25zZRAIEhIKDkNvbm5lY3RS", "ZXF1ZXN0EAkSEwoPQ29ubmVjdFJlc3BvbnNlEAoSGgoWU2VuZEFkZHJlc3NC", 
          "b29rUmVxdWVzdBALEhsKF1NlbmRBZGRyZXNzQm9va1Jlc3BvbnNlEAwSGAoU", "QWRkVXNlclRvTGlzdFJlcXVlc3QQDRIdChlEZWxldGVVc2VyRnJvbUxpc3RS", "ZXF1ZXN0EA4SGQoVVXNlckxpc3RVcGRhdGVkTm90aWZ5EA8SGAoUU2V0VXNl", "clN0YXR1c1JlcXVlc3QQEBIZChVTZXRVc2VyU3RhdHVzUmVzcG9uc2UQERIW", 
          "ChJTZXRVc2VyTmFtZVJlcXVlc3QQEhIXChNTZXRVc2VyTmFtZVJlc3BvbnNl", "EBMSGAoUU2V0VXNlckF2YXRhclJlcXVlc3QQFBIYChRTZXRGcmllbmROYW1l", "UmVxdWVzdBAVEhoKFlNldEZyaWVuZEF2YXRhclJlcXVlc3QQFhIZChVHZXRV", "c2VyUHJvZmlsZVJlcXVlc3QQFxIaChZHZXRVc2VyUHJvZmlsZVJlc3BvbnNl", 
          "EBgSHAoYVXNlclByb2ZpbGVVcGRhdGVkTm90aWZ5EBkSFQoRU2VhcmNoVXNl", "clJlcXVlc3QQGhIWChJTZWFyY2hVc2VyUmVzcG9uc2UQGxIVChFEZWxldGVV", "c2VyUmVxdWVzdBAdEhUKEVVzZXJEZWxldGVkTm90aWZ5EB8SHgoaQWRkQ29u", "ZmlybWVkQ29udGFjdFJlcXVlc3QQIBIdChlBZGRFeHRlcm5hbENvbnRhY3RS", 
          "ZXF1ZXN0ECESHgoaQWRkRXh0ZXJuYWxDb250YWN0UmVzcG9uc2UQIhIYChRE", "ZWxldGVDb250YWN0UmVxdWVzdBAjEhYKElNlbmRNZXNzYWdlUmVxdWVzdBAk", "EhcKE1NlbmRNZXNzYWdlUmVzcG9uc2UQJRIWChJSZWFkTWVzc2FnZVJlcXVl", "c3QQJhIYChREZWxldGVNZXNzYWdlUmVxdWVzdBAnEhQKEE5ld01lc3NhZ2VO", 
          "b3RpZnkQKBIZChVNZXNzYWdlUmVjZWl2ZWROb3RpZnkQKRIVChFNZXNzYWdl", "UmVhZE5vdGlmeRAqEhgKFE1lc3NhZ2VEZWxldGVkTm90aWZ5ECsSFgoSQ3Jl", "YXRlR3JvdXBSZXF1ZXN0ECwSFwoTQ3JlYXRlR3JvdXBSZXNwb25zZRAtEhgK", "FFNldEdyb3VwVGl0bGVSZXF1ZXN0EC4SFAoQSm9pbkdyb3VwUmVxdWVzdBAv", 
          "EhUKEUpvaW5Hcm91cFJlc3BvbnNlEDASFQoRTGVhdmVHcm91cFJlcXVlc3QQ", "MRIaChZHZXRHcm91cFByb2ZpbGVSZXF1ZXN0EDISGwoXR2V0R3JvdXBQcm9m", "aWxlUmVzcG9uc2UQMxISCg5OZXdHcm91cE5vdGlmeRA0Eh0KGUdyb3VwUHJv", "ZmlsZVVwZGF0ZWROb3RpZnkQNRIVChFEZWxldGVDaGF0UmVxdWVzdBA2EhsK", 
          "F0NsZWFyQ2hhdEhpc3RvcnlSZXF1ZXN0EDcSFQoRQ2hhdERlbGV0ZWROb3Rp", "ZnkQOBIcChhDaGF0SGlzdG9yeUNsZWFuZWROb3RpZnkQORIYChRHZXRJbnZp", "dGVUZXh0UmVxdWVzdBA9EhkKFUdldEludml0ZVRleHRSZXNwb25zZRA+Eh0K", "GUFjY2VwdEludml0ZUxlZ2FjeVJlcXVlc3QQPxIYChRHZXREZXZpY2VMaXN0", 
          "UmVxdWVzdBBBEhkKFUdldERldmljZUxpc3RSZXNwb25zZRBCEhcKE0RlbGV0", "ZURldmljZVJlcXVlc3QQQxIaChZVcGRhdGVQdXNoVG9rZW5SZXF1ZXN0EEQS", "HQoZUHJvcGVydHlMaXN0VXBkYXRlZE5vdGlmeRBGEhsKF1NldEdyb3VwUHJv", "cGVydHlSZXF1ZXN0EEgSHAoYU2V0RGV2aWNlUHJvcGVydHlSZXF1ZXN0EEkS", 
          "GgoWR2V0UHJvcGVydHlMaXN0UmVxdWVzdBBLEhsKF0dldFByb3BlcnR5TGlz", "dFJlc3BvbnNlEEwSFgoSR2V0VXNlckxpc3RSZXF1ZXN0EE0SFwoTR2V0VXNl", "ckxpc3RSZXNwb25zZRBOEh8KG1VwZGF0ZUNoYXRFbmNyeXB0aW9uUmVxdWVz", "dBBPEhcKE0NsaWVudFJlc2V0ZWROb3RpZnkQUBIPCgtQaW5nUmVxdWVzdBBR", 
          "Eh0KGVVwZGF0ZUNoYXRBY3Rpdml0eVJlcXVlc3QQUhIdChlDaGF0QWN0aXZp", "dHlVcGRhdGVkTm90aWZ5EFMSJgoiUmVzZXROb3RpZmljYXRpb25Qcm9wZXJ0", "aWVzUmVxdWVzdBBUEioKJlJlc2V0R3JvdXBOb3RpZmljYXRpb25Qcm9wZXJ0", "aWVzTm90aWZ5EFUSGQoVU2V0R3JvdXBBdmF0YXJSZXF1ZXN0EFYSFAoQUmVj", 
          "b25jaWxlUmVxdWVzdBBXEhUKEVJlY29uY2lsZVJlc3BvbnNlEFgSGgoWRGV2", "aWNlQXV0aG9yaXplZE5vdGlmeRBZEh4KGkRldmljZUxlZnRRdWFyYW50aW5l", "Tm90aWZ5EFoSHAoYR2V0UGluVG9BdXRob3JpemVSZXF1ZXN0EFsSHQoZR2V0", "UGluVG9BdXRob3JpemVSZXNwb25zZRBcEiIKHkdldFBpblRvTGVhdmVRdWFy", 
          "YW50aW5lUmVxdWVzdBBdEiMKH0dldFBpblRvTGVhdmVRdWFyYW50aW5lUmVz", "cG9uc2UQXhIhCh1HZXRQaW5Ub0NvbmZpcm1Db250YWN0UmVxdWVzdBBfEiIK", "HkdldFBpblRvQ29uZmlybUNvbnRhY3RSZXNwb25zZRBgEhQKEEdldENvbmZp", "Z1JlcXVlc3QQYRIVChFHZXRDb25maWdSZXNwb25zZRBiEhoKFkxlYXZlUXVh", 
          "cmFudGluZVJlcXVlc3QQYxIhCh1Db25uZWN0QWNrbm93bGVkZ2VtZW50UmVx", "dWVzdBBkEhkKFUdldFVwbG9hZFRva2VuUmVxdWVzdBBlEhoKFkdldFVwbG9h", "ZFRva2VuUmVzcG9uc2UQZhIVChFEaXNjb25uZWN0UmVxdWVzdBBnEh0KGVVw", "ZGF0ZVVzZXJBY3Rpdml0eVJlcXVlc3QQaBIiCh5TZXRMYXN0U2Vlbk5vdGlm", 
          "aWNhdGlvblJlcXVlc3QQaRIiCh5TZXRMYXN0UHVzaE5vdGlmaWNhdGlvblJl", "cXVlc3QQahIVChFVbnJlYWRDaGF0UmVxdWVzdBBrEhQKEENoYXRVbnJlYWRO", "b3RpZnkQbBIeChpFbnRlckNoYXRFbmNyeXB0aW9uUmVxdWVzdBBtEh0KGUVu", "dGVyQ2hhdEVuY3J5cHRpb25Ob3RpZnkQbhIXChNBY2NlcHRJbnZpdGVSZXF1", 
          "ZXN0EG8SGAoUQWNjZXB0SW52aXRlUmVzcG9uc2UQcBIaChZTZXRDb250YWN0", "c1NlZW5SZXF1ZXN0EHESFgoSQ29udGFjdHNTZWVuTm90aWZ5EHISGwoXU21h", "cnRMaW5rUHJldmlld1JlcXVlc3QQcxIcChhTbWFydExpbmtQcmV2aWV3UmVz", "cG9uc2UQdBIXChNBZGRWa0NvbnRhY3RSZXF1ZXN0EHUSGAoUQWRkVmtDb250", 
          "YWN0UmVzcG9uc2UQdhIfChtHZXRNdWx0aXBsZUludml0ZVVybFJlcXVlc3QQ", "dxIgChxHZXRNdWx0aXBsZUludml0ZVVybFJlc3BvbnNlEHgSGwoXU3RvcFVz", "ZXJBY3Rpdml0eVJlcXVlc3QQeRIVChFMb2NrRGV2aWNlUmVxdWVzdBB6Eh0K", "GVJlbW92ZUdyb3VwTWVtYmVyc1JlcXVlc3QQexIeChpSZW1vdmVHcm91cE1l", 
          "bWJlcnNSZXNwb25zZRB8Eh4KGlVwZGF0ZVZvSVBQdXNoVG9rZW5SZXF1ZXN0", "EH0SGwoXR2V0Vm9JUEF1dGhUb2tlblJlcXVlc3QQfhIcChhHZXRWb0lQQXV0", "aFRva2VuUmVzcG9uc2UQfxIYChNMZWdhY3lOZXdDYWxsTm90aWZ5EIABEh0K", "GExlZ2FjeUludml0ZVRvQ2FsbE5vdGlmeRCBARIbChZMZWdhY3lNaXNzZWRD", 
          "YWxsTm90aWZ5EIIBEhkKFExlZ2FjeU1vdmVDYWxsTm90aWZ5EIMBEhgKE0xl", "Z2FjeUVuZENhbGxOb3RpZnkQhAESGQoUTGVnYWN5Sm9pbkNhbGxOb3RpZnkQ", "hQESGgoVTGVnYWN5TGVhdmVDYWxsTm90aWZ5EIYBEiEKHFNldERldmljZUNh", "cGFiaWxpdGllc1JlcXVlc3QQhwESFAoPQ2FsbEV2ZW50Tm90aWZ5EIgBEh0K", 
          "GENyZWF0ZVZpZGVvU3RyZWFtUmVxdWVzdBCJARIeChlDcmVhdGVWaWRlb1N0", "cmVhbVJlc3BvbnNlEIoBEh0KGFZpZGVvU3RyZWFtQ3JlYXRlZE5vdGlmeRCL", "ARIaChVWb0lQR2F0ZUNsaWVudE1lc3NhZ2UQjAESGgoVVm9JUEdhdGVTZXJ2", "ZXJNZXNzYWdlEI0BEi0KKFVwZGF0ZVZpZGVvU3RyZWFtQWNjZXB0YW5jZVN0", 
          "YXR1c1JlcXVlc3QQjgESLQooVmlkZW9TdHJlYW1BY2NlcHRhbmNlU3RhdHVz", "VXBkYXRlZE5vdGlmeRCPARIaChVHZXRWaWRlb1N0cmVhbVJlcXVlc3QQkAES", "GwoWR2V0VmlkZW9TdHJlYW1SZXNwb25zZRCRARIZChRTdG9yZVVzZXJEYXRh", "UmVxdWVzdBCSARIbChZTZXRVc2VyUHJvcGVydHlSZXF1ZXN0EJMBKmYKDFBC", 
          "VXNlckxpc3RJZBIUCgdCbG9ja2VkEP///////////wESFAoHRGVsZXRlZBD+", "//////////8BEhUKCENvbnRhY3RzEPz//////////wESEwoGSGlkZGVuEPj/", "/////////wEqXQoMUEJBdHRhY2hUeXBlEgkKBUltYWdlEAESCQoFVmlkZW8Q", "AhIJCgVBdWRpbxADEgoKBlBlcnNvbhAEEgcKA01hcBAFEggKBEZpbGUQBhIN", 
          "CglTbWFydExpbmsQBypjChJQQkRldmljZUZhbWlseVR5cGUSEQoNVW5rbm93", "bkZhbWlseRABEgoKBlBsYXllchACEgkKBVBob25lEAMSCgoGVGFibGV0EAQS", "CwoHRGVza3RvcBAFEgoKBkxhcHRvcBAGKmcKDlBCRGV2aWNlT1NUeXBlEg0K", "CVVua25vd25PUxABEgcKA2lPUxACEgsKB0FuZHJvaWQQAxIJCgVNYWNPUxAE", 
          "EhIKDldpbmRvd3NDbGFzc2ljEAUSEQoNV2luZG93c01vZGVybhAGKi0KClBC", "Q2hhdE1vZGUSCgoGTm9ybWFsEAESCgoGU2lsZW50EAISBwoDT2ZmEAMqLgoS", "UEJDaGF0QWN0aXZpdHlUeXBlEgwKCEluYWN0aXZlEAESCgoGVHlwaW5nEAIq", "VQoNUEJDb250YWN0VHlwZRIKCgZQaG9uZV8QARIJCgVFbWFpbBACEgwKCEZh", 
          "Y2Vib29rEAMSCwoHVHdpdHRlchAEEgoKBkdvb2dsZRAFEgYKAlZrEAcqJAoV", "UEJWaWRlb1N0cmVhbVByb3ZpZGVyEgsKB1lvdXR1YmUQASo+Ch1QQlZpZGVv", "U3RyZWFtQWNjZXB0YW5jZVN0YXR1cxIHCgNOZXcQARIKCgZKb2luZWQQAhII", "CgRMZWZ0EAMqTQoUUEJEZXZpY2VDYXBhYmlsaXRpZXMSFQoRVm9pcE5vdGlm", 
          "aWNhdGlvbnMQARIMCghWb2lwQ2FsbBACEhAKDFZpZGVvU3RyZWFtcxADKh4K", "ElBCVXNlckNhcGFiaWxpdGllcxIICgRDYWxsEAFCHQobY29tLnJvZG9qYXJk", "LmFueXRhbGsucHJvdG8y"));
    // The library calls this callback with the root descriptor it has just built. Its steps depend
    // on order: the file descriptor must be stored before the first MessageTypes read. Each parent
    // descriptor must be stored before its NestedTypes are read.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      // This comes first because the next lines read through the Descriptor property, which
      // returns this field. Reading it before this assignment would give null and throw
      // NullReferenceException.
      descriptor = root;
      // MessageTypes lists only the top-level message types, in the order the schema declares
      // them, so index 0 must be the schema's PBProtocolVersion. An off-by-one here would pair the
      // C# class with another message's fields.
      internal__static_PBProtocolVersion__Descriptor = Descriptor.MessageTypes[0];
      // The name array is positional: the i-th name is paired with the i-th field of the
      // descriptor. Here MajorVersion goes with the first field and RandomSalt with the fourth.
      // Adding, removing or reordering a schema field needs the same change in this list.
      internal__static_PBProtocolVersion__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBProtocolVersion, PBProtocolVersion.Builder>(internal__static_PBProtocolVersion__Descriptor,
              new string[] { "MajorVersion", "MinorVersion", "ConfigVersion", "RandomSalt", });
      // Index 1 is the next top-level type. Its table has a single accessor, so the descriptor is
      // expected to declare exactly that one field in first place.
      internal__static_PBProtocolException__Descriptor = Descriptor.MessageTypes[1];
      internal__static_PBProtocolException__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBProtocolException, PBProtocolException.Builder>(internal__static_PBProtocolException__Descriptor,
              new string[] { "Description", });
      // Index 2. The four names bind in order to the descriptor's first four fields, so Ctime is
      // paired with whatever field the schema declares fourth.
      internal__static_PBBaseMessage__Descriptor = Descriptor.MessageTypes[2];
      internal__static_PBBaseMessage__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBBaseMessage, PBBaseMessage.Builder>(internal__static_PBBaseMessage__Descriptor,
              new string[] { "Id", "Type", "Message", "Ctime", });
      // HashedContact is listed like any other name. Whether a field is single or repeated comes
      // from the descriptor, and the table picks the accessor kind from the descriptor, not from
      // the spelling of the name.
      internal__static_PBAddressBook__Descriptor = Descriptor.MessageTypes[3];
      internal__static_PBAddressBook__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAddressBook, PBAddressBook.Builder>(internal__static_PBAddressBook__Descriptor,
              new string[] { "HashedContact", "Type", });
      // Index 4. Any exception from this FieldAccessorTable constructor escapes the callback and
      // aborts the whole static constructor, leaving every later pair unset.
      internal__static_PBAuthorizedContact__Descriptor = Descriptor.MessageTypes[4];
      internal__static_PBAuthorizedContact__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAuthorizedContact, PBAuthorizedContact.Builder>(internal__static_PBAuthorizedContact__Descriptor,
              new string[] { "Contact", "Type", });
      // Index 5. FirstName, LastName and CompanyName bind to the first three fields of the
      // descriptor in that order, whatever field numbers the schema gives them.
      internal__static_PBUserFullName__Descriptor = Descriptor.MessageTypes[5];
      internal__static_PBUserFullName__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBUserFullName, PBUserFullName.Builder>(internal__static_PBUserFullName__Descriptor,
              new string[] { "FirstName", "LastName", "CompanyName", });
      // EncryptionKey appears as a property name in several tables, here and in most types nested
      // inside PBAttach. Each table resolves it only against its own message and builder types, so
      // identical names across types do not clash.
      internal__static_PBAvatar__Descriptor = Descriptor.MessageTypes[6];
      internal__static_PBAvatar__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAvatar, PBAvatar.Builder>(internal__static_PBAvatar__Descriptor,
              new string[] { "AvatarUrl", "ThumbAvatarUrl", "EncryptionKey", });
      // Contact is also a property name for PBAuthorizedContact just above. This table looks it up
      // only on PBUserContacts and its Builder, so the two uses stay independent.
      internal__static_PBUserContacts__Descriptor = Descriptor.MessageTypes[7];
      internal__static_PBUserContacts__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBUserContacts, PBUserContacts.Builder>(internal__static_PBUserContacts__Descriptor,
              new string[] { "Contact", });
      // Index 8, with thirteen accessor names. Because pairing is positional, a field inserted in
      // the middle of the schema would shift every later name, from Status down to VideoStream,
      // onto the wrong field unless this list changes too.
      internal__static_PBProfile__Descriptor = Descriptor.MessageTypes[8];
      internal__static_PBProfile__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBProfile, PBProfile.Builder>(internal__static_PBProfile__Descriptor,
              new string[] { "Uid", "PublicId", "Contacts", "GlobalAvatar", "GlobalFullName", "FriendAvatar", "FriendFullName", "Status", "StatusDate", "EncryptionStamp", "EncryptionKeyEnteredMember", "Capabilities", "VideoStream", });
      // Index 9, a one-accessor table whose name Member is resolved on PBGroupMembers and its
      // Builder only.
      internal__static_PBGroupMembers__Descriptor = Descriptor.MessageTypes[9];
      internal__static_PBGroupMembers__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBGroupMembers, PBGroupMembers.Builder>(internal__static_PBGroupMembers__Descriptor,
              new string[] { "Member", });
      // Index 10, with ten names. Several of them, such as EncryptionStamp, Ctime and VideoStream,
      // also appear on other types; each is bound here only for PBGroup.
      internal__static_PBGroup__Descriptor = Descriptor.MessageTypes[10];
      internal__static_PBGroup__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBGroup, PBGroup.Builder>(internal__static_PBGroup__Descriptor,
              new string[] { "Gid", "EncryptionStamp", "Creator", "Title", "Ctime", "Members", "Avatar", "EncryptionKeyEnteredMember", "StatusTrackingEnabled", "VideoStream", });
      // Index 11 is PBMessage and index 12 is PBMessageContent. They are separate types whose
      // tables are tied to different classes through their generic arguments, so accessors of one
      // never reach the other.
      internal__static_PBMessage__Descriptor = Descriptor.MessageTypes[11];
      internal__static_PBMessage__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBMessage, PBMessage.Builder>(internal__static_PBMessage__Descriptor,
              new string[] { "Mid", "Ctime", "DestId", "IsPrivate", "AuthorId", "Content", "EncryptionStamp", });
      // Attach is given as a plain name. If the schema field is a repeated message, the table
      // builds a repeated accessor from the descriptor, not from this string.
      internal__static_PBMessageContent__Descriptor = Descriptor.MessageTypes[12];
      internal__static_PBMessageContent__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBMessageContent, PBMessageContent.Builder>(internal__static_PBMessageContent__Descriptor,
              new string[] { "Text", "Attach", "Qmid", });
      // Index 13 is the last top-level type before the nested types of PBAttach. Those nested
      // descriptors are read from this descriptor, so this assignment must come before them.
      internal__static_PBAttach__Descriptor = Descriptor.MessageTypes[13];
      internal__static_PBAttach__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach, PBAttach.Builder>(internal__static_PBAttach__Descriptor,
              new string[] { "Type", "Image", "Person", "Map", "Video", "Audio", "File", "SmartLink", });
      // NestedTypes holds only the types declared inside PBAttach, numbered from 0 in their own
      // order. They do not count in the file's MessageTypes, which is why the next top-level type,
      // PBDevice, uses index 14 rather than 22 after these eight nested entries.
      internal__static_PBAttach_PBDimensions__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[0];
      internal__static_PBAttach_PBDimensions__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBDimensions, PBAttach.Types.PBDimensions.Builder>(internal__static_PBAttach_PBDimensions__Descriptor,
              new string[] { "Width", "Height", });
      // Nested index 1 must be the image type declared inside PBAttach, not the top-level PBImage
      // set up at index 25. The two have different field lists, so mixing them would mis-pair
      // every name.
      internal__static_PBAttach_PBImage__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[1];
      internal__static_PBAttach_PBImage__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBImage, PBAttach.Types.PBImage.Builder>(internal__static_PBAttach_PBImage__Descriptor,
              new string[] { "ImageUrl", "ThumbUrl", "ImageSize", "ImageDimensions", "EncryptionKey", });
      // Nested index 2 has six names. VideoDimensions and EncryptionKey are the fifth and sixth
      // fields, one position later than the matching names in the image list above.
      internal__static_PBAttach_PBVideo__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[2];
      internal__static_PBAttach_PBVideo__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBVideo, PBAttach.Types.PBVideo.Builder>(internal__static_PBAttach_PBVideo__Descriptor,
              new string[] { "VideoUrl", "ThumbUrl", "VideoSize", "VideoDuration", "VideoDimensions", "EncryptionKey", });
      // Nested index 3 has four names. Unlike the image and video lists, it has no dimensions or
      // thumbnail entry, so its fourth position is EncryptionKey.
      internal__static_PBAttach_PBAudio__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[3];
      internal__static_PBAttach_PBAudio__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBAudio, PBAttach.Types.PBAudio.Builder>(internal__static_PBAttach_PBAudio__Descriptor,
              new string[] { "AudioUrl", "AudioSize", "AudioDuration", "EncryptionKey", });
      // Nested index 4. ThumbUrl appears again here and is resolved only on
      // PBAttach.Types.PBPerson and its Builder.
      internal__static_PBAttach_PBPerson__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[4];
      internal__static_PBAttach_PBPerson__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBPerson, PBAttach.Types.PBPerson.Builder>(internal__static_PBAttach_PBPerson__Descriptor,
              new string[] { "VcardUrl", "ThumbUrl", "FullName", "EncryptionKey", });
      // Nested index 5 has five names. Latitude and Longitude take the first two field positions
      // and EncryptionKey the last.
      internal__static_PBAttach_PBMap__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[5];
      internal__static_PBAttach_PBMap__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBMap, PBAttach.Types.PBMap.Builder>(internal__static_PBAttach_PBMap__Descriptor,
              new string[] { "Latitude", "Longitude", "ThumbUrl", "Address", "EncryptionKey", });
      // Nested index 6. FileName and MimeType are paired with the fourth and fifth fields by
      // position, after EncryptionKey in third place.
      internal__static_PBAttach_PBFile__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[6];
      internal__static_PBAttach_PBFile__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBFile, PBAttach.Types.PBFile.Builder>(internal__static_PBAttach_PBFile__Descriptor,
              new string[] { "FileUrl", "FileSize", "EncryptionKey", "FileName", "MimeType", });
      // Nested index 7 is the last nested type of PBAttach. Its single accessor SmartLink has the
      // same name as an accessor on PBAttach itself, but each table resolves it on its own types.
      internal__static_PBAttach_PBSmartLinkAttach__Descriptor = internal__static_PBAttach__Descriptor.NestedTypes[7];
      internal__static_PBAttach_PBSmartLinkAttach__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBAttach.Types.PBSmartLinkAttach, PBAttach.Types.PBSmartLinkAttach.Builder>(internal__static_PBAttach_PBSmartLinkAttach__Descriptor,
              new string[] { "SmartLink", });
      // Back to top-level types: index 14 follows 13 directly, because nested types are counted
      // only in their parent's NestedTypes.
      internal__static_PBDevice__Descriptor = Descriptor.MessageTypes[14];
      internal__static_PBDevice__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBDevice, PBDevice.Builder>(internal__static_PBDevice__Descriptor,
              new string[] { "DeviceId", "Name", "FamilyType", "OsType", "Ctime", "Country", "IpAddress", "IsInQuarantine", "Online", "LastConnectDate", "Type", });
      // Index 15, a three-accessor table whose names bind to the descriptor's first three fields
      // in order.
      internal__static_PBClientDeviceId__Descriptor = Descriptor.MessageTypes[15];
      internal__static_PBClientDeviceId__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBClientDeviceId, PBClientDeviceId.Builder>(internal__static_PBClientDeviceId__Descriptor,
              new string[] { "Id1", "Id2", "Id3", });
      // Index 16 starts a run of top-level property types at indexes 16 to 20. The tables for
      // indexes 16 and 17 are built before the one for index 18, though each table stands on its
      // own.
      internal__static_PBChatModeProperty__Descriptor = Descriptor.MessageTypes[16];
      internal__static_PBChatModeProperty__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBChatModeProperty, PBChatModeProperty.Builder>(internal__static_PBChatModeProperty__Descriptor,
              new string[] { "ChatMode", "Duration", });
      // Index 17, with two names. ShowPreviewInAlertsWhenLocked is paired with the second field by
      // position.
      internal__static_PBPasscodeLockProperty__Descriptor = Descriptor.MessageTypes[17];
      internal__static_PBPasscodeLockProperty__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBPasscodeLockProperty, PBPasscodeLockProperty.Builder>(internal__static_PBPasscodeLockProperty__Descriptor,
              new string[] { "AutoLockTimeout", "ShowPreviewInAlertsWhenLocked", });
      // Index 18, with eight names. ChatModeProperty and PasscodeLockProperty are the first and
      // seventh entries, so their positions must match the descriptor's field order exactly.
      internal__static_PBDeviceProperty__Descriptor = Descriptor.MessageTypes[18];
      internal__static_PBDeviceProperty__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBDeviceProperty, PBDeviceProperty.Builder>(internal__static_PBDeviceProperty__Descriptor,
              new string[] { "ChatModeProperty", "MessageSound", "GroupSound", "ShowMessageAlerts", "ShowGroupAlerts", "ShowPreviewInAlerts", "PasscodeLockProperty", "ShowEncryptedAlerts", });
      // Index 19. EnableNotification appears here and again at index 20; each table binds it only
      // to its own message and builder.
      internal__static_PBGroupProperty__Descriptor = Descriptor.MessageTypes[19];
      internal__static_PBGroupProperty__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBGroupProperty, PBGroupProperty.Builder>(internal__static_PBGroupProperty__Descriptor,
              new string[] { "Gid", "EnableNotification", });
      // Index 20, the same two-name shape as the group property table, but with Uid in first place
      // instead of Gid.
      internal__static_PBUserProperty__Descriptor = Descriptor.MessageTypes[20];
      internal__static_PBUserProperty__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBUserProperty, PBUserProperty.Builder>(internal__static_PBUserProperty__Descriptor,
              new string[] { "Uid", "EnableNotification", });
      // Index 21 has 28 accessor names, the longest list in this callback. Every name is resolved
      // against PBConfig and PBConfig.Builder, and its position decides which descriptor field it
      // serves.
      internal__static_PBConfig__Descriptor = Descriptor.MessageTypes[21];
      internal__static_PBConfig__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBConfig, PBConfig.Builder>(internal__static_PBConfig__Descriptor,
              new string[] { "MaxFrameLength", "MaxDeviceIdLength", "MaxReconcileIds", "MaxAddressBooks", "MaxContactsPerAddressBook", "MaxStatusLength", "MaxFirstNameLength", "MaxLastNameLength", "MaxCompanyNameLength", "MaxUrlLength", "MaxEncryptionKeySize", "MaxEmailLength", "MaxMessageAttachmentsCount", "MaxMessageLength", "MaxGroupSize", "MaxGroupTitleLength", "MaxInviteeFirstNameLength", "MaxInviteeLastNameLength", "MaxInviteeContactLength", "MaxGroupProfiles", "MaxUserProfiles", "SupportedExternalContacts", "PhonePinLength", "EmailPinLength", "MaxDeviceNameLength", "MaxUploadFileSize", "MaxPublicIdLength", "MaxConfirmedContactsOfUser", });
      // Index 22, a two-accessor table. ExpirationTimestamp and Expired bind to the first and
      // second fields.
      internal__static_PBDeviceQuarantineInfo__Descriptor = Descriptor.MessageTypes[22];
      internal__static_PBDeviceQuarantineInfo__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBDeviceQuarantineInfo, PBDeviceQuarantineInfo.Builder>(internal__static_PBDeviceQuarantineInfo__Descriptor,
              new string[] { "ExpirationTimestamp", "Expired", });
      // Index 23. The two nested types of PBSmartLink that follow read from this descriptor, so it
      // must be assigned first.
      internal__static_PBSmartLink__Descriptor = Descriptor.MessageTypes[23];
      internal__static_PBSmartLink__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBSmartLink, PBSmartLink.Builder>(internal__static_PBSmartLink__Descriptor,
              new string[] { "Type", "CanonicalLink", "SiteName", "Title", "Text", "Image", "Video", "VideoStream", });
      // Nested indexes start again at 0 for each parent, so NestedTypes[0] here and NestedTypes[0]
      // of PBAttach name different types.
      internal__static_PBSmartLink_Video__Descriptor = internal__static_PBSmartLink__Descriptor.NestedTypes[0];
      internal__static_PBSmartLink_Video__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBSmartLink.Types.Video, PBSmartLink.Types.Video.Builder>(internal__static_PBSmartLink_Video__Descriptor,
              new string[] { "VideoUrl", "VideoType", "Dimensions", "Thumbnail", });
      // Nested index 1 of PBSmartLink. Its names ProviderStreamId and Provider also appear in the
      // top-level PBVideoStream table below, and each table resolves them on its own classes.
      internal__static_PBSmartLink_VideoStream__Descriptor = internal__static_PBSmartLink__Descriptor.NestedTypes[1];
      internal__static_PBSmartLink_VideoStream__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBSmartLink.Types.VideoStream, PBSmartLink.Types.VideoStream.Builder>(internal__static_PBSmartLink_VideoStream__Descriptor,
              new string[] { "ProviderStreamId", "Provider", "Duration", "StartTime", });
      // Index 24, the top-level stream type, with twelve names. It has its own descriptor and is
      // independent of the nested VideoStream inside PBSmartLink.
      internal__static_PBVideoStream__Descriptor = Descriptor.MessageTypes[24];
      internal__static_PBVideoStream__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBVideoStream, PBVideoStream.Builder>(internal__static_PBVideoStream__Descriptor,
              new string[] { "StreamId", "Mid", "AuthorId", "Provider", "ProviderStreamId", "Title", "ProviderAuthor", "StreamThumbnail", "CreateTime", "StartTime", "EndTime", "Duration", });
      // Index 25 is the last top-level type set up. With 26 top-level and 10 nested types, all 36
      // descriptor-and-table pairs declared above are now assigned.
      internal__static_PBImage__Descriptor = Descriptor.MessageTypes[25];
      internal__static_PBImage__FieldAccessorTable = 
          new pb::FieldAccess.FieldAccessorTable<PBImage, PBImage.Builder>(internal__static_PBImage__Descriptor,
              new string[] { "ImageUrl", "Dimensions", });
      // Returning null offers the library no extension registry for a second parse of the
      // descriptor, so the descriptor built before this callback is kept as it is.
      return null;
    };
    // Parses the decoded bytes into a FileDescriptor, links it against the given dependencies and
    // then invokes the assigner. The call returns only after the callback finishes, so every
    // static field is set once the static constructor ends. The dependency array is empty, so
    // every type the schema refers to must be defined within it, or building fails.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  #region Extensions
  /// <summary>
  /// The body is empty, so the given registry is returned to the caller unchanged. The argument is
  /// never dereferenced, so passing null causes no error here.
  /// </summary>
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
}
}
