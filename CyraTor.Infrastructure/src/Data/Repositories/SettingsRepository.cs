/*
 * Stores one record per settings message type, using the type's simple name as the record id. The
 * entity store is created with the object and initialized in the constructor. The typed and
 * untyped save paths produce the same id for the same type, so either can be read back with
 * GetSettings.
 */
using CyraTor.Data.Entities;
using Google.ProtocolBuffers;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Settings records keyed by the message type's name. The config is read in the constructor,
    /// before the caller renames it for the next repository.
    /// </summary>
    public class SettingsRepository<TEntityRepository, TConfig> : ISettingsRepository
        where TEntityRepository : IEntityRepository<TConfig>, new()
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the store exists when
        /// Initialize is called on it.
        /// </summary>
        protected readonly TEntityRepository entities = new TEntityRepository();

        public SettingsRepository(TConfig config)
        {
            entities.Initialize(config);
        }

        public TMessage GetSettings<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            // Only the simple type name is used, so two message types with the same name in
            // different namespaces share one record.
            return entities.Get<TMessage, TBuilder>(typeof(TMessage).Name);
        }

        public void SaveSettings<TMessage, TBuilder>(TMessage settings)
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            entities.Save<TMessage, TBuilder>(typeof(TMessage).Name, settings);
        }

        public void SaveSettings(IMessage settings)
        {
            // The id comes from the runtime type's Name, matching the key GetSettings uses for
            // that type. The record also stores the message's JSON form.
            entities.Save(new Entity { Id = settings.GetType().Name, SerializedData = settings.ToByteArray(), JsonData = settings.ToJson() });
        }

        public void DeleteSettings<TMessage, TBuilder>()
            where TMessage : GeneratedMessage<TMessage, TBuilder>
            where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
        {
            // Deleting settings of a type that was never saved does nothing.
            entities.Delete(typeof(TMessage).Name);
        }

        public void Clear()
        {
            entities.Clear();
        }
    }
}
