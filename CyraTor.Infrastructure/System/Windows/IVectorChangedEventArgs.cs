/*
 * Carries the index of a change in an observable vector.
 */
namespace System.Windows
{
    public interface IVectorChangedEventArgs
    {
        uint Index { get; }
    }
}
