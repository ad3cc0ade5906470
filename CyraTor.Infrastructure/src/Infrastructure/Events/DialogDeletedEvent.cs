/*
 * Prism event carrying a deleted dialog's id, with sender filtering from FilteredEventArgs.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogDeletedEvent : PubSubEvent<DialogDeletedEventArgs>
    { }

    public class DialogDeletedEventArgs : FilteredEventArgs
    {
        public ulong DialogId { get; set; }
    }
}
