/*
 * Prism event published with the ulong id of a new contact.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class NewContactEvent : PubSubEvent<ulong>
    { }
}
