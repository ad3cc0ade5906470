/*
 * Numeric enumerations for protocol buffer messages and their fields. They cover message type
 * tags, chat activity, device family, OS and capabilities, video stream status and provider,
 * contact and attachment kinds, chat modes, user list ids and upload file kinds. Every value is
 * given explicitly and none is 0. As a result, default(T) of any of these enums matches no member.
 */
namespace CyraTor.Protocol.Application
{
    /// <summary>
    /// Message tags with explicit numbers, so member order does not matter, but changing a number
    /// changes what an int cast yields. Gaps such as 5, 6, 28 and 30 have no member, and an int
    /// cast of one gives an unnamed value.
    /// </summary>
    public enum PBMessageType
    {
        /// <summary>
        /// The two generic replies, 1 and 2, come before every request-specific type.
        /// </summary>
        SuccessResponse = 1,
        ErrorResponse = 2,
        /// <summary>
        /// Many requests have their response at the next number, for example
        /// PullNotificationsRequest 3 and PullNotificationsResponse 4. Requests without a reply,
        /// such as AddUserToListRequest 13, break this pattern.
        /// </summary>
        PullNotificationsRequest = 3,
        PullNotificationsResponse = 4,
        AuthorizeRequest = 7,
        AuthorizeResponse = 8,
        ConnectRequest = 9,
        ConnectResponse = 10,
        SendAddressBookRequest = 11,
        SendAddressBookResponse = 12,
        AddUserToListRequest = 13,
        DeleteUserFromListRequest = 14,
        UserListUpdatedNotify = 15,
        SetUserStatusRequest = 16,
        SetUserStatusResponse = 17,
        SetUserNameRequest = 18,
        SetUserNameResponse = 19,
        SetUserAvatarRequest = 20,
        SetFriendNameRequest = 21,
        SetFriendAvatarRequest = 22,
        GetUserProfileRequest = 23,
        GetUserProfileResponse = 24,
        UserProfileUpdatedNotify = 25,
        SearchUserRequest = 26,
        SearchUserResponse = 27,
        DeleteUserRequest = 29,
        UserDeletedNotify = 31,
        AddConfirmedContactRequest = 32,
        AddExternalContactRequest = 33,
        AddExternalContactResponse = 34,
        DeleteContactRequest = 35,
        SendMessageRequest = 36,
        SendMessageResponse = 37,
        ReadMessageRequest = 38,
        DeleteMessageRequest = 39,
        NewMessageNotify = 40,
        MessageReceivedNotify = 41,
        MessageReadNotify = 42,
        MessageDeletedNotify = 43,
        CreateGroupRequest = 44,
        CreateGroupResponse = 45,
        SetGroupTitleRequest = 46,
        JoinGroupRequest = 47,
        JoinGroupResponse = 48,
        LeaveGroupRequest = 49,
        GetGroupProfileRequest = 50,
        GetGroupProfileResponse = 51,
        NewGroupNotify = 52,
        GroupProfileUpdatedNotify = 53,
        DeleteChatRequest = 54,
        ClearChatHistoryRequest = 55,
        ChatDeletedNotify = 56,
        ChatHistoryCleanedNotify = 57,
        GetInviteTextRequest = 61,
        GetInviteTextResponse = 62,
        /// <summary>
        /// AcceptInviteLegacyRequest is 63, while AcceptInviteRequest sits at 111 with its response
        /// at 112.
        /// </summary>
        AcceptInviteLegacyRequest = 63,
        GetDeviceListRequest = 65,
        GetDeviceListResponse = 66,
        DeleteDeviceRequest = 67,
        UpdatePushTokenRequest = 68,
        PropertyListUpdatedNotify = 70,
        SetGroupPropertyRequest = 72,
        SetDevicePropertyRequest = 73,
        GetPropertyListRequest = 75,
        GetPropertyListResponse = 76,
        GetUserListRequest = 77,
        GetUserListResponse = 78,
        UpdateChatEncryptionRequest = 79,
        ClientResetedNotify = 80,
        PingRequest = 81,
        UpdateChatActivityRequest = 82,
        ChatActivityUpdatedNotify = 83,
        ResetNotificationPropertiesRequest = 84,
        ResetGroupNotificationPropertiesNotify = 85,
        SetGroupAvatarRequest = 86,
        ReconcileRequest = 87,
        ReconcileResponse = 88,
        DeviceAuthorizedNotify = 89,
        DeviceLeftQuarantineNotify = 90,
        GetPinToAuthorizeRequest = 91,
        GetPinToAuthorizeResponse = 92,
        GetPinToLeaveQuarantineRequest = 93,
        GetPinToLeaveQuarantineResponse = 94,
        GetPinToConfirmContactRequest = 95,
        GetPinToConfirmContactResponse = 96,
        GetConfigRequest = 97,
        GetConfigResponse = 98,
        LeaveQuarantineRequest = 99,
        ConnectAcknowledgementRequest = 100,
        GetUploadTokenRequest = 101,
        GetUploadTokenResponse = 102,
        DisconnectRequest = 103,
        UpdateUserActivityRequest = 104,
        SetLastSeenNotificationRequest = 105,
        SetLastPushNotificationRequest = 106,
        UnreadChatRequest = 107,
        ChatUnreadNotify = 108,
        EnterChatEncryptionRequest = 109,
        EnterChatEncryptionNotify = 110,
        AcceptInviteRequest = 111,
        AcceptInviteResponse = 112,
        SetContactsSeenRequest = 113,
        ContactsSeenNotify = 114,
        SmartLinkPreviewRequest = 115,
        SmartLinkPreviewResponse = 116,
        AddVkContactRequest = 117,
        AddVkContactResponse = 118,
        GetMultipleInviteUrlRequest = 119,
        GetMultipleInviteUrlResponse = 120,
        StopUserActivityRequest = 121,
        LockDeviceRequest = 122,
        RemoveGroupMembersRequest = 123,
        RemoveGroupMembersResponse = 124,
        UpdateVoIPPushTokenRequest = 125,
        GetVoIPAuthTokenRequest = 126,
        GetVoIPAuthTokenResponse = 127,
        /// <summary>
        /// The seven Legacy call notifications take the consecutive numbers 128 to 134.
        /// </summary>
        LegacyNewCallNotify = 128,
        LegacyInviteToCallNotify = 129,
        LegacyMissedCallNotify = 130,
        LegacyMoveCallNotify = 131,
        LegacyEndCallNotify = 132,
        LegacyJoinCallNotify = 133,
        LegacyLeaveCallNotify = 134,
        SetDeviceCapabilitiesRequest = 135,
        CallEventNotify = 136,
        CreateVideoStreamRequest = 137,
        CreateVideoStreamResponse = 138,
        VideoStreamCreatedNotify = 139,
        /// <summary>
        /// VoIPGateClientMessage 140 and VoIPGateServerMessage 141 are named by direction rather
        /// than as a request and response.
        /// </summary>
        VoIPGateClientMessage = 140,
        VoIPGateServerMessage = 141,
        UpdateVideoStreamAcceptanceStatusRequest = 142,
        VideoStreamAcceptanceStatusUpdatedNotify = 143,
        GetVideoStreamRequest = 144,
        GetVideoStreamResponse = 145,
        StoreUserDataRequest = 146,
        SetUserPropertyRequest = 147,
    }

