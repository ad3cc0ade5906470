/*
 * Prism event carrying the cleared ATDialog, with SenderId filtering so a publisher can ignore its
 * own event.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogClearedEvent : PubSubEvent<DialogClearedEventArgs>
    { }

    public class DialogClearedEventArgs : FilteredEventArgs
    {
        public ATDialog Dialog { get; set; }
    }
}
