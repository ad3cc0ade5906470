/*
 * View kinds; SelectedDialogView is an alias of CreateDialog, so both are 2 and compare equal.
 */
namespace CyraTor.Infrastructure
{
    public enum ViewTypes
    {
        Contacts = 0,
        Dialogs = 1,
        CreateDialog = 2,
        SelectedDialogView = CreateDialog,
    }
}
