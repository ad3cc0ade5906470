/*
 * Plain persisted record of an id, a binary payload and its JSON text. With opt-in member
 * serialization, only these three marked properties are written to or read from JSON.
 */
using Newtonsoft.Json;

namespace CyraTor.Data.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Entity : IEntity
    {
        #region Properties and Indexers
        [JsonProperty]
        public string Id { get; set; }
        
        [JsonProperty]
		public byte[] SerializedData { get; set; }
        
        [JsonProperty]
        public string JsonData { get; set; }
        #endregion

    }
}
