using System.IO;

namespace Repository.Serialization
{
    /// <summary>
    /// Represents paired interface for serialization
    /// </summary>
    public interface ISerializer<T>
    {
        void Serialize(T obj, Stream stream);
        T Deserialize(Stream stream);
    }
}
