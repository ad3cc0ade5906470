using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// The messages of one dialog keyed by Mid, listed in the order they were written (ctime).
    /// </summary>
    public class MessageRepository<TEntityRepository, TConfig> : IMessageRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        protected readonly TEntityRepository entities = new TEntityRepository();

        public MessageRepository(TConfig config)
        {
            entities.Initialize(config);
        }

        public void AddMessage(ATMessage message)
        {
            entities.Save<ATMessage, ATMessage.Builder>(message.Mid.ToString(), message);
        }

        public void AddMessage(IEnumerable<ATMessage> messages)
        {
            foreach (var message in messages)
            {
                AddMessage(message);
            }
        }

        public ATMessage GetMessage(string id)
        {
            return entities.Get<ATMessage, ATMessage.Builder>(id);
        }

        public void UpdateMessage(ATMessage message)
        {
            AddMessage(message);
        }

        public void DeleteMessage(ATMessage message)
        {
            entities.Delete(message.Mid.ToString());
        }

        public IEnumerable<ATMessage> GetMessageList()
        {
            return entities.GetAll<ATMessage, ATMessage.Builder>().OrderBy(m => m.Message.Ctime).ThenBy(m => m.Mid).ToList();
        }

        public void Clear()
        {
            entities.Clear();
        }

        public T GetEntityModel<T>(string id) where T : class
        {
            var message = GetMessage(id);
            return message == null ? null : Mapper.Map<T>(message);
        }

        public IEnumerable<T> GetEntityModelList<T>() where T : class
        {
            return GetMessageList().Select(m => Mapper.Map<T>(m)).ToList();
        }
    }
}
