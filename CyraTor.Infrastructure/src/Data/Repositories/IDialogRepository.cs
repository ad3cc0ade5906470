/*
 * Stores ATDialog records and looks up contact profiles, either as PBProfile or mapped to any
 * reference type T. UserId can be set but not read.
 */
using CyraTor.Protocol.Application;
using System.Collections.Generic;

namespace CyraTor.Data.Repositories
{
    public interface IDialogRepository : IModelMapper
    {
        ulong UserId { set; }
        void AddDialog(ATDialog dialog);
        ATDialog GetDialog(string id);
        void UpdateDialog(ATDialog dialog);
        void DeleteDialog(ATDialog dialog);
        IEnumerable<ATDialog> GetDialogList();
        PBProfile GetContact(string id);
        IEnumerable<PBProfile> GetContactList();
        T GetContactEntityModel<T>(string id) where T : class;
        IEnumerable<T> GetContactEntityModelList<T>() where T : class;
    }
}
