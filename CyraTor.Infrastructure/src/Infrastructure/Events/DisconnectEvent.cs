/*
 * Prism event signalling a disconnect, carrying a single bool flag.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DisconnectEvent : PubSubEvent<bool>
    {
    }
}
