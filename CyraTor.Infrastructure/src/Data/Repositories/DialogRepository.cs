using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Extensions;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Dialogs keyed by their Did; a private dialog's profile is the contact of that user.
    /// </summary>
    public class DialogRepository<TEntityRepository, TConfig> : ProtobufRepository<ATDialog, ATDialog.Builder, TEntityRepository, TConfig>, IDialogRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        public DialogRepository(TConfig config)
            : base(config, dialog => dialog.Did.ToString())
        {
        }

        /// <summary>
        /// The signed-in user, whose own profile is not listed among the contacts.
        /// </summary>
        public ulong UserId { private get; set; }

        public void AddDialog(ATDialog dialog)
        {
            Save(dialog);
        }

        public ATDialog GetDialog(string id)
        {
            return Get(id);
        }

        public void UpdateDialog(ATDialog dialog)
        {
            Save(dialog);
        }

        public void DeleteDialog(ATDialog dialog)
        {
            Delete(dialog);
        }

        /// <summary>
        /// Drafts of chats being created (901-903) are not listed among the chats.
        /// </summary>
        public IEnumerable<ATDialog> GetDialogList()
        {
            return GetAll().Where(d => !d.Did.IsSystemCreated());
        }

        public PBProfile GetContact(string id)
        {
            var dialog = GetDialog(id);
            return dialog != null && dialog.HasProfile ? dialog.Profile : null;
        }

        public IEnumerable<PBProfile> GetContactList()
        {
            return GetDialogList().Where(d => d.HasProfile && d.Profile.Uid != UserId).Select(d => d.Profile).ToList();
        }

        public T GetContactEntityModel<T>(string id) where T : class
        {
            var contact = GetContact(id);
            return contact == null ? null : Mapper.Map<T>(contact);
        }

        public IEnumerable<T> GetContactEntityModelList<T>() where T : class
        {
            return GetContactList().Select(c => Mapper.Map<T>(c)).ToList();
        }
    }
}
