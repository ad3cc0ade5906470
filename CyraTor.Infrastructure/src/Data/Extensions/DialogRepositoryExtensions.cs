/*
 * Adds ulong-keyed overloads for the dialog repository's lookups: the dialog, its contact profile,
 * and typed models of either. Each overload converts the id to decimal text and calls the string
 * version. Results, nulls and failures are therefore exactly what that version returns for the
 * same key; for example, dialog 901 becomes "901".
 */
using CyraTor.Data.Repositories;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Extensions
{
    public static class DialogRepositoryExtensions
    {
        #region Public Methods and Operators
        public static ATDialog GetDialog(this IDialogRepository repository, ulong dialogId)
        {
            return repository.GetDialog(dialogId.ToString());
        }

        public static PBProfile GetContact(this IDialogRepository repository, ulong dialogId)
        {
            return repository.GetContact(dialogId.ToString());
        }

        public static T GetEntityModel<T>(this IDialogRepository repository, ulong dialogId) where T : class
        {
            return repository.GetEntityModel<T>(dialogId.ToString());
        }

        public static T GetContactEntityModel<T>(this IDialogRepository repository, ulong dialogId) where T : class
        {
            return repository.GetContactEntityModel<T>(dialogId.ToString());
        }
        #endregion
    }
}
