/*
 * Defines the callback invoked with the changed vector and change details.
 */
namespace System.Windows
{
    public delegate void VectorChangedEventHandler<T>(IObservableVector<T> sender, IVectorChangedEventArgs @event);
}
