/*
 * Message kinds that start at User = 1; each later member counts up by one, so
 * CreateEncryptedDialog is 11 and 0 has no name.
 */
namespace CyraTor.Infrastructure
{
    public enum MessageType
    {
        User = 1,
        TurnOnEncryption,
        TurnOffEncryption,
        ChangeDialogName,
        ChangeDialogAvatar,
        AddUserToDialog,
        RemoveUserFromDialog,
        LeaveDialog,
        CreateDialog,
        CreateBroadcast,
        CreateEncryptedDialog,
    }
}
