/*
 * Defines a store of protobuf messages kept as Entity records keyed by a string id. The base
 * implementation wraps each message in an ATEntity to convert it to and from an Entity held in a
 * library repository. A subclass must assign the repository field in its Initialize override
 * before any other call, because every method reads that field without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Data.Entities;
using Google.ProtocolBuffers;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// A store of entities keyed by Entity.Id, holding protobuf messages as ATEntity records.
    /// </summary>
    public interface IEntityRepository<TConfig>
    {
        void Initialize(TConfig config);

        void Save<TMessage, TBuilder>(string id, TMessage message)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        TMessage Get<TMessage, TBuilder>(string id)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        IEnumerable<TMessage> GetAll<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new();

        void Save(Entity entity);

        void Delete(string id);

        void Clear();
    }

    /// <summary>
    /// Entity store on top of a repository of the Repository library; a subclass creates the
    /// repository in Initialize. Saving an entity whose id exists replaces it.
    /// </summary>
    public class EntityRepository<TRepository, TConfig> : IEntityRepository<TConfig>
        where TRepository : global::Repository.Repository<Entity>
    {
        /// <summary>
        /// Null until a subclass's Initialize assigns it.
        /// </summary>
        protected TRepository repository;

        /// <summary>
        /// The base does nothing, so without an override the repository stays null and every later
        /// call throws NullReferenceException.
        /// </summary>
        public virtual void Initialize(TConfig config)
        {
        }

        public void Save<TMessage, TBuilder>(string id, TMessage message)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            // The id is set on the wrapper before AsEntity converts it, so the resulting Entity
            // carries that id.
            var entity = new ATEntity<TMessage, TBuilder> { Data = message };
            entity.Id = id;
            Save(entity.AsEntity());
        }

        public TMessage Get<TMessage, TBuilder>(string id)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            var entity = repository.Find(id);
            // A missing id yields null instead of throwing.
            return entity == null ? null : new ATEntity<TMessage, TBuilder>(entity).Data;
        }

        public IEnumerable<TMessage> GetAll<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            // Every stored item goes through the TMessage conversion. ToList runs the conversion
            // at once rather than lazily on enumeration.
            return repository.Items.Select(e => new ATEntity<TMessage, TBuilder>(e).Data).ToList();
        }

        public void Save(Entity entity)
        {
            repository.Insert(entity);
        }

        public void Delete(string id)
        {
            var entity = repository.Find(id);
            // Deleting an unknown id does nothing.
            if (entity != null)
            {
                repository.Remove(entity);
            }
        }

        public void Clear()
        {
            repository.RemoveAll();
        }
    }
}