    /// <summary>
    /// Chat activity states start at Inactive = 1, so 0 is not a named state.
    /// </summary>
    public enum PBChatActivityType
    {
        Inactive = 1,
        Typing = 2,
    }

    /// <summary>
    /// Device families numbered 1 to 6, with UnknownFamily as 1.
    /// </summary>
    public enum PBDeviceFamilyType
    {
        UnknownFamily = 1,
        Player = 2,
        Phone = 3,
        Tablet = 4,
        Desktop = 5,
        Laptop = 6,
    }

    /// <summary>
    /// Operating systems numbered 1 to 6, with UnknownOS as 1.
    /// </summary>
    public enum PBDeviceOSType
    {
        UnknownOS = 1,
        iOS = 2,
        Android = 3,
        MacOS = 4,
        WindowsClassic = 5,
        WindowsModern = 6,
    }

    /// <summary>
    /// Device capabilities numbered 1 to 3.
    /// </summary>
    public enum PBDeviceCapabilities
    {
        VoipNotifications = 1,
        VoipCall = 2,
        VideoStreams = 3,
    }

    /// <summary>
    /// Acceptance states in order: New 1, Joined 2, Left 3.
    /// </summary>
    public enum PBVideoStreamAcceptanceStatus
    {
        New = 1,
        Joined = 2,
        Left = 3,
    }

    public enum PBVideoStreamProvider
    {
        Youtube = 1,
    }

    /// <summary>
    /// Contact kinds with the same numbers as ContactTypes from Phone through Vk, with no member
    /// for 6, so a cast maps one to the other. Phone_ carries a trailing underscore.
    /// </summary>
    public enum PBContactType
    {
        Phone_ = 1,
        Email = 2,
        Facebook = 3,
        Twitter = 4,
        Google = 5,
        Vk = 7,
    }

    public enum PBUserCapabilities
    {
        Call = 1,
    }

    /// <summary>
    /// Attachment kinds numbered 1 to 7. Image 1, Video 2 and Audio 3 do not line up with
    /// FileTypes, where Audio is 1 and Image is 2, so a direct cast turns PBAttachType.Image into
    /// FileTypes.Audio.
    /// </summary>
    public enum PBAttachType
    {
        Image = 1,
        Video = 2,
        Audio = 3,
        Person = 4,
        Map = 5,
        File = 6,
        SmartLink = 7,
    }

    /// <summary>
    /// Chat modes numbered 1 to 3, with Normal first.
    /// </summary>
    public enum PBChatMode
    {
        Normal = 1,
        Silent = 2,
        Off = 3,
    }

    /// <summary>
    /// Ids of built-in user lists, each a negated power of two: -1, -2, -4 and -8.
    /// </summary>
    public enum PBUserListId
    {
        Blocked = -1,
        Deleted = -2,
        Contacts = -4,
        Hidden = -8,
    }

    /// <summary>
    /// Upload kinds: Avatar 1 and Media 2.
    /// </summary>
    public enum UploadFileType
    {
        Avatar = 1,
        Media = 2
    }
}
