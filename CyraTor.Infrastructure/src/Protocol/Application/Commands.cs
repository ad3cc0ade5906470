/*
 * Builds, once per process, the protocol buffer descriptor for a set of request and response
 * messages, and publishes one message descriptor and one reflection accessor table per message
 * type. The static constructor decodes a base64 text into descriptor bytes and hands them, with
 * Util's descriptor as the only dependency, to the library's file builder. The builder then calls
 * the assigner delegate, which first stores the root file descriptor and then fills each static
 * field pair by index. Each accessor table pairs property names with the message's fields by
 * position, so the MessageTypes indices and the name arrays must stay in step with the descriptor
 * bytes. Every field stays null until that constructor has finished, and the first outside touch
 * of any static member of Commands runs it.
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
  /// A static holder, so it is never instantiated. DebuggerNonUserCode lets a debugger using Just
  /// My Code step over the whole class, including the long static constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Commands {
    #region Static variables
    /// <summary>
    /// First of 107 descriptor and table pairs, one per message type. This one is assigned from
    /// MessageTypes[0]. Being internal, it can be read by other types in the assembly, and reading
    /// it from outside first runs the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSuccessResponse__Descriptor;
    /// <summary>
    /// Reflection map for the same message, built from the descriptor above and a one-name array.
    /// Its generic arguments tie it to the message type and its Builder, which are the types it
    /// reflects over.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSuccessResponse, global::CyraTor.Protocol.Application.PBSuccessResponse.Builder> internal__static_PBSuccessResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[1]. Its table binds four names, one of the longer lists among the
    /// response types.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBErrorResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBErrorResponse, global::CyraTor.Protocol.Application.PBErrorResponse.Builder> internal__static_PBErrorResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[2]. It is one of only three tables whose names do not begin with
    /// PbMessageType; its single name is Uid.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBWrongNodeErrorInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBWrongNodeErrorInfo, global::CyraTor.Protocol.Application.PBWrongNodeErrorInfo.Builder> internal__static_PBWrongNodeErrorInfo__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[3], the first of the PullNotifications request and response pair,
    /// which sit at consecutive indices.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBPullNotificationsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPullNotificationsRequest, global::CyraTor.Protocol.Application.PBPullNotificationsRequest.Builder> internal__static_PBPullNotificationsRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[4]. Its six names share no stem with the request at index 3 apart
    /// from PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBPullNotificationsResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPullNotificationsResponse, global::CyraTor.Protocol.Application.PBPullNotificationsResponse.Builder> internal__static_PBPullNotificationsResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[5]. Its table has eleven names, the longest list in this set.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAuthorizeRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAuthorizeRequest, global::CyraTor.Protocol.Application.PBAuthorizeRequest.Builder> internal__static_PBAuthorizeRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[6], directly after the authorize request. Its table binds six
    /// names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAuthorizeResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAuthorizeResponse, global::CyraTor.Protocol.Application.PBAuthorizeResponse.Builder> internal__static_PBAuthorizeResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[7]. Three names: PbMessageType, Key and UserData.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBStoreUserDataRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBStoreUserDataRequest, global::CyraTor.Protocol.Application.PBStoreUserDataRequest.Builder> internal__static_PBStoreUserDataRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[8]. Its seven names make it, together with index 100, the longest
    /// list after index 5.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBConnectRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectRequest, global::CyraTor.Protocol.Application.PBConnectRequest.Builder> internal__static_PBConnectRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[9]. Four names, one of which, DeviceQuarantineInfo, has no
    /// counterpart in any other table here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBConnectResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectResponse, global::CyraTor.Protocol.Application.PBConnectResponse.Builder> internal__static_PBConnectResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[10]. It is one of thirteen tables whose only name is
    /// PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBConnectAcknowledgementRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectAcknowledgementRequest, global::CyraTor.Protocol.Application.PBConnectAcknowledgementRequest.Builder> internal__static_PBConnectAcknowledgementRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[11]. Like index 10, its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDisconnectRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDisconnectRequest, global::CyraTor.Protocol.Application.PBDisconnectRequest.Builder> internal__static_PBDisconnectRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[12]. Two names: PbMessageType and AddressBook.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSendAddressBookRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendAddressBookRequest, global::CyraTor.Protocol.Application.PBSendAddressBookRequest.Builder> internal__static_PBSendAddressBookRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[13]. Its name list, PbMessageType and Uid, is identical to those
    /// at indices 18, 26 and 61.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSendAddressBookResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendAddressBookResponse, global::CyraTor.Protocol.Application.PBSendAddressBookResponse.Builder> internal__static_PBSendAddressBookResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[14]. Three names, ending in MillisSince.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetContactsSeenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetContactsSeenRequest, global::CyraTor.Protocol.Application.PBSetContactsSeenRequest.Builder> internal__static_PBSetContactsSeenRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[15]. Four names: the Uid and Lid stems shared with index 16, plus
    /// FromHiddenList.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddUserToListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddUserToListRequest, global::CyraTor.Protocol.Application.PBAddUserToListRequest.Builder> internal__static_PBAddUserToListRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[16]. Its three names are the first three of index 15's list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteUserFromListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteUserFromListRequest, global::CyraTor.Protocol.Application.PBDeleteUserFromListRequest.Builder> internal__static_PBDeleteUserFromListRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[17]. Two names, PbMessageType and Lid.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUserListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserListRequest, global::CyraTor.Protocol.Application.PBGetUserListRequest.Builder> internal__static_PBGetUserListRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[18]. It has the same two-name list as index 13.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUserListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserListResponse, global::CyraTor.Protocol.Application.PBGetUserListResponse.Builder> internal__static_PBGetUserListResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[19]. Its names, PbMessageType and Text, match the response at
    /// index 20 exactly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserStatusRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserStatusRequest, global::CyraTor.Protocol.Application.PBSetUserStatusRequest.Builder> internal__static_PBSetUserStatusRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[20]. It has the same shape as index 19, so only the index tells
    /// the two tables apart.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserStatusResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserStatusResponse, global::CyraTor.Protocol.Application.PBSetUserStatusResponse.Builder> internal__static_PBSetUserStatusResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[21]. Two names, with FullName second; the same list appears at
    /// index 22.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserNameRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserNameRequest, global::CyraTor.Protocol.Application.PBSetUserNameRequest.Builder> internal__static_PBSetUserNameRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[22], the response that mirrors index 21 name for name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserNameResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserNameResponse, global::CyraTor.Protocol.Application.PBSetUserNameResponse.Builder> internal__static_PBSetUserNameResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[23]. Two names, with Avatar second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserAvatarRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserAvatarRequest, global::CyraTor.Protocol.Application.PBSetUserAvatarRequest.Builder> internal__static_PBSetUserAvatarRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[24]. Three names: the FullName stem from index 21 preceded by
    /// Uid.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetFriendNameRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetFriendNameRequest, global::CyraTor.Protocol.Application.PBSetFriendNameRequest.Builder> internal__static_PBSetFriendNameRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[25]. Three names: the Avatar stem from index 23 preceded by Uid.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetFriendAvatarRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetFriendAvatarRequest, global::CyraTor.Protocol.Application.PBSetFriendAvatarRequest.Builder> internal__static_PBSetFriendAvatarRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[26]. It has the same PbMessageType and Uid list as index 13.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUserProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserProfileRequest, global::CyraTor.Protocol.Application.PBGetUserProfileRequest.Builder> internal__static_PBGetUserProfileRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[27]. Three names: User and NotFoundUid follow PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUserProfileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserProfileResponse, global::CyraTor.Protocol.Application.PBGetUserProfileResponse.Builder> internal__static_PBGetUserProfileResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[28]. Two names, with PublicId second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSearchUserRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSearchUserRequest, global::CyraTor.Protocol.Application.PBSearchUserRequest.Builder> internal__static_PBSearchUserRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[29]. Two names, with User second, a stem it shares with index 27.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSearchUserResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSearchUserResponse, global::CyraTor.Protocol.Application.PBSearchUserResponse.Builder> internal__static_PBSearchUserResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[30]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteUserRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteUserRequest, global::CyraTor.Protocol.Application.PBDeleteUserRequest.Builder> internal__static_PBDeleteUserRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[31]. Four names: Contact, Type and Pin after PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddConfirmedContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddConfirmedContactRequest, global::CyraTor.Protocol.Application.PBAddConfirmedContactRequest.Builder> internal__static_PBAddConfirmedContactRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[32]. Four names: Type, Login and Password after PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddExternalContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddExternalContactRequest, global::CyraTor.Protocol.Application.PBAddExternalContactRequest.Builder> internal__static_PBAddExternalContactRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[33]. Two names, with Contact second; index 35 uses the same list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddExternalContactResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddExternalContactResponse, global::CyraTor.Protocol.Application.PBAddExternalContactResponse.Builder> internal__static_PBAddExternalContactResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[34]. Two names, with Code second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddVkContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddVkContactRequest, global::CyraTor.Protocol.Application.PBAddVkContactRequest.Builder> internal__static_PBAddVkContactRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[35]. It has the same two-name list as index 33.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAddVkContactResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddVkContactResponse, global::CyraTor.Protocol.Application.PBAddVkContactResponse.Builder> internal__static_PBAddVkContactResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[36]. Three names: Contact and Type, the same pair that follows
    /// PbMessageType at index 31.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteContactRequest, global::CyraTor.Protocol.Application.PBDeleteContactRequest.Builder> internal__static_PBDeleteContactRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[37]. Five names, ending with Content and EncryptionStamp.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSendMessageRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendMessageRequest, global::CyraTor.Protocol.Application.PBSendMessageRequest.Builder> internal__static_PBSendMessageRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[38]. Two names, with Mid second, the same as index 41.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSendMessageResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendMessageResponse, global::CyraTor.Protocol.Application.PBSendMessageResponse.Builder> internal__static_PBSendMessageResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[39]. Five names, with DestId in place of the Dest stem used at
    /// index 37.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBReadMessageRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReadMessageRequest, global::CyraTor.Protocol.Application.PBReadMessageRequest.Builder> internal__static_PBReadMessageRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[40]. Four names: DestId and IsPrivate as at index 39, then
    /// Unread.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUnreadChatRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUnreadChatRequest, global::CyraTor.Protocol.Application.PBUnreadChatRequest.Builder> internal__static_PBUnreadChatRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[41]. It has the same PbMessageType and Mid list as index 38.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteMessageRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteMessageRequest, global::CyraTor.Protocol.Application.PBDeleteMessageRequest.Builder> internal__static_PBDeleteMessageRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[42]. Three names: EncryptionStamp and Member.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCreateGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateGroupRequest, global::CyraTor.Protocol.Application.PBCreateGroupRequest.Builder> internal__static_PBCreateGroupRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[43]. Three names: Group and BannedMember.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCreateGroupResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateGroupResponse, global::CyraTor.Protocol.Application.PBCreateGroupResponse.Builder> internal__static_PBCreateGroupResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[44]. Three names: Gid and Title.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetGroupTitleRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupTitleRequest, global::CyraTor.Protocol.Application.PBSetGroupTitleRequest.Builder> internal__static_PBSetGroupTitleRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[45]. Three names: Gid and Avatar.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetGroupAvatarRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupAvatarRequest, global::CyraTor.Protocol.Application.PBSetGroupAvatarRequest.Builder> internal__static_PBSetGroupAvatarRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[46]. Its three names match those at index 48 exactly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBJoinGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBJoinGroupRequest, global::CyraTor.Protocol.Application.PBJoinGroupRequest.Builder> internal__static_PBJoinGroupRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[47]. Four names, with Member, BannedMember and Group in that
    /// order.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBJoinGroupResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBJoinGroupResponse, global::CyraTor.Protocol.Application.PBJoinGroupResponse.Builder> internal__static_PBJoinGroupResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[48]. It has the same Gid and Member list as index 46.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBRemoveGroupMembersRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBRemoveGroupMembersRequest, global::CyraTor.Protocol.Application.PBRemoveGroupMembersRequest.Builder> internal__static_PBRemoveGroupMembersRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[49]. Three names: the last two stems of index 47's list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBRemoveGroupMembersResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBRemoveGroupMembersResponse, global::CyraTor.Protocol.Application.PBRemoveGroupMembersResponse.Builder> internal__static_PBRemoveGroupMembersResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[50]. Two names, with Gid second, the same as index 51.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBLeaveGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLeaveGroupRequest, global::CyraTor.Protocol.Application.PBLeaveGroupRequest.Builder> internal__static_PBLeaveGroupRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[51]. It has the same two-name list as index 50.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetGroupProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetGroupProfileRequest, global::CyraTor.Protocol.Application.PBGetGroupProfileRequest.Builder> internal__static_PBGetGroupProfileRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[52]. Three names: Group and NotFoundGid, a layout parallel to
    /// index 27.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetGroupProfileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetGroupProfileResponse, global::CyraTor.Protocol.Application.PBGetGroupProfileResponse.Builder> internal__static_PBGetGroupProfileResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[53]. Its five names match index 54 exactly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteChatRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteChatRequest, global::CyraTor.Protocol.Application.PBDeleteChatRequest.Builder> internal__static_PBDeleteChatRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[54]. It has the same Dest, IsPrivate, OnAllDevices and Timestamp
    /// list as index 53.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBClearChatHistoryRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBClearChatHistoryRequest, global::CyraTor.Protocol.Application.PBClearChatHistoryRequest.Builder> internal__static_PBClearChatHistoryRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[55]. Six names, from Contact through LastName.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetInviteTextRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetInviteTextRequest, global::CyraTor.Protocol.Application.PBGetInviteTextRequest.Builder> internal__static_PBGetInviteTextRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[56]. Three names: Text and Subject.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetInviteTextResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetInviteTextResponse, global::CyraTor.Protocol.Application.PBGetInviteTextResponse.Builder> internal__static_PBGetInviteTextResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[57]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetMultipleInviteUrlRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlRequest, global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlRequest.Builder> internal__static_PBGetMultipleInviteUrlRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[58]. Two names, with Url second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetMultipleInviteUrlResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlResponse, global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlResponse.Builder> internal__static_PBGetMultipleInviteUrlResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[59]. Two names, with Token second, matching index 60.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAcceptInviteLegacyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteLegacyRequest, global::CyraTor.Protocol.Application.PBAcceptInviteLegacyRequest.Builder> internal__static_PBAcceptInviteLegacyRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[60]. It has the same two-name list as index 59.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAcceptInviteRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteRequest, global::CyraTor.Protocol.Application.PBAcceptInviteRequest.Builder> internal__static_PBAcceptInviteRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[61]. It has the same PbMessageType and Uid list as index 13.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBAcceptInviteResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteResponse, global::CyraTor.Protocol.Application.PBAcceptInviteResponse.Builder> internal__static_PBAcceptInviteResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[62]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetDeviceListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetDeviceListRequest, global::CyraTor.Protocol.Application.PBGetDeviceListRequest.Builder> internal__static_PBGetDeviceListRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[63]. Two names, with Device second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetDeviceListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetDeviceListResponse, global::CyraTor.Protocol.Application.PBGetDeviceListResponse.Builder> internal__static_PBGetDeviceListResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[64]. Two names, with DeviceId second, a stem also used at index
    /// 6.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBDeleteDeviceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteDeviceRequest, global::CyraTor.Protocol.Application.PBDeleteDeviceRequest.Builder> internal__static_PBDeleteDeviceRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[65]. Three names: PushToken and PushFormatVersion, the same list
    /// as index 66.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdatePushTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdatePushTokenRequest, global::CyraTor.Protocol.Application.PBUpdatePushTokenRequest.Builder> internal__static_PBUpdatePushTokenRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[66]. It has the same three-name list as index 65.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdateVoIPPushTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateVoIPPushTokenRequest, global::CyraTor.Protocol.Application.PBUpdateVoIPPushTokenRequest.Builder> internal__static_PBUpdateVoIPPushTokenRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[67]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetVoIPAuthTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenRequest, global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenRequest.Builder> internal__static_PBGetVoIPAuthTokenRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[68]. Two names, with TokenSecret second, a stem that reappears at
    /// index 92.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetVoIPAuthTokenResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenResponse, global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenResponse.Builder> internal__static_PBGetVoIPAuthTokenResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[69]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPropertyListRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPropertyListRequest, global::CyraTor.Protocol.Application.PBGetPropertyListRequest.Builder> internal__static_PBGetPropertyListRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[70]. Four names: DeviceProperty, GroupProperty and UserProperty.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPropertyListResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPropertyListResponse, global::CyraTor.Protocol.Application.PBGetPropertyListResponse.Builder> internal__static_PBGetPropertyListResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[71]. Two names, with Property second, the same as indices 73 and
    /// 74.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetDevicePropertyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetDevicePropertyRequest, global::CyraTor.Protocol.Application.PBSetDevicePropertyRequest.Builder> internal__static_PBSetDevicePropertyRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[72]. Two names, with Capabilities second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetDeviceCapabilitiesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetDeviceCapabilitiesRequest, global::CyraTor.Protocol.Application.PBSetDeviceCapabilitiesRequest.Builder> internal__static_PBSetDeviceCapabilitiesRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[73]. It has the same PbMessageType and Property list as index 71.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetGroupPropertyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest, global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest.Builder> internal__static_PBSetGroupPropertyRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[74]. It has the same PbMessageType and Property list as index 71.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetUserPropertyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserPropertyRequest, global::CyraTor.Protocol.Application.PBSetUserPropertyRequest.Builder> internal__static_PBSetUserPropertyRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[75]. Its four names match index 76 exactly.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdateChatEncryptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateChatEncryptionRequest, global::CyraTor.Protocol.Application.PBUpdateChatEncryptionRequest.Builder> internal__static_PBUpdateChatEncryptionRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[76]. It has the same DestId, IsPrivate and EncryptionStamp list
    /// as index 75.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBEnterEncryptionKeyRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBEnterEncryptionKeyRequest, global::CyraTor.Protocol.Application.PBEnterEncryptionKeyRequest.Builder> internal__static_PBEnterEncryptionKeyRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[77]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBPingRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPingRequest, global::CyraTor.Protocol.Application.PBPingRequest.Builder> internal__static_PBPingRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[78]. Four names: ActivityType, Dest and IsPrivate.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdateChatActivityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateChatActivityRequest, global::CyraTor.Protocol.Application.PBUpdateChatActivityRequest.Builder> internal__static_PBUpdateChatActivityRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[79]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBResetNotificationPropertiesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBResetNotificationPropertiesRequest, global::CyraTor.Protocol.Application.PBResetNotificationPropertiesRequest.Builder> internal__static_PBResetNotificationPropertiesRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[80]. Two names, with MessageId second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBReconcileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReconcileRequest, global::CyraTor.Protocol.Application.PBReconcileRequest.Builder> internal__static_PBReconcileRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[81]. Two names, with Messages second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBReconcileResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReconcileResponse, global::CyraTor.Protocol.Application.PBReconcileResponse.Builder> internal__static_PBReconcileResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[82]. Four names: PhoneContact, Locale and Voice.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToAuthorizeRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToAuthorizeRequest, global::CyraTor.Protocol.Application.PBGetPinToAuthorizeRequest.Builder> internal__static_PBGetPinToAuthorizeRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[83]. Three names: Timeout and BanInfo, the same list as indices
    /// 85 and 87.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToAuthorizeResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToAuthorizeResponse, global::CyraTor.Protocol.Application.PBGetPinToAuthorizeResponse.Builder> internal__static_PBGetPinToAuthorizeResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[84]. Two names, with EmailContact second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToLeaveQuarantineRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineRequest, global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineRequest.Builder> internal__static_PBGetPinToLeaveQuarantineRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[85]. It has the same Timeout and BanInfo list as index 83.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToLeaveQuarantineResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineResponse, global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineResponse.Builder> internal__static_PBGetPinToLeaveQuarantineResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[86]. Four names: Contact, Type and Voice.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToConfirmContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToConfirmContactRequest, global::CyraTor.Protocol.Application.PBGetPinToConfirmContactRequest.Builder> internal__static_PBGetPinToConfirmContactRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[87]. It has the same Timeout and BanInfo list as index 83.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetPinToConfirmContactResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToConfirmContactResponse, global::CyraTor.Protocol.Application.PBGetPinToConfirmContactResponse.Builder> internal__static_PBGetPinToConfirmContactResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[88]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetConfigRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetConfigRequest, global::CyraTor.Protocol.Application.PBGetConfigRequest.Builder> internal__static_PBGetConfigRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[89]. Two names, with Config second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetConfigResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetConfigResponse, global::CyraTor.Protocol.Application.PBGetConfigResponse.Builder> internal__static_PBGetConfigResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[90]. Three names: the EmailContact stem from index 84, then Pin.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBLeaveQuarantineRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLeaveQuarantineRequest, global::CyraTor.Protocol.Application.PBLeaveQuarantineRequest.Builder> internal__static_PBLeaveQuarantineRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[91]. Its table holds PbMessageType alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUploadTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUploadTokenRequest, global::CyraTor.Protocol.Application.PBGetUploadTokenRequest.Builder> internal__static_PBGetUploadTokenRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[92]. Three names: TokenId, then TokenSecret as at index 68.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetUploadTokenResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUploadTokenResponse, global::CyraTor.Protocol.Application.PBGetUploadTokenResponse.Builder> internal__static_PBGetUploadTokenResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[93]. Two names, with TimeInterval second, matching index 94.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdateUserActivityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateUserActivityRequest, global::CyraTor.Protocol.Application.PBUpdateUserActivityRequest.Builder> internal__static_PBUpdateUserActivityRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[94]. It has the same two-name list as index 93.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBStopUserActivityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBStopUserActivityRequest, global::CyraTor.Protocol.Application.PBStopUserActivityRequest.Builder> internal__static_PBStopUserActivityRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[95], the last of the thirteen tables that hold PbMessageType
    /// alone.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBLockDeviceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLockDeviceRequest, global::CyraTor.Protocol.Application.PBLockDeviceRequest.Builder> internal__static_PBLockDeviceRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[96]. Two names, with LastSeenNid second, a stem also bound at
    /// index 4.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetLastSeenNotificationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetLastSeenNotificationRequest, global::CyraTor.Protocol.Application.PBSetLastSeenNotificationRequest.Builder> internal__static_PBSetLastSeenNotificationRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[97]. Two names, with LastPushNid second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSetLastPushNotificationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetLastPushNotificationRequest, global::CyraTor.Protocol.Application.PBSetLastPushNotificationRequest.Builder> internal__static_PBSetLastPushNotificationRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[98]. Two names, with Link second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSmartLinkPreviewRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSmartLinkPreviewRequest, global::CyraTor.Protocol.Application.PBSmartLinkPreviewRequest.Builder> internal__static_PBSmartLinkPreviewRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[99]. Two names, with SmartLink second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBSmartLinkPreviewResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSmartLinkPreviewResponse, global::CyraTor.Protocol.Application.PBSmartLinkPreviewResponse.Builder> internal__static_PBSmartLinkPreviewResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[100]. Seven names, from Provider through StartDelay.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCreateVideoStreamRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateVideoStreamRequest, global::CyraTor.Protocol.Application.PBCreateVideoStreamRequest.Builder> internal__static_PBCreateVideoStreamRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[101]. Four names; VideoStream and Status reappear in the nested
    /// Stream table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBCreateVideoStreamResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateVideoStreamResponse, global::CyraTor.Protocol.Application.PBCreateVideoStreamResponse.Builder> internal__static_PBCreateVideoStreamResponse__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[102]. Five names: DestId, IsPrivate, StreamId and Status.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBUpdateVideoStreamAcceptanceStatusRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateVideoStreamAcceptanceStatusRequest, global::CyraTor.Protocol.Application.PBUpdateVideoStreamAcceptanceStatusRequest.Builder> internal__static_PBUpdateVideoStreamAcceptanceStatusRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[103]. Four names, the first four of index 102's list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetVideoStreamRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamRequest, global::CyraTor.Protocol.Application.PBGetVideoStreamRequest.Builder> internal__static_PBGetVideoStreamRequest__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[104]. Three names: Stream and NotFoundStreamId.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetVideoStreamResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamResponse, global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Builder> internal__static_PBGetVideoStreamResponse__FieldAccessorTable;
    /// <summary>
    /// Unlike every other descriptor here, this one does not come from MessageTypes. It is
    /// NestedTypes[0] of the index 104 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBGetVideoStreamResponse_Stream__Descriptor;
    /// <summary>
    /// Its generic arguments name the nested Types.Stream class and that class's Builder, not a
    /// top-level message.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Types.Stream, global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Types.Stream.Builder> internal__static_PBGetVideoStreamResponse_Stream__FieldAccessorTable;
    /// <summary>
    /// Assigned from MessageTypes[105], the highest index used. It is one of the three tables that
    /// do not begin with PbMessageType.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_PBPinBanInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPinBanInfo, global::CyraTor.Protocol.Application.PBPinBanInfo.Builder> internal__static_PBPinBanInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Backing store for Descriptor. It is written only inside the assigner, so it stays null until
    /// the library has built the file and called back.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Root descriptor for the whole set: every per-message descriptor is read from its
    /// MessageTypes list, directly or through a nested entry. If the static constructor threw, this
    /// getter and every other static access throw TypeInitializationException.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    /// <summary>
    /// Runs once, before the first use of any static member, and does the whole build. A failure
    /// anywhere in it, such as bad base64 text, makes the type unusable for the rest of the
    /// process.
    /// </summary>
    static Commands() {
      // string.Concat joins the fragments into one base64 string, which is decoded into the
      // serialized descriptor bytes. A bad character or length makes FromBase64String throw
      // FormatException, which surfaces as a TypeInitializationException for Commands.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5Db21tYW5kcy5wcm90bxoKVXRpbC5wcm90byJLChFQQlN1Y2Nlc3NSZXNw", 
            "b25zZRI2Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToP", 
            "U3VjY2Vzc1Jlc3BvbnNlIqMFCg9QQkVycm9yUmVzcG9uc2USNAoNcGJNZXNz", 
            "YWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6DUVycm9yUmVzcG9uc2US", 
            "DQoFZXJyb3IYAiACKA0SFAoMZXJyb3JNZXNzYWdlGAMgASgJEgwKBGluZm8Y", 
            "BCABKAwipgQKBUVycm9yEhMKD0lOVkFMSURfUkVRVUVTVBABEg0KCUVYQ0VQ", 
            "VElPThACEg4KCldST05HX05PREUQAxIdChlXUk9OR19BVVRIT1JJWkFUSU9O", 
            "X1NUQVRFEAQSDwoLQkFEX0NPTU1BTkQQBRITCg9VUERBVEVfUkVRVUlSRUQQ", 
            "BhIYChRBVVRIT1JJWkFUSU9OX0ZBSUxFRBALEgsKB1BJTl9CQU4QDBIRCg1J", 
            "TkNPUlJFQ1RfUElOEA0SFAoQREVWSUNFX05PVF9GT1VORBAOEgwKCFVTRVJf", 
            "QkFOEA8SEwoPVVNFUl9VUExPQURfQkFOEBASEgoOQ09OVEFDVF9FWElTVFMQ", 
            "FRIVChFDT05UQUNUX05PVF9GT1VORBAWEhwKGElOVkFMSURfRVhURVJOQUxf", 
            "Q09OVEFDVBAXEhwKGENBTlRfUkVNT1ZFX0xBU1RfQ09OVEFDVBAYEhIKDlVT", 
            "RVJfTk9UX0ZPVU5EEB8SGAoUVVNFUl9OT1RfSU5fQ09OVEFDVFMQIBITCg9H", 
            "Uk9VUF9OT1RfRk9VTkQQKRIRCg1HUk9VUF9JU19GVUxMECoSFQoRR1JPVVBf", 
            "T1VUX09GX0RBVEUQKxIcChhWSURFT19TVFJFQU1fVU5BVkFJTEFCTEUQMhIn", 
            "CiNMRUdBQ1lfVklERU9fU1RSRUFNX0FMUkVBRFlfU1RBUlRFRBAzEhYKElZJ", 
            "REVPX1NUUkVBTV9FTkRFRBA0IiMKFFBCV3JvbmdOb2RlRXJyb3JJbmZvEgsK", 
            "A3VpZBgBIAIoBCLXAQoaUEJQdWxsTm90aWZpY2F0aW9uc1JlcXVlc3QSPwoN", 
            "cGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6GFB1bGxOb3Rp", 
            "ZmljYXRpb25zUmVxdWVzdBIPCgdsYXN0TmlkGAIgAigEEhYKDmJhY2tncm91", 
            "bmRNb2RlGAMgASgIEhkKEXJldHVybkltbWVkaWF0ZWx5GAQgASgIEhoKEmxh", 
            "c3RLbm93blB1c2hlZE5pZBgFIAEoBBIYChBsYXN0S25vd25TZWVuTmlkGAYg", 
            "ASgEIt4BChtQQlB1bGxOb3RpZmljYXRpb25zUmVzcG9uc2USQAoNcGJNZXNz", 
            "YWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6GVB1bGxOb3RpZmljYXRp", 
            "b25zUmVzcG9uc2USHgoGbm90aWZ5GAIgAygLMg4uUEJCYXNlTWVzc2FnZRIV", 
            "Cg1sYXN0UHVzaGVkTmlkGAMgAigEEiAKGHB1c2hOb3RpZmljYXRpb25zVGlt", 
            "ZW91dBgEIAIoBBITCgtsYXN0U2Vlbk5pZBgFIAIoBBIPCgdub3RMYXN0GAYg", 
            "ASgIIrgCChJQQkF1dGhvcml6ZVJlcXVlc3QSNwoNcGJNZXNzYWdlVHlwZRgB", 
            "IAEoDjIOLlBCTWVzc2FnZVR5cGU6EEF1dGhvcml6ZVJlcXVlc3QSEwoLcGhv", 
            "bmVOdW1iZXIYAiACKAkSCwoDcGluGAMgAigJEikKDmNsaWVudERldmljZUlk", 
            "GAQgAigLMhEuUEJDbGllbnREZXZpY2VJZBISCgpkZXZpY2VOYW1lGAUgAigJ", 
            "EhIKCmRldmljZVR5cGUYBiACKAkSGAoQZGV2aWNlRmFtaWx5VHlwZRgHIAIo", 
            "BRIUCgxkZXZpY2VPU1R5cGUYCCACKAUSEwoLdXNlckRhdGFLZXkYCSABKAwS", 
            "FgoOaXNQcmVpbnN0YWxsZWQYCiABKAgSFwoPZGV2aWNlRXh0cmFJbmZvGAsg", 
            "ASgJIqYBChNQQkF1dGhvcml6ZVJlc3BvbnNlEjgKDXBiTWVzc2FnZVR5cGUY", 
            "ASABKA4yDi5QQk1lc3NhZ2VUeXBlOhFBdXRob3JpemVSZXNwb25zZRILCgN1", 
            "aWQYAiACKAQSDgoGc2VjdXJlGAMgAigMEhAKCGRldmljZUlkGAQgAigEEhQK", 
            "DGlzTmV3QWNjb3VudBgFIAIoCBIQCgh1c2VyRGF0YRgGIAEoDCJ0ChZQQlN0", 
            "b3JlVXNlckRhdGFSZXF1ZXN0EjsKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5Q", 
            "Qk1lc3NhZ2VUeXBlOhRTdG9yZVVzZXJEYXRhUmVxdWVzdBILCgNrZXkYAiAC", 
            "KAwSEAoIdXNlckRhdGEYAyACKAwirgEKEFBCQ29ubmVjdFJlcXVlc3QSNQoN", 
            "cGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6DkNvbm5lY3RS", 
            "ZXF1ZXN0EgsKA3VpZBgCIAIoBBISCgpzZWN1cmVIYXNoGAMgAigMEhAKCGRl", 
            "dmljZUlkGAQgAigEEg8KB3ZlcnNpb24YBSACKAkSDgoGbG9jYWxlGAYgAigJ", 
            "Eg8KB2NvdW50ZXIYByABKAQitwEKEVBCQ29ubmVjdFJlc3BvbnNlEjYKDXBi", 
            "TWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOg9Db25uZWN0UmVz", 
            "cG9uc2USFgoObmV4dFNlY3VyZVNhbHQYAiACKAwSNQoUZGV2aWNlUXVhcmFu", 
            "dGluZUluZm8YAyABKAsyFy5QQkRldmljZVF1YXJhbnRpbmVJbmZvEhsKE2lz", 
            "VXBkYXRlUmVjb21tZW5kZWQYBCABKAgiZwofUEJDb25uZWN0QWNrbm93bGVk", 
            "Z2VtZW50UmVxdWVzdBJECg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNz", 
            "YWdlVHlwZTodQ29ubmVjdEFja25vd2xlZGdlbWVudFJlcXVlc3QiTwoTUEJE", 
            "aXNjb25uZWN0UmVxdWVzdBI4Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN", 
            "ZXNzYWdlVHlwZToRRGlzY29ubmVjdFJlcXVlc3QifgoYUEJTZW5kQWRkcmVz", 
            "c0Jvb2tSZXF1ZXN0Ej0KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOhZTZW5kQWRkcmVzc0Jvb2tSZXF1ZXN0EiMKC2FkZHJlc3NCb29r", 
            "GAIgAygLMg4uUEJBZGRyZXNzQm9vayJoChlQQlNlbmRBZGRyZXNzQm9va1Jl", 
            "c3BvbnNlEj4KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBl", 
            "OhdTZW5kQWRkcmVzc0Jvb2tSZXNwb25zZRILCgN1aWQYAiADKAQiewoYUEJT", 
            "ZXRDb250YWN0c1NlZW5SZXF1ZXN0Ej0KDXBiTWVzc2FnZVR5cGUYASABKA4y", 
            "Di5QQk1lc3NhZ2VUeXBlOhZTZXRDb250YWN0c1NlZW5SZXF1ZXN0EgsKA3Vp", 
            "ZBgCIAMoBBITCgttaWxsaXNTaW5jZRgDIAEoBCKOAQoWUEJBZGRVc2VyVG9M", 
            "aXN0UmVxdWVzdBI7Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdl", 
            "VHlwZToUQWRkVXNlclRvTGlzdFJlcXVlc3QSCwoDdWlkGAIgAigEEgsKA2xp", 
            "ZBgDIAIoBRIdCg5mcm9tSGlkZGVuTGlzdBgEIAEoCDoFZmFsc2UieQobUEJE", 
            "ZWxldGVVc2VyRnJvbUxpc3RSZXF1ZXN0EkAKDXBiTWVzc2FnZVR5cGUYASAB", 
            "KA4yDi5QQk1lc3NhZ2VUeXBlOhlEZWxldGVVc2VyRnJvbUxpc3RSZXF1ZXN0", 
            "EgsKA3VpZBgCIAIoBBILCgNsaWQYAyACKAUiXgoUUEJHZXRVc2VyTGlzdFJl", 
            "cXVlc3QSOQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6", 
            "EkdldFVzZXJMaXN0UmVxdWVzdBILCgNsaWQYAiACKAUiYAoVUEJHZXRVc2Vy", 
            "TGlzdFJlc3BvbnNlEjoKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOhNHZXRVc2VyTGlzdFJlc3BvbnNlEgsKA3VpZBgCIAMoBCJjChZQ", 
            "QlNldFVzZXJTdGF0dXNSZXF1ZXN0EjsKDXBiTWVzc2FnZVR5cGUYASABKA4y", 
            "Di5QQk1lc3NhZ2VUeXBlOhRTZXRVc2VyU3RhdHVzUmVxdWVzdBIMCgR0ZXh0", 
            "GAIgAigJImUKF1BCU2V0VXNlclN0YXR1c1Jlc3BvbnNlEjwKDXBiTWVzc2Fn", 
            "ZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhVTZXRVc2VyU3RhdHVzUmVz", 
            "cG9uc2USDAoEdGV4dBgCIAIoCSJ0ChRQQlNldFVzZXJOYW1lUmVxdWVzdBI5", 
            "Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToSU2V0VXNl", 
            "ck5hbWVSZXF1ZXN0EiEKCGZ1bGxOYW1lGAIgAigLMg8uUEJVc2VyRnVsbE5h", 
            "bWUidgoVUEJTZXRVc2VyTmFtZVJlc3BvbnNlEjoKDXBiTWVzc2FnZVR5cGUY", 
            "ASABKA4yDi5QQk1lc3NhZ2VUeXBlOhNTZXRVc2VyTmFtZVJlc3BvbnNlEiEK", 
            "CGZ1bGxOYW1lGAIgAigLMg8uUEJVc2VyRnVsbE5hbWUicAoWUEJTZXRVc2Vy", 
            "QXZhdGFyUmVxdWVzdBI7Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNz", 
            "YWdlVHlwZToUU2V0VXNlckF2YXRhclJlcXVlc3QSGQoGYXZhdGFyGAIgAigL", 
            "MgkuUEJBdmF0YXIihQEKFlBCU2V0RnJpZW5kTmFtZVJlcXVlc3QSOwoNcGJN", 
            "ZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6FFNldEZyaWVuZE5h", 
            "bWVSZXF1ZXN0EgsKA3VpZBgCIAIoBBIhCghmdWxsTmFtZRgDIAEoCzIPLlBC", 
            "VXNlckZ1bGxOYW1lIoEBChhQQlNldEZyaWVuZEF2YXRhclJlcXVlc3QSPQoN", 
            "cGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6FlNldEZyaWVu", 
            "ZEF2YXRhclJlcXVlc3QSCwoDdWlkGAIgAigEEhkKBmF2YXRhchgDIAEoCzIJ", 
            "LlBCQXZhdGFyImQKF1BCR2V0VXNlclByb2ZpbGVSZXF1ZXN0EjwKDXBiTWVz", 
            "c2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhVHZXRVc2VyUHJvZmls", 
            "ZVJlcXVlc3QSCwoDdWlkGAIgAygEIogBChhQQkdldFVzZXJQcm9maWxlUmVz", 
            "cG9uc2USPQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6", 
            "FkdldFVzZXJQcm9maWxlUmVzcG9uc2USGAoEdXNlchgCIAMoCzIKLlBCUHJv", 
            "ZmlsZRITCgtub3RGb3VuZFVpZBgDIAMoBCJhChNQQlNlYXJjaFVzZXJSZXF1", 
            "ZXN0EjgKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhFT", 
            "ZWFyY2hVc2VyUmVxdWVzdBIQCghwdWJsaWNJZBgCIAIoCSJrChRQQlNlYXJj", 
            "aFVzZXJSZXNwb25zZRI5Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNz", 
            "YWdlVHlwZToSU2VhcmNoVXNlclJlc3BvbnNlEhgKBHVzZXIYAiACKAsyCi5Q", 
            "QlByb2ZpbGUiTwoTUEJEZWxldGVVc2VyUmVxdWVzdBI4Cg1wYk1lc3NhZ2VU", 
            "eXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToRRGVsZXRlVXNlclJlcXVlc3Qi", 
            "jQEKHFBCQWRkQ29uZmlybWVkQ29udGFjdFJlcXVlc3QSQQoNcGJNZXNzYWdl", 
            "VHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6GkFkZENvbmZpcm1lZENvbnRh", 
            "Y3RSZXF1ZXN0Eg8KB2NvbnRhY3QYAiACKAkSDAoEdHlwZRgDIAIoDRILCgNw", 
            "aW4YBCACKAkijgEKG1BCQWRkRXh0ZXJuYWxDb250YWN0UmVxdWVzdBJACg1w", 
            "Yk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToZQWRkRXh0ZXJu", 
            "YWxDb250YWN0UmVxdWVzdBIMCgR0eXBlGAIgAigNEg0KBWxvZ2luGAMgAigJ", 
            "EhAKCHBhc3N3b3JkGAQgAigJIogBChxQQkFkZEV4dGVybmFsQ29udGFjdFJl", 
            "c3BvbnNlEkEKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBl", 
            "OhpBZGRFeHRlcm5hbENvbnRhY3RSZXNwb25zZRIlCgdjb250YWN0GAIgAigL", 
            "MhQuUEJBdXRob3JpemVkQ29udGFjdCJhChVQQkFkZFZrQ29udGFjdFJlcXVl", 
            "c3QSOgoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6E0Fk", 
            "ZFZrQ29udGFjdFJlcXVlc3QSDAoEY29kZRgCIAIoCSJ8ChZQQkFkZFZrQ29u", 
            "dGFjdFJlc3BvbnNlEjsKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOhRBZGRWa0NvbnRhY3RSZXNwb25zZRIlCgdjb250YWN0GAIgAigL", 
            "MhQuUEJBdXRob3JpemVkQ29udGFjdCJ0ChZQQkRlbGV0ZUNvbnRhY3RSZXF1", 
            "ZXN0EjsKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhRE", 
            "ZWxldGVDb250YWN0UmVxdWVzdBIPCgdjb250YWN0GAIgAigJEgwKBHR5cGUY", 
            "AyACKA0inAEKFFBCU2VuZE1lc3NhZ2VSZXF1ZXN0EjkKDXBiTWVzc2FnZVR5", 
            "cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhJTZW5kTWVzc2FnZVJlcXVlc3QS", 
            "DAoEZGVzdBgCIAIoBBIRCglpc1ByaXZhdGUYAyACKAgSDwoHY29udGVudBgE", 
            "IAIoDBIXCg9lbmNyeXB0aW9uU3RhbXAYBSACKAwiYAoVUEJTZW5kTWVzc2Fn", 
            "ZVJlc3BvbnNlEjoKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VU", 
            "eXBlOhNTZW5kTWVzc2FnZVJlc3BvbnNlEgsKA21pZBgCIAIoBCKYAQoUUEJS", 
            "ZWFkTWVzc2FnZVJlcXVlc3QSOQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBC", 
            "TWVzc2FnZVR5cGU6ElJlYWRNZXNzYWdlUmVxdWVzdBIOCgZkZXN0SWQYAiAC", 
            "KAQSEQoJaXNQcml2YXRlGAMgAigIEhEKCXRpbWVzdGFtcBgEIAIoBBIPCgdh", 
            "dXRob3JzGAUgAygEIoIBChNQQlVucmVhZENoYXRSZXF1ZXN0EjgKDXBiTWVz", 
            "c2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhFVbnJlYWRDaGF0UmVx", 
            "dWVzdBIOCgZkZXN0SWQYAiACKAQSEQoJaXNQcml2YXRlGAMgAigIEg4KBnVu", 
            "cmVhZBgEIAIoCCJiChZQQkRlbGV0ZU1lc3NhZ2VSZXF1ZXN0EjsKDXBiTWVz", 
            "c2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhREZWxldGVNZXNzYWdl", 
            "UmVxdWVzdBILCgNtaWQYAiACKAQiegoUUEJDcmVhdGVHcm91cFJlcXVlc3QS", 
            "OQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6EkNyZWF0", 
            "ZUdyb3VwUmVxdWVzdBIXCg9lbmNyeXB0aW9uU3RhbXAYAiACKAwSDgoGbWVt", 
            "YmVyGAMgAygEIoIBChVQQkNyZWF0ZUdyb3VwUmVzcG9uc2USOgoNcGJNZXNz", 
            "YWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6E0NyZWF0ZUdyb3VwUmVz", 
            "cG9uc2USFwoFZ3JvdXAYAiACKAsyCC5QQkdyb3VwEhQKDGJhbm5lZE1lbWJl", 
            "chgDIAMoBCJxChZQQlNldEdyb3VwVGl0bGVSZXF1ZXN0EjsKDXBiTWVzc2Fn", 
            "ZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhRTZXRHcm91cFRpdGxlUmVx", 
            "dWVzdBILCgNnaWQYAiACKAQSDQoFdGl0bGUYAyACKAwidAoXUEJTZXRHcm91", 
            "cEF2YXRhclJlcXVlc3QSPAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVz", 
            "c2FnZVR5cGU6FVNldEdyb3VwQXZhdGFyUmVxdWVzdBILCgNnaWQYAiACKAQS", 
            "DgoGYXZhdGFyGAMgAigMImoKElBCSm9pbkdyb3VwUmVxdWVzdBI3Cg1wYk1l", 
            "c3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToQSm9pbkdyb3VwUmVx", 
            "dWVzdBILCgNnaWQYAiACKAQSDgoGbWVtYmVyGAMgAygEIo4BChNQQkpvaW5H", 
            "cm91cFJlc3BvbnNlEjgKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOhFKb2luR3JvdXBSZXNwb25zZRIOCgZtZW1iZXIYAiADKAQSFAoM", 
            "YmFubmVkTWVtYmVyGAMgAygEEhcKBWdyb3VwGAQgAigLMgguUEJHcm91cCJ8", 
            "ChtQQlJlbW92ZUdyb3VwTWVtYmVyc1JlcXVlc3QSQAoNcGJNZXNzYWdlVHlw", 
            "ZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6GVJlbW92ZUdyb3VwTWVtYmVyc1Jl", 
            "cXVlc3QSCwoDZ2lkGAIgAigEEg4KBm1lbWJlchgDIAMoBCKQAQocUEJSZW1v", 
            "dmVHcm91cE1lbWJlcnNSZXNwb25zZRJBCg1wYk1lc3NhZ2VUeXBlGAEgASgO", 
            "Mg4uUEJNZXNzYWdlVHlwZToaUmVtb3ZlR3JvdXBNZW1iZXJzUmVzcG9uc2US", 
            "FAoMYmFubmVkTWVtYmVyGAIgAygEEhcKBWdyb3VwGAMgAigLMgguUEJHcm91", 
            "cCJcChNQQkxlYXZlR3JvdXBSZXF1ZXN0EjgKDXBiTWVzc2FnZVR5cGUYASAB", 
            "KA4yDi5QQk1lc3NhZ2VUeXBlOhFMZWF2ZUdyb3VwUmVxdWVzdBILCgNnaWQY", 
            "AiACKAQiZgoYUEJHZXRHcm91cFByb2ZpbGVSZXF1ZXN0Ej0KDXBiTWVzc2Fn", 
            "ZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhZHZXRHcm91cFByb2ZpbGVS", 
            "ZXF1ZXN0EgsKA2dpZBgCIAMoBCKJAQoZUEJHZXRHcm91cFByb2ZpbGVSZXNw", 
            "b25zZRI+Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToX", 
            "R2V0R3JvdXBQcm9maWxlUmVzcG9uc2USFwoFZ3JvdXAYAiADKAsyCC5QQkdy", 
            "b3VwEhMKC25vdEZvdW5kR2lkGAMgAygEIpkBChNQQkRlbGV0ZUNoYXRSZXF1", 
            "ZXN0EjgKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhFE", 
            "ZWxldGVDaGF0UmVxdWVzdBIMCgRkZXN0GAIgAigEEhEKCWlzUHJpdmF0ZRgD", 
            "IAIoCBIUCgxvbkFsbERldmljZXMYBCACKAgSEQoJdGltZXN0YW1wGAUgAigE", 
            "IqUBChlQQkNsZWFyQ2hhdEhpc3RvcnlSZXF1ZXN0Ej4KDXBiTWVzc2FnZVR5", 
            "cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhdDbGVhckNoYXRIaXN0b3J5UmVx", 
            "dWVzdBIMCgRkZXN0GAIgAigEEhEKCWlzUHJpdmF0ZRgDIAIoCBIUCgxvbkFs", 
            "bERldmljZXMYBCACKAgSEQoJdGltZXN0YW1wGAUgAigEIqkBChZQQkdldElu", 
            "dml0ZVRleHRSZXF1ZXN0EjsKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1l", 
            "c3NhZ2VUeXBlOhRHZXRJbnZpdGVUZXh0UmVxdWVzdBIPCgdjb250YWN0GAIg", 
            "ASgJEgwKBHR5cGUYAyACKA0SDgoGc291cmNlGAQgASgJEhEKCWZpcnN0TmFt", 
            "ZRgFIAEoCRIQCghsYXN0TmFtZRgGIAEoCSJ2ChdQQkdldEludml0ZVRleHRS", 
            "ZXNwb25zZRI8Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlw", 
            "ZToVR2V0SW52aXRlVGV4dFJlc3BvbnNlEgwKBHRleHQYAiACKAkSDwoHc3Vi", 
            "amVjdBgDIAEoCSJjCh1QQkdldE11bHRpcGxlSW52aXRlVXJsUmVxdWVzdBJC", 
            "Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZTobR2V0TXVs", 
            "dGlwbGVJbnZpdGVVcmxSZXF1ZXN0InIKHlBCR2V0TXVsdGlwbGVJbnZpdGVV", 
            "cmxSZXNwb25zZRJDCg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdl", 
            "VHlwZTocR2V0TXVsdGlwbGVJbnZpdGVVcmxSZXNwb25zZRILCgN1cmwYAiAC", 
            "KAkibgobUEJBY2NlcHRJbnZpdGVMZWdhY3lSZXF1ZXN0EkAKDXBiTWVzc2Fn", 
            "ZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhlBY2NlcHRJbnZpdGVMZWdh", 
            "Y3lSZXF1ZXN0Eg0KBXRva2VuGAIgAigJImIKFVBCQWNjZXB0SW52aXRlUmVx", 
            "dWVzdBI6Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToT", 
            "QWNjZXB0SW52aXRlUmVxdWVzdBINCgV0b2tlbhgCIAIoCSJiChZQQkFjY2Vw", 
            "dEludml0ZVJlc3BvbnNlEjsKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1l", 
            "c3NhZ2VUeXBlOhRBY2NlcHRJbnZpdGVSZXNwb25zZRILCgN1aWQYAiABKAQi", 
            "VQoWUEJHZXREZXZpY2VMaXN0UmVxdWVzdBI7Cg1wYk1lc3NhZ2VUeXBlGAEg", 
            "ASgOMg4uUEJNZXNzYWdlVHlwZToUR2V0RGV2aWNlTGlzdFJlcXVlc3QicgoX", 
            "UEJHZXREZXZpY2VMaXN0UmVzcG9uc2USPAoNcGJNZXNzYWdlVHlwZRgBIAEo", 
            "DjIOLlBCTWVzc2FnZVR5cGU6FUdldERldmljZUxpc3RSZXNwb25zZRIZCgZk", 
            "ZXZpY2UYAiADKAsyCS5QQkRldmljZSJlChVQQkRlbGV0ZURldmljZVJlcXVl", 
            "c3QSOgoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6E0Rl", 
            "bGV0ZURldmljZVJlcXVlc3QSEAoIZGV2aWNlSWQYAiACKAQihwEKGFBCVXBk", 
            "YXRlUHVzaFRva2VuUmVxdWVzdBI9Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4u", 
            "UEJNZXNzYWdlVHlwZToWVXBkYXRlUHVzaFRva2VuUmVxdWVzdBIRCglwdXNo", 
            "VG9rZW4YAiABKAwSGQoRcHVzaEZvcm1hdFZlcnNpb24YAyABKAUijwEKHFBC", 
            "VXBkYXRlVm9JUFB1c2hUb2tlblJlcXVlc3QSQQoNcGJNZXNzYWdlVHlwZRgB", 
            "IAEoDjIOLlBCTWVzc2FnZVR5cGU6GlVwZGF0ZVZvSVBQdXNoVG9rZW5SZXF1", 
            "ZXN0EhEKCXB1c2hUb2tlbhgCIAEoDBIZChFwdXNoRm9ybWF0VmVyc2lvbhgD", 
            "IAEoBSJbChlQQkdldFZvSVBBdXRoVG9rZW5SZXF1ZXN0Ej4KDXBiTWVzc2Fn", 
            "ZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhdHZXRWb0lQQXV0aFRva2Vu", 
            "UmVxdWVzdCJyChpQQkdldFZvSVBBdXRoVG9rZW5SZXNwb25zZRI/Cg1wYk1l", 
            "c3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToYR2V0Vm9JUEF1dGhU", 
            "b2tlblJlc3BvbnNlEhMKC3Rva2VuU2VjcmV0GAMgAigMIlkKGFBCR2V0UHJv", 
            "cGVydHlMaXN0UmVxdWVzdBI9Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN", 
            "ZXNzYWdlVHlwZToWR2V0UHJvcGVydHlMaXN0UmVxdWVzdCLWAQoZUEJHZXRQ", 
            "cm9wZXJ0eUxpc3RSZXNwb25zZRI+Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4u", 
            "UEJNZXNzYWdlVHlwZToXR2V0UHJvcGVydHlMaXN0UmVzcG9uc2USKQoOZGV2", 
            "aWNlUHJvcGVydHkYAiABKAsyES5QQkRldmljZVByb3BlcnR5EicKDWdyb3Vw", 
            "UHJvcGVydHkYAyADKAsyEC5QQkdyb3VwUHJvcGVydHkSJQoMdXNlclByb3Bl", 
            "cnR5GAQgAygLMg8uUEJVc2VyUHJvcGVydHkiggEKGlBCU2V0RGV2aWNlUHJv", 
            "cGVydHlSZXF1ZXN0Ej8KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOhhTZXREZXZpY2VQcm9wZXJ0eVJlcXVlc3QSIwoIcHJvcGVydHkY", 
            "AiACKAsyES5QQkRldmljZVByb3BlcnR5In8KHlBCU2V0RGV2aWNlQ2FwYWJp", 
            "bGl0aWVzUmVxdWVzdBJDCg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNz", 
            "YWdlVHlwZTocU2V0RGV2aWNlQ2FwYWJpbGl0aWVzUmVxdWVzdBIYCgxjYXBh", 
            "YmlsaXRpZXMYAiADKAVCAhABIn8KGVBCU2V0R3JvdXBQcm9wZXJ0eVJlcXVl", 
            "c3QSPgoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6F1Nl", 
            "dEdyb3VwUHJvcGVydHlSZXF1ZXN0EiIKCHByb3BlcnR5GAIgAigLMhAuUEJH", 
            "cm91cFByb3BlcnR5InwKGFBCU2V0VXNlclByb3BlcnR5UmVxdWVzdBI9Cg1w", 
            "Yk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToWU2V0VXNlclBy", 
            "b3BlcnR5UmVxdWVzdBIhCghwcm9wZXJ0eRgCIAIoCzIPLlBCVXNlclByb3Bl", 
            "cnR5Ip8BCh1QQlVwZGF0ZUNoYXRFbmNyeXB0aW9uUmVxdWVzdBJCCg1wYk1l", 
            "c3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZTobVXBkYXRlQ2hhdEVu", 
            "Y3J5cHRpb25SZXF1ZXN0Eg4KBmRlc3RJZBgCIAIoBBIRCglpc1ByaXZhdGUY", 
            "AyACKAgSFwoPZW5jcnlwdGlvblN0YW1wGAQgAigMIpwBChtQQkVudGVyRW5j", 
            "cnlwdGlvbktleVJlcXVlc3QSQQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBC", 
            "TWVzc2FnZVR5cGU6GkVudGVyQ2hhdEVuY3J5cHRpb25SZXF1ZXN0Eg4KBmRl", 
            "c3RJZBgCIAIoBBIRCglpc1ByaXZhdGUYAyACKAgSFwoPZW5jcnlwdGlvblN0", 
            "YW1wGAQgAigMIkMKDVBCUGluZ1JlcXVlc3QSMgoNcGJNZXNzYWdlVHlwZRgB", 
            "IAEoDjIOLlBCTWVzc2FnZVR5cGU6C1BpbmdSZXF1ZXN0IpYBChtQQlVwZGF0", 
            "ZUNoYXRBY3Rpdml0eVJlcXVlc3QSQAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIO", 
            "LlBCTWVzc2FnZVR5cGU6GVVwZGF0ZUNoYXRBY3Rpdml0eVJlcXVlc3QSFAoM", 
            "YWN0aXZpdHlUeXBlGAIgAigFEgwKBGRlc3QYAyACKAQSEQoJaXNQcml2YXRl", 
            "GAQgAigIInEKJFBCUmVzZXROb3RpZmljYXRpb25Qcm9wZXJ0aWVzUmVxdWVz", 
            "dBJJCg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToiUmVz", 
            "ZXROb3RpZmljYXRpb25Qcm9wZXJ0aWVzUmVxdWVzdCJgChJQQlJlY29uY2ls", 
            "ZVJlcXVlc3QSNwoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5", 
            "cGU6EFJlY29uY2lsZVJlcXVlc3QSEQoJbWVzc2FnZUlkGAIgAygEInEKE1BC", 
            "UmVjb25jaWxlUmVzcG9uc2USOAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBC", 
            "TWVzc2FnZVR5cGU6EVJlY29uY2lsZVJlc3BvbnNlEiAKCG1lc3NhZ2VzGAIg", 
            "AygLMg4uUEJCYXNlTWVzc2FnZSKSAQoaUEJHZXRQaW5Ub0F1dGhvcml6ZVJl", 
            "cXVlc3QSPwoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6", 
            "GEdldFBpblRvQXV0aG9yaXplUmVxdWVzdBIUCgxwaG9uZUNvbnRhY3QYAiAC", 
            "KAkSDgoGbG9jYWxlGAMgAigJEg0KBXZvaWNlGAQgAigIIpABChtQQkdldFBp", 
            "blRvQXV0aG9yaXplUmVzcG9uc2USQAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIO", 
            "LlBCTWVzc2FnZVR5cGU6GUdldFBpblRvQXV0aG9yaXplUmVzcG9uc2USDwoH", 
            "dGltZW91dBgCIAEoBBIeCgdiYW5JbmZvGAMgAigLMg0uUEJQaW5CYW5JbmZv", 
            "In8KIFBCR2V0UGluVG9MZWF2ZVF1YXJhbnRpbmVSZXF1ZXN0EkUKDXBiTWVz", 
            "c2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOh5HZXRQaW5Ub0xlYXZl", 
            "UXVhcmFudGluZVJlcXVlc3QSFAoMZW1haWxDb250YWN0GAIgAigJIpwBCiFQ", 
            "QkdldFBpblRvTGVhdmVRdWFyYW50aW5lUmVzcG9uc2USRgoNcGJNZXNzYWdl", 
            "VHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6H0dldFBpblRvTGVhdmVRdWFy", 
            "YW50aW5lUmVzcG9uc2USDwoHdGltZW91dBgCIAEoBBIeCgdiYW5JbmZvGAMg", 
            "AigLMg0uUEJQaW5CYW5JbmZvIpUBCh9QQkdldFBpblRvQ29uZmlybUNvbnRh", 
            "Y3RSZXF1ZXN0EkQKDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VU", 
            "eXBlOh1HZXRQaW5Ub0NvbmZpcm1Db250YWN0UmVxdWVzdBIPCgdjb250YWN0", 
            "GAIgAigJEgwKBHR5cGUYAyACKA0SDQoFdm9pY2UYBSACKAgimgEKIFBCR2V0", 
            "UGluVG9Db25maXJtQ29udGFjdFJlc3BvbnNlEkUKDXBiTWVzc2FnZVR5cGUY", 
            "ASABKA4yDi5QQk1lc3NhZ2VUeXBlOh5HZXRQaW5Ub0NvbmZpcm1Db250YWN0", 
            "UmVzcG9uc2USDwoHdGltZW91dBgCIAEoBBIeCgdiYW5JbmZvGAMgAigLMg0u", 
            "UEJQaW5CYW5JbmZvIk0KElBCR2V0Q29uZmlnUmVxdWVzdBI3Cg1wYk1lc3Nh", 
            "Z2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToQR2V0Q29uZmlnUmVxdWVz", 
            "dCJqChNQQkdldENvbmZpZ1Jlc3BvbnNlEjgKDXBiTWVzc2FnZVR5cGUYASAB", 
            "KA4yDi5QQk1lc3NhZ2VUeXBlOhFHZXRDb25maWdSZXNwb25zZRIZCgZjb25m", 
            "aWcYAiACKAsyCS5QQkNvbmZpZyJ8ChhQQkxlYXZlUXVhcmFudGluZVJlcXVl", 
            "c3QSPQoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6Fkxl", 
            "YXZlUXVhcmFudGluZVJlcXVlc3QSFAoMZW1haWxDb250YWN0GAIgAigJEgsK", 
            "A3BpbhgDIAIoCSJXChdQQkdldFVwbG9hZFRva2VuUmVxdWVzdBI8Cg1wYk1l", 
            "c3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToVR2V0VXBsb2FkVG9r", 
            "ZW5SZXF1ZXN0In8KGFBCR2V0VXBsb2FkVG9rZW5SZXNwb25zZRI9Cg1wYk1l", 
            "c3NhZ2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToWR2V0VXBsb2FkVG9r", 
            "ZW5SZXNwb25zZRIPCgd0b2tlbklkGAIgAigJEhMKC3Rva2VuU2VjcmV0GAMg", 
            "AigMInUKG1BCVXBkYXRlVXNlckFjdGl2aXR5UmVxdWVzdBJACg1wYk1lc3Nh", 
            "Z2VUeXBlGAEgASgOMg4uUEJNZXNzYWdlVHlwZToZVXBkYXRlVXNlckFjdGl2", 
            "aXR5UmVxdWVzdBIUCgx0aW1lSW50ZXJ2YWwYAiACKAQicQoZUEJTdG9wVXNl", 
            "ckFjdGl2aXR5UmVxdWVzdBI+Cg1wYk1lc3NhZ2VUeXBlGAEgASgOMg4uUEJN", 
            "ZXNzYWdlVHlwZToXU3RvcFVzZXJBY3Rpdml0eVJlcXVlc3QSFAoMdGltZUlu", 
            "dGVydmFsGAIgAigEIk8KE1BCTG9ja0RldmljZVJlcXVlc3QSOAoNcGJNZXNz", 
            "YWdlVHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6EUxvY2tEZXZpY2VSZXF1", 
            "ZXN0In4KIFBCU2V0TGFzdFNlZW5Ob3RpZmljYXRpb25SZXF1ZXN0EkUKDXBi", 
            "TWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOh5TZXRMYXN0U2Vl", 
            "bk5vdGlmaWNhdGlvblJlcXVlc3QSEwoLbGFzdFNlZW5OaWQYAiACKAQifgog", 
            "UEJTZXRMYXN0UHVzaE5vdGlmaWNhdGlvblJlcXVlc3QSRQoNcGJNZXNzYWdl", 
            "VHlwZRgBIAEoDjIOLlBCTWVzc2FnZVR5cGU6HlNldExhc3RQdXNoTm90aWZp", 
            "Y2F0aW9uUmVxdWVzdBITCgtsYXN0UHVzaE5pZBgCIAIoBCJpChlQQlNtYXJ0", 
            "TGlua1ByZXZpZXdSZXF1ZXN0Ej4KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5Q", 
            "Qk1lc3NhZ2VUeXBlOhdTbWFydExpbmtQcmV2aWV3UmVxdWVzdBIMCgRsaW5r", 
            "GAIgAigJIn4KGlBCU21hcnRMaW5rUHJldmlld1Jlc3BvbnNlEj8KDXBiTWVz", 
            "c2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhhTbWFydExpbmtQcmV2", 
            "aWV3UmVzcG9uc2USHwoJc21hcnRMaW5rGAIgASgLMgwuUEJTbWFydExpbmsi", 
            "zQEKGlBCQ3JlYXRlVmlkZW9TdHJlYW1SZXF1ZXN0Ej8KDXBiTWVzc2FnZVR5", 
            "cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhhDcmVhdGVWaWRlb1N0cmVhbVJl", 
            "cXVlc3QSEAoIcHJvdmlkZXIYAiACKA0SGAoQcHJvdmlkZXJTdHJlYW1JZBgD", 
            "IAIoCRILCgNtaWQYBCACKAYSDgoGZGVzdElkGAUgAigEEhEKCWlzUHJpdmF0", 
            "ZRgGIAIoCBISCgpzdGFydERlbGF5GAcgAigEIs0BChtQQkNyZWF0ZVZpZGVv", 
            "U3RyZWFtUmVzcG9uc2USQAoNcGJNZXNzYWdlVHlwZRgBIAEoDjIOLlBCTWVz", 
            "c2FnZVR5cGU6GUNyZWF0ZVZpZGVvU3RyZWFtUmVzcG9uc2USIwoLdmlkZW9T", 
            "dHJlYW0YAiACKAsyDi5QQlZpZGVvU3RyZWFtEi4KBnN0YXR1cxgDIAIoDjIe", 
            "LlBCVmlkZW9TdHJlYW1BY2NlcHRhbmNlU3RhdHVzEhcKD2lzQ3JlYXRlZEJl", 
            "Zm9yZRgEIAIoCCLiAQoqUEJVcGRhdGVWaWRlb1N0cmVhbUFjY2VwdGFuY2VT", 
            "dGF0dXNSZXF1ZXN0Ek8KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3Nh", 
            "Z2VUeXBlOihVcGRhdGVWaWRlb1N0cmVhbUFjY2VwdGFuY2VTdGF0dXNSZXF1", 
            "ZXN0Eg4KBmRlc3RJZBgCIAIoBBIRCglpc1ByaXZhdGUYAyACKAgSEAoIc3Ry", 
            "ZWFtSWQYBCACKAYSLgoGc3RhdHVzGAUgAigOMh4uUEJWaWRlb1N0cmVhbUFj", 
            "Y2VwdGFuY2VTdGF0dXMijAEKF1BCR2V0VmlkZW9TdHJlYW1SZXF1ZXN0EjwK", 
            "DXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBlOhVHZXRWaWRl", 
            "b1N0cmVhbVJlcXVlc3QSDgoGZGVzdElkGAIgAigGEhEKCWlzUHJpdmF0ZRgD", 
            "IAIoCBIQCghzdHJlYW1JZBgEIAMoBiKEAgoYUEJHZXRWaWRlb1N0cmVhbVJl", 
            "c3BvbnNlEj0KDXBiTWVzc2FnZVR5cGUYASABKA4yDi5QQk1lc3NhZ2VUeXBl", 
            "OhZHZXRWaWRlb1N0cmVhbVJlc3BvbnNlEjAKBnN0cmVhbRgCIAMoCzIgLlBC", 
            "R2V0VmlkZW9TdHJlYW1SZXNwb25zZS5TdHJlYW0SGAoQbm90Rm91bmRTdHJl", 
            "YW1JZBgDIAMoBhpdCgZTdHJlYW0SIwoLdmlkZW9TdHJlYW0YASACKAsyDi5Q", 
            "QlZpZGVvU3RyZWFtEi4KBnN0YXR1cxgCIAIoDjIeLlBCVmlkZW9TdHJlYW1B", 
            "Y2NlcHRhbmNlU3RhdHVzImYKDFBCUGluQmFuSW5mbxIWCg5jb25maXJtVGlt", 
            "ZW91dBgBIAIoBBISCgpzbXNUaW1lb3V0GAIgASgEEhQKDHZvaWNlVGltZW91", 
            "dBgDIAEoBBIUCgxlbWFpbFRpbWVvdXQYBCABKARCHQobY29tLnJvZG9qYXJk", 
            "LmFueXRhbGsucHJvdG8y"));
      // Callback that the library invokes with the built FileDescriptor. Every static field is set
      // here, so nothing in Commands is filled in until the builder has finished and called it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because the lines below read MessageTypes through the Descriptor
        // property, which returns this field. Moving this assignment later would make them
        // dereference null.
        descriptor = root;
        // Its one-name array binds PbMessageType to the first field of the descriptor. Table names
        // are matched to descriptor fields by position, not by protocol field number.
        internal__static_PBSuccessResponse__Descriptor = Descriptor.MessageTypes[0];
        internal__static_PBSuccessResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSuccessResponse, global::CyraTor.Protocol.Application.PBSuccessResponse.Builder>(internal__static_PBSuccessResponse__Descriptor,
                new string[] { "PbMessageType", });
        // The four names bind in order: PbMessageType first, then Error, ErrorMessage, and Info
        // last. Reordering the array would pair each property with a neighbour's field.
        internal__static_PBErrorResponse__Descriptor = Descriptor.MessageTypes[1];
        internal__static_PBErrorResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBErrorResponse, global::CyraTor.Protocol.Application.PBErrorResponse.Builder>(internal__static_PBErrorResponse__Descriptor,
                new string[] { "PbMessageType", "Error", "ErrorMessage", "Info", });
        // The array holds only Uid, so the message's first field is exposed as Uid rather than as
        // a PbMessageType property.
        internal__static_PBWrongNodeErrorInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_PBWrongNodeErrorInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBWrongNodeErrorInfo, global::CyraTor.Protocol.Application.PBWrongNodeErrorInfo.Builder>(internal__static_PBWrongNodeErrorInfo__Descriptor,
                new string[] { "Uid", });
        // Six names. LastNid binds the second field and LastKnownSeenNid the sixth, following
        // descriptor order.
        internal__static_PBPullNotificationsRequest__Descriptor = Descriptor.MessageTypes[3];
        internal__static_PBPullNotificationsRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPullNotificationsRequest, global::CyraTor.Protocol.Application.PBPullNotificationsRequest.Builder>(internal__static_PBPullNotificationsRequest__Descriptor,
                new string[] { "PbMessageType", "LastNid", "BackgroundMode", "ReturnImmediately", "LastKnownPushedNid", "LastKnownSeenNid", });
        // Six names. Notify is second and NotLast sixth; LastSeenNid sits at fifth place, unlike
        // in the request.
        internal__static_PBPullNotificationsResponse__Descriptor = Descriptor.MessageTypes[4];
        internal__static_PBPullNotificationsResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPullNotificationsResponse, global::CyraTor.Protocol.Application.PBPullNotificationsResponse.Builder>(internal__static_PBPullNotificationsResponse__Descriptor,
                new string[] { "PbMessageType", "Notify", "LastPushedNid", "PushNotificationsTimeout", "LastSeenNid", "NotLast", });
        // Eleven names, so the descriptor must list eleven fields in this order. For example,
        // ClientDeviceId is fourth and DeviceExtraInfo is eleventh.
        internal__static_PBAuthorizeRequest__Descriptor = Descriptor.MessageTypes[5];
        internal__static_PBAuthorizeRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAuthorizeRequest, global::CyraTor.Protocol.Application.PBAuthorizeRequest.Builder>(internal__static_PBAuthorizeRequest__Descriptor,
                new string[] { "PbMessageType", "PhoneNumber", "Pin", "ClientDeviceId", "DeviceName", "DeviceType", "DeviceFamilyType", "DeviceOSType", "UserDataKey", "IsPreinstalled", "DeviceExtraInfo", });
        // Six names, with Uid second and UserData sixth. UserData is also the last name of index
        // 7's list.
        internal__static_PBAuthorizeResponse__Descriptor = Descriptor.MessageTypes[6];
        internal__static_PBAuthorizeResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAuthorizeResponse, global::CyraTor.Protocol.Application.PBAuthorizeResponse.Builder>(internal__static_PBAuthorizeResponse__Descriptor,
                new string[] { "PbMessageType", "Uid", "Secure", "DeviceId", "IsNewAccount", "UserData", });
        // Three names: Key at position two precedes UserData at position three.
        internal__static_PBStoreUserDataRequest__Descriptor = Descriptor.MessageTypes[7];
        internal__static_PBStoreUserDataRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBStoreUserDataRequest, global::CyraTor.Protocol.Application.PBStoreUserDataRequest.Builder>(internal__static_PBStoreUserDataRequest__Descriptor,
                new string[] { "PbMessageType", "Key", "UserData", });
        // Seven names. SecureHash binds the third field and Counter the seventh.
        internal__static_PBConnectRequest__Descriptor = Descriptor.MessageTypes[8];
        internal__static_PBConnectRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectRequest, global::CyraTor.Protocol.Application.PBConnectRequest.Builder>(internal__static_PBConnectRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "SecureHash", "DeviceId", "Version", "Locale", "Counter", });
        // Four names. NextSecureSalt is second and IsUpdateRecommended fourth.
        internal__static_PBConnectResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_PBConnectResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectResponse, global::CyraTor.Protocol.Application.PBConnectResponse.Builder>(internal__static_PBConnectResponse__Descriptor,
                new string[] { "PbMessageType", "NextSecureSalt", "DeviceQuarantineInfo", "IsUpdateRecommended", });
        // A single name, so the table exposes one field, PbMessageType.
        internal__static_PBConnectAcknowledgementRequest__Descriptor = Descriptor.MessageTypes[10];
        internal__static_PBConnectAcknowledgementRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBConnectAcknowledgementRequest, global::CyraTor.Protocol.Application.PBConnectAcknowledgementRequest.Builder>(internal__static_PBConnectAcknowledgementRequest__Descriptor,
                new string[] { "PbMessageType", });
        // A single name again, so the table has the same one-property shape as the table just
        // before it.
        internal__static_PBDisconnectRequest__Descriptor = Descriptor.MessageTypes[11];
        internal__static_PBDisconnectRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDisconnectRequest, global::CyraTor.Protocol.Application.PBDisconnectRequest.Builder>(internal__static_PBDisconnectRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: AddressBook binds the second field.
        internal__static_PBSendAddressBookRequest__Descriptor = Descriptor.MessageTypes[12];
        internal__static_PBSendAddressBookRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendAddressBookRequest, global::CyraTor.Protocol.Application.PBSendAddressBookRequest.Builder>(internal__static_PBSendAddressBookRequest__Descriptor,
                new string[] { "PbMessageType", "AddressBook", });
        // Two names: Uid binds the second field, the same layout as several later tables.
        internal__static_PBSendAddressBookResponse__Descriptor = Descriptor.MessageTypes[13];
        internal__static_PBSendAddressBookResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendAddressBookResponse, global::CyraTor.Protocol.Application.PBSendAddressBookResponse.Builder>(internal__static_PBSendAddressBookResponse__Descriptor,
                new string[] { "PbMessageType", "Uid", });
        // Three names: Uid second, MillisSince third.
        internal__static_PBSetContactsSeenRequest__Descriptor = Descriptor.MessageTypes[14];
        internal__static_PBSetContactsSeenRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetContactsSeenRequest, global::CyraTor.Protocol.Application.PBSetContactsSeenRequest.Builder>(internal__static_PBSetContactsSeenRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "MillisSince", });
        // Four names. FromHiddenList is last, so it binds the fourth field in descriptor order.
        internal__static_PBAddUserToListRequest__Descriptor = Descriptor.MessageTypes[15];
        internal__static_PBAddUserToListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddUserToListRequest, global::CyraTor.Protocol.Application.PBAddUserToListRequest.Builder>(internal__static_PBAddUserToListRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "Lid", "FromHiddenList", });
        // Three names. Dropping FromHiddenList from index 15's list leaves Uid and Lid at
        // positions two and three.
        internal__static_PBDeleteUserFromListRequest__Descriptor = Descriptor.MessageTypes[16];
        internal__static_PBDeleteUserFromListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteUserFromListRequest, global::CyraTor.Protocol.Application.PBDeleteUserFromListRequest.Builder>(internal__static_PBDeleteUserFromListRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "Lid", });
        // Two names: Lid binds the second field.
        internal__static_PBGetUserListRequest__Descriptor = Descriptor.MessageTypes[17];
        internal__static_PBGetUserListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserListRequest, global::CyraTor.Protocol.Application.PBGetUserListRequest.Builder>(internal__static_PBGetUserListRequest__Descriptor,
                new string[] { "PbMessageType", "Lid", });
        // Two names: Uid binds the second field.
        internal__static_PBGetUserListResponse__Descriptor = Descriptor.MessageTypes[18];
        internal__static_PBGetUserListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserListResponse, global::CyraTor.Protocol.Application.PBGetUserListResponse.Builder>(internal__static_PBGetUserListResponse__Descriptor,
                new string[] { "PbMessageType", "Uid", });
        // Two names: Text binds the second field.
        internal__static_PBSetUserStatusRequest__Descriptor = Descriptor.MessageTypes[19];
        internal__static_PBSetUserStatusRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserStatusRequest, global::CyraTor.Protocol.Application.PBSetUserStatusRequest.Builder>(internal__static_PBSetUserStatusRequest__Descriptor,
                new string[] { "PbMessageType", "Text", });
        // The same two names as the request just above. The distinct descriptor index alone
        // separates the two tables.
        internal__static_PBSetUserStatusResponse__Descriptor = Descriptor.MessageTypes[20];
        internal__static_PBSetUserStatusResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserStatusResponse, global::CyraTor.Protocol.Application.PBSetUserStatusResponse.Builder>(internal__static_PBSetUserStatusResponse__Descriptor,
                new string[] { "PbMessageType", "Text", });
        // Two names: FullName binds the second field.
        internal__static_PBSetUserNameRequest__Descriptor = Descriptor.MessageTypes[21];
        internal__static_PBSetUserNameRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserNameRequest, global::CyraTor.Protocol.Application.PBSetUserNameRequest.Builder>(internal__static_PBSetUserNameRequest__Descriptor,
                new string[] { "PbMessageType", "FullName", });
        // The same two names as index 21, bound against the response descriptor.
        internal__static_PBSetUserNameResponse__Descriptor = Descriptor.MessageTypes[22];
        internal__static_PBSetUserNameResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserNameResponse, global::CyraTor.Protocol.Application.PBSetUserNameResponse.Builder>(internal__static_PBSetUserNameResponse__Descriptor,
                new string[] { "PbMessageType", "FullName", });
        // Two names: Avatar binds the second field.
        internal__static_PBSetUserAvatarRequest__Descriptor = Descriptor.MessageTypes[23];
        internal__static_PBSetUserAvatarRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserAvatarRequest, global::CyraTor.Protocol.Application.PBSetUserAvatarRequest.Builder>(internal__static_PBSetUserAvatarRequest__Descriptor,
                new string[] { "PbMessageType", "Avatar", });
        // Three names: Uid second, FullName third.
        internal__static_PBSetFriendNameRequest__Descriptor = Descriptor.MessageTypes[24];
        internal__static_PBSetFriendNameRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetFriendNameRequest, global::CyraTor.Protocol.Application.PBSetFriendNameRequest.Builder>(internal__static_PBSetFriendNameRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "FullName", });
        // Three names: Uid second, Avatar third.
        internal__static_PBSetFriendAvatarRequest__Descriptor = Descriptor.MessageTypes[25];
        internal__static_PBSetFriendAvatarRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetFriendAvatarRequest, global::CyraTor.Protocol.Application.PBSetFriendAvatarRequest.Builder>(internal__static_PBSetFriendAvatarRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", "Avatar", });
        // Two names: Uid binds the second field.
        internal__static_PBGetUserProfileRequest__Descriptor = Descriptor.MessageTypes[26];
        internal__static_PBGetUserProfileRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserProfileRequest, global::CyraTor.Protocol.Application.PBGetUserProfileRequest.Builder>(internal__static_PBGetUserProfileRequest__Descriptor,
                new string[] { "PbMessageType", "Uid", });
        // Three names: User second, NotFoundUid third.
        internal__static_PBGetUserProfileResponse__Descriptor = Descriptor.MessageTypes[27];
        internal__static_PBGetUserProfileResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUserProfileResponse, global::CyraTor.Protocol.Application.PBGetUserProfileResponse.Builder>(internal__static_PBGetUserProfileResponse__Descriptor,
                new string[] { "PbMessageType", "User", "NotFoundUid", });
        // Two names: PublicId binds the second field.
        internal__static_PBSearchUserRequest__Descriptor = Descriptor.MessageTypes[28];
        internal__static_PBSearchUserRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSearchUserRequest, global::CyraTor.Protocol.Application.PBSearchUserRequest.Builder>(internal__static_PBSearchUserRequest__Descriptor,
                new string[] { "PbMessageType", "PublicId", });
        // Two names: User binds the second field.
        internal__static_PBSearchUserResponse__Descriptor = Descriptor.MessageTypes[29];
        internal__static_PBSearchUserResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSearchUserResponse, global::CyraTor.Protocol.Application.PBSearchUserResponse.Builder>(internal__static_PBSearchUserResponse__Descriptor,
                new string[] { "PbMessageType", "User", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBDeleteUserRequest__Descriptor = Descriptor.MessageTypes[30];
        internal__static_PBDeleteUserRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteUserRequest, global::CyraTor.Protocol.Application.PBDeleteUserRequest.Builder>(internal__static_PBDeleteUserRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Four names, in the order Contact, Type, Pin after PbMessageType.
        internal__static_PBAddConfirmedContactRequest__Descriptor = Descriptor.MessageTypes[31];
        internal__static_PBAddConfirmedContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddConfirmedContactRequest, global::CyraTor.Protocol.Application.PBAddConfirmedContactRequest.Builder>(internal__static_PBAddConfirmedContactRequest__Descriptor,
                new string[] { "PbMessageType", "Contact", "Type", "Pin", });
        // Four names, in the order Type, Login, Password after PbMessageType.
        internal__static_PBAddExternalContactRequest__Descriptor = Descriptor.MessageTypes[32];
        internal__static_PBAddExternalContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddExternalContactRequest, global::CyraTor.Protocol.Application.PBAddExternalContactRequest.Builder>(internal__static_PBAddExternalContactRequest__Descriptor,
                new string[] { "PbMessageType", "Type", "Login", "Password", });
        // Two names: Contact binds the second field.
        internal__static_PBAddExternalContactResponse__Descriptor = Descriptor.MessageTypes[33];
        internal__static_PBAddExternalContactResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddExternalContactResponse, global::CyraTor.Protocol.Application.PBAddExternalContactResponse.Builder>(internal__static_PBAddExternalContactResponse__Descriptor,
                new string[] { "PbMessageType", "Contact", });
        // Two names: Code binds the second field.
        internal__static_PBAddVkContactRequest__Descriptor = Descriptor.MessageTypes[34];
        internal__static_PBAddVkContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddVkContactRequest, global::CyraTor.Protocol.Application.PBAddVkContactRequest.Builder>(internal__static_PBAddVkContactRequest__Descriptor,
                new string[] { "PbMessageType", "Code", });
        // Two names: Contact binds the second field, as at index 33.
        internal__static_PBAddVkContactResponse__Descriptor = Descriptor.MessageTypes[35];
        internal__static_PBAddVkContactResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAddVkContactResponse, global::CyraTor.Protocol.Application.PBAddVkContactResponse.Builder>(internal__static_PBAddVkContactResponse__Descriptor,
                new string[] { "PbMessageType", "Contact", });
        // Three names: Contact second, Type third.
        internal__static_PBDeleteContactRequest__Descriptor = Descriptor.MessageTypes[36];
        internal__static_PBDeleteContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteContactRequest, global::CyraTor.Protocol.Application.PBDeleteContactRequest.Builder>(internal__static_PBDeleteContactRequest__Descriptor,
                new string[] { "PbMessageType", "Contact", "Type", });
        // Five names. Dest is second and EncryptionStamp fifth.
        internal__static_PBSendMessageRequest__Descriptor = Descriptor.MessageTypes[37];
        internal__static_PBSendMessageRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendMessageRequest, global::CyraTor.Protocol.Application.PBSendMessageRequest.Builder>(internal__static_PBSendMessageRequest__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "Content", "EncryptionStamp", });
        // Two names: Mid binds the second field.
        internal__static_PBSendMessageResponse__Descriptor = Descriptor.MessageTypes[38];
        internal__static_PBSendMessageResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSendMessageResponse, global::CyraTor.Protocol.Application.PBSendMessageResponse.Builder>(internal__static_PBSendMessageResponse__Descriptor,
                new string[] { "PbMessageType", "Mid", });
        // Five names. Authors is last, at the fifth position.
        internal__static_PBReadMessageRequest__Descriptor = Descriptor.MessageTypes[39];
        internal__static_PBReadMessageRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReadMessageRequest, global::CyraTor.Protocol.Application.PBReadMessageRequest.Builder>(internal__static_PBReadMessageRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "Timestamp", "Authors", });
        // Four names, ending with Unread at position four.
        internal__static_PBUnreadChatRequest__Descriptor = Descriptor.MessageTypes[40];
        internal__static_PBUnreadChatRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUnreadChatRequest, global::CyraTor.Protocol.Application.PBUnreadChatRequest.Builder>(internal__static_PBUnreadChatRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "Unread", });
        // Two names: Mid binds the second field.
        internal__static_PBDeleteMessageRequest__Descriptor = Descriptor.MessageTypes[41];
        internal__static_PBDeleteMessageRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteMessageRequest, global::CyraTor.Protocol.Application.PBDeleteMessageRequest.Builder>(internal__static_PBDeleteMessageRequest__Descriptor,
                new string[] { "PbMessageType", "Mid", });
        // Three names: EncryptionStamp second, Member third.
        internal__static_PBCreateGroupRequest__Descriptor = Descriptor.MessageTypes[42];
        internal__static_PBCreateGroupRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateGroupRequest, global::CyraTor.Protocol.Application.PBCreateGroupRequest.Builder>(internal__static_PBCreateGroupRequest__Descriptor,
                new string[] { "PbMessageType", "EncryptionStamp", "Member", });
        // Three names: Group second, BannedMember third.
        internal__static_PBCreateGroupResponse__Descriptor = Descriptor.MessageTypes[43];
        internal__static_PBCreateGroupResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateGroupResponse, global::CyraTor.Protocol.Application.PBCreateGroupResponse.Builder>(internal__static_PBCreateGroupResponse__Descriptor,
                new string[] { "PbMessageType", "Group", "BannedMember", });
        // Three names: Gid second, Title third.
        internal__static_PBSetGroupTitleRequest__Descriptor = Descriptor.MessageTypes[44];
        internal__static_PBSetGroupTitleRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupTitleRequest, global::CyraTor.Protocol.Application.PBSetGroupTitleRequest.Builder>(internal__static_PBSetGroupTitleRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", "Title", });
        // Three names: Gid second, Avatar third.
        internal__static_PBSetGroupAvatarRequest__Descriptor = Descriptor.MessageTypes[45];
        internal__static_PBSetGroupAvatarRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupAvatarRequest, global::CyraTor.Protocol.Application.PBSetGroupAvatarRequest.Builder>(internal__static_PBSetGroupAvatarRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", "Avatar", });
        // Three names: Gid second, Member third.
        internal__static_PBJoinGroupRequest__Descriptor = Descriptor.MessageTypes[46];
        internal__static_PBJoinGroupRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBJoinGroupRequest, global::CyraTor.Protocol.Application.PBJoinGroupRequest.Builder>(internal__static_PBJoinGroupRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", "Member", });
        // Four names. Member is second and Group fourth.
        internal__static_PBJoinGroupResponse__Descriptor = Descriptor.MessageTypes[47];
        internal__static_PBJoinGroupResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBJoinGroupResponse, global::CyraTor.Protocol.Application.PBJoinGroupResponse.Builder>(internal__static_PBJoinGroupResponse__Descriptor,
                new string[] { "PbMessageType", "Member", "BannedMember", "Group", });
        // Three names: Gid second, Member third, as at index 46.
        internal__static_PBRemoveGroupMembersRequest__Descriptor = Descriptor.MessageTypes[48];
        internal__static_PBRemoveGroupMembersRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBRemoveGroupMembersRequest, global::CyraTor.Protocol.Application.PBRemoveGroupMembersRequest.Builder>(internal__static_PBRemoveGroupMembersRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", "Member", });
        // Three names: BannedMember second, Group third.
        internal__static_PBRemoveGroupMembersResponse__Descriptor = Descriptor.MessageTypes[49];
        internal__static_PBRemoveGroupMembersResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBRemoveGroupMembersResponse, global::CyraTor.Protocol.Application.PBRemoveGroupMembersResponse.Builder>(internal__static_PBRemoveGroupMembersResponse__Descriptor,
                new string[] { "PbMessageType", "BannedMember", "Group", });
        // Two names: Gid binds the second field.
        internal__static_PBLeaveGroupRequest__Descriptor = Descriptor.MessageTypes[50];
        internal__static_PBLeaveGroupRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLeaveGroupRequest, global::CyraTor.Protocol.Application.PBLeaveGroupRequest.Builder>(internal__static_PBLeaveGroupRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", });
        // Two names: Gid binds the second field.
        internal__static_PBGetGroupProfileRequest__Descriptor = Descriptor.MessageTypes[51];
        internal__static_PBGetGroupProfileRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetGroupProfileRequest, global::CyraTor.Protocol.Application.PBGetGroupProfileRequest.Builder>(internal__static_PBGetGroupProfileRequest__Descriptor,
                new string[] { "PbMessageType", "Gid", });
        // Three names: Group second, NotFoundGid third.
        internal__static_PBGetGroupProfileResponse__Descriptor = Descriptor.MessageTypes[52];
        internal__static_PBGetGroupProfileResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetGroupProfileResponse, global::CyraTor.Protocol.Application.PBGetGroupProfileResponse.Builder>(internal__static_PBGetGroupProfileResponse__Descriptor,
                new string[] { "PbMessageType", "Group", "NotFoundGid", });
        // Five names. OnAllDevices is fourth and Timestamp fifth.
        internal__static_PBDeleteChatRequest__Descriptor = Descriptor.MessageTypes[53];
        internal__static_PBDeleteChatRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteChatRequest, global::CyraTor.Protocol.Application.PBDeleteChatRequest.Builder>(internal__static_PBDeleteChatRequest__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "OnAllDevices", "Timestamp", });
        // The same five names as index 53, in the same order.
        internal__static_PBClearChatHistoryRequest__Descriptor = Descriptor.MessageTypes[54];
        internal__static_PBClearChatHistoryRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBClearChatHistoryRequest, global::CyraTor.Protocol.Application.PBClearChatHistoryRequest.Builder>(internal__static_PBClearChatHistoryRequest__Descriptor,
                new string[] { "PbMessageType", "Dest", "IsPrivate", "OnAllDevices", "Timestamp", });
        // Six names. Source is fourth and LastName sixth.
        internal__static_PBGetInviteTextRequest__Descriptor = Descriptor.MessageTypes[55];
        internal__static_PBGetInviteTextRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetInviteTextRequest, global::CyraTor.Protocol.Application.PBGetInviteTextRequest.Builder>(internal__static_PBGetInviteTextRequest__Descriptor,
                new string[] { "PbMessageType", "Contact", "Type", "Source", "FirstName", "LastName", });
        // Three names: Text second, Subject third.
        internal__static_PBGetInviteTextResponse__Descriptor = Descriptor.MessageTypes[56];
        internal__static_PBGetInviteTextResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetInviteTextResponse, global::CyraTor.Protocol.Application.PBGetInviteTextResponse.Builder>(internal__static_PBGetInviteTextResponse__Descriptor,
                new string[] { "PbMessageType", "Text", "Subject", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetMultipleInviteUrlRequest__Descriptor = Descriptor.MessageTypes[57];
        internal__static_PBGetMultipleInviteUrlRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlRequest, global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlRequest.Builder>(internal__static_PBGetMultipleInviteUrlRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: Url binds the second field.
        internal__static_PBGetMultipleInviteUrlResponse__Descriptor = Descriptor.MessageTypes[58];
        internal__static_PBGetMultipleInviteUrlResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlResponse, global::CyraTor.Protocol.Application.PBGetMultipleInviteUrlResponse.Builder>(internal__static_PBGetMultipleInviteUrlResponse__Descriptor,
                new string[] { "PbMessageType", "Url", });
        // Two names: Token binds the second field.
        internal__static_PBAcceptInviteLegacyRequest__Descriptor = Descriptor.MessageTypes[59];
        internal__static_PBAcceptInviteLegacyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteLegacyRequest, global::CyraTor.Protocol.Application.PBAcceptInviteLegacyRequest.Builder>(internal__static_PBAcceptInviteLegacyRequest__Descriptor,
                new string[] { "PbMessageType", "Token", });
        // Two names, identical to the list just above.
        internal__static_PBAcceptInviteRequest__Descriptor = Descriptor.MessageTypes[60];
        internal__static_PBAcceptInviteRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteRequest, global::CyraTor.Protocol.Application.PBAcceptInviteRequest.Builder>(internal__static_PBAcceptInviteRequest__Descriptor,
                new string[] { "PbMessageType", "Token", });
        // Two names: Uid binds the second field.
        internal__static_PBAcceptInviteResponse__Descriptor = Descriptor.MessageTypes[61];
        internal__static_PBAcceptInviteResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBAcceptInviteResponse, global::CyraTor.Protocol.Application.PBAcceptInviteResponse.Builder>(internal__static_PBAcceptInviteResponse__Descriptor,
                new string[] { "PbMessageType", "Uid", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetDeviceListRequest__Descriptor = Descriptor.MessageTypes[62];
        internal__static_PBGetDeviceListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetDeviceListRequest, global::CyraTor.Protocol.Application.PBGetDeviceListRequest.Builder>(internal__static_PBGetDeviceListRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: Device binds the second field.
        internal__static_PBGetDeviceListResponse__Descriptor = Descriptor.MessageTypes[63];
        internal__static_PBGetDeviceListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetDeviceListResponse, global::CyraTor.Protocol.Application.PBGetDeviceListResponse.Builder>(internal__static_PBGetDeviceListResponse__Descriptor,
                new string[] { "PbMessageType", "Device", });
        // Two names: DeviceId binds the second field.
        internal__static_PBDeleteDeviceRequest__Descriptor = Descriptor.MessageTypes[64];
        internal__static_PBDeleteDeviceRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBDeleteDeviceRequest, global::CyraTor.Protocol.Application.PBDeleteDeviceRequest.Builder>(internal__static_PBDeleteDeviceRequest__Descriptor,
                new string[] { "PbMessageType", "DeviceId", });
        // Three names: PushToken second, PushFormatVersion third.
        internal__static_PBUpdatePushTokenRequest__Descriptor = Descriptor.MessageTypes[65];
        internal__static_PBUpdatePushTokenRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdatePushTokenRequest, global::CyraTor.Protocol.Application.PBUpdatePushTokenRequest.Builder>(internal__static_PBUpdatePushTokenRequest__Descriptor,
                new string[] { "PbMessageType", "PushToken", "PushFormatVersion", });
        // The same three names as index 65, in the same order.
        internal__static_PBUpdateVoIPPushTokenRequest__Descriptor = Descriptor.MessageTypes[66];
        internal__static_PBUpdateVoIPPushTokenRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateVoIPPushTokenRequest, global::CyraTor.Protocol.Application.PBUpdateVoIPPushTokenRequest.Builder>(internal__static_PBUpdateVoIPPushTokenRequest__Descriptor,
                new string[] { "PbMessageType", "PushToken", "PushFormatVersion", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetVoIPAuthTokenRequest__Descriptor = Descriptor.MessageTypes[67];
        internal__static_PBGetVoIPAuthTokenRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenRequest, global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenRequest.Builder>(internal__static_PBGetVoIPAuthTokenRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: TokenSecret binds the second field.
        internal__static_PBGetVoIPAuthTokenResponse__Descriptor = Descriptor.MessageTypes[68];
        internal__static_PBGetVoIPAuthTokenResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenResponse, global::CyraTor.Protocol.Application.PBGetVoIPAuthTokenResponse.Builder>(internal__static_PBGetVoIPAuthTokenResponse__Descriptor,
                new string[] { "PbMessageType", "TokenSecret", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetPropertyListRequest__Descriptor = Descriptor.MessageTypes[69];
        internal__static_PBGetPropertyListRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPropertyListRequest, global::CyraTor.Protocol.Application.PBGetPropertyListRequest.Builder>(internal__static_PBGetPropertyListRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Four names. DeviceProperty is second and UserProperty fourth.
        internal__static_PBGetPropertyListResponse__Descriptor = Descriptor.MessageTypes[70];
        internal__static_PBGetPropertyListResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPropertyListResponse, global::CyraTor.Protocol.Application.PBGetPropertyListResponse.Builder>(internal__static_PBGetPropertyListResponse__Descriptor,
                new string[] { "PbMessageType", "DeviceProperty", "GroupProperty", "UserProperty", });
        // Two names: Property binds the second field.
        internal__static_PBSetDevicePropertyRequest__Descriptor = Descriptor.MessageTypes[71];
        internal__static_PBSetDevicePropertyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetDevicePropertyRequest, global::CyraTor.Protocol.Application.PBSetDevicePropertyRequest.Builder>(internal__static_PBSetDevicePropertyRequest__Descriptor,
                new string[] { "PbMessageType", "Property", });
        // Two names: Capabilities binds the second field.
        internal__static_PBSetDeviceCapabilitiesRequest__Descriptor = Descriptor.MessageTypes[72];
        internal__static_PBSetDeviceCapabilitiesRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetDeviceCapabilitiesRequest, global::CyraTor.Protocol.Application.PBSetDeviceCapabilitiesRequest.Builder>(internal__static_PBSetDeviceCapabilitiesRequest__Descriptor,
                new string[] { "PbMessageType", "Capabilities", });
        // Two names: Property binds the second field.
        internal__static_PBSetGroupPropertyRequest__Descriptor = Descriptor.MessageTypes[73];
        internal__static_PBSetGroupPropertyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest, global::CyraTor.Protocol.Application.PBSetGroupPropertyRequest.Builder>(internal__static_PBSetGroupPropertyRequest__Descriptor,
                new string[] { "PbMessageType", "Property", });
        // Two names: Property binds the second field.
        internal__static_PBSetUserPropertyRequest__Descriptor = Descriptor.MessageTypes[74];
        internal__static_PBSetUserPropertyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetUserPropertyRequest, global::CyraTor.Protocol.Application.PBSetUserPropertyRequest.Builder>(internal__static_PBSetUserPropertyRequest__Descriptor,
                new string[] { "PbMessageType", "Property", });
        // Four names. IsPrivate is third and EncryptionStamp fourth.
        internal__static_PBUpdateChatEncryptionRequest__Descriptor = Descriptor.MessageTypes[75];
        internal__static_PBUpdateChatEncryptionRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateChatEncryptionRequest, global::CyraTor.Protocol.Application.PBUpdateChatEncryptionRequest.Builder>(internal__static_PBUpdateChatEncryptionRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "EncryptionStamp", });
        // The same four names as index 75, in the same order.
        internal__static_PBEnterEncryptionKeyRequest__Descriptor = Descriptor.MessageTypes[76];
        internal__static_PBEnterEncryptionKeyRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBEnterEncryptionKeyRequest, global::CyraTor.Protocol.Application.PBEnterEncryptionKeyRequest.Builder>(internal__static_PBEnterEncryptionKeyRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "EncryptionStamp", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBPingRequest__Descriptor = Descriptor.MessageTypes[77];
        internal__static_PBPingRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPingRequest, global::CyraTor.Protocol.Application.PBPingRequest.Builder>(internal__static_PBPingRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Four names. ActivityType is second and IsPrivate fourth.
        internal__static_PBUpdateChatActivityRequest__Descriptor = Descriptor.MessageTypes[78];
        internal__static_PBUpdateChatActivityRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateChatActivityRequest, global::CyraTor.Protocol.Application.PBUpdateChatActivityRequest.Builder>(internal__static_PBUpdateChatActivityRequest__Descriptor,
                new string[] { "PbMessageType", "ActivityType", "Dest", "IsPrivate", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBResetNotificationPropertiesRequest__Descriptor = Descriptor.MessageTypes[79];
        internal__static_PBResetNotificationPropertiesRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBResetNotificationPropertiesRequest, global::CyraTor.Protocol.Application.PBResetNotificationPropertiesRequest.Builder>(internal__static_PBResetNotificationPropertiesRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: MessageId binds the second field.
        internal__static_PBReconcileRequest__Descriptor = Descriptor.MessageTypes[80];
        internal__static_PBReconcileRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReconcileRequest, global::CyraTor.Protocol.Application.PBReconcileRequest.Builder>(internal__static_PBReconcileRequest__Descriptor,
                new string[] { "PbMessageType", "MessageId", });
        // Two names: Messages binds the second field.
        internal__static_PBReconcileResponse__Descriptor = Descriptor.MessageTypes[81];
        internal__static_PBReconcileResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBReconcileResponse, global::CyraTor.Protocol.Application.PBReconcileResponse.Builder>(internal__static_PBReconcileResponse__Descriptor,
                new string[] { "PbMessageType", "Messages", });
        // Four names. PhoneContact is second and Voice fourth.
        internal__static_PBGetPinToAuthorizeRequest__Descriptor = Descriptor.MessageTypes[82];
        internal__static_PBGetPinToAuthorizeRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToAuthorizeRequest, global::CyraTor.Protocol.Application.PBGetPinToAuthorizeRequest.Builder>(internal__static_PBGetPinToAuthorizeRequest__Descriptor,
                new string[] { "PbMessageType", "PhoneContact", "Locale", "Voice", });
        // Three names: Timeout second, BanInfo third.
        internal__static_PBGetPinToAuthorizeResponse__Descriptor = Descriptor.MessageTypes[83];
        internal__static_PBGetPinToAuthorizeResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToAuthorizeResponse, global::CyraTor.Protocol.Application.PBGetPinToAuthorizeResponse.Builder>(internal__static_PBGetPinToAuthorizeResponse__Descriptor,
                new string[] { "PbMessageType", "Timeout", "BanInfo", });
        // Two names: EmailContact binds the second field.
        internal__static_PBGetPinToLeaveQuarantineRequest__Descriptor = Descriptor.MessageTypes[84];
        internal__static_PBGetPinToLeaveQuarantineRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineRequest, global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineRequest.Builder>(internal__static_PBGetPinToLeaveQuarantineRequest__Descriptor,
                new string[] { "PbMessageType", "EmailContact", });
        // Three names, identical to index 83's list.
        internal__static_PBGetPinToLeaveQuarantineResponse__Descriptor = Descriptor.MessageTypes[85];
        internal__static_PBGetPinToLeaveQuarantineResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineResponse, global::CyraTor.Protocol.Application.PBGetPinToLeaveQuarantineResponse.Builder>(internal__static_PBGetPinToLeaveQuarantineResponse__Descriptor,
                new string[] { "PbMessageType", "Timeout", "BanInfo", });
        // Four names. Contact is second and Voice fourth.
        internal__static_PBGetPinToConfirmContactRequest__Descriptor = Descriptor.MessageTypes[86];
        internal__static_PBGetPinToConfirmContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToConfirmContactRequest, global::CyraTor.Protocol.Application.PBGetPinToConfirmContactRequest.Builder>(internal__static_PBGetPinToConfirmContactRequest__Descriptor,
                new string[] { "PbMessageType", "Contact", "Type", "Voice", });
        // Three names, identical to index 83's list.
        internal__static_PBGetPinToConfirmContactResponse__Descriptor = Descriptor.MessageTypes[87];
        internal__static_PBGetPinToConfirmContactResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetPinToConfirmContactResponse, global::CyraTor.Protocol.Application.PBGetPinToConfirmContactResponse.Builder>(internal__static_PBGetPinToConfirmContactResponse__Descriptor,
                new string[] { "PbMessageType", "Timeout", "BanInfo", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetConfigRequest__Descriptor = Descriptor.MessageTypes[88];
        internal__static_PBGetConfigRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetConfigRequest, global::CyraTor.Protocol.Application.PBGetConfigRequest.Builder>(internal__static_PBGetConfigRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: Config binds the second field.
        internal__static_PBGetConfigResponse__Descriptor = Descriptor.MessageTypes[89];
        internal__static_PBGetConfigResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetConfigResponse, global::CyraTor.Protocol.Application.PBGetConfigResponse.Builder>(internal__static_PBGetConfigResponse__Descriptor,
                new string[] { "PbMessageType", "Config", });
        // Three names: EmailContact second, Pin third.
        internal__static_PBLeaveQuarantineRequest__Descriptor = Descriptor.MessageTypes[90];
        internal__static_PBLeaveQuarantineRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLeaveQuarantineRequest, global::CyraTor.Protocol.Application.PBLeaveQuarantineRequest.Builder>(internal__static_PBLeaveQuarantineRequest__Descriptor,
                new string[] { "PbMessageType", "EmailContact", "Pin", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBGetUploadTokenRequest__Descriptor = Descriptor.MessageTypes[91];
        internal__static_PBGetUploadTokenRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUploadTokenRequest, global::CyraTor.Protocol.Application.PBGetUploadTokenRequest.Builder>(internal__static_PBGetUploadTokenRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Three names: TokenId second, TokenSecret third.
        internal__static_PBGetUploadTokenResponse__Descriptor = Descriptor.MessageTypes[92];
        internal__static_PBGetUploadTokenResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetUploadTokenResponse, global::CyraTor.Protocol.Application.PBGetUploadTokenResponse.Builder>(internal__static_PBGetUploadTokenResponse__Descriptor,
                new string[] { "PbMessageType", "TokenId", "TokenSecret", });
        // Two names: TimeInterval binds the second field.
        internal__static_PBUpdateUserActivityRequest__Descriptor = Descriptor.MessageTypes[93];
        internal__static_PBUpdateUserActivityRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateUserActivityRequest, global::CyraTor.Protocol.Application.PBUpdateUserActivityRequest.Builder>(internal__static_PBUpdateUserActivityRequest__Descriptor,
                new string[] { "PbMessageType", "TimeInterval", });
        // Two names, identical to the list just above.
        internal__static_PBStopUserActivityRequest__Descriptor = Descriptor.MessageTypes[94];
        internal__static_PBStopUserActivityRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBStopUserActivityRequest, global::CyraTor.Protocol.Application.PBStopUserActivityRequest.Builder>(internal__static_PBStopUserActivityRequest__Descriptor,
                new string[] { "PbMessageType", "TimeInterval", });
        // A single name, so the only property exposed is PbMessageType.
        internal__static_PBLockDeviceRequest__Descriptor = Descriptor.MessageTypes[95];
        internal__static_PBLockDeviceRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBLockDeviceRequest, global::CyraTor.Protocol.Application.PBLockDeviceRequest.Builder>(internal__static_PBLockDeviceRequest__Descriptor,
                new string[] { "PbMessageType", });
        // Two names: LastSeenNid binds the second field.
        internal__static_PBSetLastSeenNotificationRequest__Descriptor = Descriptor.MessageTypes[96];
        internal__static_PBSetLastSeenNotificationRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetLastSeenNotificationRequest, global::CyraTor.Protocol.Application.PBSetLastSeenNotificationRequest.Builder>(internal__static_PBSetLastSeenNotificationRequest__Descriptor,
                new string[] { "PbMessageType", "LastSeenNid", });
        // Two names: LastPushNid binds the second field.
        internal__static_PBSetLastPushNotificationRequest__Descriptor = Descriptor.MessageTypes[97];
        internal__static_PBSetLastPushNotificationRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSetLastPushNotificationRequest, global::CyraTor.Protocol.Application.PBSetLastPushNotificationRequest.Builder>(internal__static_PBSetLastPushNotificationRequest__Descriptor,
                new string[] { "PbMessageType", "LastPushNid", });
        // Two names: Link binds the second field.
        internal__static_PBSmartLinkPreviewRequest__Descriptor = Descriptor.MessageTypes[98];
        internal__static_PBSmartLinkPreviewRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSmartLinkPreviewRequest, global::CyraTor.Protocol.Application.PBSmartLinkPreviewRequest.Builder>(internal__static_PBSmartLinkPreviewRequest__Descriptor,
                new string[] { "PbMessageType", "Link", });
        // Two names: SmartLink binds the second field.
        internal__static_PBSmartLinkPreviewResponse__Descriptor = Descriptor.MessageTypes[99];
        internal__static_PBSmartLinkPreviewResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBSmartLinkPreviewResponse, global::CyraTor.Protocol.Application.PBSmartLinkPreviewResponse.Builder>(internal__static_PBSmartLinkPreviewResponse__Descriptor,
                new string[] { "PbMessageType", "SmartLink", });
        // Seven names. ProviderStreamId is third and StartDelay seventh.
        internal__static_PBCreateVideoStreamRequest__Descriptor = Descriptor.MessageTypes[100];
        internal__static_PBCreateVideoStreamRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateVideoStreamRequest, global::CyraTor.Protocol.Application.PBCreateVideoStreamRequest.Builder>(internal__static_PBCreateVideoStreamRequest__Descriptor,
                new string[] { "PbMessageType", "Provider", "ProviderStreamId", "Mid", "DestId", "IsPrivate", "StartDelay", });
        // Four names. VideoStream is second and IsCreatedBefore fourth.
        internal__static_PBCreateVideoStreamResponse__Descriptor = Descriptor.MessageTypes[101];
        internal__static_PBCreateVideoStreamResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBCreateVideoStreamResponse, global::CyraTor.Protocol.Application.PBCreateVideoStreamResponse.Builder>(internal__static_PBCreateVideoStreamResponse__Descriptor,
                new string[] { "PbMessageType", "VideoStream", "Status", "IsCreatedBefore", });
        // Five names. StreamId is fourth and Status fifth.
        internal__static_PBUpdateVideoStreamAcceptanceStatusRequest__Descriptor = Descriptor.MessageTypes[102];
        internal__static_PBUpdateVideoStreamAcceptanceStatusRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBUpdateVideoStreamAcceptanceStatusRequest, global::CyraTor.Protocol.Application.PBUpdateVideoStreamAcceptanceStatusRequest.Builder>(internal__static_PBUpdateVideoStreamAcceptanceStatusRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "StreamId", "Status", });
        // Four names. StreamId is fourth, matching its position at index 102.
        internal__static_PBGetVideoStreamRequest__Descriptor = Descriptor.MessageTypes[103];
        internal__static_PBGetVideoStreamRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamRequest, global::CyraTor.Protocol.Application.PBGetVideoStreamRequest.Builder>(internal__static_PBGetVideoStreamRequest__Descriptor,
                new string[] { "PbMessageType", "DestId", "IsPrivate", "StreamId", });
        // Three names: Stream second, NotFoundStreamId third.
        internal__static_PBGetVideoStreamResponse__Descriptor = Descriptor.MessageTypes[104];
        internal__static_PBGetVideoStreamResponse__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamResponse, global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Builder>(internal__static_PBGetVideoStreamResponse__Descriptor,
                new string[] { "PbMessageType", "Stream", "NotFoundStreamId", });
        // Reads the index 104 descriptor set on the line above. Placing this before that
        // assignment would dereference null, and its two names bind the nested type's fields in
        // order.
        internal__static_PBGetVideoStreamResponse_Stream__Descriptor = internal__static_PBGetVideoStreamResponse__Descriptor.NestedTypes[0];
        internal__static_PBGetVideoStreamResponse_Stream__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Types.Stream, global::CyraTor.Protocol.Application.PBGetVideoStreamResponse.Types.Stream.Builder>(internal__static_PBGetVideoStreamResponse_Stream__Descriptor,
                new string[] { "VideoStream", "Status", });
        // Three names would be read as a different shape; this list has four, all ending in
        // Timeout and none PbMessageType. Index 105 is the last top-level index used.
        internal__static_PBPinBanInfo__Descriptor = Descriptor.MessageTypes[105];
        internal__static_PBPinBanInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::CyraTor.Protocol.Application.PBPinBanInfo, global::CyraTor.Protocol.Application.PBPinBanInfo.Builder>(internal__static_PBPinBanInfo__Descriptor,
                new string[] { "ConfirmTimeout", "SmsTimeout", "VoiceTimeout", "EmailTimeout", });
        // Returning null hands no extension registry back to the builder, so the descriptor bytes
        // are not parsed a second time.
        return null;
      };
      // Parses the bytes, resolves references against Util's descriptor, builds the FileDescriptor
      // and then invokes the assigner. Reading Util.Descriptor here first runs Util's own static
      // initialization.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          Util.Descriptor, 
          }, assigner);
    }
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling it leaves the given registry exactly as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
