/*
 * Prism event published with the ulong id whose avatar changed.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class AvatarChangedEvent : PubSubEvent<ulong>
    {
    }
}
