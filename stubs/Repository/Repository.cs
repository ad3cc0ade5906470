// Stand-in for the "Repository" library: the base of a keyed store of entities.
using System.Collections.Generic;

namespace Repository
{
    /// <summary>
    /// A store of entities of one type, each identified by the key its selector gives.
    /// Inserting an entity whose key is stored already replaces it.
    /// </summary>
    public abstract class Repository<T> where T : class
    {
        public abstract IEnumerable<T> Items { get; }

        public abstract T Find(object key);

        public abstract void Insert(T entity);

        public abstract void Remove(T entity);

        public abstract void RemoveAll();
    }
}
