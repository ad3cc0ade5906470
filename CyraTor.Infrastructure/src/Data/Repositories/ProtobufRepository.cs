using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Google.ProtocolBuffers;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// The common part of the dialog, device, image and message repositories: messages of one type
    /// kept in an entity store under the key the subclass gives, and mapped to models with
    /// AutoMapper. Saving a message whose key is stored already replaces it.
    /// </summary>
    public abstract class ProtobufRepository<TMessage, TBuilder, TEntityRepository, TConfig> : IModelMapper
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        private readonly TEntityRepository entities = new TEntityRepository();
        private readonly Func<TMessage, string> key;

        /// <summary>
        /// The config is read here, before the caller renames it for the next repository.
        /// </summary>
        protected ProtobufRepository(TConfig config, Func<TMessage, string> key)
        {
            entities.Initialize(config);
            this.key = key;
        }

        protected void Save(TMessage message)
        {
            entities.Save<TMessage, TBuilder>(key(message), message);
        }

        protected void Save(IEnumerable<TMessage> messages)
        {
            foreach (var message in messages)
            {
                Save(message);
            }
        }

        protected TMessage Get(string id)
        {
            return entities.Get<TMessage, TBuilder>(id);
        }

        protected void Delete(TMessage message)
        {
            entities.Delete(key(message));
        }

        protected virtual IEnumerable<TMessage> GetAll()
        {
            return entities.GetAll<TMessage, TBuilder>();
        }

        public void Clear()
        {
            entities.Clear();
        }

        public T GetEntityModel<T>(string id) where T : class
        {
            var message = Get(id);
            return message == null ? null : Mapper.Map<T>(message);
        }

        public IEnumerable<T> GetEntityModelList<T>() where T : class
        {
            return GetAll().Select(m => Mapper.Map<T>(m)).ToList();
        }
    }
}
