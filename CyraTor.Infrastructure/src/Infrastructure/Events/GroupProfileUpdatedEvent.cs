/*
 * Prism event carrying an updated PBGroup and the ulong id of its author, with sender filtering.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class GroupProfileUpdatedEvent : PubSubEvent<GroupProfileUpdatedEventArgs>
    { }

    public class GroupProfileUpdatedEventArgs : FilteredEventArgs
    {
        public PBGroup Group { get; set; }
        public ulong Author { get; set; }
    }
}
