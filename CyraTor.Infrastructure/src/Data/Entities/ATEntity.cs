/*
 * Keeps a persisted Entity record and a typed protocol-buffers message in step. The record holds
 * the message's binary bytes and its JSON text. Setting Data writes both forms into the underlying
 * Entity. Building from an existing Entity parses its stored bytes back into Data through Build.
 * AsEntity returns that same Entity object, so changes made through either view are seen by both.
 */
using Google.ProtocolBuffers;

namespace CyraTor.Data.Entities
{
    public class ATEntity<TMessage, TBuilder> : IEntity
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new()
    {
        private Entity _entity;
        private TMessage _data;

        #region Properties and Indexers

        public string Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }

        public byte[] SerializedData
        {
            get
            {
                return _entity.SerializedData;
            }
            set
            {
                _entity.SerializedData = value;
            }
        }

        public string JsonData
        {
            get
            {
                return _entity.JsonData;
            }
            set
            {
                _entity.JsonData = value;
            }
        }

        public TMessage Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                // Each assignment re-serializes the message, so the stored bytes and the JSON text
                // always match the last value set.
                SerializedData = value.ToByteArray();
                JsonData = value.ToJson();
            }
        }
        #endregion

        public ATEntity()
        {
            _entity = new Entity();
            // A new record takes the simple type name as its Id; for example, a PBProfile message
            // gets Id "PBProfile".
            Id = typeof(TMessage).Name;
        }

        public ATEntity(Entity entity)
        {
            _entity = entity;
            Build();
        }

        public ATEntity<TMessage, TBuilder> Build()
        {
            // Parsing runs only while Data is unset, so later calls return this unchanged; from
            // the Entity constructor it always parses SerializedData.
            if (Data == null)
            {
                Data = new TBuilder().MergeFrom(SerializedData).BuildParsed();
            }
            return this;
        }

        public Entity AsEntity()
        {
             return _entity;
        }
    }
}
