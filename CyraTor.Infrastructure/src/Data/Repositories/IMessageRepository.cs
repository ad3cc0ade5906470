/*
 * Contract for keeping ATMessage records by string id: add one or many, fetch, update, delete and
 * list them all. Clear and the entity-model lookups come from IModelMapper.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using CyraTor.Data.Repositories;
using CyraTor.Protocol.Application;
using Repository;
using Repository.Serialization;

namespace CyraTor.Data.Repositories
{
    using CyraTor.Infrastructure;
    using CyraTor.Protocol.Transport;
    using CommonServiceLocator;

    public interface IMessageRepository : IModelMapper
    {
        void AddMessage(ATMessage message);
        void AddMessage(IEnumerable<ATMessage> messages);
        ATMessage GetMessage(string id);
        void UpdateMessage(ATMessage message);
        void DeleteMessage(ATMessage message);
        IEnumerable<ATMessage> GetMessageList();
    }
}
