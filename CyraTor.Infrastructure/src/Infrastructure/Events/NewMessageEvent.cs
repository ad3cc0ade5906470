/*
 * Prism event carrying a new ATMessage.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class NewMessageEvent : PubSubEvent<ATMessage>
    { }
}
