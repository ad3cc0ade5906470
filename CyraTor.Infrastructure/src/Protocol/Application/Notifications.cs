/*
 * Holds the runtime descriptor for a protocol-buffers schema file and the reflection tables for
 * its notification message types. The static constructor decodes an embedded base64 descriptor and
 * builds a FileDescriptor that depends on the Util file's descriptor. The library then invokes a
 * callback that stores the file descriptor first. After that, the callback stores one
 * MessageDescriptor and one FieldAccessorTable per message type in static fields. All of this
 * happens in the static constructor, so the first access to any static member of Notifications
 * triggers the whole build.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace CyraTor.Protocol.Application {
  #region Messages
  /// <summary>
  /// Marks the class as non-user code. A debugger with Just My Code enabled steps over its members,
  /// including the static constructor, instead of into them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Notifications {
    #region Descriptor
    /// <summary>
    /// The body is empty, so no extensions are declared here and calling it leaves the given
    /// registry unchanged. The registry argument is never dereferenced, so passing null has no
    /// effect either.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// These static slots are filled once, inside the descriptor assigner of the static
    /// constructor, and nothing else in this class writes them. They stay null until that callback
    /// runs. Each message type gets a pair: its MessageDescriptor and a FieldAccessorTable typed on
    /// the message and its Builder. There are 30 pairs: 23 top-level types and 7 nested ones.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUserListUpdatedNotify__Descriptor;
    /// <summary>
    /// A FieldAccessorTable links each field of the descriptor to the same-named property on the
    /// message and builder classes. Descriptor-driven reads and writes of a message go through this
    /// table rather than through the typed properties.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserListUpdatedNotify, global::CyraTor.Protocol.Application.PBUserListUpdatedNotify.Builder> internal__static_PBUserListUpdatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBContactsSeenNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBContactsSeenNotify, global::CyraTor.Protocol.Application.PBContactsSeenNotify.Builder> internal__static_PBContactsSeenNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBUserProfileUpdatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify, global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify.Builder> internal__static_PBUserProfileUpdatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBEnterChatEncryptionNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify, global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify.Builder> internal__static_PBEnterChatEncryptionNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBUserDeletedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserDeletedNotify, global::CyraTor.Protocol.Application.PBUserDeletedNotify.Builder> internal__static_PBUserDeletedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBNewMessageNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBNewMessageNotify, global::CyraTor.Protocol.Application.PBNewMessageNotify.Builder> internal__static_PBNewMessageNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBMessageReceivedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageReceivedNotify, global::CyraTor.Protocol.Application.PBMessageReceivedNotify.Builder> internal__static_PBMessageReceivedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBMessageReadNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageReadNotify, global::CyraTor.Protocol.Application.PBMessageReadNotify.Builder> internal__static_PBMessageReadNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBChatUnreadNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatUnreadNotify, global::CyraTor.Protocol.Application.PBChatUnreadNotify.Builder> internal__static_PBChatUnreadNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBMessageDeletedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageDeletedNotify, global::CyraTor.Protocol.Application.PBMessageDeletedNotify.Builder> internal__static_PBMessageDeletedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBNewGroupNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBNewGroupNotify, global::CyraTor.Protocol.Application.PBNewGroupNotify.Builder> internal__static_PBNewGroupNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBGroupProfileUpdatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify, global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify.Builder> internal__static_PBGroupProfileUpdatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBChatDeletedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatDeletedNotify, global::CyraTor.Protocol.Application.PBChatDeletedNotify.Builder> internal__static_PBChatDeletedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBChatHistoryCleanedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatHistoryCleanedNotify, global::CyraTor.Protocol.Application.PBChatHistoryCleanedNotify.Builder> internal__static_PBChatHistoryCleanedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBDeviceAuthorizedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify, global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.Builder> internal__static_PBDeviceAuthorizedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBDeviceLeftQuarantineNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeviceLeftQuarantineNotify, global::CyraTor.Protocol.Application.PBDeviceLeftQuarantineNotify.Builder> internal__static_PBDeviceLeftQuarantineNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBClientResetedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBClientResetedNotify, global::CyraTor.Protocol.Application.PBClientResetedNotify.Builder> internal__static_PBClientResetedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBPropertyListUpdatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify, global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify.Builder> internal__static_PBPropertyListUpdatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBChatActivityUpdatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify, global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify.Builder> internal__static_PBChatActivityUpdatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBResetGroupNotificationPropertiesNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBResetGroupNotificationPropertiesNotify, global::CyraTor.Protocol.Application.PBResetGroupNotificationPropertiesNotify.Builder> internal__static_PBResetGroupNotificationPropertiesNotify__FieldAccessorTable;
    /// <summary>
    /// The call-event type is the only one here with nested types. Its six nested messages, plus
    /// the one nested inside Miss, get their own pairs below. They are reached through NestedTypes
    /// rather than the file's MessageTypes list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify, global::CyraTor.Protocol.Application.PBCallEventNotify.Builder> internal__static_PBCallEventNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Destination__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Destination, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Destination.Builder> internal__static_PBCallEventNotify_Destination__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_MemberState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.MemberState, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.MemberState.Builder> internal__static_PBCallEventNotify_MemberState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Join__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Join, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Join.Builder> internal__static_PBCallEventNotify_Join__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Leave__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Leave, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Leave.Builder> internal__static_PBCallEventNotify_Leave__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Miss__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Builder> internal__static_PBCallEventNotify_Miss__FieldAccessorTable;
    /// <summary>
    /// MissedMember is nested two levels deep: it sits inside Miss, which sits inside
    /// PBCallEventNotify. Its descriptor can therefore be found only after the Miss descriptor has
    /// been assigned.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Miss_MissedMember__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Types.MissedMember, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Types.MissedMember.Builder> internal__static_PBCallEventNotify_Miss_MissedMember__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBCallEventNotify_Move__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Move, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Move.Builder> internal__static_PBCallEventNotify_Move__FieldAccessorTable;
    /// <summary>
    /// The two video-stream pairs take positions 21 and 22 of the file's top-level list, directly
    /// after the call-event type at 20.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBVideoStreamCreatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify, global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify.Builder> internal__static_PBVideoStreamCreatedNotify__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PBVideoStreamAcceptanceStatusUpdatedNotify__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVideoStreamAcceptanceStatusUpdatedNotify, global::CyraTor.Protocol.Application.PBVideoStreamAcceptanceStatusUpdatedNotify.Builder> internal__static_PBVideoStreamAcceptanceStatusUpdatedNotify__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the built file descriptor. Reading it outside this class runs the static constructor
    /// first, so callers see the finished descriptor. Inside the assigner it returns whatever has
    /// been stored in descriptor so far, which is why descriptor is set before any use of this
    /// property.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor; only the assigner callback assigns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of any static member. It decodes the embedded descriptor
    /// bytes, declares the callback that fills the static fields, and hands both to the library. If
    /// any step throws, the runtime keeps a TypeInitializationException and every later access to
    /// Notifications fails with it.
    /// </summary>
    static Notifications() {
      // The concatenated pieces form one base64 text, and its bytes are a serialized descriptor of
      // the schema file. The library parses these bytes to recreate every message and field
      // descriptor used below, so the text must stay byte-exact. Convert.FromBase64String throws
      // FormatException on malformed text, which aborts the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNOb3RpZmljYXRpb25zLnByb3RvGgpVdGlsLnByb3RvIrUBChdQQlVzZXJM",
            "aXN0VXBkYXRlZE5vdGlmeRI8Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN",
            "ZXNzYWdlVHlwZToVVXNlckxpc3RVcGRhdGVkTm90aWZ5EgsKA3VpZBgCIAMo",
            "BBILCgNsaWQYAyACKAUSDgoGc291cmNlGAQgAigNIjIKBlNvdXJjZRIMCghN",
            "QVRDSElORxABEgoKBklOVklURRACEg4KCk9XTl9BQ1RJT04QAyJxChRQQkNv",
            "bnRhY3RzU2Vlbk5vdGlmeRI5Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN",
            "ZXNzYWdlVHlwZToSQ29udGFjdHNTZWVuTm90aWZ5EgsKA3VpZBgCIAMoBBIR",
            "Cgl0aW1lc3RhbXAYAyABKAQihwEKGlBCVXNlclByb2ZpbGVVcGRhdGVkTm90",
            "aWZ5Ej8KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhhV",
            "c2VyUHJvZmlsZVVwZGF0ZWROb3RpZnkSGAoEdXNlchgCIAIoCzIKLlBCUHJv",
            "ZmlsZRIOCgZhdXRob3IYAyACKAQipgEKG1BCRW50ZXJDaGF0RW5jcnlwdGlv",
            "bk5vdGlmeRJACg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlw",
            "ZToZRW50ZXJDaGF0RW5jcnlwdGlvbk5vdGlmeRIMCgRkZXN0GAIgAigEEhEK",
            "CWlzUHJpdmF0ZRgDIAIoCBIXCg9lbmNyeXB0aW9uU3RhbXAYBCACKAwSCwoD",
            "dWlkGAUgAygEIlwKE1BCVXNlckRlbGV0ZWROb3RpZnkSOAoNcGJNZXNzYWdl",
            "VHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6EVVzZXJEZWxldGVkTm90aWZ5",
            "EgsKA3VpZBgCIAIoBCJmChJQQk5ld01lc3NhZ2VOb3RpZnkSNwoNcGJNZXNz",
            "YWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6EE5ld01lc3NhZ2VOb3Rp",
            "ZnkSFwoDbXNnGAIgAigLMgouUEJNZXNzYWdlIpsBChdQQk1lc3NhZ2VSZWNl",
            "aXZlZE5vdGlmeRI8Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdl",
            "VHlwZToVTWVzc2FnZVJlY2VpdmVkTm90aWZ5Eg4KBmF1dGhvchgFIAIoBBIM",
            "CgRkZXN0GAIgAigEEhEKCWlzUHJpdmF0ZRgDIAIoCBIRCgl0aW1lc3RhbXAY",
            "BCACKAQikwEKE1BCTWVzc2FnZVJlYWROb3RpZnkSOAoNcGJNZXNzYWdlVHlw",
            "ZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6EU1lc3NhZ2VSZWFkTm90aWZ5EgwK",
            "BGRlc3QYAiACKAQSEQoJaXNQcml2YXRlGAMgAigIEhEKCXRpbWVzdGFtcBgE",
            "IAIoBBIOCgZhdXRob3IYBSACKAQifgoSUEJDaGF0VW5yZWFkTm90aWZ5EjcK",
            "DXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhBDaGF0VW5y",
            "ZWFkTm90aWZ5EgwKBGRlc3QYAiACKAQSEQoJaXNQcml2YXRlGAMgAigIEg4K",
            "BnVucmVhZBgEIAIoCCJiChZQQk1lc3NhZ2VEZWxldGVkTm90aWZ5EjsKDXBi",
            "TWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhRNZXNzYWdlRGVs",
            "ZXRlZE5vdGlmeRILCgNtaWQYAiACKAQiYgoQUEJOZXdHcm91cE5vdGlmeRI1",
            "Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToOTmV3R3Jv",
            "dXBOb3RpZnkSFwoFZ3JvdXAYAiACKAsyCC5QQkdyb3VwIogBChtQQkdyb3Vw",
            "UHJvZmlsZVVwZGF0ZWROb3RpZnkSQAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIO",
            "LlBCTWVzc2FnZVR5cGU6GUdyb3VwUHJvZmlsZVVwZGF0ZWROb3RpZnkSFwoF",
            "Z3JvdXAYAiACKAsyCC5QQkdyb3VwEg4KBmF1dGhvchgDIAIoBCKDAQoTUEJD",
            "aGF0RGVsZXRlZE5vdGlmeRI4Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN",
            "ZXNzYWdlVHlwZToRQ2hhdERlbGV0ZWROb3RpZnkSDAoEZGVzdBgCIAIoBBIR",
            "Cglpc1ByaXZhdGUYAyACKAgSEQoJdGltZXN0YW1wGAQgAigEIpEBChpQQkNo",
            "YXRIaXN0b3J5Q2xlYW5lZE5vdGlmeRI/Cg1wYk1lc3NhZ2VUeXBlGAEgASgO",
            "Mg4uUEJNZXNzYWdlVHlwZToYQ2hhdEhpc3RvcnlDbGVhbmVkTm90aWZ5EgwK",
            "BGRlc3QYAiACKAQSEQoJaXNQcml2YXRlGAMgAigIEhEKCXRpbWVzdGFtcBgE",
            "IAIoBCJ0ChhQQkRldmljZUF1dGhvcml6ZWROb3RpZnkSPQoNcGJNZXNzYWdl",
            "VHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6FkRldmljZUF1dGhvcml6ZWRO",
            "b3RpZnkSGQoGZGV2aWNlGAIgAigLMgkuUEJEZXZpY2UifAocUEJEZXZpY2VM",
            "ZWZ0UXVhcmFudGluZU5vdGlmeRJBCg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4u",
            "UEJNZXNzYWdlVHlwZToaRGV2aWNlTGVmdFF1YXJhbnRpbmVOb3RpZnkSGQoG",
            "ZGV2aWNlGAIgAigLMgkuUEJEZXZpY2UiUwoVUEJDbGllbnRSZXNldGVkTm90",
            "aWZ5EjoKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhND",
            "bGllbnRSZXNldGVkTm90aWZ5IuABChtQQlByb3BlcnR5TGlzdFVwZGF0ZWRO",
            "b3RpZnkSQAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6",
            "GVByb3BlcnR5TGlzdFVwZGF0ZWROb3RpZnkSLwoUdW51c2VkRGV2aWNlUHJv",
            "cGVydHkYAiABKAsyES5QQkRldmljZVByb3BlcnR5EicKDWdyb3VwUHJvcGVy",
            "dHkYAyADKAsyEC5QQkdyb3VwUHJvcGVydHkSJQoMdXNlclByb3BlcnR5GAQg",
            "AygLMg8uUEJVc2VyUHJvcGVydHkiowEKG1BCQ2hhdEFjdGl2aXR5VXBkYXRl",
            "ZE5vdGlmeRJACg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlw",
            "ZToZQ2hhdEFjdGl2aXR5VXBkYXRlZE5vdGlmeRIUCgxhY3Rpdml0eVR5cGUY",
            "AiACKAUSCwoDdWlkGAMgAigEEgwKBGRlc3QYBCACKAQSEQoJaXNQcml2YXRl",
            "GAUgAigIInkKKFBCUmVzZXRHcm91cE5vdGlmaWNhdGlvblByb3BlcnRpZXNO",
            "b3RpZnkSTQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6",
            "JlJlc2V0R3JvdXBOb3RpZmljYXRpb25Qcm9wZXJ0aWVzTm90aWZ5IqEGChFQ",
            "QkNhbGxFdmVudE5vdGlmeRI2Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN",
            "ZXNzYWdlVHlwZToPQ2FsbEV2ZW50Tm90aWZ5EhEKCXNlc3Npb25JZBgCIAIo",
            "BhIsCgRkZXN0GAMgAigLMh4uUEJDYWxsRXZlbnROb3RpZnkuRGVzdGluYXRp",
            "b24SEQoJaW52aXRlcklkGAQgASgGEi8KB21lbWJlcnMYBSADKAsyHi5QQkNh",
            "bGxFdmVudE5vdGlmeS5NZW1iZXJTdGF0ZRIOCgZjbG9zZWQYBiABKAgSJQoE",
            "am9pbhgHIAEoCzIXLlBCQ2FsbEV2ZW50Tm90aWZ5LkpvaW4SJwoFbGVhdmUY",
            "CCABKAsyGC5QQkNhbGxFdmVudE5vdGlmeS5MZWF2ZRIlCgRtaXNzGAkgASgL",
            "MhcuUEJDYWxsRXZlbnROb3RpZnkuTWlzcxIlCgRtb3ZlGAogASgLMhcuUEJD",
            "YWxsRXZlbnROb3RpZnkuTW92ZRouCgtEZXN0aW5hdGlvbhIOCgZ1c2VySWQY",
            "ASABKAYSDwoHZ3JvdXBJZBgCIAEoBhp0CgtNZW1iZXJTdGF0ZRIOCgZ1c2Vy",
            "SWQYASACKAYSMwoFc3RhdGUYAiACKA4yJC5QQkNhbGxFdmVudE5vdGlmeS5N",
            "ZW1iZXJTdGF0ZS5TdGF0ZSIgCgVTdGF0ZRILCgdJbnZpdGVkEAESCgoGSm9p",
            "bmVkEAIaLwoESm9pbhIUCgxqb2luZWRVc2VySWQYASACKAYSEQoJaW52aXRl",
            "cklkGAIgAigGGhsKBUxlYXZlEhIKCmxlZnRVc2VySWQYASACKAYaewoETWlz",
            "cxI6CgxtaXNzZWRNZW1iZXIYASADKAsyJC5QQkNhbGxFdmVudE5vdGlmeS5N",
            "aXNzLk1pc3NlZE1lbWJlcho3CgxNaXNzZWRNZW1iZXISFAoMbWlzc2VkVXNl",
            "cklkGAEgAigGEhEKCWludml0ZXJJZBgCIAIoBhowCgRNb3ZlEhIKCm5ld0dy",
            "b3VwSWQYASACKAYSFAoMbmV3U2Vzc2lvbklkGAIgAigGIqUBChpQQlZpZGVv",
            "U3RyZWFtQ3JlYXRlZE5vdGlmeRI/Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4u",
            "UEJNZXNzYWdlVHlwZToYVmlkZW9TdHJlYW1DcmVhdGVkTm90aWZ5Eg4KBmRl",
            "c3RJZBgCIAIoBBIRCglpc1ByaXZhdGUYAyACKAgSIwoLdmlkZW9TdHJlYW0Y",
            "BCACKAsyDi5QQlZpZGVvU3RyZWFtItUBCipQQlZpZGVvU3RyZWFtQWNjZXB0",
            "YW5jZVN0YXR1c1VwZGF0ZWROb3RpZnkSTwoNcGJNZXNzYWdlVHlwZRgBIAEo",
            "DjIOLlBCTWVzc2FnZVR5cGU6KFZpZGVvU3RyZWFtQWNjZXB0YW5jZVN0YXR1",
            "c1VwZGF0ZWROb3RpZnkSEAoIc3RyZWFtSWQYAiACKAYSLgoGc3RhdHVzGAMg",
            "AigOMh4uUEJWaWRlb1N0cmVhbUFjY2VwdGFuY2VTdGF0dXMSFAoMc291cmNl",
            "VXNlcklkGAQgAigGQh0KG2NvbS5yb2RvamFyZC5hbnl0YWxrLnByb3RvMg=="));
      // The library calls this delegate after it has parsed the bytes and linked the dependencies,
      // passing in the finished root descriptor. The assignments are order-dependent. The root
      // goes first, each top-level type is taken by its position in MessageTypes, and each nested
      // type is taken from its parent's descriptor, which must already be stored.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first. Every later line reads Descriptor, which returns this field;
        // without it, MessageTypes would be read through null and throw NullReferenceException.
        descriptor = root;
        // The index is positional: MessageTypes lists the file's top-level messages in declared
        // order, so index 0 is the first one. If the serialized order changed, these indices would
        // pair descriptors with the wrong C# types.
        internal__static_PBUserListUpdatedNotify__Descriptor = Descriptor.MessageTypes[0];
        // The name array pairs with the descriptor's fields by position: the i-th name is the C#
        // property for the i-th field. Here PbMessageType, Uid, Lid and Source map to fields 0
        // through 3. The table is built right after its descriptor because its constructor needs
        // that descriptor.
        internal__static_PBUserListUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserListUpdatedNotify, global::CyraTor.Protocol.Application.PBUserListUpdatedNotify.Builder>(internal__static_PBUserListUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "Uid", "Lid", "Source", });
        // Each following pair repeats the same two steps with the next index. Top-level indices
        // run from 0 through 22 with no gaps, and every top-level name array starts with
        // PbMessageType.
        internal__static_PBContactsSeenNotify__Descriptor = Descriptor.MessageTypes[1];
        internal__static_PBContactsSeenNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBContactsSeenNotify, global::CyraTor.Protocol.Application.PBContactsSeenNotify.Builder>(internal__static_PBContactsSeenNotify__Descriptor,
                new string[] { "PbMessageType", "Uid", "Timestamp", });
        internal__static_PBUserProfileUpdatedNotify__Descriptor = Descriptor.MessageTypes[2];
        internal__static_PBUserProfileUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify, global::CyraTor.Protocol.Application.PBUserProfileUpdatedNotify.Builder>(internal__static_PBUserProfileUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "User", "Author", });
        // Five names mean five fields are linked, in this order: PbMessageType, Dest, IsPrivate,
        // EncryptionStamp, Uid. Moving a name would attach it to a different field.
        internal__static_PBEnterChatEncryptionNotify__Descriptor = Descriptor.MessageTypes[3];
        internal__static_PBEnterChatEncryptionNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify, global::CyraTor.Protocol.Application.PBEnterChatEncryptionNotify.Builder>(internal__static_PBEnterChatEncryptionNotify__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "EncryptionStamp", "Uid", });
        // Two-entry tables like this one link only PbMessageType and one further property, here
        // Uid.
        internal__static_PBUserDeletedNotify__Descriptor = Descriptor.MessageTypes[4];
        internal__static_PBUserDeletedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUserDeletedNotify, global::CyraTor.Protocol.Application.PBUserDeletedNotify.Builder>(internal__static_PBUserDeletedNotify__Descriptor,
                new string[] { "PbMessageType", "Uid", });
        internal__static_PBNewMessageNotify__Descriptor = Descriptor.MessageTypes[5];
        internal__static_PBNewMessageNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBNewMessageNotify, global::CyraTor.Protocol.Application.PBNewMessageNotify.Builder>(internal__static_PBNewMessageNotify__Descriptor,
                new string[] { "PbMessageType", "Msg", });
        // This type has the same four properties after PbMessageType as PBMessageReadNotify below,
        // but in a different order. Names pair with fields by position, so each array follows its
        // own type's field order, and the two arrays are not interchangeable.
        internal__static_PBMessageReceivedNotify__Descriptor = Descriptor.MessageTypes[6];
        internal__static_PBMessageReceivedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageReceivedNotify, global::CyraTor.Protocol.Application.PBMessageReceivedNotify.Builder>(internal__static_PBMessageReceivedNotify__Descriptor,
                new string[] { "PbMessageType", "Author", "Dest", "IsPrivate", "Timestamp", });
        internal__static_PBMessageReadNotify__Descriptor = Descriptor.MessageTypes[7];
        internal__static_PBMessageReadNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageReadNotify, global::CyraTor.Protocol.Application.PBMessageReadNotify.Builder>(internal__static_PBMessageReadNotify__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "Timestamp", "Author", });
        // Unread sits fourth, after the Dest and IsPrivate pair that the chat-scoped tables also
        // place second and third.
        internal__static_PBChatUnreadNotify__Descriptor = Descriptor.MessageTypes[8];
        internal__static_PBChatUnreadNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatUnreadNotify, global::CyraTor.Protocol.Application.PBChatUnreadNotify.Builder>(internal__static_PBChatUnreadNotify__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "Unread", });
        internal__static_PBMessageDeletedNotify__Descriptor = Descriptor.MessageTypes[9];
        internal__static_PBMessageDeletedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBMessageDeletedNotify, global::CyraTor.Protocol.Application.PBMessageDeletedNotify.Builder>(internal__static_PBMessageDeletedNotify__Descriptor,
                new string[] { "PbMessageType", "Mid", });
        internal__static_PBNewGroupNotify__Descriptor = Descriptor.MessageTypes[10];
        internal__static_PBNewGroupNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBNewGroupNotify, global::CyraTor.Protocol.Application.PBNewGroupNotify.Builder>(internal__static_PBNewGroupNotify__Descriptor,
                new string[] { "PbMessageType", "Group", });
        internal__static_PBGroupProfileUpdatedNotify__Descriptor = Descriptor.MessageTypes[11];
        internal__static_PBGroupProfileUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify, global::CyraTor.Protocol.Application.PBGroupProfileUpdatedNotify.Builder>(internal__static_PBGroupProfileUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "Group", "Author", });
        // PBChatDeletedNotify and PBChatHistoryCleanedNotify have identical name lists. Each still
        // needs its own table, because a table is typed on its own message and builder classes.
        internal__static_PBChatDeletedNotify__Descriptor = Descriptor.MessageTypes[12];
        internal__static_PBChatDeletedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatDeletedNotify, global::CyraTor.Protocol.Application.PBChatDeletedNotify.Builder>(internal__static_PBChatDeletedNotify__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "Timestamp", });
        internal__static_PBChatHistoryCleanedNotify__Descriptor = Descriptor.MessageTypes[13];
        internal__static_PBChatHistoryCleanedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatHistoryCleanedNotify, global::CyraTor.Protocol.Application.PBChatHistoryCleanedNotify.Builder>(internal__static_PBChatHistoryCleanedNotify__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "Timestamp", });
        // PBDeviceAuthorizedNotify and the next type share the list PbMessageType, Device, but
        // their tables are separate for the same typing reason.
        internal__static_PBDeviceAuthorizedNotify__Descriptor = Descriptor.MessageTypes[14];
        internal__static_PBDeviceAuthorizedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify, global::CyraTor.Protocol.Application.PBDeviceAuthorizedNotify.Builder>(internal__static_PBDeviceAuthorizedNotify__Descriptor,
                new string[] { "PbMessageType", "Device", });
        internal__static_PBDeviceLeftQuarantineNotify__Descriptor = Descriptor.MessageTypes[15];
        internal__static_PBDeviceLeftQuarantineNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeviceLeftQuarantineNotify, global::CyraTor.Protocol.Application.PBDeviceLeftQuarantineNotify.Builder>(internal__static_PBDeviceLeftQuarantineNotify__Descriptor,
                new string[] { "PbMessageType", "Device", });
        // A one-entry array: this type has only PbMessageType, so its table holds a single
        // accessor. PBResetGroupNotificationPropertiesNotify at index 19 is built the same way.
        internal__static_PBClientResetedNotify__Descriptor = Descriptor.MessageTypes[16];
        internal__static_PBClientResetedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBClientResetedNotify, global::CyraTor.Protocol.Application.PBClientResetedNotify.Builder>(internal__static_PBClientResetedNotify__Descriptor,
                new string[] { "PbMessageType", });
        internal__static_PBPropertyListUpdatedNotify__Descriptor = Descriptor.MessageTypes[17];
        internal__static_PBPropertyListUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify, global::CyraTor.Protocol.Application.PBPropertyListUpdatedNotify.Builder>(internal__static_PBPropertyListUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "UnusedDeviceProperty", "GroupProperty", "UserProperty", });
        // ActivityType comes second here, ahead of Uid, Dest and IsPrivate. Its position reflects
        // this type's own field order, not the order other chat-scoped tables use.
        internal__static_PBChatActivityUpdatedNotify__Descriptor = Descriptor.MessageTypes[18];
        internal__static_PBChatActivityUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify, global::CyraTor.Protocol.Application.PBChatActivityUpdatedNotify.Builder>(internal__static_PBChatActivityUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "ActivityType", "Uid", "Dest", "IsPrivate", });
        internal__static_PBResetGroupNotificationPropertiesNotify__Descriptor = Descriptor.MessageTypes[19];
        internal__static_PBResetGroupNotificationPropertiesNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBResetGroupNotificationPropertiesNotify, global::CyraTor.Protocol.Application.PBResetGroupNotificationPropertiesNotify.Builder>(internal__static_PBResetGroupNotificationPropertiesNotify__Descriptor,
                new string[] { "PbMessageType", });
        // The call-event table lists ten properties. Join, Leave, Miss and Move share their names
        // with the nested types whose pairs follow.
        internal__static_PBCallEventNotify__Descriptor = Descriptor.MessageTypes[20];
        internal__static_PBCallEventNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify, global::CyraTor.Protocol.Application.PBCallEventNotify.Builder>(internal__static_PBCallEventNotify__Descriptor,
                new string[] { "PbMessageType", "SessionId", "Dest", "InviterId", "Members", "Closed", "Join", "Leave", "Miss", "Move", });
        // Nested types come from the parent's NestedTypes, not the file-level MessageTypes. This
        // works only because the parent's descriptor was stored in the pair just above. Indices 0
        // through 5 follow the nesting order: Destination, MemberState, Join, Leave, Miss, Move.
        internal__static_PBCallEventNotify_Destination__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[0];
        internal__static_PBCallEventNotify_Destination__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Destination, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Destination.Builder>(internal__static_PBCallEventNotify_Destination__Descriptor,
                new string[] { "UserId", "GroupId", });
        internal__static_PBCallEventNotify_MemberState__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[1];
        internal__static_PBCallEventNotify_MemberState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.MemberState, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.MemberState.Builder>(internal__static_PBCallEventNotify_MemberState__Descriptor,
                new string[] { "UserId", "State", });
        // Join, MissedMember and the call-event type itself each have an InviterId property. Each
        // table resolves that name on its own class, so the shared name causes no conflict.
        internal__static_PBCallEventNotify_Join__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[2];
        internal__static_PBCallEventNotify_Join__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Join, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Join.Builder>(internal__static_PBCallEventNotify_Join__Descriptor,
                new string[] { "JoinedUserId", "InviterId", });
        internal__static_PBCallEventNotify_Leave__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[3];
        internal__static_PBCallEventNotify_Leave__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Leave, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Leave.Builder>(internal__static_PBCallEventNotify_Leave__Descriptor,
                new string[] { "LeftUserId", });
        internal__static_PBCallEventNotify_Miss__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[4];
        internal__static_PBCallEventNotify_Miss__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Builder>(internal__static_PBCallEventNotify_Miss__Descriptor,
                new string[] { "MissedMember", });
        // MissedMember is index 0 of Miss's nested list. The Miss descriptor assigned in the
        // previous pair is the only path to it, so moving this pair above that one would read a
        // null field.
        internal__static_PBCallEventNotify_Miss_MissedMember__Descriptor = internal__static_PBCallEventNotify_Miss__Descriptor.NestedTypes[0];
        internal__static_PBCallEventNotify_Miss_MissedMember__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Types.MissedMember, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Miss.Types.MissedMember.Builder>(internal__static_PBCallEventNotify_Miss_MissedMember__Descriptor,
                new string[] { "MissedUserId", "InviterId", });
        // Move is taken at index 5, after the MissedMember pair. That order is fine because Move
        // depends only on the call-event descriptor, not on Miss.
        internal__static_PBCallEventNotify_Move__Descriptor = internal__static_PBCallEventNotify__Descriptor.NestedTypes[5];
        internal__static_PBCallEventNotify_Move__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Move, global::CyraTor.Protocol.Application.PBCallEventNotify.Types.Move.Builder>(internal__static_PBCallEventNotify_Move__Descriptor,
                new string[] { "NewGroupId", "NewSessionId", });
        // Top-level numbering resumes at 21. Nested types are not counted in MessageTypes, so the
        // seven nested descriptors above use no top-level indices.
        internal__static_PBVideoStreamCreatedNotify__Descriptor = Descriptor.MessageTypes[21];
        internal__static_PBVideoStreamCreatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify, global::CyraTor.Protocol.Application.PBVideoStreamCreatedNotify.Builder>(internal__static_PBVideoStreamCreatedNotify__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "VideoStream", });
        // Index 22 is the last top-level type assigned. Any top-level type beyond it in the
        // descriptor would get no static descriptor or accessor table from this callback.
        internal__static_PBVideoStreamAcceptanceStatusUpdatedNotify__Descriptor = Descriptor.MessageTypes[22];
        internal__static_PBVideoStreamAcceptanceStatusUpdatedNotify__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBVideoStreamAcceptanceStatusUpdatedNotify, global::CyraTor.Protocol.Application.PBVideoStreamAcceptanceStatusUpdatedNotify.Builder>(internal__static_PBVideoStreamAcceptanceStatusUpdatedNotify__Descriptor,
                new string[] { "PbMessageType", "StreamId", "Status", "SourceUserId", });
        // The delegate returns an extension registry that the library would use to reparse the
        // descriptor with extensions. Returning null asks for none, which matches the empty
        // RegisterAllExtensions.
        return null;
      };
      // This call parses descriptorData, links it against the dependency array, and then invokes
      // the assigner. Reading Util.Descriptor here runs Util's static initialization if it has not
      // run yet, so that descriptor exists before this file is linked. If a file imported by the
      // serialized descriptor is missing from the array, linking throws and the type initializer
      // fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::CyraTor.Protocol.Application.Util.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
