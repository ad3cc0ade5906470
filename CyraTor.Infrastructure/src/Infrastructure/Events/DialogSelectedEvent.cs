/*
 * Prism event for a chosen dialog and message id, filtered so the publishing SenderId can skip its
 * own event.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogSelectedEvent : PubSubEvent<DialogSelectedEventArgs>
    { }

    public class DialogSelectedEventArgs : FilteredEventArgs
    {
        public ulong DialogId { get; set; }
        public ulong MessageId { get; set; }
    }
}
