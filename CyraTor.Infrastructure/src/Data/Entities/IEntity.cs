/*
 * The shape of a stored entity: a string id, with its data held both as serialized bytes and as
 * JSON.
 */
namespace CyraTor.Data.Entities
{
    public interface IEntity
    {
        string Id { get; set; }

        byte[] SerializedData { get; set; }

        string JsonData { get; set; }
    }
}
