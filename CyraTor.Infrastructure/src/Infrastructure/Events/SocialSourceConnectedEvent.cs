/*
 * Prism event carrying the ContactTypes of a newly connected social source.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class SocialSourceConnectedEvent : PubSubEvent<ContactTypes>
    {
    }
}
