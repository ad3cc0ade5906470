/*
 * Enumerations for notifications: which buttons to show, which answer came back, how severe a
 * plain message is, and which predefined notification is meant. They pair with the two
 * INotificationService.ShowNotification overloads, which take NotificationButtons or
 * NotificationSubType.
 */
namespace CyraTor.Infrastructure
{
    public enum NotificationButtons
    {
        None,
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
    }

    /// <summary>
    /// The result has four members: None, Yes, No and Cancel.
    /// </summary>
    public enum NotificationResult
    {
        None,
        Yes,
        No,
        Cancel,
    }

    /// <summary>
    /// The values are set explicitly from 0 to 3, so reordering the members keeps each number.
    /// </summary>
    public enum NotificationSubType
    {
        Information = 0,
        Success = 1,
        Warning = 2,
        Error = 3,
    }

    /// <summary>
    /// No member has an explicit value, so they are numbered from 0 in declaration order. Inserting
    /// a member shifts every number after it.
    /// </summary>
    public enum NotificationTypes
    {
        NotImplemented,
        ConfirmLogoutAction,
        ConfirmContactDeleteAction,
        ConfirmDeviceDeleteAction,
        PhoneNumberIsNotValid,
        MaxConfirmedContactsOfUser,
        ConfirmEncryptionTurnOffAction,
        EncryptionAddKeyAction,
        ConfirmReconnectAction,
        ConfirmPerformUpdateAction,
        ExternalContactInvalid,
        ExternalContactExist,
        DeviceAuthorized,
        ConfirmResetNotificationSettingsAction,
        BadServerConnection,
        BadServerConnectionDetails,
        MigrationFailedAction,
        ConfirmUserContactBlockAction,
        ConfirmUserContactDeleteAction,
        ConfirmDialogLeaveAction,
        ConfirmDialogClearAction,
        ConfirmDialogClearForeverAction,
        ConfirmDialogDeleteAction,
        ConfirmDialogDeleteForeverAction,
        InviteSendSuccess,
        InviteSendFailed,
        ConfirmAccountDeleteAction,
    }
}
