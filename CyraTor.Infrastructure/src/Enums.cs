/*
 * Shared enums for the deployment environment, error codes and message input modes.
 */
namespace CyraTor
{
    public enum AppEnvironment
    {
        DEV,
        QA,
        PROD
    }

    /// <summary>
    /// Codes fall in numeric bands: the first seven run 0 to 6, authorization starts at 11,
    /// contacts at 21, users at 31, groups at 41 and Failed onward at 100. An unnumbered member is
    /// one more than the member before it, so IncorrectPin is 13 and Canceled is 101.
    /// </summary>
    public enum ErrorTypes
    {
        None,
        InvalidRequest,
        Exception,

        WrongNode,
        WrongAuthorizationState,
        BadCommand,
        UpdateReqired,

        AuthorizationFailed = 11,
        PinBan,
        IncorrectPin,
        DeviceNotFound,
        UserBan,
        UserUploadBan,

        ContactExists = 21,
        ContactNotFound,
        InvalidExternalContact,
        CantRemoveLastContact,

        UserNotFound = 31,
        UserNotInContacts,

        GroupNotFound = 41,   
        GroupIsFull,
        GroupOutOfDate,
        
        Failed = 100,
        Canceled,
        Disconnected,
        InvalidCertificate,
        MigrationFailed,
    }

    public enum MessageInputMode
    {
        Common,
        Text,
        Voice
    }
}
