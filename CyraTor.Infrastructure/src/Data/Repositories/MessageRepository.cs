/*
 * Stores one dialog's ATMessage records through ProtobufRepository, keying each by its Mid
 * converted to a string, so GetMessage expects that string form. The public methods forward to the
 * base Save, Get, Delete and GetAll calls. GetAll is overridden to sort, so GetMessageList returns
 * messages in ascending Message.Ctime order.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// The messages of one dialog keyed by Mid, listed in the order they were written (ctime).
    /// </summary>
    public class MessageRepository<TEntityRepository, TConfig> : ProtobufRepository<ATMessage, ATMessage.Builder, TEntityRepository, TConfig>, IMessageRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        public MessageRepository(TConfig config)
            : base(config, message => message.Mid.ToString())
        {
        }

        public void AddMessage(ATMessage message)
        {
            Save(message);
        }

        public void AddMessage(IEnumerable<ATMessage> messages)
        {
            Save(messages);
        }

        public ATMessage GetMessage(string id)
        {
            return Get(id);
        }

        public void UpdateMessage(ATMessage message)
        {
            Save(message);
        }

        public void DeleteMessage(ATMessage message)
        {
            Delete(message);
        }

        public IEnumerable<ATMessage> GetMessageList()
        {
            return GetAll();
        }

        protected override IEnumerable<ATMessage> GetAll()
        {
            // Ctime decides the order first, and Mid only breaks ties, so messages sharing a Ctime
            // still come out in a repeatable order. ToList builds the sorted list once, before it
            // is returned.
            return base.GetAll().OrderBy(m => m.Message.Ctime).ThenBy(m => m.Mid).ToList();
        }
    }
}
