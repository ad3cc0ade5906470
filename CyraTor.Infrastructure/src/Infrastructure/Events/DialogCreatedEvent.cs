/*
 * Prism event published with the ulong id of a newly created dialog.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogCreatedEvent : PubSubEvent<ulong>
    {
    }
}
