using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Dialogs keyed by their Did; a private dialog's profile is the contact of that user.
    /// </summary>
    public class DialogRepository<TEntityRepository, TConfig> : IDialogRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        protected readonly TEntityRepository entities = new TEntityRepository();

        public DialogRepository(TConfig config)
        {
            entities.Initialize(config);
        }

        /// <summary>
        /// The signed-in user, whose own profile is not listed among the contacts.
        /// </summary>
        public ulong UserId { private get; set; }

        public void AddDialog(ATDialog dialog)
        {
            entities.Save<ATDialog, ATDialog.Builder>(dialog.Did.ToString(), dialog);
        }

        public ATDialog GetDialog(string id)
        {
            return entities.Get<ATDialog, ATDialog.Builder>(id);
        }

        public void UpdateDialog(ATDialog dialog)
        {
            AddDialog(dialog);
        }

        public void DeleteDialog(ATDialog dialog)
        {
            entities.Delete(dialog.Did.ToString());
        }

        public IEnumerable<ATDialog> GetDialogList()
        {
            return entities.GetAll<ATDialog, ATDialog.Builder>();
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

        public void Clear()
        {
            entities.Clear();
        }

        public T GetEntityModel<T>(string id) where T : class
        {
            var dialog = GetDialog(id);
            return dialog == null ? null : Mapper.Map<T>(dialog);
        }

        public IEnumerable<T> GetEntityModelList<T>() where T : class
        {
            return GetDialogList().Select(d => Mapper.Map<T>(d)).ToList();
        }
    }
}
