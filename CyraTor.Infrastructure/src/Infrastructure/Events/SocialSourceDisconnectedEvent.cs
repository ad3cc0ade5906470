/*
 * Prism event carrying the ContactTypes of a disconnected social source.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class SocialSourceDisconnectedEvent : PubSubEvent<ContactTypes>
    {
    }
}
