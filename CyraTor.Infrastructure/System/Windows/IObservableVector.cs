using System.Collections.Generic;

namespace System.Windows
{
    /// <summary>
    /// A list that tells its listeners the position of each change.
    /// </summary>
    public interface IObservableVector<T> : IList<T>
    {
        event VectorChangedEventHandler<T> VectorChanged;
    }
}
