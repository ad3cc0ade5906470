/*
 * Contract for a message store split by dialog, with ulong ids in place of the string ids of
 * IMessageRepository. Every call except the single-argument GetMessage and ClearMessageStorage
 * takes the dialog id first.
 */
namespace CyraTor.Data.Repositories
{
    using System.Collections.Generic;
    using CyraTor.Infrastructure;
    using CyraTor.Protocol.Application;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using Repository;
    using Repository.Serialization;

    public interface IMessageStorage
    {
        void AddMessage(ulong dialogId, ATMessage message);
        void AddMessage(ulong dialogId, IEnumerable<ATMessage> messages);
        /// <summary>
        /// Looks a message up by its id alone, so the caller does not have to know which dialog
        /// holds it.
        /// </summary>
        ATMessage GetMessage(ulong messageId);
        ATMessage GetMessage(ulong dialogId, ulong messageId);
        void UpdateMessage(ulong dialogId, ATMessage message);
        void DeleteMessage(ulong dialogId, ATMessage message);
        IEnumerable<ATMessage> GetMessageList(ulong dialogId);
        void ClearMessageRepository(ulong dialogId);
        void ClearMessageStorage();
    }
}
